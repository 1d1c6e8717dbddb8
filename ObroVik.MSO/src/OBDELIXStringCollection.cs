namespace ObroVik.MSO
{
	#region Using directives
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	#endregion Using directives

	/// <summary>
	///   The list items of a command bar combo box. Inserts and removals are reported through
	///   OnInsertComplete and OnRemoveComplete, so a connected combo box can follow them.
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXStringCollection : IList
	{
		/// <summary>
		///   Handles an item inserted at index.
		/// </summary>
		public delegate void OBDELIXOnInsertComplete_EventHandler(int index, string value);
		/// <summary>
		///   Handles an item removed from index.
		/// </summary>
		public delegate void OBDELIXOnRemoveComplete_EventHandler(int index);

		/// <summary>
		///   Occurs after an item has been inserted.
		/// </summary>
		public event OBDELIXOnInsertComplete_EventHandler OnInsertComplete;
		/// <summary>
		///   Occurs after an item has been removed.
		/// </summary>
		public event OBDELIXOnRemoveComplete_EventHandler OnRemoveComplete;

		private ArrayList items = new ArrayList();

		/// <summary>
		///   The OBDELIXStringCollection class constructor.
		/// </summary>
		/// <param name="owner">The combo box that owns the items; it follows them through the
		///   events and is not kept here.</param>
		public OBDELIXStringCollection(OBDELIXCustomCommandBarComboBox owner)
		{
		}

		/// <summary>
		///   Returns the number of items.
		/// </summary>
		public int Count
		{
			get
			{
				return items.Count;
			}
		}

		/// <summary>
		///   Returns or sets the item at the specified index. Setting an item raises no event; the
		///   combo box writes the host list itself (SetItem).
		/// </summary>
		public string this[int index]
		{
			get
			{
				return (string)items[index];
			}
			set
			{
				items[index] = value;
			}
		}

		/// <summary>
		///   Adds an item to the end of the list.
		/// </summary>
		/// <returns>The index of the new item.</returns>
		public int Add(string value)
		{
			int index = items.Add(value);
			if (OnInsertComplete != null)
				OnInsertComplete(index, value);
			return index;
		}

		/// <summary>
		///   Inserts an item at the specified index.
		/// </summary>
		public void Insert(int index, string value)
		{
			items.Insert(index, value);
			if (OnInsertComplete != null)
				OnInsertComplete(index, value);
		}

		/// <summary>
		///   Returns the index of an item, or -1.
		/// </summary>
		public int IndexOf(string value)
		{
			return items.IndexOf(value);
		}

		/// <summary>
		///   Determines whether the list contains an item.
		/// </summary>
		public bool Contains(string value)
		{
			return items.Contains(value);
		}

		/// <summary>
		///   Removes the item at the specified index.
		/// </summary>
		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
			if (OnRemoveComplete != null)
				OnRemoveComplete(index);
		}

		/// <summary>
		///   Removes the first occurrence of an item. An item that is not in the list is ignored.
		/// </summary>
		public void Remove(string value)
		{
			int index = items.IndexOf(value);
			if (index >= 0)
				RemoveAt(index);
		}

		/// <summary>
		///   Removes all items. They are removed from the last one down, and each removal is
		///   reported, so the indexes a handler receives are always valid.
		/// </summary>
		public void Clear()
		{
			for (int i = items.Count - 1; i >= 0; i--)
				RemoveAt(i);
		}

		/// <summary>
		///   Returns an enumerator over the items.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		#region IList Members
		bool IList.IsReadOnly
		{
			get
			{
				return false;
			}
		}

		bool IList.IsFixedSize
		{
			get
			{
				return false;
			}
		}

		object IList.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				this[index] = (string)value;
			}
		}

		int IList.Add(object value)
		{
			return Add((string)value);
		}

		void IList.Insert(int index, object value)
		{
			Insert(index, (string)value);
		}

		int IList.IndexOf(object value)
		{
			return items.IndexOf(value);
		}

		bool IList.Contains(object value)
		{
			return items.Contains(value);
		}

		void IList.Remove(object value)
		{
			Remove((string)value);
		}
		#endregion

		#region ICollection Members
		bool ICollection.IsSynchronized
		{
			get
			{
				return false;
			}
		}

		object ICollection.SyncRoot
		{
			get
			{
				return items.SyncRoot;
			}
		}

		void ICollection.CopyTo(Array array, int index)
		{
			items.CopyTo(array, index);
		}
		#endregion
	}
}
