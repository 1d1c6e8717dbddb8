/*
 * Declares a COM-hidden series-change callback that passes integer series and point indexes after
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
	public delegate void OBDELIXExcelSeriesChange_EventHandler(object sender, int seriesIndex, int pointIndex);
}
