/*
 * Exposes a host application's project, window and save events as ordinary .NET events on a
 * component that can be placed in a designer, and offers internal Do* methods that other code in
 * the assembly calls to raise them. Each Do* method first checks that a handler is attached, then
 * invokes the handlers inside a try block. Any exception is passed through
 * OBDELIXExternalException.Wrap and reported to AddinModule.DoError, and it is not rethrown to the
 * caller. Methods for cancellable actions put the incoming cancel flag into an args object and
 * copy args.Cancel back to their ref parameter after the handlers return; DoLoadWebPage does the
 * same for the target page. The other methods pass their arguments straight to the delegate and
 * read nothing back.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;

namespace ObroVik.MSO
{

	/// <summary>
	/// Represents the Project Application Events wrapper class 
	/// for Microsoft&#174; Project events.
	/// </summary>
	[ToolboxBitmap(typeof(OBDELIXProjectAppEvents), "Project.bmp"), ToolboxItem(false), ComVisible(false), DesignTimeVisible(true)]
	public class OBDELIXProjectAppEvents : OBDELIXBaseAppEvents
	{
		#region Events ...

		/// <summary>
		/// Every event here carries Category("Application"), so a property grid lists them under
		/// one heading. The delegate type of each event fixes which arguments the matching Do*
		/// method must supply.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler NewProject;
		/// <summary>
		/// Before-action events share one args type that holds the target object and a Cancel flag.
		/// The matching Do* method copies Cancel back to the host's ref parameter.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler ProjectBeforeTaskDelete;
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler ProjectBeforeResourceDelete;
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler ProjectBeforeAssignmentDelete;
		/// <summary>
		/// Change events also carry the field being changed and its proposed new value. Assignment
		/// changes use their own args type because their field is an OBDELIXAssignmentField, not an
		/// OBDELIXField.
		/// </summary>
		[Category("Application")]
		public event OBDELIXProjectBeforeChange_EventHandler ProjectBeforeTaskChange;
		[Category("Application")]
		public event OBDELIXProjectBeforeChange_EventHandler ProjectBeforeResourceChange;
		[Category("Application")]
		public event OBDELIXProjectBeforeAssignmentChange_EventHandler ProjectBeforeAssignmentChange;
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler ProjectBeforeTaskNew;
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler ProjectBeforeResourceNew;
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler ProjectBeforeAssignmentNew;
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler ProjectBeforeClose;
		[Category("Application")]
		public event OBDELIXHostBeforeAction_EventHandler ProjectBeforePrint;
		/// <summary>
		/// Before-save args also carry saveAsUi, which is passed through unchanged; only Cancel is
		/// read back.
		/// </summary>
		[Category("Application")]
		public event OBDELIXHostBeforeSave_EventHandler ProjectBeforeSave;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler ProjectCalculate;
		/// <summary>
		/// From here through WorkpaneDisplayChange, the values are passed as separate delegate
		/// arguments with no ref keyword at the call site, so the wrapper reads nothing back from
		/// these calls.
		/// </summary>
		[Category("Application")]
		public event OBDELIXProjectWindowGoalAreaChange_EventHandler WindowGoalAreaChange;
		[Category("Application")]
		public event OBDELIXProjectWindowSelectionChange_EventHandler WindowSelectionChange;
		[Category("Application")]
		public event OBDELIXProjectWindowBeforeViewChange_EventHandler WindowBeforeViewChange;
		[Category("Application")]
		public event OBDELIXProjectWindowViewChange_EventHandler WindowViewChange;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WindowActivate;
		[Category("Application")]
		public event OBDELIXHostActiveObject_EventHandler WindowDeactivate;
		[Category("Application")]
		public event OBDELIXProjectWindowSidepaneDisplayChange_EventHandler WindowSidepaneDisplayChange;
		[Category("Application")]
		public event OBDELIXProjectWindowSidepaneTaskChange_EventHandler WindowSidepaneTaskChange;
		[Category("Application")]
		public event OBDELIXProjectWorkpaneDisplayChange_EventHandler WorkpaneDisplayChange;
		/// <summary>
		/// Handlers can replace the target page through the args object, and DoLoadWebPage copies
		/// the new value into its ref parameter.
		/// </summary>
		[Category("Application")]
		public event OBDELIXProjectLoadWebPage_EventHandler LoadWebPage;		
		/// <summary>
		/// This event uses the plain EventHandler signature and is raised with EventArgs.Empty, so
		/// subscribers receive no project or other detail.
		/// </summary>
		[Category("Application")]
		public event EventHandler ProjectAfterSave;
		/// <summary>
		/// These events pass the project and an integer id. The wrapper offers no cancel flag for
		/// them.
		/// </summary>
		[Category("Application")]
		public event OBDELIXProjectNew_EventHandler ProjectTaskNew;
		[Category("Application")]
		public event OBDELIXProjectNew_EventHandler ProjectResourceNew;
		[Category("Application")]
		public event OBDELIXProjectNew_EventHandler ProjectAssignmentNew;
		/// <summary>
		/// Baseline events pass every baseline option as a separate argument, plus an info object,
		/// and the wrapper reads nothing back.
		/// </summary>
		[Category("Application")]
		public event OBDELIXProjectBeforeSaveBaseline_EventHandler ProjectBeforeSaveBaseline;
		[Category("Application")]
		public event OBDELIXProjectBeforeClearBaseline_EventHandler ProjectBeforeClearBaseline;
		/// <summary>
		/// Events whose names end in 2 take an info object where the older variants take a ref
		/// cancel flag. Their Do* methods pass info on untouched and copy nothing back after the
		/// handlers run.
		/// </summary>
		[Category("Application")]
		public event OBDELIXProjectInfo_EventHandler ProjectBeforeClose2;
		[Category("Application")]
		public event OBDELIXProjectInfo_EventHandler ProjectBeforePrint2;
		[Category("Application")]
		public event OBDELIXProjectBeforeSave2_EventHandler ProjectBeforeSave2;
		[Category("Application")]
		public event OBDELIXProjectInfo_EventHandler ProjectBeforeTaskDelete2;
		[Category("Application")]
		public event OBDELIXProjectInfo_EventHandler ProjectBeforeResourceDelete2;
		[Category("Application")]
		public event OBDELIXProjectInfo_EventHandler ProjectBeforeAssignmentDelete2;
		[Category("Application")]
		public event OBDELIXProjectBeforeTaskChange2_EventHandler ProjectBeforeTaskChange2;
		[Category("Application")]
		public event OBDELIXProjectBeforeResourceChange2_EventHandler ProjectBeforeResourceChange2;
		[Category("Application")]
		public event OBDELIXProjectBeforeAssignmentChange2_EventHandler ProjectBeforeAssignmentChange2;
		[Category("Application")]
		public event OBDELIXProjectInfo_EventHandler ProjectBeforeTaskNew2;
		[Category("Application")]
		public event OBDELIXProjectInfo_EventHandler ProjectBeforeResourceNew2;
		[Category("Application")]
		public event OBDELIXProjectInfo_EventHandler ProjectBeforeAssignmentNew2;
		/// <summary>
		/// Receives only the info object, with no project argument.
		/// </summary>
		[Category("Application")]
		public event OBDELIXProjectBeforeClose_EventHandler ApplicationBeforeClose;
		
		#endregion

		#region Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes a new instance of the OBDELIXProjectAppEvents class.
		/// </summary>
		public OBDELIXProjectAppEvents(System.ComponentModel.IContainer container)
		{
			// Adding this component to the container means disposing the container also disposes
			// it. The container must not be null, because Add is called on it directly.
			container.Add(this);

			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the OBDELIXProjectAppEvents class. 
		/// </summary>
		public OBDELIXProjectAppEvents()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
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

		#endregion

		/// <summary>
		/// The public ClassName property
		/// </summary>
		[Browsable(false)]
		public override string ClassName
		{
			get
			{
				// A fixed display name that overrides the base class's ClassName. It is hidden
				// from the property grid by Browsable(false).
				return "Microsoft Project Events";
			}
		}

		#region On...
		/// <summary>
		/// Raises NewProject with the project as its only payload. If a handler throws, the
		/// handlers after it in the multicast list do not run, and the exception goes to
		/// AddinModule.DoError instead of back to the host.
		/// </summary>
		internal void DoNewProject(object project)
		{
			// Invoking an event that has no subscribers would throw NullReferenceException. This
			// test avoids that and skips all work when no handler is attached.
			if (NewProject != null)
			{
				try
				{
					NewProject(this, project);
				}
				catch (Exception ex)
				{
					// The exception is wrapped before it is reported, and it is not rethrown, so
					// control returns to the host normally from here.
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Cancellable wrapper: the host's cancel value goes in through the args object, and the
		/// handlers' final decision comes back through the same ref parameter.
		/// </summary>
		internal void DoProjectBeforeTaskDelete(object task, ref bool cancel)
		{
			if (ProjectBeforeTaskDelete != null)
			{
				try
				{
					// Example: the host passes cancel=false and a handler sets args.Cancel=true.
					// Two lines below, true is copied back, so the host sees the delete vetoed.
					OBDELIXHostBeforeActionEventArgs args = new OBDELIXHostBeforeActionEventArgs(task, cancel);
					ProjectBeforeTaskDelete(this, args);
					// If any handler throws, this assignment is skipped. Cancel then keeps the
					// value the host passed in, even if an earlier handler had already set
					// args.Cancel.
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as DoProjectBeforeTaskDelete, with a resource as the target
		/// object.
		/// </summary>
		internal void DoProjectBeforeResourceDelete(object resource, ref bool cancel)
		{
			if (ProjectBeforeResourceDelete != null)
			{
				try
				{
					OBDELIXHostBeforeActionEventArgs args = new OBDELIXHostBeforeActionEventArgs(resource, cancel);
					ProjectBeforeResourceDelete(this, args);
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as DoProjectBeforeTaskDelete, with an assignment as the target
		/// object.
		/// </summary>
		internal void DoProjectBeforeAssignmentDelete(object assignment, ref bool cancel)
		{
			if (ProjectBeforeAssignmentDelete != null)
			{
				try
				{
					OBDELIXHostBeforeActionEventArgs args = new OBDELIXHostBeforeActionEventArgs(assignment, cancel);
					ProjectBeforeAssignmentDelete(this, args);
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// The field and the proposed value travel in the args object next to cancel. Only Cancel
		/// is copied back to the caller; the new value is not.
		/// </summary>
		internal void DoProjectBeforeTaskChange(object task, OBDELIXField pjField, object newVal, ref bool cancel)
		{
			if (ProjectBeforeTaskChange != null)
			{
				try
				{
					OBDELIXProjectBeforeChangeEventArgs args =
						new OBDELIXProjectBeforeChangeEventArgs(task, pjField, newVal, cancel);
					ProjectBeforeTaskChange(this, args);
					// If a handler throws, this line is skipped and the host's original cancel
					// value stands.
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoProjectBeforeResourceChange(object resource, OBDELIXField pjField, object newVal, ref bool cancel)
		{
			if (ProjectBeforeResourceChange != null)
			{
				try
				{
					OBDELIXProjectBeforeChangeEventArgs args =
						new OBDELIXProjectBeforeChangeEventArgs(resource, pjField, newVal, cancel);
					ProjectBeforeResourceChange(this, args);
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Mirrors DoProjectBeforeTaskChange but builds the assignment-specific args type, because
		/// the field enum differs.
		/// </summary>
		internal void DoProjectBeforeAssignmentChange(object assignment, OBDELIXAssignmentField pjAssignmentField, object newVal, ref bool cancel)
		{
			if (ProjectBeforeAssignmentChange != null)
			{
				try
				{
					OBDELIXProjectBeforeAssignmentChangeEventArgs args =
						new OBDELIXProjectBeforeAssignmentChangeEventArgs(assignment, pjAssignmentField, newVal, cancel);
					ProjectBeforeAssignmentChange(this, args);
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Unlike the delete wrappers, the object given to the args here is the project, not the
		/// item being affected.
		/// </summary>
		internal void DoProjectBeforeTaskNew(object project, ref bool cancel)
		{
			if (ProjectBeforeTaskNew != null)
			{
				try
				{
					OBDELIXHostBeforeActionEventArgs args = new OBDELIXHostBeforeActionEventArgs(project, cancel);
					ProjectBeforeTaskNew(this, args);
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Same before-action pattern as DoProjectBeforeTaskNew, raising ProjectBeforeResourceNew.
		/// </summary>
		internal void DoProjectBeforeResourceNew(object project, ref bool cancel)
		{
			if (ProjectBeforeResourceNew != null)
			{
				try
				{
					OBDELIXHostBeforeActionEventArgs args = new OBDELIXHostBeforeActionEventArgs(project, cancel);
					ProjectBeforeResourceNew(this, args);
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Same before-action pattern as DoProjectBeforeTaskNew, raising
		/// ProjectBeforeAssignmentNew.
		/// </summary>
		internal void DoProjectBeforeAssignmentNew(object project, ref bool cancel)
		{
			if (ProjectBeforeAssignmentNew != null)
			{
				try
				{
					OBDELIXHostBeforeActionEventArgs args = new OBDELIXHostBeforeActionEventArgs(project, cancel);
					ProjectBeforeAssignmentNew(this, args);
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Setting Cancel in a handler is passed back to the host through the ref cancel parameter.
		/// </summary>
		internal void DoProjectBeforeClose(object project, ref bool cancel)
		{
			if (ProjectBeforeClose != null)
			{
				try
				{
					OBDELIXHostBeforeActionEventArgs args = new OBDELIXHostBeforeActionEventArgs(project, cancel);
					ProjectBeforeClose(this, args);
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Same pattern as DoProjectBeforeClose, raising ProjectBeforePrint.
		/// </summary>
		internal void DoProjectBeforePrint(object project, ref bool cancel)
		{
			if (ProjectBeforePrint != null)
			{
				try
				{
					OBDELIXHostBeforeActionEventArgs args = new OBDELIXHostBeforeActionEventArgs(project, cancel);
					ProjectBeforePrint(this, args);
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// saveAsUi is stored in the args for handlers to read. Only Cancel is copied back, so the
		/// host's save-as choice cannot be changed here.
		/// </summary>
		internal void DoProjectBeforeSave(object project, bool saveAsUi, ref bool cancel)
		{
			if (ProjectBeforeSave != null)
			{
				try
				{
					OBDELIXHostBeforeSaveEventArgs args = new OBDELIXHostBeforeSaveEventArgs(project, saveAsUi, cancel);
					ProjectBeforeSave(this, args);
					cancel = args.Cancel;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Raises ProjectCalculate with the project as its only payload.
		/// </summary>
		internal void DoProjectCalculate(object project)
		{
			if (ProjectCalculate != null)
			{
				try
				{
					ProjectCalculate(this, project);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// goalArea is passed through as a raw int, with no range check in this wrapper.
		/// </summary>
		internal void DoWindowGoalAreaChange(object window, int goalArea)
		{
			if (WindowGoalAreaChange != null)
			{
				try
				{
					WindowGoalAreaChange(this, window, goalArea);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// The selection and its type arrive as untyped objects and are passed on unchanged.
		/// Handlers must cast them themselves.
		/// </summary>
		internal void DoWindowSelectionChange(object window, object selection, object selType)
		{
			if (WindowSelectionChange != null)
			{
				try
				{
					WindowSelectionChange(this, window, selection, selType);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Every argument, including Info, is passed in declaration order. Any reordering must
		/// match the OBDELIXProjectWindowBeforeViewChange_EventHandler signature.
		/// </summary>
		internal void DoWindowBeforeViewChange(object window, object prevView, object newView,
			bool projectHasViewWindow, object Info)
		{
			if (WindowBeforeViewChange != null)
			{
				try
				{
					WindowBeforeViewChange(this, window, prevView, newView, projectHasViewWindow, Info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// success reports the outcome of the view change. It is passed through and nothing is read
		/// back.
		/// </summary>
		internal void DoWindowViewChange(object window, object prevView, object newView, bool success)
		{
			if (WindowViewChange != null)
			{
				try
				{
					WindowViewChange(this, window, prevView, newView, success);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Raises WindowActivate with the activated window.
		/// </summary>
		internal void DoWindowActivate(object activatedWindow)
		{
			if (WindowActivate != null)
			{
				try
				{
					WindowActivate(this, activatedWindow);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Raises WindowDeactivate with the deactivated window.
		/// </summary>
		internal void DoWindowDeactivate(object deactivatedWindow)
		{
			if (WindowDeactivate != null)
			{
				try
				{
					WindowDeactivate(this, deactivatedWindow);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// The close flag is forwarded unchanged together with the window.
		/// </summary>
		internal void DoWindowSidepaneDisplayChange(object window, bool close)
		{
			if (WindowSidepaneDisplayChange != null)
			{
				try
				{
					WindowSidepaneDisplayChange(this, window, close);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// The id and isGoalArea values are forwarded as given, with no check here.
		/// </summary>
		internal void DoWindowSidepaneTaskChange(object window, int id, bool isGoalArea)
		{
			if (WindowSidepaneTaskChange != null)
			{
				try
				{
					WindowSidepaneTaskChange(this, window, id, isGoalArea);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Only the display state is passed; this event has no window argument.
		/// </summary>
		internal void DoWorkpaneDisplayChange(bool displayState)
		{
			if (WorkpaneDisplayChange != null)
			{
				try
				{
					WorkpaneDisplayChange(this, displayState);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Example: the host passes targetPage "a" and a handler sets args.TargetPage to "b", so
		/// the host gets "b" back. If a handler throws, the copy-back is skipped and "a" remains.
		/// </summary>
		internal void DoLoadWebPage(object window, ref string targetPage)
		{
			if (LoadWebPage != null)
			{
				try
				{
					OBDELIXProjectLoadWebPageEventArgs args = new OBDELIXProjectLoadWebPageEventArgs(window, targetPage);
					LoadWebPage(this, args);
					targetPage = args.TargetPage;
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Raised with EventArgs.Empty, so the wrapper passes no data to the handlers.
		/// </summary>
		internal void DoProjectAfterSave()
		{
			if (this.ProjectAfterSave != null)
			{
				try
				{
					ProjectAfterSave(this, EventArgs.Empty);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Forwards the project and the new item's integer id; the host receives nothing back.
		/// </summary>
		internal void DoProjectTaskNew(object project, int id)
		{
			if (ProjectTaskNew != null)
			{
				try
				{
					ProjectTaskNew(this, project, id);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Same as DoProjectTaskNew, raising ProjectResourceNew.
		/// </summary>
		internal void DoProjectResourceNew(object project, int id)
		{
			if (ProjectResourceNew != null)
			{
				try
				{
					ProjectResourceNew(this, project, id);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Same as DoProjectTaskNew, raising ProjectAssignmentNew.
		/// </summary>
		internal void DoProjectAssignmentNew(object project, int id)
		{
			if (ProjectAssignmentNew != null)
			{
				try
				{
					ProjectAssignmentNew(this, project, id);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		/// <summary>
		/// Nine values are forwarded to the handlers in declaration order. Changing the parameter
		/// list requires the same change to OBDELIXProjectBeforeSaveBaseline_EventHandler, and no
		/// cancel flag is returned.
		/// </summary>
		internal void DoProjectBeforeSaveBaseline(object project,
			bool interim, OBDELIXBaselines bl, OBDELIXSaveBaselineFrom interimCopy,
			OBDELIXSaveBaselineTo interimInto, bool allTasks, bool rollupToSummaryTasks, bool rollupFromSubtasks,
			object info)
		{
			if (ProjectBeforeSaveBaseline != null)
			{
				try
				{
					ProjectBeforeSaveBaseline(this, project,
						interim, bl, interimCopy, interimInto, allTasks, rollupToSummaryTasks, rollupFromSubtasks, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Same as the save-baseline wrapper: nothing is read back after the handlers run. Note
		/// that the interimFrom parameter is of type OBDELIXSaveBaselineTo.
		/// </summary>
		internal void DoProjectBeforeClearBaseline(object project,
			bool interim, OBDELIXBaselines bl, OBDELIXSaveBaselineTo interimFrom,
			bool allTasks, object info)
		{
			if (ProjectBeforeClearBaseline != null)
			{
				try
				{
					ProjectBeforeClearBaseline(this, project, interim, bl, interimFrom, allTasks, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// From here on, each wrapper passes its arguments and the info object straight to the
		/// handlers. None of them reads back any value.
		/// </summary>
		internal void DoProjectBeforeClose2(object project, object info)
		{
			if (ProjectBeforeClose2 != null)
			{
				try
				{
					ProjectBeforeClose2(this, project, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		internal void DoProjectBeforePrint2(object project, object info)
		{
			if (ProjectBeforePrint2 != null)
			{
				try
				{
					ProjectBeforePrint2(this, project, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// saveAsUi and info are forwarded unchanged. Unlike DoProjectBeforeSave, no args object is
		/// built.
		/// </summary>
		internal void DoProjectBeforeSave2(object project, bool saveAsUi, object info)
		{
			if (ProjectBeforeSave2 != null)
			{
				try
				{
					ProjectBeforeSave2(this, project, saveAsUi, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Forwards the task and the info object; nothing is read back.
		/// </summary>
		internal void DoProjectBeforeTaskDelete2(object task, object info)
		{
			if (ProjectBeforeTaskDelete2 != null)
			{
				try
				{
					ProjectBeforeTaskDelete2(this, task, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Forwards the resource and the info object; nothing is read back.
		/// </summary>
		internal void DoProjectBeforeResourceDelete2(object resource, object info)
		{
			if (ProjectBeforeResourceDelete2 != null)
			{
				try
				{
					ProjectBeforeResourceDelete2(this, resource, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Forwards the assignment and the info object; nothing is read back.
		/// </summary>
		internal void DoProjectBeforeAssignmentDelete2(object assigment, object info)
		{
			if (ProjectBeforeAssignmentDelete2 != null)
			{
				try
				{
					ProjectBeforeAssignmentDelete2(this, assigment, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Forwards the task, field, proposed value and info without building an args object.
		/// Handlers see the same values that DoProjectBeforeTaskChange wraps.
		/// </summary>
		internal void DoProjectBeforeTaskChange2(object task, OBDELIXField field, object newVal, object info)
		{
			if (ProjectBeforeTaskChange2 != null)
			{
				try
				{
					ProjectBeforeTaskChange2(this, task, field, newVal, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Same as DoProjectBeforeTaskChange2, but the target object is a resource.
		/// </summary>
		internal void DoProjectBeforeResourceChange2(object resources, OBDELIXField field, object newVal, object info)
		{
			if (ProjectBeforeResourceChange2 != null)
			{
				try
				{
					ProjectBeforeResourceChange2(this, resources, field, newVal, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Uses OBDELIXAssignmentField rather than OBDELIXField, matching
		/// DoProjectBeforeAssignmentChange.
		/// </summary>
		internal void DoProjectBeforeAssignmentChange2(object assigment,
			OBDELIXAssignmentField field, object newVal, object info)
		{
			if (ProjectBeforeAssignmentChange2 != null)
			{
				try
				{
					ProjectBeforeAssignmentChange2(this, assigment, field, newVal, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Forwards the project and the info object to ProjectBeforeTaskNew2 handlers.
		/// </summary>
		internal void DoProjectBeforeTaskNew2(object project, object info)
		{
			if (ProjectBeforeTaskNew2 != null)
			{
				try
				{
					ProjectBeforeTaskNew2(this, project, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Forwards the project and the info object to ProjectBeforeResourceNew2 handlers.
		/// </summary>
		internal void DoProjectBeforeResourceNew2(object project, object info)
		{
			if (ProjectBeforeResourceNew2 != null)
			{
				try
				{
					ProjectBeforeResourceNew2(this, project, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// Forwards the project and the info object to ProjectBeforeAssignmentNew2 handlers.
		/// </summary>
		internal void DoProjectBeforeAssignmentNew2(object project, object info)
		{
			if (ProjectBeforeAssignmentNew2 != null)
			{
				try
				{
					ProjectBeforeAssignmentNew2(this, project, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}
		/// <summary>
		/// The only wrapper with no project or window argument; it forwards just the info object.
		/// </summary>
		internal void DoApplicationBeforeClose(object info)
		{
			if (ApplicationBeforeClose != null)
			{
				try
				{
					ApplicationBeforeClose(this, info);
				}
				catch (Exception ex)
				{
					AddinModule.DoError(this, OBDELIXExternalException.Wrap(ex));
				}
			}
		}

		#endregion
	}
}
