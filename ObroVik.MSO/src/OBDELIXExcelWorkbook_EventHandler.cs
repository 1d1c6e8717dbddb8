/*
 * Declares a COM-hidden workbook callback that passes sender, workbook and sheet, each typed only
 * as object.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelWorkbook_EventHandler(object sender, object workbook, object sheet);
}
