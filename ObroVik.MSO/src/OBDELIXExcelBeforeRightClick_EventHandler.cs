/*
 * Declares a COM-hidden right-click callback that passes the sender, a target object and an
 * OBDELIXCancelEventArgs.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelBeforeRightClick_EventHandler(object sender, object target, OBDELIXCancelEventArgs e);
}
