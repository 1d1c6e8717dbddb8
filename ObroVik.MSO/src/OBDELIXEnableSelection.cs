/*
 * Names three selection-restriction values and keeps them out of COM; -4142 appears in its hex
 * comment as its 32-bit two's complement.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO {
	[ComVisible(false)]
	public enum OBDELIXEnableSelection {
		esNoRestrictions = 0, // 0x00000000
		esUnlockedCells = 1, // 0x00000001
		esNoSelection = -4142, // 0xFFFFEFD2
	}

}
