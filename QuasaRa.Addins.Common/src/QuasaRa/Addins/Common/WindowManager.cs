/*
 * Keeps one shared table of open forms under caller-chosen keys so they can be removed singly or
 * all closed at once.
 */
namespace QuasaRa.Addins.Common
{
	using System.Collections;
	using System.Windows.Forms;

	public class WindowManager
	{
		public static Hashtable WindowList = new Hashtable();

		public static void Remove(object windowKey) 
		{
			WindowList.Remove(windowKey);
		}

		public static void CloseAllWindows() 
		{
			// Copies the values first so that close handlers calling Remove do not change the
			// table while it is being enumerated; the table itself is not cleared here.
			ArrayList windowArray = new ArrayList(WindowList.Values);
			foreach (Form frm in windowArray)
			{
				if (frm != null)
				{
					frm.Close();
					frm.Dispose();
				}
			}
		}
	}
}
