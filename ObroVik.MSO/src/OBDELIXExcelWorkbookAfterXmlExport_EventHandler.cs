/*
 * Declares a COM-hidden after-XML-export callback that passes a workbook, a map, a URL string and
 * an ADXxlXmlExportResult after the sender.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelWorkbookAfterXmlExport_EventHandler(object sender, object workbook, object map, string url, ADXxlXmlExportResult result);
}
