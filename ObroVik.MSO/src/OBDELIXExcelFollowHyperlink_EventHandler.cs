/*
 * Declares a COM-hidden follow-hyperlink callback whose sender and target are both typed only as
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
	public delegate void OBDELIXExcelFollowHyperlink_EventHandler(object sender, object target);
}
