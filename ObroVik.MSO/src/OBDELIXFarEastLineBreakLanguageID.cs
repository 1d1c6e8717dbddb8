/*
 * Names four Far East line-break language values and keeps them out of COM; each trailing hex
 * comment repeats its decimal value.
 */
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO {
	[ComVisible(false)]
	public enum OBDELIXFarEastLineBreakLanguageID {
		elLineBreakJapanese = 1041, // 0x00000411
		elLineBreakKorean = 1042, // 0x00000412
		elLineBreakSimplifiedChinese = 2052, // 0x00000804
		elLineBreakTraditionalChinese = 1028, // 0x00000404
	}

}
