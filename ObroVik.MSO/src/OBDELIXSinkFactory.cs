/*
 * OBDELIXSinkFactory turns every advised sink into an OBDELIXExtensionsSinkClass connection. That
 * connection can call a sink method by name.
 */
namespace ObroVik.MSO
{
	using System;
	using System.Reflection;

	/// <summary>
	///		Extensibility Event Sink implementation.
	/// </summary>
	internal class OBDELIXExtensionsSinkClass: Connection
	{
		private object sink;

		public OBDELIXExtensionsSinkClass(object es) : base (es)
		{
			sink = es;
		}

		/// <summary>
		/// The method is looked up on the sink's own type first and then on its direct base type
		/// only, and non-public instance methods count. If neither type has it,
		/// MissingMethodException is thrown naming this class rather than the sink's type.
		/// </summary>
		public void DoEvent(string name, object[] args)
		{
			MethodInfo mi = sink.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

			if (mi == null)
				mi = sink.GetType().BaseType.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

			// Call the EventHandler
			if (mi != null)
				mi.Invoke(sink, args);
			else 
				throw new MissingMethodException(GetType().FullName, name);
		}
	}

	/// <summary>
	///	Connection factory implementation.
	/// </summary>
	internal class OBDELIXSinkFactory: ConnectionFactory
	{
		public override Connection InitConnection(Object sink)
		{
			return new OBDELIXExtensionsSinkClass(sink);
		}
	}
}
