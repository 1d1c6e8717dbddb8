/*
 * Declares a COM-hidden after-XML-import callback that passes a workbook, a map, a refresh flag
 * and an ADXxlXmlImportResult after the sender.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelWorkbookAfterXmlImport_EventHandler(object sender, object workbook, object map, bool isRefresh, ADXxlXmlImportResult result);
}
