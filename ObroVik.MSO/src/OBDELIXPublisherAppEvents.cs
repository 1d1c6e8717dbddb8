/*
 * Exposes Microsoft Publisher application events as .NET events on a designer component, and
 * provides internal Do* methods that raise them. Each Do* method invokes an event only when it has
 * subscribers. Any exception a handler throws is wrapped by OBDELIXExternalException.Wrap and
 * passed to AddinModule.DoError, so it never reaches whoever called the Do* method. For the
 * before-action events, the caller's ref flag seeds an event-args object, handlers may change its
 * Cancel property, and the result is copied back into the ref flag. ClassName gives a fixed label
 * for the component.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace ObroVik.MSO
{
	/// <summary>
	/// AppEvents component for Microsoft Publisher
	/// </summary>	
	[System.Runtime.InteropServices.ComVisible(false)]	
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	[ToolboxBitmap(typeof(OBDELIXPublisherAppEvents), "Publisher.bmp")]
	public class OBDELIXPublisherAppEvents : OBDELIXBaseAppEvents
	{
		#region events
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WindowActivate;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WindowDeactivate;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WindowPageChange;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler Quit;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler NewDocument;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler DocumentOpen;
		/// <summary>
		/// Uses before-action arguments so that handlers can set Cancel, which
		/// DoDocumentBeforeClose then copies back to its caller.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler DocumentBeforeClose;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler MailMergeAfterMerge;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler MailMergeAfterRecordMerge;
		/// <summary>
		/// Handlers get the start and end record numbers along with a Cancel flag they can set.
		/// </summary>
		[Category("Application")]
		public event OBDELIXPublisherBeforeMerge_EventHandler MailMergeBeforeMerge;
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler MailMergeBeforeRecordMerge;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler MailMergeDataSourceLoad;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler MailMergeWizardSendToCustom;
		/// <summary>
		/// Handlers get the document plus the wizard state being left, which is passed through
		/// unchanged as an Int32.
		/// </summary>
		[Category("Application")]
		public event OBDELIXPublisherWizardStateChange_EventHandler MailMergeWizardStateChange;
		/// <summary>
		/// Uses the same before-action argument type as the close event, but
		/// DoMailMergeDataSourceValidate reads the args' Cancel value back into its handled
		/// parameter.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler MailMergeDataSourceValidate;
		#endregion events

		#region constructors and destructor
		/// <summary>
		/// Creates a new instance of <c>ObroVik.MSO.OBDELIXPublisherAppEvents</c>
		/// </summary>
		/// <param name="container">An <see cref="System.ComponentModel.IContainer" /> that represents the container for the <c>ObroVik.MSO.OBDELIXPublisherAppEvents</c></param>
		public OBDELIXPublisherAppEvents(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);

			// When a container is given, the component is added to it before the private
			// components container is created.
			InitializeComponent();
		}
		/// <summary>
		/// Creates a new instance of <c>ObroVik.MSO.OBDELIXPublisherAppEvents</c>
		/// </summary>
		public OBDELIXPublisherAppEvents()
		{
			// This overload registers the component with no container, so only the private
			// components container is set up.
			InitializeComponent();
		}
		#endregion constructors and destructor

		#region Component Designer generated code
		/// <exclude />
		private System.ComponentModel.Container components = null;
		/// <exclude />
		private void InitializeComponent()
		{
			//
			// OBDELIXPublisherAppEvents
			//		
			this.components = new System.ComponentModel.Container();
		}
		#endregion Component Designer generated code

		#region ClassName property
		/// <summary>
		/// Provides the class name for the Add-in
		/// </summary>
		[BrowsableAttribute(false)]			
		public override string ClassName
		{			
			// Returns the same constant string on every call and reads no instance state.
			get
			{				
				return "Microsoft Publisher Events";
			}		
		}
		#endregion ClassName property	

		#region internal wrappers
		internal void DoWindowActivate(object window)
		{
			// With no subscribers the method returns at once, without creating args or entering
			// the try block.
			if (WindowActivate != null)
			{
				try
				{
					WindowActivate.Invoke(this, window);
				}
				catch (Exception ex)
				{
					// A throwing handler stops the rest of the multicast invocation list, because
					// delegate invocation halts on the first exception. The error is then reported
					// here rather than rethrown.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoWindowDeactivate(object window)
		{
			if (WindowDeactivate != null)
			{
				try
				{
					WindowDeactivate.Invoke(this, window);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoWindowPageChange(object view)
		{
			if (WindowPageChange != null)
			{
				try
				{
					WindowPageChange.Invoke(this, view);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoQuit()
		{
			if (Quit != null)
			{
				try
				{
					// Quit has no document to pass, so handlers get EventArgs.Empty as their
					// argument.
					Quit.Invoke(this, System.EventArgs.Empty);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoNewDocument(object document)
		{
			if (NewDocument != null)
			{
				try
				{
					NewDocument.Invoke(this, document);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoDocumentOpen(object document)
		{
			if (DocumentOpen != null)
			{
				try
				{
					DocumentOpen.Invoke(this, document);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoDocumentBeforeClose(object document, ref bool cancel)
		{
			if (DocumentBeforeClose != null)
			{
				try
				{
					// Cancel starts with the caller's value, so handlers see whether the close is
					// already cancelled and can leave it as it is.
					OBDELIXHostBeforeActionEventArgs e = new OBDELIXHostBeforeActionEventArgs(document, cancel);
					DocumentBeforeClose.Invoke(this, e);
					// This line is skipped if a handler throws, so in that case cancel keeps the
					// value it came in with.
					cancel = e.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoMailMergeAfterMerge(object document)
		{
			if (MailMergeAfterMerge != null)
			{
				try
				{
					MailMergeAfterMerge.Invoke(this, document);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoMailMergeAfterRecordMerge(object document)
		{
			if (MailMergeAfterRecordMerge != null)
			{
				try
				{
					MailMergeAfterRecordMerge.Invoke(this, document);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoMailMergeBeforeMerge(object document, long startRecord, long endRecord, ref bool cancel)
		{
			if (MailMergeBeforeMerge != null)
			{
				try
				{
					// The start and end record numbers are passed to handlers unchanged. For
					// example, with 1 and 50, handlers see 1 and 50.
					OBDELIXPublisherBeforeMergeEventArgs e = new OBDELIXPublisherBeforeMergeEventArgs(document, startRecord, endRecord, cancel);
					MailMergeBeforeMerge.Invoke(this, e);
					// Handlers can only influence the merge by setting Cancel, and only its final
					// value is returned through cancel.
					cancel = e.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoMailMergeBeforeRecordMerge(object document, ref bool cancel)
		{
			if (MailMergeBeforeRecordMerge != null)
			{
				try
				{
					OBDELIXHostBeforeActionEventArgs e = new OBDELIXHostBeforeActionEventArgs(document, cancel);
					MailMergeBeforeRecordMerge.Invoke(this, e);
					// With several handlers, the last one to set Cancel decides the returned
					// value, because they all share one args object.
					cancel = e.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoMailMergeDataSourceLoad(object document)
		{
			if (MailMergeDataSourceLoad != null)
			{
				try
				{
					MailMergeDataSourceLoad.Invoke(this, document);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoMailMergeWizardSendToCustom(object document)
		{
			if (MailMergeWizardSendToCustom != null)
			{
				try
				{
					MailMergeWizardSendToCustom.Invoke(this, document);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoMailMergeWizardStateChange(object document, Int32 fromState)
		{
			if (MailMergeWizardStateChange != null)
			{
				try
				{
					// This invoke takes three arguments, the sender, the document and fromState,
					// instead of a single args object.
					MailMergeWizardStateChange.Invoke(this, document, fromState);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		internal void DoMailMergeDataSourceValidate(object document, ref bool handled)
		{
			if (MailMergeDataSourceValidate != null)
			{
				try
				{
					// The incoming handled value seeds the args object's Cancel property.
					OBDELIXHostBeforeActionEventArgs e = new OBDELIXHostBeforeActionEventArgs(document, handled);
					MailMergeDataSourceValidate.Invoke(this, e);
					// Whatever handlers leave in Cancel becomes the caller's handled value. If a
					// handler throws, handled stays as it came in.
					handled = e.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		#endregion internal wrappers

	}
}
