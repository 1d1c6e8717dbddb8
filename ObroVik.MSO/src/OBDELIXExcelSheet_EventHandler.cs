/*
 * Declares a COM-hidden sheet callback that passes sender, sheet and range, each typed only as
 * object.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelSheet_EventHandler(object sender, object sheet, object range);
}
