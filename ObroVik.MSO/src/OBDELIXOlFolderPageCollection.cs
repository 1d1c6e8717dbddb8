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
	///   The Outlook folder property pages of an add-in module. Adding a page makes the
	///   collection its collection.
	/// </summary>
	[ComVisible(false)]
	[Editor(typeof(OBDELIXOlFolderPageCollectionEditor), typeof(UITypeEditor))]
	public class OBDELIXOlFolderPageCollection : CollectionBase, IDisposable
	{
		/// <summary>
		///   The OBDELIXOlFolderPageCollection class constructor.
		/// </summary>
		/// <param name="owner">The add-in module that owns the pages; it is not kept.</param>
		public OBDELIXOlFolderPageCollection(OBDELIXAddinModule owner)
		{
		}

		/// <summary>
		///   Returns the page at the specified index.
		/// </summary>
		public OBDELIXOlFolderPage this[int index]
		{
			get
			{
				return (OBDELIXOlFolderPage)List[index];
			}
		}

		/// <summary>
		///   Adds a page to the collection.
		/// </summary>
		/// <returns>The index of the page.</returns>
		public int Add(OBDELIXOlFolderPage page)
		{
			return List.Add(page);
		}

		/// <summary>
		///   Removes a page from the collection. A page that is not in the collection is ignored,
		///   since a disposed page removes itself.
		/// </summary>
		public void Remove(OBDELIXOlFolderPage page)
		{
			if (List.Contains(page))
				List.Remove(page);
		}

		/// <summary>
		///   Disposes every page and empties the collection.
		/// </summary>
		public void Dispose()
		{
			// The pages are copied first, because each one removes itself while it is disposed.
			OBDELIXOlFolderPage[] pages = new OBDELIXOlFolderPage[InnerList.Count];
			InnerList.CopyTo(pages);
			foreach (OBDELIXOlFolderPage page in pages)
				page.Dispose();
			Clear();
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((OBDELIXOlFolderPage)value).SetCollection(this);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((OBDELIXOlFolderPage)value).SetCollection(null);
		}

		protected override void OnClear()
		{
			foreach (OBDELIXOlFolderPage page in InnerList)
				page.SetCollection(null);
		}
	}
}
