// Stand-in Outlook: connection points, the way an Outlook object raises its events. The add-in
// finds a connection point by the events interface's IID and advises its sink; an event calls the
// method of that name on every sink, through the sink's interface with that IID.
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace OutlookHost
{
	/// <summary>
	/// A host object with events: it answers FindConnectionPoint for the IIDs it was given.
	/// </summary>
	public abstract class ConnectionPointContainer : ComObject, UCOMIConnectionPointContainer
	{
		private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		private ArrayList points = new ArrayList();

		protected ConnectionPointContainer(params string[] iids)
		{
			foreach (string iid in iids)
				points.Add(new ConnectionPoint(this, new Guid(iid)));
		}

		public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
		{
			ppCP = GetConnectionPoint(riid);
			if (ppCP == null)
				throw new COMException("No connection point for " + riid.ToString("B"), CONNECT_E_NOCONNECTION);
		}

		public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
		{
			ppEnum = new ConnectionPointEnumerator(points, 0);
		}

		public ConnectionPoint GetConnectionPoint(Guid iid)
		{
			foreach (ConnectionPoint point in points)
				if (point.Iid == iid)
					return point;
			return null;
		}

		/// <summary>
		/// Raises an event on every connection point of this object (e.g. both the IExplorerEvents
		/// and the IExplorerEvents_10 sinks). Host objects in the arguments go out as proxies; ref
		/// arguments are updated in <paramref name="args"/>.
		/// </summary>
		protected internal void Fire(string method, object[] args)
		{
			for (int i = 0; i < args.Length; i++)
				args[i] = Wrap(args[i]);
			foreach (ConnectionPoint point in points)
				point.Fire(method, args);
		}

		private class ConnectionPointEnumerator : UCOMIEnumConnectionPoints
		{
			private ArrayList points;
			private int index;

			public ConnectionPointEnumerator(ArrayList points, int index)
			{
				this.points = points;
				this.index = index;
			}

			public int Next(int celt, UCOMIConnectionPoint[] rgelt, out int pceltFetched)
			{
				pceltFetched = 0;
				while (pceltFetched < celt && index < points.Count)
					rgelt[pceltFetched++] = (UCOMIConnectionPoint)points[index++];
				return pceltFetched == celt ? 0 : 1;
			}

			public int Skip(int celt)
			{
				index = Math.Min(index + celt, points.Count);
				return index < points.Count ? 0 : 1;
			}

			public int Reset()
			{
				index = 0;
				return 0;
			}

			public void Clone(out UCOMIEnumConnectionPoints ppenum)
			{
				ppenum = new ConnectionPointEnumerator(points, index);
			}
		}
	}

	/// <summary>
	/// One events interface of a host object and the sinks advised on it, in the order they came.
	/// </summary>
	public class ConnectionPoint : UCOMIConnectionPoint
	{
		private const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);
		private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		private UCOMIConnectionPointContainer container;
		private Guid iid;
		private int lastCookie;
		private SortedList sinks = new SortedList();

		public ConnectionPoint(UCOMIConnectionPointContainer container, Guid iid)
		{
			this.container = container;
			this.iid = iid;
		}

		public Guid Iid
		{
			get { return iid; }
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = iid;
		}

		public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
		{
			ppCPC = container;
		}

		/// <summary>
		/// Takes a sink that implements the events interface (or an <see cref="EventDelegate"/>,
		/// which is how the host's own interop events subscribe) and returns its cookie, from 1 up.
		/// </summary>
		public void Advise(object pUnkSink, out int pdwCookie)
		{
			if (!(pUnkSink is EventDelegate) && EventsInterface(pUnkSink) == null)
				throw new COMException("The sink does not implement " + iid.ToString("B"), CONNECT_E_CANNOTCONNECT);
			pdwCookie = ++lastCookie;
			sinks.Add(pdwCookie, pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			if (!sinks.ContainsKey(dwCookie))
				throw new COMException("No connection with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
			sinks.Remove(dwCookie);
		}

		public void EnumConnections(out UCOMIEnumConnections ppEnum)
		{
			ppEnum = new ConnectionEnumerator(new ArrayList(sinks.Keys), new ArrayList(sinks.Values), 0);
		}

		internal void Unadvise(Delegate handler)
		{
			foreach (DictionaryEntry entry in sinks)
			{
				EventDelegate sink = entry.Value as EventDelegate;
				if (sink != null && sink.Handler.Equals(handler))
				{
					sinks.Remove(entry.Key);
					return;
				}
			}
		}

		/// <summary>
		/// Calls the method on each sink that was advised when the event began.
		/// </summary>
		internal void Fire(string method, object[] args)
		{
			foreach (object sink in new ArrayList(sinks.Values))
			{
				try
				{
					EventDelegate eventDelegate = sink as EventDelegate;
					if (eventDelegate != null)
					{
						if (eventDelegate.Method == method)
							eventDelegate.Handler.DynamicInvoke(args);
						continue;
					}
					MethodInfo target = EventsInterface(sink).GetMethod(method);
					if (target != null && target.GetParameters().Length == args.Length)
						target.Invoke(sink, args);
				}
				catch (TargetInvocationException e)
				{
					Trace.WriteLine("OutlookHost: " + method + " sink failed: " + e.InnerException);
				}
			}
		}

		private Type EventsInterface(object sink)
		{
			foreach (Type type in sink.GetType().GetInterfaces())
				if (type.GUID == iid)
					return type;
			return null;
		}

		private class ConnectionEnumerator : UCOMIEnumConnections
		{
			private ArrayList cookies;
			private ArrayList sinks;
			private int index;

			public ConnectionEnumerator(ArrayList cookies, ArrayList sinks, int index)
			{
				this.cookies = cookies;
				this.sinks = sinks;
				this.index = index;
			}

			public int Next(int celt, CONNECTDATA[] rgelt, out int pceltFetched)
			{
				pceltFetched = 0;
				while (pceltFetched < celt && index < sinks.Count)
				{
					rgelt[pceltFetched].pUnk = sinks[index];
					rgelt[pceltFetched].dwCookie = (int)cookies[index];
					pceltFetched++;
					index++;
				}
				return pceltFetched == celt ? 0 : 1;
			}

			public int Skip(int celt)
			{
				index = Math.Min(index + celt, sinks.Count);
				return index < sinks.Count ? 0 : 1;
			}

			public void Reset()
			{
				index = 0;
			}

			public void Clone(out UCOMIEnumConnections ppenum)
			{
				ppenum = new ConnectionEnumerator(cookies, sinks, index);
			}
		}
	}

	/// <summary>
	/// A handler of one of the host's interop events (e.g. Inspectors.NewInspector), advised on the
	/// connection point like a sink so that it is called in its turn among the sinks.
	/// </summary>
	public class EventDelegate
	{
		public EventDelegate(string method, Delegate handler)
		{
			Method = method;
			Handler = handler;
		}

		public string Method { get; private set; }
		public Delegate Handler { get; private set; }
	}
}
