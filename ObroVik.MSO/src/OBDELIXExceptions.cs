using System;

namespace ObroVik.MSO
{
	/// <summary>
	/// Add-in Express external exception class for handling error from .NET add-in.
	/// </summary>
	internal class OBDELIXExternalException : Exception
	{
		public OBDELIXExternalException(string message, Exception innerException): base(message, innerException)
		{
		}
		/// <summary>
		/// Wraps an exception thrown by add-in code in this type, so the caller can tell failures
		/// in add-in code apart from its own. The original exception is kept as the inner
		/// exception.
		/// </summary>
		public static OBDELIXExternalException Wrap(Exception err)
		{
			return new OBDELIXExternalException("Error occured in the code of the add-in.", err);
		}
	}

	/// <summary>
	/// Add-in Express external extensions exception class for handling error from Add-in Express Extensions.
	/// </summary>
	internal class OBDELIXExtensionsException : Exception
	{
		public OBDELIXExtensionsException(string message, Exception innerException): base(message, innerException)
		{
		}
		/// <summary>
		/// extID is put into the message as given; a null extID leaves an empty ID in the text.
		/// </summary>
		public static OBDELIXExtensionsException Wrap(Exception err, string extID)
		{
			return new OBDELIXExtensionsException("Error occured in the code of the Add-in Express Extension (ID = " + extID + ").", err);
		}
	}
}
