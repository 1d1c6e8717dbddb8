/*
 * Declares a COM-hidden before-XML-export callback whose details come in an
 * OBDELIXExcelWorkbookBeforeXmlExportEventArgs after the sender.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelWorkbookBeforeXmlExport_EventHandler(object sender, OBDELIXExcelWorkbookBeforeXmlExportEventArgs e);
}
