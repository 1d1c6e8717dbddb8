/*
 * Declares a COM-hidden select callback that passes an element ID and two integer arguments after
 * the sender.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelSelect_EventHandler(object sender, int elementID, int arg1, int arg2);
}
