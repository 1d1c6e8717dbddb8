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
			// Each call starts its own enumeration of the cargo objects, so loops may be repeated or nested.
			for (int i = 0; i < this.Count; i++)
			{
				TagAndObject c = this[i] as TagAndObject;
				yield return c.Cargo;
			}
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
