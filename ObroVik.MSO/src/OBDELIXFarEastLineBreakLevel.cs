/*
 * Names three Far East line-break levels and keeps them out of COM; the members are listed
 * alphabetically, not in numeric order 0, 1, 2.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO {
	[ComVisible(false)]
	public enum OBDELIXFarEastLineBreakLevel {
		ellFarEastLineBreakLevelCustom = 2, // 0x00000002
		ellFarEastLineBreakLevelNormal = 0, // 0x00000000
		ellFarEastLineBreakLevelStrict = 1, // 0x00000001
	}

}
