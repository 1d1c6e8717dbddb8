using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using ObroVik.MSO;

namespace ObroVik.MSO
{
	/// <summary>
	/// This component receives events from Word.	   
	/// </summary>
	/// <example>
	/// <para>Add an OBDELIXWordAppEvents component to your home Shared Add-in.</para>
	/// <para>Put the following code into the DocumentBeforeClose event handler.</para>
	/// <code language="CS">
	/// using System.Windows.Forms;
	/// 
	/// private void obdelixWordAppEvents1_DocumentBeforeClose(object Doc, ref bool Cancel) 
	/// {
	///		MessageBox.Show("Microsoft Word is about to close the " + ((Word.Document)Doc).Name + " document!");
	/// }
	/// </code>
	/// </example>
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	[ToolboxBitmap(typeof(OBDELIXWordAppEvents), "Word.bmp")]
	[ComVisible(false)]
	public class OBDELIXWordAppEvents : OBDELIXBaseAppEvents
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="OBDELIXWordAppEvents"/> class.
		/// </summary>
		/// <param name="container">The <see cref="T:System.ComponentModel.IContainer"/> to add the component. </param>
		public OBDELIXWordAppEvents(System.ComponentModel.IContainer container)
		{
			// The component is added to the container before its own components container exists.
			// A null container throws here, before initialisation happens.
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OBDELIXWordAppEvents"/> class.
		/// </summary>
		public OBDELIXWordAppEvents()
		{
			// Without a container, the host code that creates this instance is responsible for
			// disposing it.
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Occurs when the editing area of a document window is double-clicked, before the default double-click action.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when the editing area of a document window is double-clicked, before the default double-click action.")]
		public event OBDELIXHostBeforeAction_EventHandler WindowBeforeDoubleClick;

		/// <summary>
		/// Occurs when the editing area of a document window is right-clicked, before the default right-click action.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when the editing area of a document window is right-clicked, before the default right-click action.")]
		public event OBDELIXHostBeforeAction_EventHandler WindowBeforeRightClick;

		/// <summary>
		/// Occurs immediately before any open document is closed.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs immediately before any open document closes.")]
		public event OBDELIXHostBeforeAction_EventHandler DocumentBeforeClose;

		/// <summary>
		/// Occurs before any open document is printed.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs before any open document is printed.")]
		public event OBDELIXHostBeforeAction_EventHandler DocumentBeforePrint;

		/// <summary>
		/// Occurs before any open document is saved.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs before any open document is saved.")]
		public event OBDELIXHostBeforeSave_EventHandler DocumentBeforeSave;

		/// <summary>
		/// Occurs when a new document is created, when an existing document is opened, or when another document 
		/// is made the active document.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when a new document is created, when an existing document is opened, or when another document is made the active document.")]
		public event System.EventHandler DocumentChange;

		/// <summary>
		/// Occurs when a document is opened.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when a document is opened.")]
		public event OBDELIXHostActiveObject_EventHandler DocumentOpen;

		/// <summary>
		/// Occurs when a new document is created.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when a new document is created.")]
		public event OBDELIXHostActiveObject_EventHandler NewDocument;

		/// <summary>
		/// Occurs when the user quits Word.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when the user quits Word.")]
		public event System.EventHandler Quit;

		/// <summary>
		/// Occurs when Word starts   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when Word starts")]
		public event System.EventHandler Startup;

		/// <summary>
		/// Occurs when any document window is activated.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when any document window is activated.")]
		public event OBDELIXHostWindow_EventHandler WindowActivate;

		/// <summary>
		/// Occurs when any document window is deactivated.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when any document window is deactivated.")]
		public event OBDELIXHostWindow_EventHandler WindowDeactivate;

		/// <summary>
		/// Occurs when the selection changes in the active document window.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when the selection changes in the active document window.")]
		public event OBDELIXHostActiveObject_EventHandler WindowSelectionChange;

		/// <summary>
		/// Occurs when a user clicks the E-postage Properties (Labels and Envelopes dialog box) button or 
		/// Print Electronic Postage toolbar button.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when a user clicks the E-postage Properties (Labels and Envelopes dialog box) button or Print Electronic Postage toolbar button.")]
		public event OBDELIXHostActiveObject_EventHandler EPostagePropertyDialog;

		/// <summary>
		/// Occurs when a user inserts electronic postage into a document.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when a user inserts electronic postage into a document.")]
		public event OBDELIXHostActiveObject_EventHandler EPostageInsert;

		/// <summary>
		/// Occurs after all records in a mail merge have merged successfully.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs after all records in a mail merge have merged successfully.")]
		public event OBDELIXWordMailAfterMerge_EventHandler MailMergeAfterMerge;

		/// <summary>
		/// Occurs after each record in the data source successfully merges in a mail merge.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs after each record in the data source successfully merges in a mail merge.")]
		public event OBDELIXWordMailMerge_EventHandler MailMergeAfterRecordMerge;

		/// <summary>
		/// Occurs when a merge is executed before any records merge.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when a merge is executed before any records merge.")]
		public event OBDELIXWordMailBeforeMerge_EventHandler MailMergeBeforeMerge;

		/// <summary>
		/// Occurs as a merge is executed for the individual records in a merge.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs as a merge is executed for the individual records in a merge.")]
		public event OBDELIXHostBeforeAction_EventHandler MailMergeBeforeRecordMerge;

		/// <summary>
		/// Occurs when the data source is loaded for a mail merge.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when the data source is loaded for a mail merge.")]
		public event OBDELIXWordMailMerge_EventHandler MailMergeDataSourceLoad;

		/// <summary>
		/// Occurs when a user performs address verification by clicking Validate in the Mail Merge Recipients dialog box.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when a user performs address verification by clicking Validate in the Mail Merge Recipients dialog box.")]
		public event OBDELIXHostAfterAction_EventHandler MailMergeDataSourceValidate;

		/// <summary>
		/// Occurs when the custom button is clicked on step six of the Mail Merge Wizard.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when the custom button is clicked on step six of the Mail Merge Wizard.")]
		public event OBDELIXWordMailMerge_EventHandler MailMergeWizardSendToCustom;

		/// <summary>
		/// Occurs when a user changes from a specified step to a specified step in the Mail Merge Wizard.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when a user changes from a specified step to a specified step in the Mail Merge Wizard.")]
		public event OBDELIXWordMailMergeStateChange_EventHandler MailMergeWizardStateChange;

		/// <summary>
		/// Occurs when the application window is resized or moved.
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when the application window is resized or moved.")]
		public event OBDELIXHostWindow_EventHandler WindowSize;

		/// <summary>
		/// Occurs when the parent XML node of the current selection changes.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when the parent XML node of the current selection changes.")]
		public event OBDELIXWordXMLSelectionChange_EventHandler XMLSelectionChange;

		/// <summary>
		/// Occurs when there is a validation error in the document.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when there is a validation error in the document.")]
		public event OBDELIXWordXMLValidationError_EventHandler XMLValidationError;

		/// <summary>
		/// Occurs when the local copy of a document that is part of a Document Workspace 
		/// is synchronized with the copy on the server.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when the local copy of a document that is part of a Document Workspace is synchronized with the copy on the server.")]
		public event OBDELIXWordDocumentSync_EventHandler DocumentSync;

		/// <summary>
		/// Occurs when a user inserts electronic postage into a document.   
		/// </summary>
		[CategoryAttribute("Application")]
		[DescriptionAttribute("Occurs when a user inserts electronic postage into a document.")]
		public event OBDELIXWordEPostageInsertEx_EventHandler EPostageInsertEx;

		#region Base Class Overrides

		
		/// <summary>
		/// For internal use only.
		/// </summary>
		[BrowsableAttribute(false)]
		public override string ClassName
		{
			// This is a fixed identifier for this event source. It does not depend on the
			// instance.
			get{	return "Microsoft Word Events";	}
		}

		#endregion

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoDocumentBeforeClose(object doc, ref bool cancel)
		{
			// When nothing is subscribed, cancel is left exactly as the host passed it, so the
			// default action goes ahead unchanged.
			if (DocumentBeforeClose != null)
			{
				try
				{ 
					// The args start from the host's incoming cancel flag. A handler that never
					// touches Cancel therefore passes the original value back.
					OBDELIXHostBeforeActionEventArgs xArgs1 = new OBDELIXHostBeforeActionEventArgs(doc, cancel);
					// Subscribers run in order as one multicast delegate. If one throws, the
					// handlers after it are not called.
					DocumentBeforeClose(this, xArgs1);
					// The value is copied back only after every subscribed handler has returned.
					// All handlers share one args object, so the last handler to write Cancel
					// decides it. For example, if one sets true and a later one sets false, the
					// host receives false.
					cancel = xArgs1.Cancel;
				}
				catch(Exception ex)
				{
					// A handler that throws is caught here, so the exception never reaches the
					// host event. It is wrapped and passed to the add-in's central error handler.
					// Because the copy-back above is skipped, cancel keeps the value it came in
					// with.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}

			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoDocumentBeforePrint(object doc, ref bool cancel)
		{
			if (DocumentBeforePrint != null)
			{
				try
				{ 
					OBDELIXHostBeforeActionEventArgs xArgs1 = new OBDELIXHostBeforeActionEventArgs(doc, cancel);
					DocumentBeforePrint(this, xArgs1);
					cancel = xArgs1.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoDocumentBeforeSave(object doc, ref bool saveAsUI, ref bool cancel)
		{
			if (DocumentBeforeSave != null)
			{
				try
				{ 
					// Both flags start at the host's incoming values, so a handler that sets only
					// one of them leaves the other as it was.
					OBDELIXHostBeforeSaveEventArgs xArgs1 = new OBDELIXHostBeforeSaveEventArgs(doc, saveAsUI, cancel);
					DocumentBeforeSave(this, xArgs1);
					// SaveAsUI and Cancel are both returned. A handler can suppress the save
					// entirely or switch whether the Save As dialog is shown.
					saveAsUI = xArgs1.SaveAsUI;
					cancel = xArgs1.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoDocumentChange()
		{
			if (DocumentChange != null)
			{
				try
				{ 
					// The event carries no data. EventArgs.Empty is shared rather than a new
					// instance for each event.
					DocumentChange(this, System.EventArgs.Empty);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoDocumentOpen(object doc)
		{
			if (DocumentOpen != null)
			{
				try
				{ 
					// The document object is passed to handlers as given, and nothing is returned
					// to the host. A handler exception is still reported centrally rather than
					// propagated.
					DocumentOpen(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoNewDocument(object doc)
		{
			if (NewDocument != null)
			{
				try
				{ 
					NewDocument(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoQuit()
		{
			if (Quit != null)
			{
				try
				{ 
					Quit(this, System.EventArgs.Empty);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoStartup()
		{
			if (Startup != null)
			{
				try
				{ 
					Startup(this, System.EventArgs.Empty);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoWindowActivate(object doc, object wn)
		{
			if (WindowActivate != null)
			{
				try
				{ 
					// Handlers receive both the document and the window. Nothing is returned to
					// the host.
					WindowActivate(this, doc, wn);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoWindowBeforeDoubleClick(object sel, ref bool cancel)
		{
			if (WindowBeforeDoubleClick != null)
			{
				try
				{ 
					// Here the payload is the selection rather than a document. Setting Cancel
					// stops the default double-click action.
					OBDELIXHostBeforeActionEventArgs xArgs1 = new OBDELIXHostBeforeActionEventArgs(sel, cancel);
					WindowBeforeDoubleClick(this, xArgs1);
					cancel = xArgs1.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoWindowBeforeRightClick(object sel, ref bool cancel)
		{
			if (WindowBeforeRightClick != null)
			{
				try
				{ 
					// Here the payload is the selection. Setting Cancel stops the default
					// right-click action, such as the context menu.
					OBDELIXHostBeforeActionEventArgs xArgs1 = new OBDELIXHostBeforeActionEventArgs(sel, cancel);
					WindowBeforeRightClick(this, xArgs1);
					cancel = xArgs1.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoWindowDeactivate(object doc, object wn)
		{
			if (WindowDeactivate != null)
			{
				try
				{ 
					WindowDeactivate(this, doc, wn);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoWindowSelectionChange(object sel)
		{
			if (WindowSelectionChange != null)
			{
				try
				{ 
					WindowSelectionChange(this, sel);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoEPostagePropertyDialog(object doc)
		{
			if (EPostagePropertyDialog != null)
			{
				try
				{ 
					EPostagePropertyDialog(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoEPostageInsert(object doc)
		{
			if (EPostageInsert != null)
			{
				try
				{ 
					EPostageInsert(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoMailMergeAfterMerge(object doc, object docResult)
		{
			if (MailMergeAfterMerge != null)
			{
				try
				{ 
					MailMergeAfterMerge(this, doc, docResult);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoMailMergeAfterRecordMerge(object doc)
		{
			if (MailMergeAfterRecordMerge != null)
			{
				try
				{ 
					MailMergeAfterRecordMerge(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoMailMergeBeforeMerge(object doc, long start, long end, ref bool cancel)
		{
			if (MailMergeBeforeMerge != null)
			{
				try
				{ 
					// The start and end values are passed to handlers but not returned. Only
					// Cancel can change the merge from here.
					OBDELIXWordMailBeforeMergeEventArgs xArgs1 = new OBDELIXWordMailBeforeMergeEventArgs(doc, start, end, cancel);
					MailMergeBeforeMerge(this, xArgs1);
					cancel = xArgs1.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoMailMergeBeforeRecordMerge(object doc, ref bool cancel)
		{
			if (MailMergeBeforeRecordMerge != null)
			{
				try
				{ 
					// This uses the same before-action args as the document events. Cancel here
					// applies to the single record being merged.
					OBDELIXHostBeforeActionEventArgs xArgs1 = new OBDELIXHostBeforeActionEventArgs(doc, cancel);
					MailMergeBeforeRecordMerge(this, xArgs1);
					cancel = xArgs1.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoMailMergeDataSourceLoad(object doc)
		{
			if (MailMergeDataSourceLoad != null)
			{
				try
				{ 
					MailMergeDataSourceLoad(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoMailMergeDataSourceValidate(object doc, ref bool handled)
		{
			if (MailMergeDataSourceValidate != null)
			{
				try
				{ 
					// If a handler throws, handled is returned as it came in, because the
					// assignment below is never reached.
					OBDELIXHostAfterActionEventArgs xArgs1 = new OBDELIXHostAfterActionEventArgs(doc, handled);
					MailMergeDataSourceValidate(this, xArgs1);
					// The host's handled flag goes in and comes back through the Success property
					// of the after-action args, not a property named Handled.
					handled = xArgs1.Success;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoMailMergeWizardSendToCustom(object doc)
		{
			if (MailMergeWizardSendToCustom != null)
			{
				try
				{ 
					MailMergeWizardSendToCustom(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoMailMergeWizardStateChange(object doc, ref int fromState, ref int toState, ref bool handled)
		{
			if (MailMergeWizardStateChange != null)
			{
				try
				{ 
					OBDELIXWordMailMergeStateChangeEventArgs xArgs1 = new OBDELIXWordMailMergeStateChangeEventArgs(doc, fromState, toState, handled);
					MailMergeWizardStateChange(this, xArgs1);
					// Both wizard steps are written back along with Handled, so a handler can
					// change the step the wizard moves to, not just report it. All three are
					// assigned only after the handlers return. An exception leaves all three ref
					// values as the host passed them.
					fromState = xArgs1.FromState;
					toState = xArgs1.ToState;
					handled = xArgs1.Handled;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoWindowSize(object doc, object wn)
		{
			if (WindowSize != null)
			{
				try
				{ 
					WindowSize(this, doc, wn);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoXMLSelectionChange(object sel, object oldXMLNode, object newXMLNode, ref long reason)
		{
			if (XMLSelectionChange != null)
			{
				try
				{ 
					OBDELIXWordXMLSelectionChangeEventArgs xArgs1 = new OBDELIXWordXMLSelectionChangeEventArgs(sel, oldXMLNode, newXMLNode, reason);
					XMLSelectionChange(this, xArgs1);
					// Reason is the only value returned to the host for this event. Changes a
					// handler makes to other parts of the args are not copied back.
					reason = xArgs1.Reason;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoXMLValidationError(object xmlNode)
		{
			if (XMLValidationError != null)
			{
				try
				{ 
					XMLValidationError(this, xmlNode);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoDocumentSync(object doc, OBDELIXSyncEventType syncEventType)
		{
			if (DocumentSync != null)
			{
				try
				{ 
					// The sync event type is forwarded unchanged, and nothing is returned to the
					// host.
					DocumentSync(this, doc, syncEventType);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal void DoEPostageInsertEx(object doc, int cpDeliveryAddrStart, int cpDeliveryAddrEnd, int cpReturnAddrStart, int cpReturnAddrEnd, int xaWidth, int yaHeight, string bstrPrinterName, string bstrPaperFeed, bool fPrint, ref bool fCancel)
		{
			if (EPostageInsertEx != null)
			{
				try
				{ 
					OBDELIXWordEPostageInsertExEventArgs xArgs1 = new OBDELIXWordEPostageInsertExEventArgs(doc, cpDeliveryAddrStart, cpDeliveryAddrEnd, cpReturnAddrStart, cpReturnAddrEnd, xaWidth, yaHeight, bstrPrinterName, bstrPaperFeed, fPrint, fCancel);
					EPostageInsertEx(this, xArgs1);
					// Of all the postage values, only the cancel flag travels back to the host.
					// The addresses, size, printer, paper feed and print flag are given to
					// handlers and are not returned.
					fCancel = xArgs1.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
	}
}
