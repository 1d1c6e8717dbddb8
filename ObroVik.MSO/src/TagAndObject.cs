namespace ObroVik.MSO
{
	/// <summary>
	/// A tagged object that holds onto an object.
	/// Allows lookup of an object.
	/// </summary>
	internal class TagAndObject: TaggedObject
	{

		/// <summary>
		/// The object to hold onto.
		/// </summary>
		private object cargo;

		public TagAndObject(object c): base(c)
		{
			cargo = c;
		}

		/// <summary>
		/// The tag comes from id and the cargo from c, so FindItem matches on id's text rather than
		/// on the cargo.
		/// </summary>
		public TagAndObject(object c, object id): base(id)
		{
			cargo = c;
		}

		public override string ToString()
		{
			// This returns the cargo's text, not the tag, and throws if cargo is null.
			return cargo.ToString();
		}

		public object Cargo
		{
			get
			{
				return cargo;
			}
			set
			{
				cargo = value;
			}
		}

	}
}
