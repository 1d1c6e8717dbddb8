using System;
using System.Data;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace QuasaRa.Addins.Common
{
	public class WordManager
	{
		//Define a constant that can be used with the Range.Find.Execute call to specify the
		//end of the string that is inserted in the Word document on a mail merge.

		private const string leftDelim = "\xAB";
		private const string rightDelim = "\xBB";
			
		//Create a variable for Word. Put it in a static class and use that reference globally.

		public static Word.Application Application;
		private Word.Application word = null;

		public WordManager(object application)
		{
			word = (Word.Application) application;
		}

		public static int GetVersion()
		{
			try
			{
				string ver = Application.Version;
				ver = ver.Substring(0,ver.IndexOf("."));
				return int.Parse(ver);
			}
			catch
			{
				return 0;
			}
		}

		public void OpenDoc(string templateName)
		{
			string tempPath = System.IO.Path.GetTempPath();
			string fullPath = tempPath+templateName;

			object filename = fullPath;
			object _confirmConversion = Type.Missing; 
			object _readOnly = Type.Missing; 
			object _addToRecentfiles = Type.Missing; 
			object _passwordDoc = Type.Missing; 
			object _passwordTemplate = Type.Missing; 
			object _revert = Type.Missing;
			object _writePasswordDocument = Type.Missing;
			object _writePasswordTemplate = Type.Missing; 
			object _format = Type.Missing; 
			object _encoding = Type.Missing;
			object _visible = Type.Missing; 
			object _openAndRepair = Type.Missing;
			object _documentDirection = Type.Missing; 
			object _noEncodingDialog = Type.Missing;
			object _xmlTransform = Type.Missing;

			//Create a new document

			Word.Document newDoc = word.Documents.Open(
				ref filename, ref _confirmConversion, ref _readOnly,
				ref _addToRecentfiles, ref _passwordDoc, ref _passwordTemplate,
				ref _revert, ref _writePasswordDocument, ref _writePasswordTemplate,
				ref _format, ref _encoding, ref _visible, ref _openAndRepair,
				ref _documentDirection, ref _noEncodingDialog, ref _xmlTransform);

			newDoc.Activate();
		}

		public void AddDoc(string templateName)
		{
			string tempPath = System.IO.Path.GetTempPath();
			string fullPath = tempPath+templateName;

			object doNotSaveChanges = fullPath;
			object newTemplate = Type.Missing; 
			object documentType = Type.Missing;
			object visible= Type.Missing; 

			Word.Document newDoc = word.Documents.Add(ref doNotSaveChanges, ref newTemplate, ref documentType, ref visible);

			word.Visible = true;
			newDoc.Activate();
		}

		public bool FindInActiveDocument(string text)
		{
			object missing = Type.Missing;

			bool retActive = false;

			Word.Range wrdRng = word.ActiveDocument.Range(ref missing, ref missing);  
			Word.Find wrdFind = wrdRng.Find;

			wrdFind.Text = text;
			wrdFind.MatchWholeWord = false;

			try
			{
				retActive = wrdFind.Execute( 
					ref missing, //FindText
					ref missing, //MatchCase
					ref missing, //MatchWholeWord
					ref missing, //MatchWildcards
					ref missing, //MatchSoundsLike
					ref missing, //MatchAllWordForms
					ref missing, //Forward
					ref missing, //Wrap
					ref missing, //Format
					ref missing, //ReplaceWith
					ref missing, //Replace
					ref missing, //MatchKashida
					ref missing, //MatchDiacritics
					ref missing, //MatchAlefHamza
					ref missing); //MatchControl
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				retActive = false;
			}

			return retActive;
		}

		public void ReplaceAndRestoreSelection(string findText, string replaceText)
		{
			try
			{
				//Prevent Word screen updating to keep text from flashing
				word.ScreenUpdating = false;

				//Word uses \r for a new line, not the typical \n
				replaceText = replaceText.Replace("\n", "\r");

				//Get the selection range - the range of the merged text
				Word.Range selRng = word.Selection.Range;

				//Word has 255 character limit in Find and Replace, so fudge this
				if (replaceText.Length < 255)
				{
					object oMissing = Type.Missing;
					object oBeginning = Type.Missing;
            
					Word.Range aRng = word.ActiveDocument.Range(ref oBeginning, ref oMissing);
					Word.Find aFind = aRng.Find;

					aFind.ClearFormatting();

					aFind.Text = findText;

					aFind.Replacement.ClearFormatting();
					aFind.Replacement.Text = replaceText;

					ExecuteReplace(aFind);
				}
				else
				{
					Word.Range aRng = word.ActiveDocument.Content;
					Word.Find aFind = aRng.Find;

					aFind.Text = findText;
					aFind.Forward = true;
					aFind.Replacement.ClearFormatting();

					while (ExecuteFind(aFind))
					{
						//Clear the range
						aRng.Text = "";

						//Break text into separate lines if necessary
						string tempSplit = replaceText;
						object oMissing = Type.Missing;
						for (int i = tempSplit.Length; i > 0; i -= 254)
						{
							int length = 254;
							bool lastTime = false;

							if (i < length)
							{
								length = i;
								lastTime = true;
							}

							string tempString = tempSplit.Substring(0, length);
                    
							if (!lastTime)
							{
								tempSplit = tempSplit.Substring(254, tempSplit.Length - length);
							}

							aRng.InsertAfter(tempString);

						}

						aRng = word.ActiveDocument.Content;
						aFind = aRng.Find;
						aFind.Text = findText;
						aFind.Forward = true;
						aFind.Replacement.ClearFormatting();
                     
					}
				}

				selRng.Select();
				  
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r" + replaceText);
			}
			finally
			{
				word.ScreenUpdating = true;
			}
		}

		private bool ExecuteReplace(Word.Find find)
		{
			return ExecuteReplace(find, Word.WdReplace.wdReplaceAll);
		}

		private bool ExecuteReplace(Word.Find find, object replaceOption)
		{

			object missing = Type.Missing;

			return find.Execute(
				ref missing, //FindText
				ref missing, //MatchCase
				ref missing, //MatchWholeWord
				ref missing, //MatchWildcards
				ref missing, //MatchSoundsLike
				ref missing, //MatchAllWordForms
				ref missing, //Forward
				ref missing, //Wrap
				ref missing, //Format
				ref missing, //ReplaceWith
				ref replaceOption, //Replace
				ref missing, //MatchKashida
				ref missing, //MatchDiacritics
				ref missing, //MatchAlefHamza
				ref missing); //MatchControl
		}

		private bool ExecuteFind(Word.Find find)
		{
			return ExecuteFind(find, Type.Missing, Type.Missing);
		}

		private bool ExecuteFind(Word.Find find, object wrapFind, object forwardFind)
		{
			object missing = Type.Missing;

			return find.Execute(
				ref missing, //FindText
				ref missing, //MatchCase
				ref missing, //MatchWholeWord
				ref missing, //MatchWildcards
				ref missing, //MatchSoundsLike
				ref missing, //MatchAllWordForms
				ref forwardFind, //Forward
				ref wrapFind, //Wrap
				ref missing, //Format
				ref missing, //ReplaceWith
				ref missing, //Replace
				ref missing, //MatchKashida
				ref missing, //MatchDiacritics
				ref missing, //MatchAlefHamza
				ref missing); //MatchControl
		}

		public static string LeftDelim
		{
			get
			{
				return leftDelim;
			}
		}

		public static string RightDelim
		{
			get
			{
				return rightDelim;
			}
		}

	}
}
