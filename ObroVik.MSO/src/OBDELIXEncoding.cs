using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
namespace ObroVik.MSO {
	/// <summary>
	/// Members are Windows code page numbers that the host passes through unchanged. Renaming a
	/// member is safe, but changing a number selects a different encoding.
	/// </summary>
	[ComVisible(false)]
	public enum OBDELIXEncoding {
		/// <summary>
		/// The spelling Ecoding is part of the public name. Correcting it breaks callers that
		/// reference this member.
		/// </summary>
		ecdEcodingArabic = 1256, // 0x000004E8
		ecdEncodingArabicASMO = 708, // 0x000002C4
		/// <summary>
		/// The auto-detect variants are the base code page plus 50000. For example, 1256 becomes
		/// 51256, and likewise 1251 becomes 51251 and 1253 becomes 51253.
		/// </summary>
		ecdEncodingArabicAutoDetect = 51256, // 0x0000C838
		ecdEncodingArabicTransparentASMO = 720, // 0x000002D0
		/// <summary>
		/// Generic auto-detect sits at 50001 rather than following the plus-50000 pattern.
		/// </summary>
		ecdEncodingAutoDetect = 50001, // 0x0000C351
		ecdEncodingBaltic = 1257, // 0x000004E9
		ecdEncodingCentralEuropean = 1250, // 0x000004E2
		ecdEncodingCyrillic = 1251, // 0x000004E3
		ecdEncodingCyrillicAutoDetect = 51251, // 0x0000C833
		ecdEncodingEBCDICArabic = 20420, // 0x00004FC4
		ecdEncodingEBCDICDenmarkNorway = 20277, // 0x00004F35
		ecdEncodingEBCDICFinlandSweden = 20278, // 0x00004F36
		ecdEncodingEBCDICFrance = 20297, // 0x00004F49
		ecdEncodingEBCDICGermany = 20273, // 0x00004F31
		ecdEncodingEBCDICGreek = 20423, // 0x00004FC7
		/// <summary>
		/// EBCDIC values are not contiguous. Code page 875 sits apart from the 20xxx group, and 37,
		/// 500 and 870 appear elsewhere in the list.
		/// </summary>
		ecdEncodingEBCDICGreekModern = 875, // 0x0000036B
		ecdEncodingEBCDICHebrew = 20424, // 0x00004FC8
		ecdEncodingEBCDICIcelandic = 20871, // 0x00005187
		ecdEncodingEBCDICInternational = 500, // 0x000001F4
		ecdEncodingEBCDICItaly = 20280, // 0x00004F38
		ecdEncodingEBCDICJapaneseKatakanaExtended = 20290, // 0x00004F42
		ecdEncodingEBCDICJapaneseKatakanaExtendedAndJapanese = 50930, // 0x0000C6F2
		ecdEncodingEBCDICJapaneseLatinExtendedAndJapanese = 50939, // 0x0000C6FB
		ecdEncodingEBCDICKoreanExtended = 20833, // 0x00005161
		ecdEncodingEBCDICKoreanExtendedAndKorean = 50933, // 0x0000C6F5
		ecdEncodingEBCDICLatinAmericaSpain = 20284, // 0x00004F3C
		/// <summary>
		/// ROECE is part of the name and is kept as written.
		/// </summary>
		ecdEncodingEBCDICMultilingualROECELatin2 = 870, // 0x00000366
		ecdEncodingEBCDICRussian = 20880, // 0x00005190
		ecdEncodingEBCDICSerbianBulgarian = 21025, // 0x00005221
		ecdEncodingEBCDICSimplifiedChineseExtendedAndSimplifiedChinese = 50935, // 0x0000C6F7
		ecdEncodingEBCDICThai = 20838, // 0x00005166
		ecdEncodingEBCDICTurkish = 20905, // 0x000051A9
		ecdEncodingEBCDICTurkishLatin5 = 1026, // 0x00000402
		ecdEncodingEBCDICUnitedKingdom = 20285, // 0x00004F3D
		/// <summary>
		/// Code page 37 is the smallest value in the list.
		/// </summary>
		ecdEncodingEBCDICUSCanada = 37, // 0x00000025
		ecdEncodingEBCDICUSCanadaandJapanese = 50931, // 0x0000C6F3
		ecdEncodingEBCDICUSCanadaAndTraditionalChinese = 50937, // 0x0000C6F9
		ecdEncodingEUCChineseSimplifiedChinese = 51936, // 0x0000CAE0
		ecdEncodingEUCJapanese = 51932, // 0x0000CADC
		ecdEncodingEUCKorean = 51949, // 0x0000CAED
		ecdEncodingEUCTaiwaneseTraditionalChinese = 51950, // 0x0000CAEE
		ecdEncodingEuropa3 = 29001, // 0x00007149
		ecdEncodingExtAlphaLowercase = 21027, // 0x00005223
		ecdEncodingGreek = 1253, // 0x000004E5
		ecdEncodingGreekAutoDetect = 51253, // 0x0000C835
		ecdEncodingHebrew = 1255, // 0x000004E7
		ecdEncodingHZGBSimplifiedChinese = 52936, // 0x0000CEC8
		ecdEncodingIA5German = 20106, // 0x00004E8A
		ecdEncodingIA5IRV = 20105, // 0x00004E89
		ecdEncodingIA5Norwegian = 20108, // 0x00004E8C
		ecdEncodingIA5Swedish = 20107, // 0x00004E8B
		ecdEncodingISO2022CNSimplifiedChinese = 50229, // 0x0000C435
		ecdEncodingISO2022CNTraditionalChinese = 50227, // 0x0000C433
		ecdEncodingISO2022JPJISX02011989 = 50222, // 0x0000C42E
		/// <summary>
		/// The ISO-2022 Japanese variants are 50220, 50221 and 50222, listed here in descending
		/// order.
		/// </summary>
		ecdEncodingISO2022JPJISX02021984 = 50221, // 0x0000C42D
		ecdEncodingISO2022JPNoHalfwidthKatakana = 50220, // 0x0000C42C
		ecdEncodingISO2022KR = 50225, // 0x0000C431
		ecdEncodingISO6937NonSpacingAccent = 20269, // 0x00004F2D
		/// <summary>
		/// Latin9 is 28605, outside the 28591 to 28599 run used for the other ISO-8859 parts.
		/// </summary>
		ecdEncodingISO885915Latin9 = 28605, // 0x00006FBD
		ecdEncodingISO88591Latin1 = 28591, // 0x00006FAF
		ecdEncodingISO88592CentralEurope = 28592, // 0x00006FB0
		ecdEncodingISO88593Latin3 = 28593, // 0x00006FB1
		ecdEncodingISO88594Baltic = 28594, // 0x00006FB2
		ecdEncodingISO88595Cyrillic = 28595, // 0x00006FB3
		ecdEncodingISO88596Arabic = 28596, // 0x00006FB4
		ecdEncodingISO88597Greek = 28597, // 0x00006FB5
		ecdEncodingISO88598Hebrew = 28598, // 0x00006FB6
		ecdEncodingISO88599Turkish = 28599, // 0x00006FB7
		/// <summary>
		/// Japanese auto-detect is 50932, not 50000 plus 932 with the usual offset applied to
		/// 51932. The value 51932 belongs to EUC Japanese.
		/// </summary>
		ecdEncodingJapaneseAutoDetect = 50932, // 0x0000C6F4
		ecdEncodingJapaneseShiftJIS = 932, // 0x000003A4
		ecdEncodingKOI8R = 20866, // 0x00005182
		/// <summary>
		/// KOI8-U is 21866, which is 1000 above KOI8-R at 20866.
		/// </summary>
		ecdEncodingKOI8U = 21866, // 0x0000556A
		ecdEncodingKorean = 949, // 0x000003B5
		ecdEncodingKoreanAutoDetect = 50949, // 0x0000C705
		ecdEncodingKoreanJohab = 1361, // 0x00000551
		ecdEncodingMacArabic = 10004, // 0x00002714
		ecdEncodingMacCroatia = 10082, // 0x00002762
		ecdEncodingMacCyrillic = 10007, // 0x00002717
		/// <summary>
		/// The trailing 1 is part of the member name.
		/// </summary>
		ecdEncodingMacGreek1 = 10006, // 0x00002716
		ecdEncodingMacHebrew = 10005, // 0x00002715
		ecdEncodingMacIcelandic = 10079, // 0x0000275F
		ecdEncodingMacJapanese = 10001, // 0x00002711
		ecdEncodingMacKorean = 10003, // 0x00002713
		ecdEncodingMacLatin2 = 10029, // 0x0000272D
		ecdEncodingMacRoman = 10000, // 0x00002710
		ecdEncodingMacRomania = 10010, // 0x0000271A
		ecdEncodingMacSimplifiedChineseGB2312 = 10008, // 0x00002718
		ecdEncodingMacTraditionalChineseBig5 = 10002, // 0x00002712
		ecdEncodingMacTurkish = 10081, // 0x00002761
		ecdEncodingMacUkraine = 10017, // 0x00002721
		ecdEncodingOEMArabic = 864, // 0x00000360
		/// <summary>
		/// The OEM code pages are scattered between 437 and 869, so ranges cannot be assumed.
		/// </summary>
		ecdEncodingOEMBaltic = 775, // 0x00000307
		ecdEncodingOEMCanadianFrench = 863, // 0x0000035F
		ecdEncodingOEMCyrillic = 855, // 0x00000357
		ecdEncodingOEMCyrillicII = 866, // 0x00000362
		ecdEncodingOEMGreek437G = 737, // 0x000002E1
		ecdEncodingOEMHebrew = 862, // 0x0000035E
		ecdEncodingOEMIcelandic = 861, // 0x0000035D
		ecdEncodingOEMModernGreek = 869, // 0x00000365
		ecdEncodingOEMMultilingualLatinI = 850, // 0x00000352
		ecdEncodingOEMMultilingualLatinII = 852, // 0x00000354
		ecdEncodingOEMNordic = 865, // 0x00000361
		ecdEncodingOEMPortuguese = 860, // 0x0000035C
		ecdEncodingOEMTurkish = 857, // 0x00000359
		ecdEncodingOEMUnitedStates = 437, // 0x000001B5
		ecdEncodingSimplifiedChineseAutoDetect = 50936, // 0x0000C6F8
		ecdEncodingSimplifiedChineseGBK = 936, // 0x000003A8
		ecdEncodingT61 = 20261, // 0x00004F25
		ecdEncodingTaiwanCNS = 20000, // 0x00004E20
		ecdEncodingTaiwanEten = 20002, // 0x00004E22
		ecdEncodingTaiwanIBM5550 = 20003, // 0x00004E23
		ecdEncodingTaiwanTCA = 20001, // 0x00004E21
		ecdEncodingTaiwanTeleText = 20004, // 0x00004E24
		ecdEncodingTaiwanWang = 20005, // 0x00004E25
		ecdEncodingThai = 874, // 0x0000036A
		ecdEncodingTraditionalChineseAutoDetect = 50950, // 0x0000C706
		ecdEncodingTraditionalChineseBig5 = 950, // 0x000003B6
		ecdEncodingTurkish = 1254, // 0x000004E6
		/// <summary>
		/// The byte-order pair differs by one: little-endian is 1200 and big-endian is 1201.
		/// </summary>
		ecdEncodingUnicodeBigEndian = 1201, // 0x000004B1
		ecdEncodingUnicodeLittleEndian = 1200, // 0x000004B0
		/// <summary>
		/// US-ASCII is 20127, not 0 or 127.
		/// </summary>
		ecdEncodingUSASCII = 20127, // 0x00004E9F
		/// <summary>
		/// UTF-7 is 65000 and UTF-8 is 65001. Both lie above every other value here.
		/// </summary>
		ecdEncodingUTF7 = 65000, // 0x0000FDE8
		ecdEncodingUTF8 = 65001, // 0x0000FDE9
		ecdEncodingVietnamese = 1258, // 0x000004EA
		/// <summary>
		/// Western is 1252. The 125x block runs from 1250 to 1258 and is spread across the list.
		/// </summary>
		ecdEncodingWestern = 1252, // 0x000004E4
	}

}
