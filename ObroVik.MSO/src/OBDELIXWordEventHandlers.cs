// The word-processing application event delegates for the mail merge and XML events.
namespace ObroVik.MSO
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// A mail merge step on document; there is nothing to cancel.
	/// </summary>
	[ComVisible(false)]
	public delegate void OBDELIXWordMailMerge_EventHandler(object sender, object document);

	/// <summary>
	/// The handler may change e.Reason; that value goes back to the host.
	/// </summary>
	[ComVisible(false)]
	public delegate void OBDELIXWordXMLSelectionChange_EventHandler(object sender, OBDELIXWordXMLSelectionChangeEventArgs e);

	[ComVisible(false)]
	public delegate void OBDELIXWordXMLValidationError_EventHandler(object sender, object xmlNode);
}
