// Stand-in for the DevExpress XtraEditors controls, which no registry serves: the form, button,
// text and check editors and the repository items (editor properties) that the QuasaRa forms use,
// over plain WinForms controls. An editor's Properties is a repository item; its changes reach the
// editor, and between BeginInit and EndInit they wait until EndInit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}

	public class SimpleButton : Button
	{
	}

	public class TextEdit : TextBox
	{
		private RepositoryItemTextEdit properties;

		public TextEdit()
		{
			properties = new RepositoryItemTextEdit();
			properties.SetOwner(this);
		}

		public RepositoryItemTextEdit Properties
		{
			get { return properties; }
		}

		/// <summary>
		/// The edited value; a text editor shows it as its text.
		/// </summary>
		public object EditValue
		{
			get { return Text; }
			set { Text = value == null ? "" : value.ToString(); }
		}
	}

	public class CheckEdit : CheckBox
	{
		private RepositoryItemCheckEdit properties;

		public CheckEdit()
		{
			properties = new RepositoryItemCheckEdit();
			properties.SetOwner(this);
		}

		public RepositoryItemCheckEdit Properties
		{
			get { return properties; }
		}

		/// <summary>
		/// The checked state as a value.
		/// </summary>
		public object EditValue
		{
			get { return Checked; }
			set { Checked = Convert.ToBoolean(value); }
		}
	}
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>
	/// The properties of an editor, held for an editor or on their own (as a grid's repository).
	/// </summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		private Control owner;
		private int initCount;

		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;

		public bool IsLoading
		{
			get { return initCount > 0; }
		}

		internal void SetOwner(Control editor)
		{
			owner = editor;
		}

		public void BeginInit()
		{
			initCount++;
		}

		public void EndInit()
		{
			if (initCount > 0 && --initCount == 0)
				OnPropertiesChanged();
		}

		/// <summary>
		/// Passes the properties on to the editor, unless they are being initialised.
		/// </summary>
		protected void OnPropertiesChanged()
		{
			if (owner != null && !IsLoading)
				Apply(owner);
		}

		/// <summary>
		/// Sets the editor from these properties; items that only a grid holds have no editor.
		/// </summary>
		protected virtual void Apply(Control editor)
		{
		}
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private char passwordChar;

		/// <summary>
		/// The character that masks the text; '\0' shows it.
		/// </summary>
		public char PasswordChar
		{
			get { return passwordChar; }
			set { passwordChar = value; OnPropertiesChanged(); }
		}

		protected override void Apply(Control editor)
		{
			((TextBox)editor).PasswordChar = passwordChar;
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private string caption = "";

		/// <summary>
		/// The text shown beside the check box.
		/// </summary>
		public string Caption
		{
			get { return caption; }
			set { caption = value; OnPropertiesChanged(); }
		}

		public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Inactive;

		protected override void Apply(Control editor)
		{
			editor.Text = caption;
		}
	}

	public class RepositoryItemImageComboBox : RepositoryItem
	{
		public List<EditorButton> Buttons { get; } = new List<EditorButton>();
		public List<object> Items { get; } = new List<object>();
		public bool ReadOnly { get; set; }
		public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines
	{
		Combo,
	}

	public enum ShowDropDown
	{
		SingleClick,
		DoubleClick,
		Never,
	}

	public enum StyleIndeterminate
	{
		Inactive,
		Unchecked,
	}

	public class EditorButton
	{
		public EditorButton(ButtonPredefines kind)
		{
			Kind = kind;
		}

		public ButtonPredefines Kind { get; set; }
	}

	/// <summary>
	/// An item of an image combo box: the text shown, the value it stands for and its image.
	/// </summary>
	public class ImageComboBoxItem
	{
		public ImageComboBoxItem(string description, object value, int imageIndex)
		{
			Description = description;
			Value = value;
			ImageIndex = imageIndex;
		}

		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }

		public override string ToString()
		{
			return Description;
		}
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{
	// The forms import this namespace but use none of its types; this keeps the namespace.
	internal static class NamespaceDoc
	{
	}
}
