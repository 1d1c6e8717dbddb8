/*
 * Declares a COM-hidden sheet pivot-table-update callback that passes sender, sheet and pivot,
 * each typed only as object.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelSheetPivotTableUpdate_EventHandler(object sender, object sheet, object pivot);
}
