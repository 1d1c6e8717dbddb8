/*
 * Declares a COM-hidden workbook-sync callback that passes the sender, a workbook object and an
 * OBDELIXSyncEventType value.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelWorkbookSync_EventHandler(object sender, object workbook, OBDELIXSyncEventType syncEventType);
}
