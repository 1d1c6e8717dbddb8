namespace ObroVik.MSO
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// A sink connection kept by a connection point.
	/// </summary>
	internal partial class Connection: TagAndObject
	{
		private static int cookieCnt = 0;
		/// <summary>
		/// dwCookie is the value Advise hands out and Unadvise looks up.
		/// </summary>
		public CONNECTDATA data;

		/// <summary>
		/// The cookie is both the cargo and the tag, so the connection's text is the cookie's
		/// decimal text that Unadvise looks up. Cookies start at 1, so a successful Advise never
		/// hands out 0.
		/// </summary>
		public Connection(object sink): base(++cookieCnt)
		{
			data.pUnk = sink;
			data.dwCookie = (int)Cargo;
		}
	}
}
