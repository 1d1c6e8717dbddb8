/*
 * Helpers for opening a URL through the shell, hashing a string to lowercase hex MD5, and saving a
 * zipped document from the server to a local file while a wait cursor is shown.
 */
namespace QuasaRa.Addins.Common
{
	using System;
	using System.IO;
	using System.Diagnostics;
	using System.Text;
	using System.Web;
	using System.Security.Cryptography;
	using System.Security.Principal;
	using Microsoft.Office.Interop.Outlook;
	using System.Windows;
	using System.Windows.Forms;
	using Word = Microsoft.Office.Interop.Word;
	using QuasaRa.Addins.Common.SCWebService;
	using Exception = System.Exception;

	public class Utilities
	{
		public static void OpenWebPage(string url)
		{
			// Process.Start with a URL hands it to the shell, which opens the default handler.
			Process.Start(url);
		}

		/// <summary>
		/// This is a one way encryption algorithm used to encrypted
		/// valuables such as passwords.
		/// </summary>
		public static string MD5Encrypt(string s)
		{
			MD5 md5 = MD5.Create();
			byte[] output;
			string hashstring = "";

			// ASCIIEncoding replaces non-ASCII characters with '?' before hashing.
			ASCIIEncoding ascii = new ASCIIEncoding();
			Byte[] inputValue = ascii.GetBytes(s);

			output = md5.ComputeHash(inputValue);

			foreach (Byte val in output)
			{
				// "x2" gives two lowercase hex digits per byte, so the 16-byte hash becomes 32
				// characters.
				hashstring += val.ToString("x2");
			}

			return hashstring;
		}

		public static void StreamZippedDocumentFromServerToTempFile(WS_User wsUser, int documentId, string strTmpFile, 
																	out string templateFileName)
		{
			FileStream fs = null;
			templateFileName = "";
			try
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// FileMode.Create truncates any existing file, such as the empty one from
				// GetTempFileName.
				fs = (new System.IO.FileStream(strTmpFile, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite));

				int length;
				Byte[] buff = (Byte[])QuasaRaManager.GetZippedDocument(documentId, out length, out templateFileName);

				fs.Write(buff, 0, length);

				Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			catch
			{
				// Any failure, including a null buffer, is replaced by one generic message; the
				// finally block still closes the file and restores the cursor.
				throw new Exception("Unable to retrieve document from server.");
			}
			finally
			{
				if (fs != null)
				{
					fs.Close();
				}
				Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}
	}
}
