namespace ObroVik.MSO
{
	#region Using directives
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	#endregion Using directives

	/// <summary>
	///   The controls of a command bar or of a popup. Adding a control makes the collection its
	///   collection, so the control knows its owner.
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXBaseControlCollection : CollectionBase
	{
		private Component owner = null;

		/// <summary>
		///   The OBDELIXBaseControlCollection class constructor.
		/// </summary>
		/// <param name="owner">
		///   The command bar or popup that owns the controls.
		/// </param>
		public OBDELIXBaseControlCollection(Component owner)
		{
			this.owner = owner;
		}

		/// <summary>
		///   The command bar or popup that owns the controls.
		/// </summary>
		[Browsable(false)]
		public Component Owner
		{
			get
			{
				return this.owner;
			}
		}

		/// <summary>
		///   Returns the control at the specified index.
		/// </summary>
		public OBDELIXCommandBarControl this[int index]
		{
			get
			{
				return (OBDELIXCommandBarControl)List[index];
			}
		}

		/// <summary>
		///   Adds a control to the collection.
		/// </summary>
		/// <returns>The index of the control.</returns>
		public int Add(OBDELIXCommandBarControl control)
		{
			return List.Add(control);
		}

		/// <summary>
		///   Removes a control from the collection. A control that is not in the collection is
		///   ignored, since a disposed control removes itself.
		/// </summary>
		public void Remove(OBDELIXCommandBarControl control)
		{
			if (List.Contains(control))
				List.Remove(control);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((OBDELIXCommandBarControl)value).SetCollection(this);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((OBDELIXCommandBarControl)value).SetCollection(null);
		}

		protected override void OnClear()
		{
			// Clear gives no per-item callback, so the controls are detached before the list
			// is emptied.
			foreach (OBDELIXCommandBarControl control in InnerList)
				control.SetCollection(null);
		}
	}
}
