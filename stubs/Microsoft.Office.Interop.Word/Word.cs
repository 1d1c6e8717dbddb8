// Stand-in for the Word interop assembly (Microsoft.Office.Interop.Word), which no registry serves:
// the interfaces that WordManager uses and ApplicationClass, a small Word over plain-text documents.
// Documents are opened from, or made from, a file's text; ranges, the selection and Find (with
// replace) work on that text. Paragraph ends are "\r", as in Word.
using System;
using System.Collections;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
	public enum WdReplace
	{
		wdReplaceNone = 0,
		wdReplaceOne = 1,
		wdReplaceAll = 2,
	}

	public interface Application
	{
		string Version { get; }
		Documents Documents { get; }
		Document ActiveDocument { get; }
		Selection Selection { get; }
		bool Visible { get; set; }
		bool ScreenUpdating { get; set; }
	}

	public interface Documents
	{
		Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
			ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
			ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
			ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
			ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform);
		Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible);
	}

	public interface Document
	{
		Range Content { get; }
		Range Range(ref object Start, ref object End);
		void Activate();
	}

	public interface Range
	{
		string Text { get; set; }
		Find Find { get; }
		void InsertAfter(string Text);
		void Select();
	}

	public interface Selection
	{
		Range Range { get; }
	}

	public interface Find
	{
		string Text { get; set; }
		bool MatchCase { get; set; }
		bool MatchWholeWord { get; set; }
		bool Forward { get; set; }
		bool Format { get; set; }
		Replacement Replacement { get; }
		void ClearFormatting();
		bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord,
			ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms,
			ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith,
			ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
			ref object MatchAlefHamza, ref object MatchControl);
	}

	public interface Replacement
	{
		string Text { get; set; }
		bool Format { get; set; }
		void ClearFormatting();
	}

	/// <summary>
	/// The stand-in Word application.
	/// </summary>
	public class ApplicationClass : Application
	{
		private DocumentsClass documents;

		public ApplicationClass()
		{
			documents = new DocumentsClass(this);
		}

		/// <summary>
		/// The version of Word whose Documents.Open arity this stand-in has (Word 2003).
		/// </summary>
		public string Version
		{
			get { return "11.0"; }
		}

		public Documents Documents
		{
			get { return documents; }
		}

		public Document ActiveDocument { get; internal set; }

		public Selection Selection
		{
			get { return new SelectionClass((DocumentClass)ActiveDocument); }
		}

		public bool Visible { get; set; }
		public bool ScreenUpdating { get; set; } = true;
	}

	internal class DocumentsClass : Documents
	{
		private ApplicationClass application;

		public DocumentsClass(ApplicationClass application)
		{
			this.application = application;
		}

		public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
			ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
			ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
			ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
			ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
		{
			string fileName = (string)FileName;
			return AddDocument(File.ReadAllText(fileName));
		}

		/// <summary>
		/// A new document, holding the text of the template file when one is given.
		/// </summary>
		public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
		{
			string template = Template as string;
			return AddDocument(template == null ? "" : File.ReadAllText(template));
		}

		private Document AddDocument(string text)
		{
			DocumentClass document = new DocumentClass(application, text.Replace("\r\n", "\r").Replace('\n', '\r'));
			application.ActiveDocument = document;
			return document;
		}
	}

	/// <summary>
	/// A document: its text, its selection and the ranges over it, which follow its edits.
	/// </summary>
	public class DocumentClass : Document
	{
		private ApplicationClass application;
		private ArrayList ranges = new ArrayList();
		internal string text;
		internal RangeClass selection;

		internal DocumentClass(ApplicationClass application, string text)
		{
			this.application = application;
			this.text = text;
			this.selection = new RangeClass(this, 0, 0);
		}

		public Range Content
		{
			get { return new RangeClass(this, 0, text.Length); }
		}

		public Range Range(ref object Start, ref object End)
		{
			int start = Start == null || Start == Type.Missing ? 0 : Convert.ToInt32(Start);
			int end = End == null || End == Type.Missing ? text.Length : Convert.ToInt32(End);
			return new RangeClass(this, start, end);
		}

		public void Activate()
		{
			application.ActiveDocument = this;
		}

		internal void Track(RangeClass range)
		{
			ranges.Add(new WeakReference(range));
		}

		/// <summary>
		/// Replaces the text from start to end and moves every range after it.
		/// </summary>
		internal void Replace(int start, int end, string newText)
		{
			text = text.Substring(0, start) + newText + text.Substring(end);
			int delta = newText.Length - (end - start);
			for (int i = ranges.Count - 1; i >= 0; i--)
			{
				RangeClass range = (RangeClass)((WeakReference)ranges[i]).Target;
				if (range == null)
				{
					ranges.RemoveAt(i);
					continue;
				}
				range.start = Move(range.start, start, end, delta);
				range.end = Math.Max(range.start, Move(range.end, start, end, delta));
			}
		}

		private static int Move(int position, int start, int end, int delta)
		{
			if (position >= end)
				return position + delta;
			return position > start ? start : position;
		}
	}

	internal class RangeClass : Range
	{
		private DocumentClass document;
		internal int start;
		internal int end;

		public RangeClass(DocumentClass document, int start, int end)
		{
			this.document = document;
			this.start = Math.Max(0, Math.Min(start, document.text.Length));
			this.end = Math.Max(this.start, Math.Min(end, document.text.Length));
			document.Track(this);
		}

		internal DocumentClass Document
		{
			get { return document; }
		}

		/// <summary>
		/// The range's text; setting it replaces that text and the range then spans the new text.
		/// </summary>
		public string Text
		{
			get { return document.text.Substring(start, end - start); }
			set
			{
				int at = start;
				document.Replace(start, end, value);
				start = at;
				end = at + value.Length;
			}
		}

		public Find Find
		{
			get { return new FindClass(this); }
		}

		/// <summary>
		/// Inserts text at the end of the range, which then takes it in.
		/// </summary>
		public void InsertAfter(string Text)
		{
			int at = start;
			int insertAt = end;
			document.Replace(insertAt, insertAt, Text);
			start = at;
			end = insertAt + Text.Length;
		}

		public void Select()
		{
			document.selection = new RangeClass(document, start, end);
		}
	}

	internal class SelectionClass : Selection
	{
		private DocumentClass document;

		public SelectionClass(DocumentClass document)
		{
			this.document = document;
		}

		public Range Range
		{
			get { return new RangeClass(document, document.selection.start, document.selection.end); }
		}
	}

	internal class ReplacementClass : Replacement
	{
		public string Text { get; set; } = "";
		public bool Format { get; set; }

		/// <summary>
		/// Drops formatting from the replacement: the stand-in's documents carry text only.
		/// </summary>
		public void ClearFormatting()
		{
			Format = false;
		}
	}

	/// <summary>
	/// Find over a range's text. Found text becomes the range; with Replace it is replaced by the
	/// replacement text (the first match, or all of them in the range). Wildcards, sounds-like and
	/// word forms are not offered.
	/// </summary>
	internal class FindClass : Find
	{
		private RangeClass range;
		private ReplacementClass replacement = new ReplacementClass();

		public FindClass(RangeClass range)
		{
			this.range = range;
		}

		public string Text { get; set; } = "";
		public bool MatchCase { get; set; }
		public bool MatchWholeWord { get; set; }
		public bool Forward { get; set; } = true;
		public bool Format { get; set; }

		public Replacement Replacement
		{
			get { return replacement; }
		}

		public void ClearFormatting()
		{
			Format = false;
		}

		public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord,
			ref object MatchWildcards, ref object MatchSoundsLike, ref object MatchAllWordForms,
			ref object Forward, ref object Wrap, ref object Format, ref object ReplaceWith,
			ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
			ref object MatchAlefHamza, ref object MatchControl)
		{
			if (Given(FindText)) Text = (string)FindText;
			if (Given(MatchCase)) this.MatchCase = Convert.ToBoolean(MatchCase);
			if (Given(MatchWholeWord)) this.MatchWholeWord = Convert.ToBoolean(MatchWholeWord);
			if (Given(Forward)) this.Forward = Convert.ToBoolean(Forward);
			if (Given(Format)) this.Format = Convert.ToBoolean(Format);
			if (Given(ReplaceWith)) replacement.Text = (string)ReplaceWith;
			WdReplace replace = Given(Replace) ? (WdReplace)Convert.ToInt32(Replace) : WdReplace.wdReplaceNone;

			if (replace != WdReplace.wdReplaceAll)
			{
				int found = Search(range.start, range.end, this.Forward);
				if (found < 0)
					return false;
				range.start = found;
				range.end = found + Text.Length;
				if (replace == WdReplace.wdReplaceOne)
					range.Text = replacement.Text;
				return true;
			}

			int start = range.start;
			int end = range.end;
			bool any = false;
			int at;
			while ((at = Search(start, end, true)) >= 0)
			{
				range.Document.Replace(at, at + Text.Length, replacement.Text);
				end += replacement.Text.Length - Text.Length;
				start = at + replacement.Text.Length;
				any = true;
			}
			return any;
		}

		private static bool Given(object argument)
		{
			return argument != null && argument != Type.Missing;
		}

		private int Search(int start, int end, bool forward)
		{
			string text = range.Document.text;
			if (Text.Length == 0)
				return -1;
			StringComparison comparison = MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			int at = forward ? start : end - Text.Length;
			while (at >= start && at + Text.Length <= end)
			{
				if (String.Compare(text, at, Text, 0, Text.Length, comparison) == 0 && (!MatchWholeWord || IsWholeWord(text, at)))
					return at;
				at += forward ? 1 : -1;
			}
			return -1;
		}

		private bool IsWholeWord(string text, int at)
		{
			int after = at + Text.Length;
			return (at == 0 || !Char.IsLetterOrDigit(text[at - 1])) && (after == text.Length || !Char.IsLetterOrDigit(text[after]));
		}
	}
}
