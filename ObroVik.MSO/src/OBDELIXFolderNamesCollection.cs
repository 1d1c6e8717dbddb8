namespace ObroVik.MSO
{
	#region Using directives
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	#endregion Using directives

	/// <summary>
	///   The Outlook folder names (full paths such as "Mailbox\Inbox") for which an Outlook
	///   command bar or folder page is shown.
	/// </summary>
	[ComVisible(false)]
	public class OBDELIXFolderNamesCollection : CollectionBase
	{
		/// <summary>
		///   The OBDELIXFolderNamesCollection class constructor.
		/// </summary>
		/// <param name="owner">The command bar or folder page that owns the names; it is not kept.</param>
		public OBDELIXFolderNamesCollection(Component owner)
		{
		}

		/// <summary>
		///   Returns the folder name at the specified index.
		/// </summary>
		public string this[int index]
		{
			get
			{
				return (string)List[index];
			}
		}

		/// <summary>
		///   Adds a folder name.
		/// </summary>
		/// <returns>The index of the name.</returns>
		public int Add(string folderName)
		{
			return List.Add(folderName);
		}

		/// <summary>
		///   Returns the index of a folder name, compared without regard to case as Outlook
		///   compares folder names, or -1.
		/// </summary>
		public int IndexOfString(string folderName)
		{
			for (int i = 0; i < List.Count; i++)
				if (Globals.CompareOBDELIXStrings((string)List[i], folderName))
					return i;
			return -1;
		}
	}
}
