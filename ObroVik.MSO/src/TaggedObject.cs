namespace ObroVik.MSO
{
	using System;

	/// <summary>
	/// Allows any object to be tagged with a string. Can
	/// be added to a list of objects.
	/// </summary>
	internal class TaggedObject: IComparable
	{
		/// <summary>
		/// The tag. In UPPERCASE.
		/// </summary>
		private string nameTag = string.Empty;

		public TaggedObject(object id)
		{
			// id must not be null. The tag is upper-cased with the current culture, so "abc" and
			// "ABC" compare equal and hash the same.
			nameTag = id.ToString().ToUpper();
		}

		public string NameTag
		{
			get
			{
				return nameTag;
			}
		}

		public override bool Equals(object obj)
		{
			bool isEqual = false;
			TaggedObject to = obj as TaggedObject;
			if (to != null) 
			{
				// The comparison is an ordinal string compare of the upper-cased tags.
				isEqual = (to.NameTag == NameTag);
			}
			return isEqual;
		}

		public override int GetHashCode()
		{
			return NameTag.GetHashCode();
		}

		int IComparable.CompareTo(object o)
		{
			TaggedObject to = o as TaggedObject;
			if (to == null)
				return -1;
			// This uses culture-sensitive ordering. Anything that is not a TaggedObject makes this
			// instance sort first.
			return NameTag.CompareTo(to.NameTag);
		}

		public override string ToString()
		{
			return NameTag;
		}
	}
}
