namespace ObroVik.MSO
{
	using System;
	using System.Collections;

	/// <summary>
	/// A list of tagged objects.
	/// </summary>
	internal class TaggedObjectList: ArrayList, IEnumerator
	{
		private int enumIndex = -1;

		/// <summary>
		/// The match is on the tag: o.ToString() upper-cased, compared through TaggedObject.Equals.
		/// The first match's cargo is returned, or null.
		/// </summary>
		public object FindItem(object o)
		{
			int ix = this.IndexOf(new TaggedObject(o));
			if (ix >= 0)
			{
				TagAndObject c = this[ix] as TagAndObject;
				return c.Cargo;
			}
			return null;
		}
		
		public override IEnumerator GetEnumerator()
		{
			// The list is its own enumerator and this does not reset it, so a caller must call
			// Reset first and cannot run two enumerations at once.
			return (IEnumerator) this;
		}

		// IEnumerator
		public object Current
		{
			get 
			{
				if (enumIndex < this.Count)
				{
					TagAndObject c = this[enumIndex] as TagAndObject;
					return c.Cargo;
				}
				return null;
			}
		}

		public bool MoveNext()
		{
			if (enumIndex < this.Count - 1)
			{
				enumIndex += 1;
				return true;
			}
			return false;
		}

		public void Reset()
		{
			enumIndex = -1;
		}

		public override int Add(object value)
		{
			if (value is TagAndObject)
				return base.Add(value);
			// A value with no tag becomes its own tag, so its ToString text is the lookup key.
			return Add(value, value);
		}
		
		public int Add(object item, object id)
		{
			TagAndObject c = new TagAndObject(item, id);
			return base.Add(c);
		}
	}
}
