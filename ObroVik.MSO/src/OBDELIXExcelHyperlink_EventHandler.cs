/*
 * Declares a COM-hidden hyperlink callback that passes sender, sheet and hyperlink, each typed
 * only as object.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelHyperlink_EventHandler(object sender, object sheet, object hyperlink);
}
