/*
 * Declares a COM-hidden double-click callback that passes a target object, an element ID, two
 * integer arguments and an OBDELIXCancelEventArgs.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelBeforeDoubleClick_EventHandler(object sender, object target, int elementID, int arg1, int arg2, OBDELIXCancelEventArgs e);
}
