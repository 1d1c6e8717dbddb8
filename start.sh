#!/usr/bin/env bash
# Starts OutSmart as Outlook would: builds the solution, starts the QuasaRa service stand-in on a
# free port of 127.0.0.1, points the add-ins' setting WsUrl at it, registers the add-in as COM
# registration does, and runs the stand-in Outlook under Mono (in Xvfb when there is no display).
# The service stops when Outlook exits. Extra arguments go to the stand-in Outlook (e.g. --data <mailbox file>).
# ./start.sh --example <e-mail address> <password> runs the QuasaRa library example instead of Outlook.
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all

dotnet build OutSmart.sln -v q -nologo
SERVICE=stubs/QuasaRaService/bin/Debug/net10.0/QuasaRaService.dll
OUTLOOK=stubs/OutlookHost/bin/Debug/net48/OutlookHost.exe
ADDIN=OutSmart/bin/Debug/net48/OutSmart.dll
EXAMPLE=examples/QuasaRaExample/bin/Debug/net48/QuasaRaExample.exe

# The first free port from 5080 up.
PORT=5080
while (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; do PORT=$((PORT + 1)); done
dotnet "$SERVICE" --urls "http://127.0.0.1:$PORT" > /dev/null &
SERVICE_PID=$!
trap 'kill $SERVICE_PID 2>/dev/null && wait $SERVICE_PID 2>/dev/null; true' EXIT
for i in $(seq 1 300); do
	(exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && break
	kill -0 $SERVICE_PID 2>/dev/null || { echo "The QuasaRa service did not start." >&2; exit 1; }
	sleep 0.1
done
URL="http://127.0.0.1:$PORT/SCWebService/SCWebService.asmx"
echo "QuasaRa service: $URL"

# WsUrl in the user's QuasaRa settings (Mono's application data folder), the other settings kept.
SETTINGS="${XDG_CONFIG_HOME:-$HOME/.config}/QuasaRa/Settings.xml"
mkdir -p "$(dirname "$SETTINGS")"
if [ ! -f "$SETTINGS" ]; then
	echo "<QuasaRa><WsUrl>$URL</WsUrl></QuasaRa>" > "$SETTINGS"
elif grep -q "<WsUrl>" "$SETTINGS"; then
	sed -i "s#<WsUrl>[^<]*</WsUrl>#<WsUrl>$URL</WsUrl>#" "$SETTINGS"
else
	sed -i "s#</QuasaRa>#<WsUrl>$URL</WsUrl></QuasaRa>#" "$SETTINGS"
fi

if [ "$1" = "--example" ]; then
	shift
	set -- "$EXAMPLE" "$@"
else
	mono "$OUTLOOK" --register --addin "$ADDIN"
	set -- "$OUTLOOK" --addin "$ADDIN" "$@"
fi
if [ -z "$DISPLAY" ]; then
	xvfb-run -a mono "$@"
else
	mono "$@"
fi
