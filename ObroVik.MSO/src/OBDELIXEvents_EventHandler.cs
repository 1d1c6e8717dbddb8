/*
 * Declares a COM-hidden callback with the plain sender and EventArgs pair used by ordinary .NET
 * events.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO
{
	[ComVisible(false)]
	public delegate void OBDELIXEvents_EventHandler(object sender, EventArgs e);
}
