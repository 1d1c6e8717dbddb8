/*
 * Declares a COM-hidden pivot-table callback that passes sender, workbook and pivot, each typed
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
	public delegate void OBDELIXExcelPivotTable_EventHandler(object sender, object workbook, object pivot);
}
