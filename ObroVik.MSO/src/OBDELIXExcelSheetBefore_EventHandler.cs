/*
 * Declares a COM-hidden sheet-before callback whose details travel in an
 * OBDELIXExcelSheetBeforeEventArgs after the sender.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelSheetBefore_EventHandler(object sender, OBDELIXExcelSheetBeforeEventArgs e);
}
