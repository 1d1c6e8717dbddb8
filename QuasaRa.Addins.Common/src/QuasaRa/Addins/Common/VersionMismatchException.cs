/*
 * Thrown by IsValidVersion for an out-of-range version; since it derives from QuasaRaException,
 * handlers catching that base type also catch it.
 */
namespace QuasaRa.Addins.Common
{
	using System;
	using System.Runtime.Serialization;

	// Custom exception for an invalid product version
	public class VersionMismatchException : QuasaRaException
	{
		public VersionMismatchException(): base() { }
		public VersionMismatchException(string message): base(message) { }
		public VersionMismatchException(string message, Exception inner): base(message, inner) { }
		public VersionMismatchException(SerializationInfo info, StreamingContext context): base(info, context) { }
	}
}
