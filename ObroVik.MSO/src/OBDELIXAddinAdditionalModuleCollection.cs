namespace ObroVik.MSO
{
	#region Using directives
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Runtime.InteropServices;
	#endregion Using directives

	/// <summary>
	///   The additional modules of an add-in module. Adding an item makes the collection its
	///   collection.
	/// </summary>
	[ComVisible(false)]
	[Editor(typeof(OBDELIXAddinAdditionalModuleCollectionEditor), typeof(UITypeEditor))]
	public class OBDELIXAddinAdditionalModuleCollection : CollectionBase, IDisposable
	{
		/// <summary>
		///   The OBDELIXAddinAdditionalModuleCollection class constructor.
		/// </summary>
		/// <param name="owner">The add-in module that loads the modules; it is not kept.</param>
		public OBDELIXAddinAdditionalModuleCollection(OBDELIXAddinModule owner)
		{
		}

		/// <summary>
		///   Returns the item at the specified index.
		/// </summary>
		public OBDELIXAddinAdditionalModuleItem this[int index]
		{
			get
			{
				return (OBDELIXAddinAdditionalModuleItem)List[index];
			}
		}

		/// <summary>
		///   Adds an item to the collection.
		/// </summary>
		/// <returns>The index of the item.</returns>
		public int Add(OBDELIXAddinAdditionalModuleItem item)
		{
			return List.Add(item);
		}

		/// <summary>
		///   Removes an item from the collection. An item that is not in the collection is ignored,
		///   since a disposed item removes itself.
		/// </summary>
		public void Remove(OBDELIXAddinAdditionalModuleItem item)
		{
			if (List.Contains(item))
				List.Remove(item);
		}

		/// <summary>
		///   Disposes every item, and with it the module it created, and empties the collection.
		/// </summary>
		public void Dispose()
		{
			// The items are copied first, because each one removes itself while it is disposed.
			OBDELIXAddinAdditionalModuleItem[] items = new OBDELIXAddinAdditionalModuleItem[InnerList.Count];
			InnerList.CopyTo(items);
			foreach (OBDELIXAddinAdditionalModuleItem item in items)
				item.Dispose();
			Clear();
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((OBDELIXAddinAdditionalModuleItem)value).SetCollection(this);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((OBDELIXAddinAdditionalModuleItem)value).SetCollection(null);
		}

		protected override void OnClear()
		{
			foreach (OBDELIXAddinAdditionalModuleItem item in InnerList)
				item.SetCollection(null);
		}
	}
}
