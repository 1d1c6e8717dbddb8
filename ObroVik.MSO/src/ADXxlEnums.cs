// The spreadsheet application's XML import and export results and cell error values, with the host's numbers.
namespace ObroVik.MSO
{
	using System.Runtime.InteropServices;

	[ComVisible(false)]
	public enum ADXxlXmlImportResult
	{
		xlXmlImportSuccess = 0,
		xlXmlImportElementsTruncated = 1,
		xlXmlImportValidationFailed = 2,
	}

	[ComVisible(false)]
	public enum ADXxlXmlExportResult
	{
		xlXmlExportSuccess = 0,
		xlXmlExportValidationFailed = 1,
	}

	/// <summary>
	/// Cell error values. CVErr puts the number in the low word of the error code.
	/// </summary>
	[ComVisible(false)]
	public enum ADXxlCVError
	{
		xlErrNull = 2000,
		xlErrDiv0 = 2007,
		xlErrValue = 2015,
		xlErrRef = 2023,
		xlErrName = 2029,
		xlErrNum = 2036,
		xlErrNA = 2042,
	}
}
