/*
 * Declares a COM-hidden callback that takes only an OBDELIXErrorEventArgs and has no sender
 * argument.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXError_EventHandler(OBDELIXErrorEventArgs e);
}
