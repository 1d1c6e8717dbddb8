using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObroVik.MSO 
{
	#region ObroVik.MSO.OBDELIXOutlookAppEvents

	/// <summary>
	/// Represents a collection of Microsoft Outlook application events.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	[ComVisible(false)]
	[ToolboxBitmap(typeof(ObroVik.MSO.OBDELIXOutlookAppEvents), "Outlook.bmp")]
	public class OBDELIXOutlookAppEvents :  ObroVik.MSO.OBDELIXBaseAppEvents
	{			
		/// <summary>
		/// Each public event below stores its subscribers in one of these private delegate fields,
		/// and the Do* methods read the same fields. A field stays null until its first handler is
		/// added and returns to null once the last handler is removed, which is what the null
		/// checks rely on.
		/// </summary>
		private ObroVik.MSO.OBDELIXOlItemSend_EventHandler itemSend;
		private System.EventHandler newMail;
		private ObroVik.MSO.OBDELIXOlItem_EventHandler reminder;
		private ObroVik.MSO.OBDELIXOlOptionPages_EventHandler optionPagesAdd;
		private System.EventHandler startup;
		private System.EventHandler quit;
		private ObroVik.MSO.OBDELIXOlInspector_EventHandler newInspector;
		private ObroVik.MSO.OBDELIXOlInspector_EventHandler inspectorActivate;
		private ObroVik.MSO.OBDELIXOlInspector_EventHandler inspectorAddCommandBars;
		private ObroVik.MSO.OBDELIXOlInspector_EventHandler inspectorDeactivate;
		private ObroVik.MSO.OBDELIXOlInspector_EventHandler inspectorClose;
		private ObroVik.MSO.OBDELIXOlExplorer_EventHandler newExplorer;
		private ObroVik.MSO.OBDELIXOlExplorer_EventHandler explorerActivate;
		private ObroVik.MSO.OBDELIXOlExplorer_EventHandler explorerAddCommandBars;
		private ObroVik.MSO.OBDELIXOlExplorer_EventHandler explorerFolderSwitch;
		private ObroVik.MSO.OBDELIXOlExplorer_EventHandler explorerClose;
		private ObroVik.MSO.OBDELIXOlExplorerBeforeFolderSwitch_EventHandler explorerBeforeFolderSwitch;
		private ObroVik.MSO.OBDELIXOlExplorer_EventHandler explorerViewSwitch;
		private ObroVik.MSO.OBDELIXOlExplorerBeforeViewSwitch_EventHandler explorerBeforeViewSwitch;
		private ObroVik.MSO.OBDELIXOlExplorer_EventHandler explorerDeactivate;
		private ObroVik.MSO.OBDELIXOlExplorer_EventHandler explorerSelectionChange;
		private ObroVik.MSO.OBDELIXOlNamespaceOptionPages_EventHandler namespaceOptionPagesAdd;
		private System.EventHandler commandBarsUpdate;
		private ObroVik.MSO.OBDELIXHostActiveObject_EventHandler advancedSearchComplete;
		private ObroVik.MSO.OBDELIXHostActiveObject_EventHandler advancedSearchStopped;
		private System.EventHandler mapiLogonComplete;
		private ObroVik.MSO.OBDELIXHostAction_EventHandler explorerBeforeMaximize;
		private ObroVik.MSO.OBDELIXHostAction_EventHandler explorerBeforeMinimize;
		private ObroVik.MSO.OBDELIXHostAction_EventHandler explorerBeforeMove;
		private ObroVik.MSO.OBDELIXHostAction_EventHandler explorerBeforeSize;
		private ObroVik.MSO.OBDELIXHostAction_EventHandler explorerBeforeItemCopy;
		private ObroVik.MSO.OBDELIXHostAction_EventHandler explorerBeforeItemCut;
		private ObroVik.MSO.OBDELIXOlExplorerBeforeItemPaste_EventHandler explorerBeforeItemPaste;
		private ObroVik.MSO.OBDELIXHostAction_EventHandler inspectorBeforeMaximize;
		private ObroVik.MSO.OBDELIXHostAction_EventHandler inspectorBeforeMinimize;
		private ObroVik.MSO.OBDELIXHostAction_EventHandler inspectorBeforeMove;
		private ObroVik.MSO.OBDELIXHostAction_EventHandler inspectorBeforeSize;
		private ObroVik.MSO.OBDELIXOlNewMailEx_EventHandler newMailEx;
		private ObroVik.MSO.OBDELIXOlBeforeReminderShow_EventHandler beforeReminderShow;
		private ObroVik.MSO.OBDELIXOlReminder_EventHandler reminderAdd;
		private ObroVik.MSO.OBDELIXOlReminder_EventHandler reminderChange;
		private ObroVik.MSO.OBDELIXOlReminder_EventHandler reminderFire;
		private System.EventHandler reminderRemove;
		private ObroVik.MSO.OBDELIXOlReminder_EventHandler snooze;

		#region ObroVik.MSO.OBDELIXOutlookAppEvents - Event Declarations	
		/// <summary>
		/// Occurs whenever an item is sent, either by the user through an Inspector 
		/// (before the inspector is closed, but after the user clicks the Send button) or when the Send method is used in a program.
		/// </summary>
		[Description("Occurs whenever an item is sent, either by the user through an Inspector (before the inspector is closed, but after the user clicks the Send button) or when the Send method is used in a program.")]
		[Category("Application")]		
		public event ObroVik.MSO.OBDELIXOlItemSend_EventHandler ItemSend
		{
			// These accessors use plain delegate combination. Adding the same handler twice makes
			// it run twice per occurrence. Removing it takes out one instance, and removing a
			// handler that was never added does nothing.
			add{itemSend += value;}
			remove{itemSend -= value;}
		}	
		/// <summary>
		/// Occurs when one or more new e-mail messages are received in the Inbox.
		/// </summary>
		[Description("Occurs when one or more new e-mail messages are received in the Inbox.")]
		[Category("Application")]		
		public event System.EventHandler NewMail
		{
			add{newMail += value;}
			remove{newMail -= value;}
		}
		/// <summary>
		/// Occurs immediately before a reminder is displayed.
		/// </summary>
		[Description("Occurs immediately before a reminder is displayed.")]
		[Category("Application")]		
		public event ObroVik.MSO.OBDELIXOlItem_EventHandler Reminder
		{
			add{reminder += value;}
			remove{reminder -= value;}
		}
		[Description("")]
		[Category("Application")]		
		public event ObroVik.MSO.OBDELIXOlOptionPages_EventHandler OptionPagesAdd
		{
			add{optionPagesAdd += value;}
			remove{optionPagesAdd -= value;}
		}
		/// <summary>
		/// Occurs when Microsoft Outlook is starting, but after all add-in programs have been loaded.
		/// </summary>
		[Description("Occurs when Microsoft Outlook is starting, but after all add-in programs have been loaded.")]
		[Category("Application")]		
		public event System.EventHandler Startup
		{
			add{startup += value;}
			remove{startup -= value;}
		}
		/// <summary>
		/// Occurs when Microsoft Outlook begins to close.
		/// </summary>
		[Description("Occurs when Microsoft Outlook begins to close.")]
		[Category("Application")]		
		public event System.EventHandler Quit
		{
			add{quit += value;}
			remove{quit -= value;}
		}
		/// <summary>
		/// Occurs whenever a new inspector window is opened, either as a result of user action or through program code.
		/// </summary>
		[Description("Occurs whenever a new inspector window is opened, either as a result of user action or through program code.")]
		[Category("Inspectors")]		
		public event ObroVik.MSO.OBDELIXOlInspector_EventHandler NewInspector
		{
			add{newInspector += value;}
			remove{newInspector -= value;}
		}
		/// <summary>
		/// Occurs when an inspector becomes the active window, either as a result of user action or through program code.
		/// </summary>
		[Description("Occurs when an inspector becomes the active window, either as a result of user action or through program code.")]
		[Category("Inspector")]		
		public event ObroVik.MSO.OBDELIXOlInspector_EventHandler InspectorActivate
		{
			add{inspectorActivate += value;}
			remove{inspectorActivate -= value;}
		}
		/// <summary>
		/// Occurs before OBDELIX adds command bars to the active inspector.
		/// </summary>
		[Description("Occurs before OBDELIX adds command bars to the active inspector.")]
		[Category("Inspector")]		
		public event ObroVik.MSO.OBDELIXOlInspector_EventHandler InspectorAddCommandBars
		{
			add{inspectorAddCommandBars += value;}
			remove{inspectorAddCommandBars -= value;}
		}
		/// <summary>
		/// Occurs when an inspector stops being the active window, either as a result of user action or through program code.
		/// </summary>
		[Description("Occurs when an inspector stops being the active window, either as a result of user action or through program code.")]
		[Category("Inspector")]		
		public event ObroVik.MSO.OBDELIXOlInspector_EventHandler InspectorDeactivate
		{
			add{inspectorDeactivate += value;}
			remove{inspectorDeactivate -= value;}
		}
		/// <summary>
		/// Occurs when the inspector associated with a Microsoft Outlook item or when an explorer is being closed.
		/// </summary>
		[Description("Occurs when the inspector associated with a Microsoft Outlook item or when an explorer is being closed.")]
		[Category("Inspector")]		
		public event ObroVik.MSO.OBDELIXOlInspector_EventHandler InspectorClose
		{
			add{inspectorClose += value;}
			remove{inspectorClose -= value;}
		}
		/// <summary>
		/// Occurs whenever a new explorer window is opened, either as a result of user action or through program code.
		/// </summary>
		[Description("Occurs whenever a new explorer window is opened, either as a result of user action or through program code.")]
		[Category("Explorers")]		
		public event ObroVik.MSO.OBDELIXOlExplorer_EventHandler NewExplorer
		{
			add{newExplorer += value;}
			remove{newExplorer -= value;}
		}
		/// <summary>
		/// Occurs when an explorer becomes the active window, either as a result of user action or through program code.
		/// </summary>
		[Description("Occurs when an explorer becomes the active window, either as a result of user action or through program code.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXOlExplorer_EventHandler ExplorerActivate
		{
			add{explorerActivate += value;}
			remove{explorerActivate -= value;}
		}
		/// <summary>
		/// Occurs before OBDELIX adds command bars to the active explorer.
		/// </summary>
		[Description("Occurs before OBDELIX adds command bars to the active explorer.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXOlExplorer_EventHandler ExplorerAddCommandBars
		{
			add{explorerAddCommandBars += value;}
			remove{explorerAddCommandBars -= value;}
		}
		/// <summary>
		/// Occurs when the explorer goes to a new folder, either as a result of user action or through program code.
		/// </summary>
		[Description("Occurs when the explorer goes to a new folder, either as a result of user action or through program code.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXOlExplorer_EventHandler ExplorerFolderSwitch
		{
			add{explorerFolderSwitch += value;}
			remove{explorerFolderSwitch -= value;}
		}
		/// <summary>
		/// Occurs when the inspector associated with a Microsoft Outlook item or when an explorer is being closed.
		/// </summary>
		[Description("Occurs when the inspector associated with a Microsoft Outlook item or when an explorer is being closed.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXOlExplorer_EventHandler ExplorerClose
		{
			add{explorerClose += value;}
			remove{explorerClose -= value;}
		}
		/// <summary>
		/// Occurs before the explorer goes to a new folder, either as a result of user action or through program code.
		/// </summary>
		[Description("Occurs before the explorer goes to a new folder, either as a result of user action or through program code.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXOlExplorerBeforeFolderSwitch_EventHandler ExplorerBeforeFolderSwitch
		{
			add{explorerBeforeFolderSwitch += value;}
			remove{explorerBeforeFolderSwitch -= value;}
		}
		/// <summary>
		/// Occurs when the view in the explorer changes, either as a result of user action or through program code.
		/// </summary>
		[Description("Occurs when the view in the explorer changes, either as a result of user action or through program code.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXOlExplorer_EventHandler ExplorerViewSwitch
		{
			add{explorerViewSwitch += value;}
			remove{explorerViewSwitch -= value;}
		}
		/// <summary>
		/// Occurs before the explorer changes to a new view, either as a result of user action or through program code.
		/// </summary>
		[Description("Occurs before the explorer changes to a new view, either as a result of user action or through program code.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXOlExplorerBeforeViewSwitch_EventHandler ExplorerBeforeViewSwitch
		{
			add{explorerBeforeViewSwitch += value;}
			remove{explorerBeforeViewSwitch -= value;}
		}
		/// <summary>
		/// Occurs when an explorer stops being the active window, either as a result of user action or through program code.
		/// </summary>
		[Description("Occurs when an explorer stops being the active window, either as a result of user action or through program code.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXOlExplorer_EventHandler ExplorerDeactivate
		{
			add{explorerDeactivate += value;}
			remove{explorerDeactivate -= value;}
		}
		/// <summary>
		/// Occurs when the user switches to a different item in a folder using the user interface (UI) or programmatically.
		/// </summary>
		[Description("Occurs when the user switches to a different item in a folder using the user interface (UI) or programmatically.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXOlExplorer_EventHandler ExplorerSelectionChange
		{
			add{explorerSelectionChange += value;}
			remove{explorerSelectionChange -= value;}
		}
		/// <summary>
		/// Occurs when Outlook updates the option page collections of folders.
		/// </summary>
		[Description("Occurs when Outlook updates the option page collections of folders.")]
		[Category("Namespace")]		
		public event ObroVik.MSO.OBDELIXOlNamespaceOptionPages_EventHandler NamespaceOptionPagesAdd
		{
			add{namespaceOptionPagesAdd += value;}
			remove{namespaceOptionPagesAdd -= value;}
		}
		/// <summary>
		/// Occurs when Outlook updates its command bars.
		/// </summary>
		[Description("Occurs when Outlook updates its command bars.")]
		[Category("Command Bars")]		
		public event System.EventHandler CommandBarsUpdate
		{
			// CommandBarsUpdate carries no data. Handlers that need the current command bars must
			// obtain them themselves.
			add{commandBarsUpdate += value;}
			remove{commandBarsUpdate -= value;}
		}
		/// <summary>
		/// Occurs when the AdvancedSearch method has completed.
		/// </summary>
		[Description("Occurs when the AdvancedSearch method has completed.")]
		[Category("Application")]		
		public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler AdvancedSearchComplete
		{
			add{advancedSearchComplete += value;}
			remove{advancedSearchComplete -= value;}
		}
		/// <summary>
		/// Occurs when a specified Search object's Stop method has been executed.
		/// </summary>
		[Description("Occurs when a specified Search object's Stop method has been executed.")]
		[Category("Application")]		
		public event ObroVik.MSO.OBDELIXHostActiveObject_EventHandler AdvancedSearchStopped
		{
			add{advancedSearchStopped += value;}
			remove{advancedSearchStopped -= value;}
		}
		/// <summary>
		/// Occurs after the user has logged onto the system.
		/// </summary>
		[Description("Occurs after the user has logged onto the system.")]
		[Category("Application")]		
		public event System.EventHandler MAPILogonComplete
		{
			// MAPILogonComplete carries no data, and it runs handlers under the same
			// catch-and-report rule as the other events.
			add{mapiLogonComplete += value;}
			remove{mapiLogonComplete -= value;}
		}
		/// <summary>
		/// Occurs when an Explorer or Inspector is maximized by the user. This event can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when an Explorer or Inspector is maximized by the user. This event can be cancelled after it has started.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXHostAction_EventHandler ExplorerBeforeMaximize
		{
			// This event is cancellable. Handlers set Cancel on the args, and the raiser copies it
			// back to its caller only when every handler returns normally.
			add{explorerBeforeMaximize += value;}
			remove{explorerBeforeMaximize -= value;}
		}
		/// <summary>
		/// Occurs when the active Explorer or Inspector is minimized by the user. This event can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when the active Explorer or Inspector is minimized by the user. This event can be cancelled after it has started.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXHostAction_EventHandler ExplorerBeforeMinimize
		{
			add{explorerBeforeMinimize += value;}
			remove{explorerBeforeMinimize -= value;}
		}
		/// <summary>
		/// Occurs when the Inspector or Explorer is moved by the user. This event can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when the Inspector or Explorer is moved by the user. This event can be cancelled after it has started.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXHostAction_EventHandler ExplorerBeforeMove
		{
			add{explorerBeforeMove += value;}
			remove{explorerBeforeMove -= value;}
		}
		/// <summary>
		/// Occurs when the user sizes the current Explorer or Inspector. This event can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when the user sizes the current Explorer or Inspector. This event can be cancelled after it has started.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXHostAction_EventHandler ExplorerBeforeSize
		{
			add{explorerBeforeSize += value;}
			remove{explorerBeforeSize -= value;}
		}
		/// <summary>
		/// Occurs when an item is copied. This event can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when an item is copied. This event can be cancelled after it has started.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXHostAction_EventHandler ExplorerBeforeItemCopy
		{
			add{explorerBeforeItemCopy += value;}
			remove{explorerBeforeItemCopy -= value;}
		}
		/// <summary>
		/// Occurs when an item is cut from a folder. This method can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when an item is cut from a folder. This method can be cancelled after it has started.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXHostAction_EventHandler ExplorerBeforeItemCut
		{
			add{explorerBeforeItemCut += value;}
			remove{explorerBeforeItemCut -= value;}
		}
		/// <summary>
		/// Occurs when a Microsoft Outlook item is pasted. This event can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when a Microsoft Outlook item is pasted. This event can be cancelled after it has started.")]
		[Category("Explorer")]		
		public event ObroVik.MSO.OBDELIXOlExplorerBeforeItemPaste_EventHandler ExplorerBeforeItemPaste
		{
			add{explorerBeforeItemPaste += value;}
			remove{explorerBeforeItemPaste -= value;}
		}
		/// <summary>
		/// Occurs when an Explorer or Inspector is maximized by the user. This event can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when an Explorer or Inspector is maximized by the user. This event can be cancelled after it has started.")]
		[Category("Inspector")]		
		public event ObroVik.MSO.OBDELIXHostAction_EventHandler InspectorBeforeMaximize
		{
			// Inspector window events have their own fields and raisers, separate from the
			// explorer ones with matching descriptions. A handler on the explorer event is not
			// called when the inspector event is raised.
			add{inspectorBeforeMaximize += value;}
			remove{inspectorBeforeMaximize -= value;}
		}
		/// <summary>
		/// Occurs when the active Explorer or Inspector is minimized by the user. This event can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when the active Explorer or Inspector is minimized by the user. This event can be cancelled after it has started.")]
		[Category("Inspector")]		
		public event ObroVik.MSO.OBDELIXHostAction_EventHandler InspectorBeforeMinimize
		{
			add{inspectorBeforeMinimize += value;}
			remove{inspectorBeforeMinimize -= value;}
		}
		/// <summary>
		/// Occurs when the Inspector or Explorer is moved by the user. This event can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when the Inspector or Explorer is moved by the user. This event can be cancelled after it has started.")]
		[Category("Inspector")]		
		public event ObroVik.MSO.OBDELIXHostAction_EventHandler InspectorBeforeMove
		{
			add{inspectorBeforeMove += value;}
			remove{inspectorBeforeMove -= value;}
		}
		/// <summary>
		/// Occurs when the user sizes the current Explorer or Inspector. This event can be cancelled after it has started.
		/// </summary>
		[Description("Occurs when the user sizes the current Explorer or Inspector. This event can be cancelled after it has started.")]
		[Category("Inspector")]		
		public event ObroVik.MSO.OBDELIXHostAction_EventHandler InspectorBeforeSize
		{
			add{inspectorBeforeSize += value;}
			remove{inspectorBeforeSize -= value;}
		}
		/// <summary>
		/// Occurs when one or more new items are received in the Inbox.
		/// </summary>
		[Description("Occurs when one or more new items are received in the Inbox.")]
		[Category("Application")]		
		public event ObroVik.MSO.OBDELIXOlNewMailEx_EventHandler NewMailEx
		{
			// NewMailEx is stored and raised separately from NewMail. A handler attached to one is
			// not called by the other's raiser.
			add{newMailEx += value;}
			remove{newMailEx -= value;}
		}
		/// <summary>
		/// Occurs before the Reminder dialog box is displayed.
		/// </summary>
		[Description("Occurs before the Reminder dialog box is displayed.")]
		[Category("Reminders")]		
		public event ObroVik.MSO.OBDELIXOlBeforeReminderShow_EventHandler BeforeReminderShow
		{
			// Handlers receive an args object with a Cancel property. Its final value is written
			// back to the caller when no handler throws.
			add{beforeReminderShow += value;}
			remove{beforeReminderShow -= value;}
		}
		/// <summary>
		/// Occurs after a reminder is added.
		/// </summary>
		[Description("Occurs after a reminder is added.")]
		[Category("Reminders")]		
		public event ObroVik.MSO.OBDELIXOlReminder_EventHandler ReminderAdd
		{
			add{reminderAdd += value;}
			remove{reminderAdd -= value;}
		}
		/// <summary>
		/// Occurs after a reminder has been modified.
		/// </summary>
		[Description("Occurs after a reminder has been modified.")]
		[Category("Reminders")]		
		public event ObroVik.MSO.OBDELIXOlReminder_EventHandler ReminderChange
		{
			add{reminderChange += value;}
			remove{reminderChange -= value;}
		}
		/// <summary>
		/// Occurs before the reminder is executed.
		/// </summary>
		[Description("Occurs before the reminder is executed.")]
		[Category("Reminders")]		
		public event ObroVik.MSO.OBDELIXOlReminder_EventHandler ReminderFire
		{
			add{reminderFire += value;}
			remove{reminderFire -= value;}
		}
		/// <summary>
		/// Occurs when a Reminder object has been removed from the collection.
		/// </summary>
		[Description("Occurs when a Reminder object has been removed from the collection.")]
		[Category("Reminders")]		
		public event System.EventHandler ReminderRemove
		{
			add{reminderRemove += value;}
			remove{reminderRemove -= value;}
		}
		/// <summary>
		/// Occurs when a reminder is dismissed using the Snooze button.
		/// </summary>
		[Description("Occurs when a reminder is dismissed using the Snooze button.")]
		[Category("Reminders")]		
		public event ObroVik.MSO.OBDELIXOlReminder_EventHandler Snooze
		{
			add{snooze += value;}
			remove{snooze -= value;}
		}
		#endregion

		private System.ComponentModel.Container components = null;

		#region ObroVik.MSO.OBDELIXOutlookAppEvents - Constructor
		/// <summary>
		/// ObroVik.MSO.OBDELIXOutlookAppEvents constructor.
		/// </summary>
		public OBDELIXOutlookAppEvents(System.ComponentModel.IContainer container)
		{
			// The component is added to the container before initialization, so its disposal is
			// tied to the container's lifetime. A null container throws here, before
			// InitializeComponent runs.
			container.Add(this);
			InitializeComponent();
		}
		/// <summary>
		/// This parameterless form is for use without a designer container, so the component is not
		/// added to any container.
		/// </summary>
		public OBDELIXOutlookAppEvents()
		{
			InitializeComponent();
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// This is designer-managed code and runs on both construction paths, so components is
		/// always set once construction finishes.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		
		/// <summary>
		/// Hidden from the property grid. ClassName returns a fixed display name that does not
		/// depend on the runtime type.
		/// </summary>
		[Browsable(false)]		
		public override string ClassName
		{
			get
			{
				return "Microsoft Outlook Events";
			}
		}
		#region ObroVik.MSO.OBDELIXOutlookAppEvents - Internal OBDELIXOutlookAppEvents_EventHandlers Methods
		/// <summary>
		/// Raises ItemSend. The host's cancel flag goes into the args object, handlers may change
		/// it, and the final value is copied back through the ref parameter. With no subscribers
		/// the flag stays exactly as the host passed it.
		/// </summary>
		internal void DoItemSend(object item, ref bool cancel) {
			if (this.itemSend != null) 
			{
				try
				{
					// All subscribers share this one args object, so each sees the Cancel value
					// left by the one before it, and the last writer decides. For example, if a
					// first handler sets true and a second sets false, the send goes ahead.
					OBDELIXOlItemSendEventArgs evt = new OBDELIXOlItemSendEventArgs(item, cancel);
					this.itemSend(this, evt);
					// This line runs only if every handler returns normally. If any handler
					// throws, the copy is skipped and cancel keeps the value the host passed in,
					// even if an earlier handler had already set evt.Cancel.
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					// Handler exceptions are wrapped and reported here, not rethrown, so this
					// method always returns to its caller normally. A throwing handler also ends
					// the delegate's invocation list, so later subscribers are not called for this
					// occurrence.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Events that carry no data pass EventArgs.Empty. When the field is null the call does
		/// nothing.
		/// </summary>
		internal void DoNewMail() {			
			if (this.newMail != null) 
			{				
				try
				{
					this.newMail(this, System.EventArgs.Empty);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		/// <summary>
		/// The item is passed straight through as an object, and handlers must cast it to whatever
		/// host type they expect.
		/// </summary>
		internal void DoReminder(object item) {
			if (this.reminder != null) 
			{
				try
				{
					this.reminder(this, item);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// The option pages collection is handed to handlers as given. Anything they add goes to
		/// that collection, not to a copy made here.
		/// </summary>
		internal void DoOptionPagesAdd(object pages) {
			if (this.optionPagesAdd != null) 
			{
				try
				{
					this.optionPagesAdd(this, pages);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Startup handlers run under the same catch as every other event. A failing handler is
		/// reported and does not stop this method from returning.
		/// </summary>
		internal void DoStartup() {			
			if (this.startup != null) 
			{				
				try
				{
					this.startup(this, System.EventArgs.Empty);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		/// <summary>
		/// A Quit handler that throws is reported like any other handler error. The exception does
		/// not propagate out of this call.
		/// </summary>
		internal void DoQuit() {			
			if (this.quit != null) 
			{				
				try
				{
					this.quit(this, System.EventArgs.Empty);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		/// <summary>
		/// Inspector handlers receive the folder name together with the inspector, both exactly as
		/// the caller supplied them.
		/// </summary>
		internal void DoNewInspector(object inspector, string folderName) {
			if (this.newInspector != null) 
			{
				try
				{
					this.newInspector(this, inspector, folderName);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoInspectorActivate(object inspector, string folderName) {
			if (this.inspectorActivate != null) 
			{
				try
				{
					this.inspectorActivate(this, inspector, folderName);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoInspectorAddCommandBars(object inspector, string folderName) {
			if (this.inspectorAddCommandBars != null) 
			{
				try
				{
					this.inspectorAddCommandBars(this, inspector, folderName);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoInspectorDeactivate(object inspector, string folderName) {
			if (this.inspectorDeactivate != null) 
			{
				try
				{
					this.inspectorDeactivate(this, inspector, folderName);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoInspectorClose(object inspector, string folderName, int itemClass) {
			if (this.inspectorClose != null) 
			{
				try
				{
					this.inspectorClose(this, inspector, folderName);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Explorer events pass only the explorer object. Handlers that need the folder or view
		/// must read it from that object themselves.
		/// </summary>
		internal void DoNewExplorer(object explorer) {			
			if (this.newExplorer != null) 
			{				
				try
				{
					this.newExplorer(this, explorer);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		internal void DoExplorerActivate(object explorer) {			
			if (this.explorerActivate != null) 
			{				
				try
				{
					this.explorerActivate(this, explorer);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		internal void DoExplorerAddCommandBars(object explorer) {
			if (this.explorerAddCommandBars != null) 
			{
				try
				{
					this.explorerAddCommandBars(this, explorer);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoExplorerFolderSwitch(object explorer) {
			if (this.explorerFolderSwitch != null) 
			{
				try
				{
					this.explorerFolderSwitch(this, explorer);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoExplorerClose(object explorer) {			
			if (this.explorerClose != null) 
			{				
				try
				{
					this.explorerClose(this, explorer);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		/// <summary>
		/// Raised before the explorer moves to newFolder, so handlers can inspect the target and
		/// veto the switch through Cancel. The write-back and exception rules are the same as for
		/// ItemSend.
		/// </summary>
		internal void DoExplorerBeforeFolderSwitch(object explorer, object newFolder, ref bool cancel) {
			if (this.explorerBeforeFolderSwitch != null) 
			{
				try
				{
					OBDELIXOlExplorerBeforeFolderSwitchEventArgs evt = new OBDELIXOlExplorerBeforeFolderSwitchEventArgs(explorer, newFolder, cancel);
					this.explorerBeforeFolderSwitch(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoExplorerViewSwitch(object explorer) {			
			if (this.explorerViewSwitch != null) 
			{				
				try
				{
					this.explorerViewSwitch(this, explorer);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		/// <summary>
		/// This is the view counterpart of the folder-switch raiser. newView is passed to handlers
		/// unchanged, and cancel follows the same seed, run and copy-back order.
		/// </summary>
		internal void DoExplorerBeforeViewSwitch(object explorer, object newView, ref bool cancel) {
			if (this.explorerBeforeViewSwitch != null) 
			{
				try
				{
					OBDELIXOlExplorerBeforeViewSwitchEventArgs evt = new OBDELIXOlExplorerBeforeViewSwitchEventArgs(explorer, newView, cancel);
					this.explorerBeforeViewSwitch(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoExplorerDeactivate(object explorer) {			
			if (this.explorerDeactivate != null) 
			{				
				try
				{
					this.explorerDeactivate(this, explorer);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		internal void DoExplorerSelectionChange(object explorer) {
			if (this.explorerSelectionChange != null) 
			{
				try
				{
					this.explorerSelectionChange(this, explorer);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Handlers get both the option pages collection and the folder it belongs to, in that
		/// order.
		/// </summary>
		internal void DoNamespaceOptionPagesAdd(object pages, object folder) {
			if (this.namespaceOptionPagesAdd != null) 
			{
				try
				{
					this.namespaceOptionPagesAdd(this, pages, folder);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoCommandBarsUpdate() {			
			if (this.commandBarsUpdate != null) 
			{				
				try
				{
					this.commandBarsUpdate(this, System.EventArgs.Empty);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		/// <summary>
		/// searchObj is passed unchanged. Complete and Stopped share one delegate type, so a single
		/// handler method can be attached to both.
		/// </summary>
		internal void DoAdvancedSearchComplete(object searchObj) {			
			if (this.advancedSearchComplete != null) 
			{				
				try
				{
					this.advancedSearchComplete(this, searchObj);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		internal void DoAdvancedSearchStopped(object searchObj) {
			if (this.advancedSearchStopped != null) 
			{
				try
				{
					this.advancedSearchStopped(this, searchObj);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoMAPILogonComplete() {			
			if (this.mapiLogonComplete != null) 
			{				
				try
				{
					this.mapiLogonComplete(this, System.EventArgs.Empty);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		/// <summary>
		/// The window size, move, copy and cut raisers below all follow one rule. The incoming
		/// cancel is seeded into a OBDELIXHostActionEventArgs, handlers may flip it, and the
		/// result is written back only when no handler throws.
		/// </summary>
		internal void DoExplorerBeforeMaximize(ref bool cancel) {
			if (this.explorerBeforeMaximize != null) 
			{
				try
				{
					OBDELIXHostActionEventArgs evt = new OBDELIXHostActionEventArgs(cancel);
					this.explorerBeforeMaximize(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoExplorerBeforeMinimize(ref bool cancel) {
			if (this.explorerBeforeMinimize != null) 
			{
				try
				{
					OBDELIXHostActionEventArgs evt = new OBDELIXHostActionEventArgs(cancel);
					this.explorerBeforeMinimize(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoExplorerBeforeMove(ref bool cancel) {
			if (this.explorerBeforeMove != null) 
			{
				try
				{
					OBDELIXHostActionEventArgs evt = new OBDELIXHostActionEventArgs(cancel);
					this.explorerBeforeMove(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoExplorerBeforeSize(ref bool cancel) {
			if (this.explorerBeforeSize != null) 
			{
				try
				{
					OBDELIXHostActionEventArgs evt = new OBDELIXHostActionEventArgs(cancel);
					this.explorerBeforeSize(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoExplorerBeforeItemCopy(ref bool cancel) {
			if (this.explorerBeforeItemCopy != null) 
			{
				try
				{
					OBDELIXHostActionEventArgs evt = new OBDELIXHostActionEventArgs(cancel);
					this.explorerBeforeItemCopy(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoExplorerBeforeItemCut(ref bool cancel) {
			if (this.explorerBeforeItemCut != null) 
			{
				try
				{
					OBDELIXHostActionEventArgs evt = new OBDELIXHostActionEventArgs(cancel);
					this.explorerBeforeItemCut(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Paste also passes the clipboard content and the target folder to handlers. Cancel is
		/// seeded, shared and copied back under the same rules as the other Before* raisers.
		/// </summary>
		internal void DoExplorerBeforeItemPaste(object clipboardContent, object folder, ref bool cancel) {
			if (this.explorerBeforeItemPaste != null) 
			{
				try
				{
					OBDELIXOlExplorerBeforeItemPasteEventArgs evt = new OBDELIXOlExplorerBeforeItemPasteEventArgs(clipboardContent, folder, cancel);
					this.explorerBeforeItemPaste(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoInspectorBeforeMaximize(ref bool cancel) {
			if (this.inspectorBeforeMaximize != null) 
			{
				try
				{
					OBDELIXHostActionEventArgs evt = new OBDELIXHostActionEventArgs(cancel);
					this.inspectorBeforeMaximize(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoInspectorBeforeMinimize(ref bool cancel) {
			if (this.inspectorBeforeMinimize != null) 
			{
				try
				{
					OBDELIXHostActionEventArgs evt = new OBDELIXHostActionEventArgs(cancel);
					this.inspectorBeforeMinimize(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoInspectorBeforeMove(ref bool cancel) {
			if (this.inspectorBeforeMove != null) 
			{
				try
				{
					OBDELIXHostActionEventArgs evt = new OBDELIXHostActionEventArgs(cancel);
					this.inspectorBeforeMove(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoInspectorBeforeSize(ref bool cancel) {
			if (this.inspectorBeforeSize != null) 
			{
				try
				{
					OBDELIXHostActionEventArgs evt = new OBDELIXHostActionEventArgs(cancel);
					this.inspectorBeforeSize(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// entryIDCollection is given to handlers as the caller supplied it. Nothing here splits or
		/// parses it.
		/// </summary>
		internal void DoNewMailEx(string entryIDCollection) {
			if (this.newMailEx != null) 
			{
				try
				{
					this.newMailEx(this, entryIDCollection);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Raises BeforeReminderShow. With no subscribers cancel is left untouched. If a handler
		/// throws, cancel keeps the value it came in with.
		/// </summary>
		internal void DoBeforeReminderShow(ref bool cancel) {
			if (this.beforeReminderShow != null) 
			{
				try
				{
					OBDELIXCancelEventArgs evt = new OBDELIXCancelEventArgs();
					this.beforeReminderShow(this, evt);
					cancel = evt.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Reminder events pass the reminder object untyped, and each reminder event has its own
		/// field, so subscribing to one does not deliver the others.
		/// </summary>
		internal void DoReminderAdd(object reminderObj) {
			if (this.reminderAdd != null) 
			{
				try
				{
					this.reminderAdd(this, reminderObj);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoReminderChange(object reminderObj) {
			if (this.reminderChange != null) 
			{
				try
				{
					this.reminderChange(this, reminderObj);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoReminderFire(object reminderObj) {
			if (this.reminderFire != null) 
			{
				try
				{
					this.reminderFire(this, reminderObj);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// ReminderRemove carries no argument, so handlers cannot tell from this call which
		/// reminder was removed.
		/// </summary>
		internal void DoReminderRemove() {			
			if (this.reminderRemove != null) 
			{				
				try
				{
					this.reminderRemove(this, System.EventArgs.Empty);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}			
		}
		/// <summary>
		/// Snooze passes the reminder object in the same way as the other reminder raisers, with
		/// the same exception handling.
		/// </summary>
		internal void DoSnooze(object reminderObj) {
			if (this.snooze != null) 
			{
				try
				{
					this.snooze(this, reminderObj);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		#endregion
	}
	#endregion
}
