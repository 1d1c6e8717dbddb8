/*
 * Declares a COM-hidden mouse-down callback that passes button, shift, x and y as plain integers
 * after the sender.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXExcelMouseDown_EventHandler(object sender, int button, int shift, int x, int y);
}
