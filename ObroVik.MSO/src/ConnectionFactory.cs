namespace ObroVik.MSO
{
	/// <summary>
	/// Factory for creating connections (Strategy pattern).
	/// </summary>
	/// <remarks>
	/// Subclassed for different types of connections.
	/// </remarks>
	internal abstract class ConnectionFactory
	{
		/// <summary>
		/// This is called once per Advise and must return a new connection that holds the sink.
		/// </summary>
		public abstract Connection InitConnection(object sink);
	}
}
