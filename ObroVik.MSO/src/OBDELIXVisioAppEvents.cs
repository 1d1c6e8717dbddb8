/*
 * Turns application-level notifications from the host into ordinary .NET events on a component, so
 * add-in code can subscribe with normal handlers. Each internal Do method takes the host's
 * arguments, invokes the matching event with this component as sender, and sends any handler
 * exception to AddinModule.DoError instead of letting it reach the caller. The query-cancel
 * raisers and the keystroke raiser also wrap the host's ref bool flag in an
 * OBDELIXHostBeforeActionEventArgs, let handlers change its Cancel value, and write that value
 * back. The Do methods share no state with each other, so their call order is set by whoever calls
 * them, not by this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ObroVik.MSO
{
	#region OBDELIXVisioAppEvents
	/// <summary>
	/// The toolbox image is looked up as an embedded resource named relative to this type's
	/// namespace. Renaming or moving the bitmap breaks the lookup.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(OBDELIXVisioAppEvents), "Visio.bmp")]
	[System.Runtime.InteropServices.ComVisible(false)]
	[ToolboxItem(false)]
	[DesignTimeVisible(true)]
	public class OBDELIXVisioAppEvents : ObroVik.MSO.OBDELIXBaseAppEvents
	{
		#region Events
		#region Visio events
		/// <summary>
		/// The Category attribute puts every event of this class under Application in the property
		/// grid. The Do method that raises each event names the host object's role in its parameter
		/// (app, window, doc and so on), and handlers receive that object unchanged.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler AppActivated;
		/// <summary>
		/// Raised only by DoAppDeactivated. It is a separate call from AppActivated, so nothing
		/// here makes the two alternate.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler AppDeactivated;
		/// <summary>
		/// Raised by DoAppObjActivated. The handler gets the object passed as app, not a wrapper
		/// around it.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler AppObjActivated;
		/// <summary>
		/// Raised by DoAppObjDeactivated, the counterpart of AppObjActivated above.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler AppObjDeactivated;
		/// <summary>
		/// This delegate type carries no cancel flag, so a BeforeQuit handler cannot stop the quit.
		/// Vetoing goes through QueryCancelQuit instead.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeQuit;
		/// <summary>
		/// BeforeModal and AfterModal below are raised by two independent Do methods. Any
		/// bracketing between them comes from the order in which the caller invokes those methods.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeModal;
		/// <summary>
		/// Raised by DoAfterModal with the app object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler AfterModal;
		/// <summary>
		/// The window-scoped events start here. Their raisers forward the window object they
		/// receive.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WindowOpened;
		/// <summary>
		/// Raised by DoSelectionChanged. The argument is the window object, not a selection.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler SelectionChanged;
		/// <summary>
		/// Raised by DoBeforeWindowClosed. Because it is a plain notification, handlers cannot keep
		/// the window open here; QueryCancelWindowClose is the event that can veto.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeWindowClosed;
		/// <summary>
		/// Raised by DoWindowActivated with the window object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WindowActivated;
		/// <summary>
		/// Raised by DoBeforeWindowSelDelete. It carries the window, whereas BeforeSelectionDelete
		/// carries the selection.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeWindowSelDelete;
		/// <summary>
		/// BeforeWindowPageTurn and WindowTurnedToPage come from separate Do methods, each getting
		/// the window object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeWindowPageTurn;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WindowTurnedToPage;
		/// <summary>
		/// The document-scoped events start here. Each raiser forwards the doc object it is given.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler DocumentOpened;
		/// <summary>
		/// Raised by DoDocumentCreated, which is distinct from DoDocumentOpened; a handler wanting
		/// both must subscribe to both events.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler DocumentCreated;
		/// <summary>
		/// DocumentSaved and DocumentSavedAs are separate events with separate raisers, so
		/// subscribing to one does not deliver the other.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler DocumentSaved;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler DocumentSavedAs;
		/// <summary>
		/// Raised by DoDocumentChanged with the doc object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler DocumentChanged;
		/// <summary>
		/// Notification only; the cancelable counterpart is QueryCancelDocumentClose.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeDocumentClose;
		/// <summary>
		/// The style events forward the style object. Only QueryCancelStyleDelete, further down,
		/// can veto a deletion.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler StyleAdded;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler StyleChanged;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeStyleDelete;
		/// <summary>
		/// The master events forward the master object, following the same add, change and
		/// before-delete shape as the style events.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler MasterAdded;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler MasterChanged;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeMasterDelete;
		/// <summary>
		/// The page events forward the page object. PageChanged and BeforePageDelete follow the
		/// same pattern.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler PageAdded;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler PageChanged;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforePageDelete;
		/// <summary>
		/// The shape events forward the shape object; TextChanged below also receives a shape.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler ShapeAdded;
		/// <summary>
		/// The argument is the selection object, not a shape.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeSelectionDelete;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler ShapeChanged;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler SelectionAdded;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeShapeDelete;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler TextChanged;
		/// <summary>
		/// Raised with the cell object; FormulaChanged below also receives a cell.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler CellChanged;
		/// <summary>
		/// Uses its own delegate type. Besides the app object, handlers receive the 64-bit sequence
		/// number and the context string exactly as DoMarkerEvent was given them.
		/// </summary>
		[Category("Application")]
		public event OBDELIXVisioMarker_EventHandler MarkerEvent;
		/// <summary>
		/// Raised by DoNoEventsPending with the app object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler NoEventsPending;
		/// <summary>
		/// Raised by DoVisioIsIdle with the app object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler VisioIsIdle;
		/// <summary>
		/// MustFlushScopeBeginning and MustFlushScopeEnded are raised by separate calls. This class
		/// does not track whether a scope is currently open.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler MustFlushScopeBeginning;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler MustFlushScopeEnded;
		/// <summary>
		/// RunModeEntered and DesignModeEntered forward the doc object, not the app.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler RunModeEntered;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler DesignModeEntered;
		/// <summary>
		/// Like DocumentSaved, this handler type has no cancel flag, so BeforeDocumentSave and
		/// BeforeDocumentSaveAs only notify.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeDocumentSave;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeDocumentSaveAs;
		/// <summary>
		/// Raised by DoFormulaChanged with a cell object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler FormulaChanged;
		/// <summary>
		/// ConnectionsAdded and ConnectionsDeleted forward the connects object they receive.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler ConnectionsAdded;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler ConnectionsDeleted;
		/// <summary>
		/// Handlers get the app object, the scope ID and the description. This class does not pair
		/// an EnterScope with its later ExitScope; any handler that needs the pairing must match
		/// the scope IDs itself.
		/// </summary>
		[Category("Application")]
		public event OBDELIXVisioEnterScope_EventHandler EnterScope;
		/// <summary>
		/// Same arguments as EnterScope plus the bool that DoExitScope receives as bErrOrCancelled,
		/// passed through unchanged.
		/// </summary>
		[Category("Application")]
		public event OBDELIXVisioExitScope_EventHandler ExitScope;
		#endregion
		#region QueryCancel events
		/// <summary>
		/// Handlers may set Cancel to veto quitting. QuitCanceled is raised separately, by whoever
		/// calls DoQuitCanceled, when the quit does not go ahead.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler QueryCancelQuit;
		/// <summary>
		/// A plain notification without args. A handler cannot read the Cancel value that
		/// QueryCancelQuit produced from this event.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler QuitCanceled;
		/// <summary>
		/// WindowChanged and ViewChanged both forward the window object from their raisers.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WindowChanged;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler ViewChanged;
		/// <summary>
		/// Follows the same veto contract as QueryCancelQuit; the object carried in the args is the
		/// window.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler QueryCancelWindowClose;
		/// <summary>
		/// Raised only when a caller invokes DoWindowCloseCanceled. Setting Cancel in
		/// QueryCancelWindowClose does not raise it from here.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WindowCloseCanceled;
		/// <summary>
		/// Veto event for closing a document; the args carry the doc object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler QueryCancelDocumentClose;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler DocumentCloseCanceled;
		/// <summary>
		/// Each QueryCancel event from here to QueryCancelSuspend is followed by its Canceled
		/// notification. The two are raised by separate Do methods and are linked only by the
		/// caller.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler QueryCancelStyleDelete;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler StyleDeleteCanceled;
		/// <summary>
		/// Veto event for deleting a master; the args carry the master object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler QueryCancelMasterDelete;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler MasterDeleteCanceled;
		/// <summary>
		/// Veto event for deleting a page; the args carry the page object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler QueryCancelPageDelete;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler PageDeleteCanceled;
		/// <summary>
		/// Raised by DoShapeParentChanged with the shape object.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler ShapeParentChanged;
		/// <summary>
		/// BeforeShapeTextEdit and ShapeExitedTextEdit are plain notifications from separate
		/// raisers, so neither can block text editing.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeShapeTextEdit;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler ShapeExitedTextEdit;
		/// <summary>
		/// Veto event for deleting a selection. It differs from BeforeSelectionDelete, which can
		/// only observe the deletion.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler QueryCancelSelectionDelete;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler SelectionDeleteCanceled;
		/// <summary>
		/// Veto event for ungrouping; the args carry the selection.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler QueryCancelUngroup;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler UngroupCanceled;
		/// <summary>
		/// Veto event for converting to a group; the args carry the selection.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler QueryCancelConvertToGroup;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler ConvertToGroupCanceled;
		/// <summary>
		/// Veto event for suspending. BeforeSuspend and AfterResume below are notifications without
		/// a flag.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler QueryCancelSuspend;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler SuspendCanceled;
		/// <summary>
		/// BeforeSuspend and AfterResume come from separate Do methods, and nothing here checks
		/// that a resume follows a suspend.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler BeforeSuspend;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler AfterResume;
		/// <summary>
		/// Shares the before-action delegate with the query-cancel events. The value a handler
		/// leaves in Cancel becomes the flag returned to the host for this keystroke message.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler OnKeystrokeMessageForAddon;
		#endregion
		#endregion Events

		/// <summary>
		/// Created by InitializeComponent; nothing else is added to it here.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Registering with the container ties this component's disposal to the container's
		/// lifetime. A null container throws here before InitializeComponent runs.
		/// </summary>
		public OBDELIXVisioAppEvents(System.ComponentModel.IContainer container) : base()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			// Must run in both constructors so the components field is never null after
			// construction.
			InitializeComponent();
		}

		/// <summary>
		/// Used when the component is created without a designer container; the caller then owns
		/// disposal.
		/// </summary>
		public OBDELIXVisioAppEvents() : base()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}


		#endregion

		#region Base class Overrides
		/// <summary>
		/// Hidden from the property grid because the value is constant and read-only.
		/// </summary>
		[Browsable(false)]
		public override string ClassName
		{
			// A fixed display name reported to the base class. Every instance returns the same
			// value.
			get { return "Microsoft Visio Events"; }
		}
		#endregion Base class Overrides

		#region Event handlers
		#region Visio appevents
		////////////////////////////////////////////////////////////////////////////////
		internal void DoAppActivated(object app)
		{
			// The event is raised only when at least one handler is attached, so an unhandled
			// event costs nothing. If one handler in a multicast list throws, the handlers after
			// it do not run for this occurrence.
			if (AppActivated != null)
				try 
				{
					// The sender is this component, not the host object; the app argument is
					// forwarded exactly as received, including a null.
					AppActivated(this, app);
				}
				catch(Exception ex)
				{
					// Handler exceptions are wrapped and reported through the add-in module rather
					// than rethrown. The host caller therefore never sees a handler failure, and
					// the call returns normally.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoAppDeactivated(object app)
		{
			// Same subscriber check as DoAppActivated. With no handlers attached the method
			// returns without calling AddinModule.
			if (AppDeactivated != null)
				try 
				{
					// All handlers in the invocation list run in subscription order until one
					// throws.
					AppDeactivated(this, app);
				}
				catch(Exception ex)
				{
					// Wrap is applied before DoError, so the module receives the wrapped exception
					// rather than ex itself.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoAppObjActivated(object app)
		{
			// Returns immediately when nothing is subscribed to AppObjActivated.
			if (AppObjActivated != null)
				try 
				{
					AppObjActivated(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoAppObjDeactivated(object app)
		{
			// Same guard-invoke-report shape as the raisers above.
			if (AppObjDeactivated != null)
				try 
				{
					AppObjDeactivated(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeQuit(object app)
		{
			// Raising BeforeQuit does not check or change any quit flag; that happens only in
			// DoQueryCancelQuit.
			if (BeforeQuit != null)
				try 
				{
					BeforeQuit(this, app);
				}
				catch(Exception ex)
				{
					// A BeforeQuit handler that fails is only reported; the caller's quit sequence
					// continues as if it had succeeded.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeModal(object app)
		{
			// BeforeModal and AfterModal each have their own guard, so one can have handlers while
			// the other has none.
			if (BeforeModal != null)
				try 
				{
					BeforeModal(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoAfterModal(object app)
		{
			if (AfterModal != null)
				try 
				{
					AfterModal(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoWindowOpened(object window)
		{
			// Window raisers pass their window argument straight through, starting here.
			if (WindowOpened != null)
				try 
				{
					WindowOpened(this, window);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoSelectionChanged(object window)
		{
			// The parameter is named window, and that object is what SelectionChanged handlers
			// receive.
			if (SelectionChanged != null)
				try 
				{
					SelectionChanged(this, window);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeWindowClosed(object window)
		{
			// Returns immediately when nothing is subscribed to BeforeWindowClosed.
			if (BeforeWindowClosed != null)
				try 
				{
					BeforeWindowClosed(this, window);
				}
				catch(Exception ex)
				{
					// Reporting replaces propagation, so the code that called DoBeforeWindowClosed
					// carries on after a handler error.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoWindowActivated(object window)
		{
			if (WindowActivated != null)
				try 
				{
					WindowActivated(this, window);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeWindowSelDelete(object window)
		{
			// The window object, not the selection, is forwarded here.
			if (BeforeWindowSelDelete != null)
				try 
				{
					BeforeWindowSelDelete(this, window);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeWindowPageTurn(object window)
		{
			// BeforeWindowPageTurn and WindowTurnedToPage are checked independently of each other.
			if (BeforeWindowPageTurn != null)
				try 
				{
					BeforeWindowPageTurn(this, window);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoWindowTurnedToPage(object window)
		{
			if (WindowTurnedToPage != null)
				try 
				{
					WindowTurnedToPage(this, window);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoDocumentOpened(object doc)
		{
			// Document raisers begin here; each forwards its doc argument unchanged.
			if (DocumentOpened != null)
				try 
				{
					DocumentOpened(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoDocumentCreated(object doc)
		{
			// Returns immediately when nothing is subscribed to DocumentCreated.
			if (DocumentCreated != null)
				try 
				{
					DocumentCreated(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoDocumentSaved(object doc)
		{
			// Returns immediately when nothing is subscribed to DocumentSaved.
			if (DocumentSaved != null)
				try 
				{
					DocumentSaved(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoDocumentSavedAs(object doc)
		{
			// Separate from DoDocumentSaved; each raises only its own event.
			if (DocumentSavedAs != null)
				try 
				{
					DocumentSavedAs(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoDocumentChanged(object doc)
		{
			if (DocumentChanged != null)
				try 
				{
					DocumentChanged(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeDocumentClose(object doc)
		{
			// Returns immediately when nothing is subscribed to BeforeDocumentClose.
			if (BeforeDocumentClose != null)
				try 
				{
					BeforeDocumentClose(this, doc);
				}
				catch(Exception ex)
				{
					// No cancel value exists here, so an error in this handler cannot affect
					// whether the close goes ahead.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoStyleAdded(object style)
		{
			// Style raisers begin here; each forwards its style argument.
			if (StyleAdded != null)
				try 
				{
					StyleAdded(this, style);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoStyleChanged(object style)
		{
			if (StyleChanged != null)
				try 
				{
					StyleChanged(this, style);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeStyleDelete(object style)
		{
			// Returns immediately when nothing is subscribed to BeforeStyleDelete.
			if (BeforeStyleDelete != null)
				try 
				{
					BeforeStyleDelete(this, style);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoMasterAdded(object master)
		{
			// Master raisers begin here; each forwards its master argument.
			if (MasterAdded != null)
				try 
				{
					MasterAdded(this, master);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoMasterChanged(object master)
		{
			if (MasterChanged != null)
				try 
				{
					MasterChanged(this, master);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeMasterDelete(object master)
		{
			// Returns immediately when nothing is subscribed to BeforeMasterDelete.
			if (BeforeMasterDelete != null)
				try 
				{
					BeforeMasterDelete(this, master);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoPageAdded(object page)
		{
			// Page raisers begin here; each forwards its page argument.
			if (PageAdded != null)
				try 
				{
					PageAdded(this, page);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoPageChanged(object page)
		{
			if (PageChanged != null)
				try 
				{
					PageChanged(this, page);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforePageDelete(object page)
		{
			// Returns immediately when nothing is subscribed to BeforePageDelete.
			if (BeforePageDelete != null)
				try 
				{
					BeforePageDelete(this, page);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoShapeAdded(object shape)
		{
			// Shape raisers begin here; each forwards its shape argument.
			if (ShapeAdded != null)
				try 
				{
					ShapeAdded(this, shape);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeSelectionDelete(object selection)
		{
			// The selection argument is forwarded as is to BeforeSelectionDelete handlers.
			if (BeforeSelectionDelete != null)
				try 
				{
					BeforeSelectionDelete(this, selection);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoShapeChanged(object shape)
		{
			if (ShapeChanged != null)
				try 
				{
					ShapeChanged(this, shape);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoSelectionAdded(object selection)
		{
			if (SelectionAdded != null)
				try 
				{
					SelectionAdded(this, selection);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeShapeDelete(object shape)
		{
			// Returns immediately when nothing is subscribed to BeforeShapeDelete.
			if (BeforeShapeDelete != null)
				try 
				{
					BeforeShapeDelete(this, shape);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoTextChanged(object shape)
		{
			// Although the event is about text, the handler receives the shape object.
			if (TextChanged != null)
				try 
				{
					TextChanged(this, shape);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoCellChanged(object cell)
		{
			// Returns immediately when nothing is subscribed to CellChanged.
			if (CellChanged != null)
				try 
				{
					CellChanged(this, cell);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoMarkerEvent(object app, long sequenceNum, string contextString)
		{
			// The only raiser in this class with more than one data argument apart from the scope
			// pair. It forwards all three values without checking them.
			if (MarkerEvent != null)
				try 
				{
					// sequenceNum is a 64-bit long and contextString may be null or empty; neither
					// is validated before it reaches handlers.
					MarkerEvent(this, app, sequenceNum, contextString);
				}
				catch(Exception ex)
				{
					// A failing MarkerEvent handler is reported through the same channel as every
					// other event here.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoNoEventsPending(object app)
		{
			// Returns immediately when nothing is subscribed to NoEventsPending.
			if (NoEventsPending != null)
				try 
				{
					NoEventsPending(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoVisioIsIdle(object app)
		{
			// Returns immediately when nothing is subscribed to VisioIsIdle.
			if (VisioIsIdle != null)
				try 
				{
					VisioIsIdle(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoMustFlushScopeBeginning(object app)
		{
			// Raising the beginning event records nothing, so DoMustFlushScopeEnded works the same
			// whether or not this ran first.
			if (MustFlushScopeBeginning != null)
				try 
				{
					MustFlushScopeBeginning(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoMustFlushScopeEnded(object app)
		{
			if (MustFlushScopeEnded != null)
				try 
				{
					MustFlushScopeEnded(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoRunModeEntered(object doc)
		{
			// Returns immediately when nothing is subscribed to RunModeEntered.
			if (RunModeEntered != null)
				try 
				{
					RunModeEntered(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoDesignModeEntered(object doc)
		{
			// Returns immediately when nothing is subscribed to DesignModeEntered.
			if (DesignModeEntered != null)
				try 
				{
					DesignModeEntered(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeDocumentSave(object doc)
		{
			// Returns immediately when nothing is subscribed to BeforeDocumentSave.
			if (BeforeDocumentSave != null)
				try 
				{
					BeforeDocumentSave(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeDocumentSaveAs(object doc)
		{
			if (BeforeDocumentSaveAs != null)
				try 
				{
					BeforeDocumentSaveAs(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoFormulaChanged(object cell)
		{
			// The argument is named cell, as in DoCellChanged, and it is forwarded unchanged.
			if (FormulaChanged != null)
				try 
				{
					FormulaChanged(this, cell);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoConnectionsAdded(object connects)
		{
			// Returns immediately when nothing is subscribed to ConnectionsAdded.
			if (ConnectionsAdded != null)
				try 
				{
					ConnectionsAdded(this, connects);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoConnectionsDeleted(object connects)
		{
			if (ConnectionsDeleted != null)
				try 
				{
					ConnectionsDeleted(this, connects);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoEnterScope(object app, long nScopeID, string bstrDescription)
		{
			// nScopeID and bstrDescription are passed through unchanged. For example, a scope ID
			// of 42 reaches the handler as 42, with no mapping applied.
			if (EnterScope != null)
				try 
				{
					EnterScope(this, app, nScopeID, bstrDescription);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoExitScope(object app, long nScopeID, string bstrDescription, bool bErrOrCancelled)
		{
			// Returns immediately when nothing is subscribed to ExitScope.
			if (ExitScope != null)
				try 
				{
					// bErrOrCancelled is forwarded without interpretation; this class takes no
					// action whether it is true or false.
					ExitScope(this, app, nScopeID, bstrDescription, bErrOrCancelled);
				}
				catch(Exception ex)
				{
					// A handler error while a scope ends is reported, and the caller continues as
					// normal.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		#endregion
		#region Visio QueryCancel appevents
		internal void DoQueryCancelQuit(object app, ref bool lpboolRet)
		{
			// With no subscribers the args object is never built, and lpboolRet returns to the
			// caller exactly as it was passed in.
			if (QueryCancelQuit != null)
				try 
				{
					// The args start from the host's incoming flag, so a cancel already requested
					// upstream stays set unless a handler clears it. If a handler throws, the next
					// line is skipped and the host keeps its original value.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(app, lpboolRet);
					// Handlers share one args instance, so each sees the Cancel value left by the
					// handler before it.
					QueryCancelQuit(this, argsLocal);
					// Copied back only after every handler has returned. With several handlers,
					// the last one to write Cancel decides what the host sees.
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					// A failing query-cancel handler cannot veto the action by throwing. Only an
					// explicit Cancel set before a normal return changes the outcome.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoQuitCanceled(object app)
		{
			// Raising QuitCanceled does not read or change any flag.
			if (QuitCanceled != null)
				try 
				{
					QuitCanceled(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoWindowChanged(object window)
		{
			// Returns immediately when nothing is subscribed to WindowChanged.
			if (WindowChanged != null)
				try 
				{
					WindowChanged(this, window);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoViewChanged(object window)
		{
			// Returns immediately when nothing is subscribed to ViewChanged.
			if (ViewChanged != null)
				try 
				{
					ViewChanged(this, window);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoQueryCancelWindowClose(object window, ref bool lpboolRet)
		{
			// Without subscribers the host's flag is left untouched and no args object is created.
			if (QueryCancelWindowClose != null)
				try 
				{
					// Same pattern as DoQueryCancelQuit: seed from the host flag, let handlers
					// change Cancel, and copy it back only on a normal return.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(window, lpboolRet);
					QueryCancelWindowClose(this, argsLocal);
					// Example: the host passes false, one handler sets Cancel to true, and true is
					// stored back into lpboolRet for the caller.
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					// lpboolRet is assigned only in the try block, so reaching this catch leaves
					// the window-close flag as the host passed it.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoWindowCloseCanceled(object window)
		{
			// Returns immediately when nothing is subscribed to WindowCloseCanceled.
			if (WindowCloseCanceled != null)
				try 
				{
					WindowCloseCanceled(this, window);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoQueryCancelDocumentClose(object doc, ref bool lpboolRet)
		{
			// Without subscribers the document-close flag is returned unchanged.
			if (QueryCancelDocumentClose != null)
				try 
				{
					// Same seed-and-copy-back pattern; a throwing handler leaves the
					// document-close flag unchanged.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(doc, lpboolRet);
					QueryCancelDocumentClose(this, argsLocal);
					// Example: handler A sets Cancel to true and handler B then sets it to false;
					// the caller receives false.
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoDocumentCloseCanceled(object doc)
		{
			// Returns immediately when nothing is subscribed to DocumentCloseCanceled.
			if (DocumentCloseCanceled != null)
				try 
				{
					DocumentCloseCanceled(this, doc);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoQueryCancelStyleDelete(object style, ref bool lpboolRet)
		{
			// Without subscribers the style-delete flag is returned unchanged.
			if (QueryCancelStyleDelete != null)
				try 
				{
					// Same seed-and-copy-back pattern for style deletion.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(style, lpboolRet);
					QueryCancelStyleDelete(this, argsLocal);
					// The write-back happens once, after the whole invocation list has run, not
					// once per handler.
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoStyleDeleteCanceled(object style)
		{
			// Returns immediately when nothing is subscribed to StyleDeleteCanceled.
			if (StyleDeleteCanceled != null)
				try 
				{
					StyleDeleteCanceled(this, style);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoQueryCancelMasterDelete(object master, ref bool lpboolRet)
		{
			// Without subscribers the master-delete flag is returned unchanged.
			if (QueryCancelMasterDelete != null)
				try 
				{
					// Same seed-and-copy-back pattern for master deletion.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(master, lpboolRet);
					QueryCancelMasterDelete(this, argsLocal);
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoMasterDeleteCanceled(object master)
		{
			// Returns immediately when nothing is subscribed to MasterDeleteCanceled.
			if (MasterDeleteCanceled != null)
				try 
				{
					MasterDeleteCanceled(this, master);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoQueryCancelPageDelete(object page, ref bool lpboolRet)
		{
			// Without subscribers the page-delete flag is returned unchanged.
			if (QueryCancelPageDelete != null)
				try 
				{
					// Same seed-and-copy-back pattern for page deletion.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(page, lpboolRet);
					QueryCancelPageDelete(this, argsLocal);
					// Only the final Cancel value is returned; any earlier values set by handlers
					// are lost.
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoPageDeleteCanceled(object page)
		{
			// Returns immediately when nothing is subscribed to PageDeleteCanceled.
			if (PageDeleteCanceled != null)
				try 
				{
					PageDeleteCanceled(this, page);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoShapeParentChanged(object shape)
		{
			// Returns immediately when nothing is subscribed to ShapeParentChanged.
			if (ShapeParentChanged != null)
				try 
				{
					ShapeParentChanged(this, shape);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeShapeTextEdit(object shape)
		{
			// A plain notification, so a handler has no way here to stop text editing from
			// starting.
			if (BeforeShapeTextEdit != null)
				try 
				{
					BeforeShapeTextEdit(this, shape);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoShapeExitedTextEdit(object shape)
		{
			// Returns immediately when nothing is subscribed to ShapeExitedTextEdit.
			if (ShapeExitedTextEdit != null)
				try 
				{
					ShapeExitedTextEdit(this, shape);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoQueryCancelSelectionDelete(object selection, ref bool lpboolRet)
		{
			// Without subscribers the selection-delete flag is returned unchanged.
			if (QueryCancelSelectionDelete != null)
				try 
				{
					// Same seed-and-copy-back pattern; the selection object is handed to handlers
					// as the args' object.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(selection, lpboolRet);
					QueryCancelSelectionDelete(this, argsLocal);
					// The stored value decides the caller's outcome; DoBeforeSelectionDelete has
					// no equivalent step.
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoSelectionDeleteCanceled(object selection)
		{
			// Returns immediately when nothing is subscribed to SelectionDeleteCanceled.
			if (SelectionDeleteCanceled != null)
				try 
				{
					SelectionDeleteCanceled(this, selection);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoQueryCancelUngroup(object selection, ref bool lpboolRet)
		{
			// Without subscribers the ungroup flag is returned unchanged.
			if (QueryCancelUngroup != null)
				try 
				{
					// Same pattern. The ungroup veto applies to the selection passed in.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(selection, lpboolRet);
					QueryCancelUngroup(this, argsLocal);
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoUngroupCanceled(object selection)
		{
			// Returns immediately when nothing is subscribed to UngroupCanceled.
			if (UngroupCanceled != null)
				try 
				{
					UngroupCanceled(this, selection);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoQueryCancelConvertToGroup(object selection, ref bool lpboolRet)
		{
			// Without subscribers the convert-to-group flag is returned unchanged.
			if (QueryCancelConvertToGroup != null)
				try 
				{
					// Same pattern. The convert-to-group veto applies to the selection passed in.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(selection, lpboolRet);
					QueryCancelConvertToGroup(this, argsLocal);
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoConvertToGroupCanceled(object selection)
		{
			// Returns immediately when nothing is subscribed to ConvertToGroupCanceled.
			if (ConvertToGroupCanceled != null)
				try 
				{
					ConvertToGroupCanceled(this, selection);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoQueryCancelSuspend(object app, ref bool lpboolRet)
		{
			// Without subscribers the suspend flag is returned unchanged.
			if (QueryCancelSuspend != null)
				try 
				{
					// Same pattern for suspend. SuspendCanceled is raised separately by its own Do
					// method.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(app, lpboolRet);
					QueryCancelSuspend(this, argsLocal);
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoSuspendCanceled(object app)
		{
			// Returns immediately when nothing is subscribed to SuspendCanceled.
			if (SuspendCanceled != null)
				try 
				{
					SuspendCanceled(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoBeforeSuspend(object app)
		{
			// BeforeSuspend is a notification only; its handlers cannot stop the suspend.
			if (BeforeSuspend != null)
				try 
				{
					BeforeSuspend(this, app);
				}
				catch(Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoAfterResume(object app)
		{
			// Returns immediately when nothing is subscribed to AfterResume.
			if (AfterResume != null)
				try 
				{
					AfterResume(this, app);
				}
				catch(Exception ex)
				{
					// Like every other raiser here, errors go to the add-in module and execution
					// returns to the caller normally.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		internal void DoOnKeystrokeMessageForAddon(object msg, ref bool lpboolRet)
		{
			// Without subscribers, no args object is built and the message is not looked at.
			if (OnKeystrokeMessageForAddon != null)
				try 
				{
					// This uses the same cancel pattern as the query-cancel events. The keystroke
					// message object is passed through unchanged, and the handler's Cancel value
					// becomes the result flag handed back to the host.
					OBDELIXHostBeforeActionEventArgs argsLocal = new OBDELIXHostBeforeActionEventArgs(msg, lpboolRet);
					// Handlers receive the msg object inside the args rather than as a separate
					// argument, unlike the plain notification events.
					OnKeystrokeMessageForAddon(this, argsLocal);
					// If no handler is attached, or a handler throws, lpboolRet is left exactly as
					// the host passed it.
					lpboolRet = argsLocal.Cancel;
				}
				catch(Exception ex)
				{
					// A keystroke handler error is reported and the flag write-back above is
					// skipped.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
		}
		////////////////////////////////////////////////////////////////////////////////
		#endregion
		#endregion
	}
	#endregion
}
