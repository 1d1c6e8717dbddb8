namespace QuasaRa.Addins.Common
{
	using System;
	using System.Runtime.Serialization;

	// Base of the exceptions of the QuasaRa add-ins
	public class QuasaRaException : Exception
	{
		public QuasaRaException(): base() { }
		public QuasaRaException(string message): base(message) { }
		public QuasaRaException(string message, Exception inner): base(message, inner) { }
		public QuasaRaException(SerializationInfo info, StreamingContext context): base(info, context) { }
	}
}
