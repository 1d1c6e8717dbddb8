using System;

namespace ObroVik.MSO
{
	/// <summary>
	/// Carries the row an OBDELIXListView selection change refers to.
	/// </summary>
	internal class ClickEventArgs : EventArgs
	{
		private int itemIndex;

		public ClickEventArgs(int itemIndex)
		{
			this.itemIndex = itemIndex;
		}

		/// <summary>
		/// Index of the row in OBDELIXListView.Items.
		/// </summary>
		public int ItemIndex
		{
			get { return itemIndex; }
		}
	}
}
