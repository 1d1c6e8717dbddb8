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
	}
}
