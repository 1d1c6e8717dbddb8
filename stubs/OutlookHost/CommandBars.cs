// Stand-in Outlook: the command bars of an Outlook window (explorer or inspector), the bars an
// add-in adds to them and their buttons and combo boxes. The windows show them as toolbars
// (ToolbarView); clicking a button or changing a combo box raises Click / Change to the add-in.
using System;
using System.Collections;
using System.Windows.Forms;

namespace OutlookHost
{
	public enum MsoControlType
	{
		msoControlCustom = 0,
		msoControlButton = 1,
		msoControlEdit = 2,
		msoControlDropdown = 3,
		msoControlComboBox = 4,
	}

	public enum MsoBarPosition
	{
		msoBarLeft = 0,
		msoBarTop = 1,
		msoBarRight = 2,
		msoBarBottom = 3,
		msoBarFloating = 4,
		msoBarPopup = 5,
		msoBarMenuBar = 6,
	}

	public enum MsoButtonStyle
	{
		msoButtonAutomatic = 0,
		msoButtonIcon = 1,
		msoButtonCaption = 2,
		msoButtonIconAndCaption = 3,
		msoButtonIconAndWrapCaption = 7,
		msoButtonIconAndCaptionBelow = 11,
		msoButtonWrapCaption = 14,
		msoButtonIconAndWrapCaptionBelow = 15,
	}

	public enum MsoButtonState
	{
		msoButtonDown = -1,
		msoButtonUp = 0,
		msoButtonMixed = 2,
	}

	public enum MsoComboStyle
	{
		msoComboNormal = 0,
		msoComboLabel = 1,
	}

	/// <summary>
	/// The command bars of one window. Bars are found by 1-based index or by name.
	/// </summary>
	public class CommandBars : ConnectionPointContainer, IEnumerable
	{
		private const string CommandBarsEvents = "000C0352-0000-0000-C000-000000000046";
		private ArrayList bars = new ArrayList();

		public CommandBars(OutlookApplication application) : base(CommandBarsEvents)
		{
			Application = application;
		}

		protected internal override string[] InterfaceNames
		{
			get { return new string[] { "_ICommandBars", "ICommandBars", "_CommandBars", "CommandBars" }; }
		}

		/// <summary>
		/// Raised for every change of a bar or control, so that a window can redraw its toolbars.
		/// </summary>
		public event EventHandler Changed;

		public OutlookApplication Application { get; private set; }

		public int Count
		{
			get { return bars.Count; }
		}

		public CommandBar this[object Index]
		{
			get
			{
				if (Index is string)
				{
					foreach (CommandBar bar in bars)
						if (String.Equals(bar.Name, (string)Index, StringComparison.OrdinalIgnoreCase) || String.Equals(bar.NameLocal, (string)Index, StringComparison.OrdinalIgnoreCase))
							return bar;
					throw new ArgumentException("There is no command bar named " + Index + ".");
				}
				int index = Convert.ToInt32(Index);
				if (index < 1 || index > bars.Count)
					throw new ArgumentOutOfRangeException("Index");
				return (CommandBar)bars[index - 1];
			}
		}

		/// <summary>
		/// Adds a custom bar. As in Office a new bar is hidden until it is made visible, floats
		/// unless a position is given, and its name must not be taken. Nothing is kept between
		/// sessions, so every bar is temporary.
		/// </summary>
		public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
		{
			string name = Name as string;
			if (String.IsNullOrEmpty(name))
				name = "Custom " + (bars.Count + 1);
			foreach (CommandBar existing in bars)
				if (String.Equals(existing.Name, name, StringComparison.OrdinalIgnoreCase))
					throw new ArgumentException("A command bar named " + name + " already exists.");
			CommandBar bar = new CommandBar(this, name);
			if (Position != null)
				bar.Position = (MsoBarPosition)Convert.ToInt32(Position);
			bars.Add(bar);
			NotifyChanged();
			return bar;
		}

		/// <summary>
		/// The first control on any bar that matches every criterion given.
		/// </summary>
		public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible)
		{
			foreach (CommandBar bar in bars)
			{
				CommandBarControl control = bar.FindControl(Type, Id, Tag, Visible, true);
				if (control != null)
					return control;
			}
			return null;
		}

		/// <summary>
		/// Raises OnUpdate, which Office raises when the state of the bars is brought up to date
		/// (after a selection or folder change).
		/// </summary>
		public void Update()
		{
			Fire("OnUpdate", new object[0]);
		}

		public IEnumerator GetEnumerator()
		{
			return bars.GetEnumerator();
		}

		/// <summary>
		/// Every control on every bar.
		/// </summary>
		public IEnumerable AllControls()
		{
			ArrayList all = new ArrayList();
			foreach (CommandBar bar in bars)
				all.AddRange(bar.Controls.ToArray());
			return all;
		}

		internal void Remove(CommandBar bar)
		{
			bars.Remove(bar);
			NotifyChanged();
		}

		internal void NotifyChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// The window is gone: its bars and controls are gone with it.
		/// </summary>
		protected internal override void Disconnect()
		{
			foreach (CommandBar bar in bars)
				bar.Disconnect();
			base.Disconnect();
		}
	}

	/// <summary>
	/// One command bar (toolbar) of a window.
	/// </summary>
	public class CommandBar : ComObject
	{
		private string name;
		private string nameLocal;
		private MsoBarPosition position = MsoBarPosition.msoBarFloating;
		private int left;
		private int top;
		private int rowIndex;
		private bool enabled = true;
		private bool visible;

		internal CommandBar(CommandBars parent, string name)
		{
			Parent = parent;
			this.name = nameLocal = name;
			Controls = new CommandBarControls(this);
			Context = "";
		}

		protected internal override string[] InterfaceNames
		{
			get { return new string[] { "ICommandBar", "CommandBar", "_CommandBar" }; }
		}

		public CommandBars Parent { get; private set; }
		public CommandBarControls Controls { get; private set; }
		public bool BuiltIn { get { return false; } }
		public string Context { get; set; }

		/// <summary>
		/// The Office bar type: 0, a normal toolbar.
		/// </summary>
		public int Type
		{
			get { return 0; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; Changed(); }
		}

		public string NameLocal
		{
			get { return nameLocal; }
			set { nameLocal = value; Changed(); }
		}

		public MsoBarPosition Position
		{
			get { return position; }
			set { position = value; Changed(); }
		}

		public int Left
		{
			get { return left; }
			set { left = value; Changed(); }
		}

		public int Top
		{
			get { return top; }
			set { top = value; Changed(); }
		}

		public int RowIndex
		{
			get { return rowIndex; }
			set { rowIndex = value; Changed(); }
		}

		/// <summary>
		/// A disabled bar is not shown, whatever Visible says.
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Changed(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Changed(); }
		}

		/// <summary>
		/// The first control that matches every criterion given (type, id, tag, only visible
		/// ones), searching the bar's controls.
		/// </summary>
		public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive)
		{
			foreach (CommandBarControl control in Controls)
			{
				if (Type != null && (int)control.Type != Convert.ToInt32(Type))
					continue;
				if (Id != null && control.Id != Convert.ToInt32(Id))
					continue;
				if (Tag != null && control.Tag != Convert.ToString(Tag))
					continue;
				if (Visible != null && Convert.ToBoolean(Visible) && !(control.Visible && this.visible))
					continue;
				return control;
			}
			return null;
		}

		public void Delete()
		{
			Parent.Remove(this);
			Disconnect();
		}

		protected internal override void Disconnect()
		{
			foreach (CommandBarControl control in Controls)
				control.Disconnect();
			base.Disconnect();
		}

		internal void Changed()
		{
			Parent.NotifyChanged();
		}
	}

	/// <summary>
	/// The controls of a bar, by 1-based index.
	/// </summary>
	public class CommandBarControls : ComObject, IEnumerable
	{
		private ArrayList controls = new ArrayList();

		internal CommandBarControls(CommandBar parent)
		{
			Parent = parent;
		}

		protected internal override string[] InterfaceNames
		{
			get { return new string[] { "ICommandBarControls", "CommandBarControls" }; }
		}

		public CommandBar Parent { get; private set; }

		public int Count
		{
			get { return controls.Count; }
		}

		public CommandBarControl this[object Index]
		{
			get
			{
				int index = Convert.ToInt32(Index);
				if (index < 1 || index > controls.Count)
					throw new ArgumentOutOfRangeException("Index");
				return (CommandBarControl)controls[index - 1];
			}
		}

		/// <summary>
		/// Adds a button (the default) or a combo box (edit, drop-down or combo box) before the
		/// 1-based position Before, or at the end. Like the bars, every control is temporary.
		/// </summary>
		public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
		{
			MsoControlType type = Type == null ? MsoControlType.msoControlButton : (MsoControlType)Convert.ToInt32(Type);
			CommandBarControl control;
			switch (type)
			{
				case MsoControlType.msoControlButton:
					control = new CommandBarButton(Parent);
					break;
				case MsoControlType.msoControlEdit:
				case MsoControlType.msoControlDropdown:
				case MsoControlType.msoControlComboBox:
					control = new CommandBarComboBox(Parent, type);
					break;
				default:
					throw new ArgumentException("Outlook cannot add a control of type " + type + " here.");
			}
			if (Id != null)
				control.Id = Convert.ToInt32(Id);
			if (Parameter != null)
				control.Parameter = Convert.ToString(Parameter);
			Insert(control, Before);
			return control;
		}

		public IEnumerator GetEnumerator()
		{
			return controls.GetEnumerator();
		}

		internal object[] ToArray()
		{
			return controls.ToArray();
		}

		internal int IndexOf(CommandBarControl control)
		{
			return controls.IndexOf(control);
		}

		internal void Insert(CommandBarControl control, object before)
		{
			int index = before == null ? controls.Count : Math.Max(0, Math.Min(controls.Count, Convert.ToInt32(before) - 1));
			controls.Insert(index, control);
			Parent.Changed();
		}

		internal void Remove(CommandBarControl control)
		{
			controls.Remove(control);
			Parent.Changed();
		}
	}

	/// <summary>
	/// What buttons and combo boxes have in common.
	/// </summary>
	public abstract class CommandBarControl : ComObject
	{
		private bool beginGroup;
		private string caption = "";
		private bool enabled = true;
		private bool visible = true;
		private int width;
		private string tooltipText = "";

		protected CommandBarControl(CommandBar parent, MsoControlType type)
		{
			Parent = parent;
			Type = type;
			Id = 1;
			Tag = "";
			Parameter = "";
			OnAction = "";
			DescriptionText = "";
			HelpFile = "";
		}

		public CommandBar Parent { get; private set; }
		public MsoControlType Type { get; private set; }
		public int Id { get; internal set; }
		public bool BuiltIn { get { return Id > 1; } }
		public string Tag { get; set; }
		public string Parameter { get; set; }
		public string OnAction { get; set; }
		public string DescriptionText { get; set; }
		public string HelpFile { get; set; }
		public int HelpContextId { get; set; }
		public int Priority { get; set; }
		public int Height { get; set; }
		public int OLEUsage { get; set; }
		public bool IsPriorityDropped { get { return false; } }

		public OutlookApplication Application
		{
			get { return Parent.Parent.Application; }
		}

		public int Index
		{
			get { return Parent.Controls.IndexOf(this) + 1; }
		}

		/// <summary>
		/// The position on the bar, in the order of the controls.
		/// </summary>
		public int Left
		{
			get { return Parent.Left + Index; }
		}

		public int Top
		{
			get { return Parent.Top; }
		}

		public bool BeginGroup
		{
			get { return beginGroup; }
			set { beginGroup = value; Parent.Changed(); }
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value ?? ""; Parent.Changed(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Parent.Changed(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Parent.Changed(); }
		}

		public int Width
		{
			get { return width; }
			set { width = value; Parent.Changed(); }
		}

		public string TooltipText
		{
			get { return tooltipText; }
			set { tooltipText = value ?? ""; Parent.Changed(); }
		}

		public void Delete(object Temporary)
		{
			Parent.Controls.Remove(this);
			Disconnect();
		}

		/// <summary>
		/// Moves the control to a bar (this one if none is given) before the 1-based position
		/// Before, or to the end.
		/// </summary>
		public CommandBarControl Move(object Bar, object Before)
		{
			CommandBar bar = Bar as CommandBar ?? Parent;
			Parent.Controls.Remove(this);
			Parent = bar;
			bar.Controls.Insert(this, Before);
			return this;
		}

		/// <summary>
		/// Runs the control as a click on it does.
		/// </summary>
		public abstract void Execute();

		/// <summary>
		/// The controls on the bars of every open window that carry this control's Tag, or this
		/// control alone when it has none: Office raises a control's event on all of them.
		/// </summary>
		protected ArrayList SameControls()
		{
			ArrayList same = new ArrayList();
			if (Tag.Length > 0)
			{
				foreach (CommandBarControl control in Application.AllControls())
					if (control.GetType() == GetType() && control.Tag == Tag)
						same.Add(control);
			}
			if (!same.Contains(this))
				same.Add(this);
			return same;
		}
	}

	/// <summary>
	/// A button. A click raises Click(Ctrl, ref CancelDefault) to the add-in's handlers.
	/// </summary>
	public class CommandBarButton : CommandBarControl
	{
		private MsoButtonStyle style;
		private MsoButtonState state;
		private int faceId;
		private System.Drawing.Image face;

		internal CommandBarButton(CommandBar parent) : base(parent, MsoControlType.msoControlButton)
		{
			ShortcutText = "";
		}

		protected internal override string[] InterfaceNames
		{
			get { return new string[] { "ICommandBarControl", "CommandBarControl", "ICommandBarButton", "_ICommandBarButton", "CommandBarButton", "_CommandBarButton", "_ICommandBarButtonEvents_Event" }; }
		}

		public bool BuiltInFace { get; set; }
		public string ShortcutText { get; set; }
		public int HyperlinkType { get; set; }
		public object Picture { get; set; }
		public object Mask { get; set; }

		public MsoButtonStyle Style
		{
			get { return style; }
			set { style = value; Parent.Changed(); }
		}

		public MsoButtonState State
		{
			get { return state; }
			set { state = value; Parent.Changed(); }
		}

		public int FaceId
		{
			get { return faceId; }
			set { faceId = value; Parent.Changed(); }
		}

		/// <summary>
		/// The face pasted from the clipboard (PasteFace), which the toolbar shows.
		/// </summary>
		public System.Drawing.Image Face
		{
			get { return face; }
		}

		public void PasteFace()
		{
			if (!Clipboard.ContainsImage())
				throw new InvalidOperationException("The clipboard holds no picture to paste as a face.");
			face = Clipboard.GetImage();
			Parent.Changed();
		}

		/// <summary>
		/// Clicks the button: Click goes to the handlers of every button with its Tag.
		/// </summary>
		public override void Execute()
		{
			object[] args = new object[] { Com, false };
			foreach (CommandBarButton button in SameControls())
				button.Raise("Click", args);
		}
	}

	/// <summary>
	/// An edit box, drop-down list or combo box. The list is 1-based; ListIndex 0 means no item.
	/// Entering text or choosing an item raises Change(Ctrl) to the add-in's handlers.
	/// </summary>
	public class CommandBarComboBox : CommandBarControl
	{
		private ArrayList items = new ArrayList();
		private string text = "";
		private int dropDownLines;
		private int dropDownWidth;

		internal CommandBarComboBox(CommandBar parent, MsoControlType type) : base(parent, type)
		{
		}

		protected internal override string[] InterfaceNames
		{
			get { return new string[] { "ICommandBarControl", "CommandBarControl", "ICommandBarComboBox", "_ICommandBarComboBox", "CommandBarComboBox", "_CommandBarComboBox", "_ICommandBarComboBoxEvents_Event" }; }
		}

		public MsoComboStyle Style { get; set; }
		public int ListHeaderCount { get; set; }

		public int DropDownLines
		{
			get { return dropDownLines; }
			set { dropDownLines = value; Parent.Changed(); }
		}

		public int DropDownWidth
		{
			get { return dropDownWidth; }
			set { dropDownWidth = value; Parent.Changed(); }
		}

		public int ListCount
		{
			get { return items.Count; }
		}

		public string Text
		{
			get { return text; }
			set { text = value ?? ""; Parent.Changed(); }
		}

		public int ListIndex
		{
			get { return items.IndexOf(text) + 1; }
			set
			{
				if (value < 0 || value > items.Count)
					throw new ArgumentOutOfRangeException("ListIndex");
				Text = value == 0 ? "" : (string)items[value - 1];
			}
		}

		/// <summary>
		/// The list as the window shows it.
		/// </summary>
		public string[] Items
		{
			get { return (string[])items.ToArray(typeof(string)); }
		}

		public void AddItem(string Text, object Index)
		{
			if (Index == null)
				items.Add(Text);
			else
				items.Insert(Math.Max(0, Math.Min(items.Count, Convert.ToInt32(Index) - 1)), Text);
			Parent.Changed();
		}

		public void RemoveItem(int Index)
		{
			items.RemoveAt(Index - 1);
			Parent.Changed();
		}

		public void Clear()
		{
			items.Clear();
			Parent.Changed();
		}

		public string get_List(int Index)
		{
			return (string)items[Index - 1];
		}

		public void set_List(int Index, string pbstrItem)
		{
			items[Index - 1] = pbstrItem;
			Parent.Changed();
		}

		/// <summary>
		/// The user enters text (or picks it from the list) and confirms it.
		/// </summary>
		public void Enter(string value)
		{
			Text = value;
			Execute();
		}

		/// <summary>
		/// Change goes to the handlers of every combo box with this one's Tag.
		/// </summary>
		public override void Execute()
		{
			object[] args = new object[] { Com };
			foreach (CommandBarComboBox combo in SameControls())
				combo.Raise("Change", args);
		}
	}
}
