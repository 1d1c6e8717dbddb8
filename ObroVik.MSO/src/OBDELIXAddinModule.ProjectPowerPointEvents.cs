/*
 * Connects the add-in to the COM event sources of Project, PowerPoint and Visio and relays each
 * incoming event to a handler object. A sink asks the host's connection point container for its
 * event interface, registers itself with Advise and keeps the returned cookie. RemoveConnection
 * later passes that cookie to Unadvise and then clears both the cookie and the connection point.
 * Every event method calls the matching Do method on the stored handler when one is set, then
 * hands each COM object argument to Globals.ReleaseComObject whether or not a handler ran. The two
 * Project sinks share their connection state and handler through an abstract base class, while the
 * PowerPoint and Visio sinks each keep their own fields. For the PowerPoint and Visio sinks, only
 * RemoveConnection calls Unadvise; Dispose just releases a connection point that is still held.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;

namespace ObroVik.MSO
{
    #region OBDELIXAddinModule
    public partial class OBDELIXAddinModule:
        System.Configuration.Install.Installer,
        Extensibility.IDTExtensibility2,
        System.Runtime.InteropServices.UCOMIConnectionPointContainer,
        System.Runtime.InteropServices.UCOMIEnumConnectionPoints
    {
        [ClassInterface(ClassInterfaceType.None)]
        public abstract partial class ProjectApplicationEvents_BaseLogic : IDisposable
        {
            /// <summary>
            /// Detaches the sink from the host's connection point and leaves it ready to be
            /// connected again. The lock on this instance serializes the teardown with any other
            /// code that locks the same sink. Unadvise uses the cookie obtained at connect time,
            /// and then the connection point is released. Both steps are skipped when no cookie or
            /// no point is held, so a second call only resets the fields again.
            /// </summary>
            internal void RemoveConnection()
            {
                lock (this)
                {
                    try
                    {
                        // Both values are checked because Unadvise needs the connection point and
                        // a cookie from a successful Advise; a cookie of 0 means nothing was
                        // registered.
                        if (m_Cookie != 0 && m_oConnectionPoint != null)
                        {
                            // Unadvise runs first because it needs the connection point, which is
                            // handed to Globals.ReleaseComObject on the next line.
                            m_oConnectionPoint.Unadvise(m_Cookie);
                            Globals.ReleaseComObject(m_oConnectionPoint);
                        }
                    }
                    catch
                    {
                        // Cleanup Connections won't work after the host application (Outlook, Excel or so) has been closed.
                    }
                    finally
                    {
                        // The finally block runs even when Unadvise throws, so the sink never
                        // keeps a stale cookie or connection point after teardown.
                        m_Cookie = 0;
                        m_oConnectionPoint = null;
                    }
                }
            }
        }

        /// <summary>
        /// Receives the events of the first Project application interface and forwards each one to
        /// the handler held by the base class. Every method follows one pattern: call the handler's
        /// Do method if a handler is set, then pass the COM object argument to
        /// Globals.ReleaseComObject. Because the if statement and the release share one line, only
        /// the Do call is conditional; the release runs for every event, with or without a handler.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public class ProjectApplicationEvents_SinkHelper
            : ProjectApplicationEvents_BaseLogic
            , IProjectApplicationEvents
        {
            /// <summary>
            /// The owner is handed to the base constructor; this class declares no fields of its
            /// own.
            /// </summary>
            public ProjectApplicationEvents_SinkHelper(OBDELIXAddinModule owner)
                :
                base(owner)
            {
            }

            /// <summary>
            /// The finalizer delegates to Dispose, so a sink that is collected without an explicit
            /// Dispose call still goes through the same cleanup path.
            /// </summary>
            ~ProjectApplicationEvents_SinkHelper()
            {
                this.Dispose();
            }

            /// <summary>
            /// Returns the fixed identifier string this sink gives the base class through GetGUID;
            /// ProjectApplicationEvents2_SinkHelper returns a different string.
            /// </summary>
            protected override string GetGUID()
            {
                return "7B7597D0-0C9F-11D0-8C43-00A0C904DCD4";
            }

            #region IProjectApplicationEvents Members
            /// <summary>
            /// Project is released after the handler returns, so a handler that stores project for
            /// later use depends on whatever Globals.ReleaseComObject leaves of it.
            /// </summary>
            void IProjectApplicationEvents.NewProject(object project)
            {
                if (this.events != null)	this.events.DoNewProject(project);	Globals.ReleaseComObject(project);
            }
            
            /// <summary>
            /// The handler receives cancel by reference, so whatever it stores there is the value
            /// the caller of this method sees on return. Without a handler, cancel comes back
            /// unchanged.
            /// </summary>
            void IProjectApplicationEvents.ProjectBeforeTaskDelete(object task, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeTaskDelete(task, ref cancel);	Globals.ReleaseComObject(task);
            }
            
            void IProjectApplicationEvents.ProjectBeforeResourceDelete(object resource, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeResourceDelete(resource, ref cancel);	Globals.ReleaseComObject(resource);
            }
            
            void IProjectApplicationEvents.ProjectBeforeAssignmentDelete(object assignment, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeAssignmentDelete(assignment, ref cancel);	Globals.ReleaseComObject(assignment);
            }
            
            /// <summary>
            /// pjField is an enum value and needs no release; task is the argument passed to
            /// Globals.ReleaseComObject after forwarding.
            /// </summary>
            void IProjectApplicationEvents.ProjectBeforeTaskChange(object task, OBDELIXField pjField, object newVal, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeTaskChange(task, pjField, newVal, ref cancel);	Globals.ReleaseComObject(task);
            }
            
            void IProjectApplicationEvents.ProjectBeforeResourceChange(object resource, OBDELIXField pjField, object newVal, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeResourceChange(resource, pjField, newVal, ref cancel);	Globals.ReleaseComObject(resource);
            }
            
            /// <summary>
            /// pjAssignmentField is an enum and is forwarded as is; only assignment goes to
            /// Globals.ReleaseComObject.
            /// </summary>
            void IProjectApplicationEvents.ProjectBeforeAssignmentChange(object assignment, OBDELIXAssignmentField pjAssignmentField, object newVal, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeAssignmentChange(assignment, pjAssignmentField, newVal, ref cancel);	Globals.ReleaseComObject(assignment);
            }
            
            /// <summary>
            /// In the three BeforeNew events the argument is the project itself, so the project
            /// object is what gets released here.
            /// </summary>
            void IProjectApplicationEvents.ProjectBeforeTaskNew(object project, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeTaskNew(project, ref cancel);	Globals.ReleaseComObject(project);
            }
            
            void IProjectApplicationEvents.ProjectBeforeResourceNew(object project, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeResourceNew(project, ref cancel);	Globals.ReleaseComObject(project);
            }
            
            void IProjectApplicationEvents.ProjectBeforeAssignmentNew(object project, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeAssignmentNew(project, ref cancel);	Globals.ReleaseComObject(project);
            }
            
            void IProjectApplicationEvents.ProjectBeforeClose(object project, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeClose(project, ref cancel);	Globals.ReleaseComObject(project);
            }
            
            void IProjectApplicationEvents.ProjectBeforePrint(object project, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforePrint(project, ref cancel);	Globals.ReleaseComObject(project);
            }
            
            /// <summary>
            /// saveAsUi is a plain bool and is forwarded unchanged; as with the other
            /// before-events, cancel travels back through the ref parameter.
            /// </summary>
            void IProjectApplicationEvents.ProjectBeforeSave(object project, bool saveAsUi, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeSave(project, saveAsUi, ref cancel);	Globals.ReleaseComObject(project);
            }
            
            /// <summary>
            /// Has no cancel flag, so the handler cannot influence the caller; project is released
            /// once forwarding is done.
            /// </summary>
            void IProjectApplicationEvents.ProjectCalculate(object project)
            {
                if (this.events != null)	this.events.DoProjectCalculate(project);	Globals.ReleaseComObject(project);
            }
            #endregion
        }

        /// <summary>
        /// Handles the second Project event interface, which repeats the fourteen methods of the
        /// first and adds window, workpane, baseline and 2-suffixed before-events that take an info
        /// object instead of a ref cancel flag. Like the first sink, it keeps no state of its own
        /// and releases arguments after forwarding. In the newer methods each release sits on its
        /// own line, with the same effect: releases run whether or not a handler is set.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public class ProjectApplicationEvents2_SinkHelper
            : ProjectApplicationEvents_BaseLogic
            , IProjectApplicationEvents2
        {
            /// <summary>
            /// Passes the owner to the same base constructor the first Project sink uses.
            /// </summary>
            public ProjectApplicationEvents2_SinkHelper(OBDELIXAddinModule owner)
                :
                base(owner)
            {
            }

            /// <summary>
            /// Reaches Dispose from finalization when the sink was never disposed explicitly.
            /// </summary>
            ~ProjectApplicationEvents2_SinkHelper()
            {
                this.Dispose();
            }

            #region IProjectApplicationEvents Members
            /// <summary>
            /// Returns this sink's identifier string to the base class; it is distinct from the one
            /// in ProjectApplicationEvents_SinkHelper.
            /// </summary>
            protected override string GetGUID()
            {
                return "5066D7C4-1ED7-48C4-ACE7-299E109D368C";
            }

            void IProjectApplicationEvents2.NewProject(object project)
            {
                // The repeated methods behave exactly like those of the first Project sink:
                // forward when a handler exists, release the argument in every case.
                if (this.events != null)	this.events.DoNewProject(project);	Globals.ReleaseComObject(project);
            }

            void IProjectApplicationEvents2.ProjectBeforeTaskDelete(object task, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeTaskDelete(task, ref cancel);	Globals.ReleaseComObject(task);
            }

            void IProjectApplicationEvents2.ProjectBeforeResourceDelete(object resource, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeResourceDelete(resource, ref cancel);	Globals.ReleaseComObject(resource);
            }

            void IProjectApplicationEvents2.ProjectBeforeAssignmentDelete(object assignment, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeAssignmentDelete(assignment, ref cancel);	Globals.ReleaseComObject(assignment);
            }

            void IProjectApplicationEvents2.ProjectBeforeTaskChange(object task, OBDELIXField pjField, object newVal, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeTaskChange(task, pjField, newVal, ref cancel);	Globals.ReleaseComObject(task);
            }

            void IProjectApplicationEvents2.ProjectBeforeResourceChange(object resource, OBDELIXField pjField, object newVal, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeResourceChange(resource, pjField, newVal, ref cancel);	Globals.ReleaseComObject(resource);
            }

            void IProjectApplicationEvents2.ProjectBeforeAssignmentChange(object assignment, OBDELIXAssignmentField pjAssignmentField, object newVal, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeAssignmentChange(assignment, pjAssignmentField, newVal, ref cancel);	Globals.ReleaseComObject(assignment);
            }

            void IProjectApplicationEvents2.ProjectBeforeTaskNew(object project, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeTaskNew(project, ref cancel);	Globals.ReleaseComObject(project);
            }

            void IProjectApplicationEvents2.ProjectBeforeResourceNew(object project, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeResourceNew(project, ref cancel);	Globals.ReleaseComObject(project);
            }

            void IProjectApplicationEvents2.ProjectBeforeAssignmentNew(object project, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeAssignmentNew(project, ref cancel);	Globals.ReleaseComObject(project);
            }

            void IProjectApplicationEvents2.ProjectBeforeClose(object project, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeClose(project, ref cancel);	Globals.ReleaseComObject(project);
            }

            void IProjectApplicationEvents2.ProjectBeforePrint(object project, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforePrint(project, ref cancel);	Globals.ReleaseComObject(project);
            }

            void IProjectApplicationEvents2.ProjectBeforeSave(object project, bool saveAsUi, ref bool cancel)
            {
                if (this.events != null)	this.events.DoProjectBeforeSave(project, saveAsUi, ref cancel);	Globals.ReleaseComObject(project);
            }

            void IProjectApplicationEvents2.ProjectCalculate(object project)
            {
                if (this.events != null)	this.events.DoProjectCalculate(project);	Globals.ReleaseComObject(project);
            }
            #endregion

            #region IProjectApplicationEvents2 Members

            /// <summary>
            /// goalArea is a plain int and is forwarded unchanged; only the window object is
            /// released.
            /// </summary>
            void IProjectApplicationEvents2.WindowGoalAreaChange(object window, int goalArea)
            {
                if (this.events != null) this.events.DoWindowGoalAreaChange(window, goalArea);
                Globals.ReleaseComObject(window);
            }

            /// <summary>
            /// All three arguments arrive as objects, and each one, including selType, is released
            /// after forwarding.
            /// </summary>
            void IProjectApplicationEvents2.WindowSelectionChange(object window, object selection, object selType)
            {
                if (this.events != null) this.events.DoWindowSelectionChange(window, selection, selType);
                Globals.ReleaseComObject(window);
                Globals.ReleaseComObject(selection);
                Globals.ReleaseComObject(selType);
            }

            /// <summary>
            /// Four of the five arguments are objects and each is released once the handler
            /// returns; projectHasViewWindow is a bool and passes straight through.
            /// </summary>
            void IProjectApplicationEvents2.WindowBeforeViewChange(object window, object prevView, object newView, bool projectHasViewWindow, object info)
            {
                if (this.events != null) this.events.DoWindowBeforeViewChange(window, prevView, newView, projectHasViewWindow, info);
                Globals.ReleaseComObject(window);
                Globals.ReleaseComObject(prevView);
                Globals.ReleaseComObject(newView);
                Globals.ReleaseComObject(info);
            }

            /// <summary>
            /// success is a bool passed through to the handler; the window and both view objects
            /// are released afterward.
            /// </summary>
            void IProjectApplicationEvents2.WindowViewChange(object window, object prevView, object newView, bool success)
            {
                if (this.events != null) this.events.DoWindowViewChange(window, prevView, newView, success);
                Globals.ReleaseComObject(window);
                Globals.ReleaseComObject(prevView);
                Globals.ReleaseComObject(newView);
            }

            /// <summary>
            /// The single window argument is released after the handler returns, and the same holds
            /// for WindowDeactivate below.
            /// </summary>
            void IProjectApplicationEvents2.WindowActivate(object activatedWindow)
            {
                if (this.events != null) this.events.DoWindowActivate(activatedWindow);
                Globals.ReleaseComObject(activatedWindow);
            }

            void IProjectApplicationEvents2.WindowDeactivate(object deactivatedWindow)
            {
                if (this.events != null) this.events.DoWindowDeactivate(deactivatedWindow);
                Globals.ReleaseComObject(deactivatedWindow);
            }

            void IProjectApplicationEvents2.WindowSidepaneDisplayChange(object window, bool close)
            {
                if (this.events != null) this.events.DoWindowSidepaneDisplayChange(window, close);
                Globals.ReleaseComObject(window);
            }

            /// <summary>
            /// id and isGoalArea are value types, so window is the only argument that needs
            /// releasing.
            /// </summary>
            void IProjectApplicationEvents2.WindowSidepaneTaskChange(object window, int id, bool isGoalArea)
            {
                if (this.events != null) this.events.DoWindowSidepaneTaskChange(window, id, isGoalArea);
                Globals.ReleaseComObject(window);
            }

            /// <summary>
            /// With no COM object argument there is nothing to release, so the method only forwards
            /// displayState.
            /// </summary>
            void IProjectApplicationEvents2.WorkpaneDisplayChange(bool displayState)
            {
                if (this.events != null) this.events.DoWorkpaneDisplayChange(displayState);
            }

            /// <summary>
            /// targetPage is passed by reference, so a handler can replace the page string and the
            /// new value goes back to the caller; window is released after the handler finishes.
            /// </summary>
            void IProjectApplicationEvents2.LoadWebPage(object window, ref string targetPage)
            {
                if (this.events != null) this.events.DoLoadWebPage(window, ref targetPage);
                Globals.ReleaseComObject(window);
            }

            /// <summary>
            /// Takes no arguments, so forwarding is the only step.
            /// </summary>
            void IProjectApplicationEvents2.ProjectAfterSave()
            {
                if (this.events != null) this.events.DoProjectAfterSave();
            }

            /// <summary>
            /// id is forwarded as an int; project is the object released, and the two methods below
            /// follow the same shape.
            /// </summary>
            void IProjectApplicationEvents2.ProjectTaskNew(object project, int id)
            {
                if (this.events != null) this.events.DoProjectTaskNew(project, id);
                Globals.ReleaseComObject(project);
            }

            void IProjectApplicationEvents2.ProjectResourceNew(object project, int id)
            {
                if (this.events != null) this.events.DoProjectResourceNew(project, id);
                Globals.ReleaseComObject(project);
            }

            void IProjectApplicationEvents2.ProjectAssignmentNew(object project, int id)
            {
                if (this.events != null) this.events.DoProjectAssignmentNew(project, id);
                Globals.ReleaseComObject(project);
            }

            /// <summary>
            /// Of the nine parameters only project and info are objects, and those two are the ones
            /// released; the enum and bool values are forwarded unchanged.
            /// </summary>
            void IProjectApplicationEvents2.ProjectBeforeSaveBaseline(object project, bool interim, OBDELIXBaselines bl, OBDELIXSaveBaselineFrom interimCopy, OBDELIXSaveBaselineTo interimInto, bool allTasks, bool rollupToSummaryTasks, bool rollupFromSubtasks, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeSaveBaseline(project, interim, bl, interimCopy, interimInto, allTasks, rollupToSummaryTasks, rollupFromSubtasks, info);
                Globals.ReleaseComObject(project);
                Globals.ReleaseComObject(info);
            }

            /// <summary>
            /// Same shape as the save-baseline event with fewer flags: project and info are
            /// released, interimFrom and the bools pass through.
            /// </summary>
            void IProjectApplicationEvents2.ProjectBeforeClearBaseline(object project, bool interim, OBDELIXBaselines bl, OBDELIXSaveBaselineTo interimFrom, bool allTasks, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeClearBaseline(project, interim, bl, interimFrom, allTasks, info);
                Globals.ReleaseComObject(project);
                Globals.ReleaseComObject(info);
            }

            /// <summary>
            /// Unlike ProjectBeforeClose there is no ref cancel here; the handler gets an info
            /// object instead, which is released together with project once the handler returns.
            /// </summary>
            void IProjectApplicationEvents2.ProjectBeforeClose2(object project, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeClose2(project, info);
                Globals.ReleaseComObject(project);
                Globals.ReleaseComObject(info);
            }

            void IProjectApplicationEvents2.ProjectBeforePrint2(object project, object info)
            {
                if (this.events != null) this.events.DoProjectBeforePrint2(project, info);
                Globals.ReleaseComObject(project);
                Globals.ReleaseComObject(info);
            }

            void IProjectApplicationEvents2.ProjectBeforeSave2(object project, bool saveAsUi, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeSave2(project, saveAsUi, info);
                Globals.ReleaseComObject(project);
                Globals.ReleaseComObject(info);
            }

            void IProjectApplicationEvents2.ProjectBeforeTaskDelete2(object task, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeTaskDelete2(task, info);
                Globals.ReleaseComObject(task);
                Globals.ReleaseComObject(info);
            }

            void IProjectApplicationEvents2.ProjectBeforeResourceDelete2(object resource, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeResourceDelete2(resource, info);
                Globals.ReleaseComObject(resource);
                Globals.ReleaseComObject(info);
            }

            void IProjectApplicationEvents2.ProjectBeforeAssignmentDelete2(object assigment, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeAssignmentDelete2(assigment, info);
                Globals.ReleaseComObject(assigment);
                Globals.ReleaseComObject(info);
            }

            /// <summary>
            /// field is an enum and is not released; task and info are the two objects handed to
            /// Globals.ReleaseComObject.
            /// </summary>
            void IProjectApplicationEvents2.ProjectBeforeTaskChange2(object task, OBDELIXField field, object newVal, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeTaskChange2(task, field, newVal, info);
                Globals.ReleaseComObject(task);
                Globals.ReleaseComObject(info);
            }

            void IProjectApplicationEvents2.ProjectBeforeResourceChange2(object resource, OBDELIXField field, object newVal, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeResourceChange2(resource, field, newVal, info);
                Globals.ReleaseComObject(resource);
                Globals.ReleaseComObject(info);
            }

            void IProjectApplicationEvents2.ProjectBeforeAssignmentChange2(object assigment, OBDELIXAssignmentField field, object newVal, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeAssignmentChange2(assigment, field, newVal, info);
                Globals.ReleaseComObject(assigment);
                Globals.ReleaseComObject(info);
            }

            /// <summary>
            /// The three New2 events pass the project rather than the new item, and release project
            /// and info after forwarding.
            /// </summary>
            void IProjectApplicationEvents2.ProjectBeforeTaskNew2(object project, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeTaskNew2(project, info);
                Globals.ReleaseComObject(project);
                Globals.ReleaseComObject(info);
            }

            void IProjectApplicationEvents2.ProjectBeforeResourceNew2(object project, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeResourceNew2(project, info);
                Globals.ReleaseComObject(project);
                Globals.ReleaseComObject(info);
            }

            void IProjectApplicationEvents2.ProjectBeforeAssignmentNew2(object project, object info)
            {
                if (this.events != null) this.events.DoProjectBeforeAssignmentNew2(project, info);
                Globals.ReleaseComObject(project);
                Globals.ReleaseComObject(info);
            }

            /// <summary>
            /// The only argument is info, released after forwarding.
            /// </summary>
            void IProjectApplicationEvents2.ApplicationBeforeClose(object info)
            {
                if (this.events != null) this.events.DoApplicationBeforeClose(info);
                Globals.ReleaseComObject(info);
            }

            #endregion
        }

        /// <summary>
        /// Receives PowerPoint application events with its own connection point, cookie and handler
        /// field rather than a shared base class. The life cycle is ConnectTo to register, events
        /// while connected, RemoveConnection to unregister, and Dispose or finalization to release
        /// a connection point that is still held. Every event method returns 0 after forwarding to
        /// the handler and releasing its object arguments.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public class PowerPointApplicationEvents_SinkHelper
            : IPowerPointApplicationEvents,
            IDisposable
        {
            /// <summary>
            /// Filled by FindConnectionPoint in ConnectTo, set to null by RemoveConnection, and
            /// released by Dispose if it is still set at that point.
            /// </summary>
            System.Runtime.InteropServices.UCOMIConnectionPoint m_oConnectionPoint = null;
            /// <summary>
            /// Registration cookie from Advise; 0 means not connected, and ConnectTo refuses to run
            /// while it is nonzero.
            /// </summary>
            int m_Cookie = 0;
            private OBDELIXAddinModule owner;
            /// <summary>
            /// Makes the release inside Dispose happen at most once, whether Dispose is reached
            /// from user code or from the finalizer.
            /// </summary>
            private bool disposed = false;
            /// <summary>
            /// Handler that receives forwarded events; it stays null until ConnectTo receives an
            /// OBDELIXPowerPointAppEvents, and every event method checks it before calling.
            /// </summary>
            private OBDELIXPowerPointAppEvents events = null;

            public PowerPointApplicationEvents_SinkHelper(OBDELIXAddinModule owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Finalization path into Dispose; the disposed flag lets Dispose be reached again here
            /// after an explicit call without releasing twice.
            /// </summary>
            ~PowerPointApplicationEvents_SinkHelper()
            {
                this.Dispose();
            }

#region IDisposable Members

            /// <summary>
            /// Marks the sink disposed and releases the connection point if one is still held. It
            /// does not call Unadvise, so RemoveConnection is the step that unregisters from
            /// PowerPoint; after RemoveConnection the field is null and nothing more is released
            /// here.
            /// </summary>
            public void Dispose()
            {
                if (!this.disposed)
                {
                    // The flag is set before the release, so a second call skips the block even if
                    // the release throws.
                    this.disposed = true;

                    if (m_oConnectionPoint != null)
                    {
                        Globals.ReleaseComObject(m_oConnectionPoint);
                    }
                }

                // Called on every invocation, including repeated ones, so once Dispose has run
                // from user code the finalizer will not call it again.
                GC.SuppressFinalize(this);
            }

#endregion

            /// <summary>
            /// Exposes the module passed to the constructor; nothing else in this class reads the
            /// field.
            /// </summary>
            internal OBDELIXAddinModule Owner
            {
                get
                {
                    return owner;
                }
            }

            /// <summary>
            /// Registers the sink with PowerPoint's event source and returns true only when Advise
            /// produced a positive cookie. The app argument must implement
            /// UCOMIConnectionPointContainer; otherwise the cast throws and the method returns
            /// false. Example: a first call that gets cookie 3 returns true, and a second call then
            /// returns false at the first check without touching the existing registration.
            /// </summary>
            internal bool ConnectTo(object app, object events)
            {
                // A nonzero cookie means an Advise is still active; reconnecting requires
                // RemoveConnection first, which resets the cookie to 0.
                if (m_Cookie != 0)	return false;
                // The handler is stored before the connection is attempted. If the argument is not
                // an OBDELIXPowerPointAppEvents, the field keeps its previous value, which is null on
                // a fresh sink, and events are then received but not forwarded.
                if (events is OBDELIXPowerPointAppEvents)	this.events = events as OBDELIXPowerPointAppEvents;
                lock (this)
                {
                    try
                    {
                        // This fixed GUID is the interface identifier handed to
                        // FindConnectionPoint to select the outgoing interface this sink
                        // implements.
                        Guid oGuid = new Guid("914934C2-5A91-11CF-8700-00AA0060263B");
                        UCOMIConnectionPointContainer pCPC = (UCOMIConnectionPointContainer)app;
                        // FindConnectionPoint writes straight into the field, so a found point is
                        // kept even when the Advise that follows fails.
                        pCPC.FindConnectionPoint(ref oGuid, out m_oConnectionPoint);
                        // Advise registers this object as the receiver and fills m_Cookie; if no
                        // point was returned, the cookie stays 0 and the method reports false.
                        if (m_oConnectionPoint != null)
                            m_oConnectionPoint.Advise(this, out m_Cookie);
                        // Clears only the local variable; the container is still the app object
                        // the caller passed in.
                        pCPC = null;
                    }
                    catch
                    {
                        // A failed cast or a failing COM call is turned into false rather than
                        // propagated to the caller.
                        return false;
                    }
                }
                // Success is judged by the cookie, not just by the absence of an exception: a
                // cookie of 0 gives false.
                return (m_Cookie > 0);
            }

            /// <summary>
            /// Same teardown as the Project base class: unadvise with the stored cookie, release
            /// the point, and reset both fields whatever happens.
            /// </summary>
            internal void RemoveConnection()
            {
                lock (this)
                {
                    try
                    {
                        if (m_Cookie != 0 && m_oConnectionPoint != null)
                        {
                            m_oConnectionPoint.Unadvise(m_Cookie);
                            Globals.ReleaseComObject(m_oConnectionPoint);
                        }
                    }
                    catch
                    {
                        // Cleanup Connections won't work after the host application (Outlook, Excel or so) has been closed.
                    }
                    finally
                    {
                        // Resetting the cookie to 0 is what lets ConnectTo accept a new
                        // registration afterwards.
                        m_Cookie = 0;
                        // With the field null, a later Dispose finds no connection point and
                        // releases nothing further.
                        m_oConnectionPoint = null;
                    }
                }
            }

            /// <summary>
            /// Returns 0 in every case, whatever the handler does; the selection object is released
            /// after forwarding.
            /// </summary>
            int IPowerPointApplicationEvents.WindowSelectionChange(object selection)
            {
                if (this.events != null)
                    this.events.DoWindowSelectionChange(selection);
                Globals.ReleaseComObject(selection);
                return 0;
            }

            /// <summary>
            /// cancel is passed by reference to the handler, so whatever the handler stores there
            /// is what the caller sees on return; without a handler it comes back unchanged.
            /// </summary>
            int IPowerPointApplicationEvents.WindowBeforeRightClick(object selection, ref bool cancel)
            {
                if (this.events != null)
                    this.events.DoWindowBeforeRightClick(selection, ref cancel);
                Globals.ReleaseComObject(selection);
                return 0;
            }

            int IPowerPointApplicationEvents.WindowBeforeDoubleClick(object selection, ref bool cancel)
            {
                if (this.events != null)
                    this.events.DoWindowBeforeDoubleClick(selection, ref cancel);
                Globals.ReleaseComObject(selection);
                return 0;
            }

            int IPowerPointApplicationEvents.PresentationClose(object presentation)
            {
                if (this.events != null)
                    this.events.DoPresentationClose(presentation);
                Globals.ReleaseComObject(presentation);
                return 0;
            }

            int IPowerPointApplicationEvents.PresentationSave(object presentation)
            {
                if (this.events != null)
                    this.events.DoPresentationSave(presentation);
                Globals.ReleaseComObject(presentation);
                return 0;
            }

            int IPowerPointApplicationEvents.PresentationOpen(object presentation)
            {
                if (this.events != null)
                    this.events.DoPresentationOpen(presentation);
                Globals.ReleaseComObject(presentation);
                return 0;
            }

            int IPowerPointApplicationEvents.NewPresentation(object presentation)
            {
                if (this.events != null)
                    this.events.DoNewPresentation(presentation);
                Globals.ReleaseComObject(presentation);
                return 0;
            }

            int IPowerPointApplicationEvents.PresentationNewSlide(object slide)
            {
                if (this.events != null)
                    this.events.DoPresentationNewSlide(slide);
                Globals.ReleaseComObject(slide);
                return 0;
            }

            /// <summary>
            /// Both presentation and documentWindow are objects, and both are released after the
            /// handler returns; WindowDeactivate below does the same.
            /// </summary>
            int IPowerPointApplicationEvents.WindowActivate(object presentation, object documentWindow)
            {
                if (this.events != null)
                    this.events.DoWindowActivate(presentation, documentWindow);
                Globals.ReleaseComObject(presentation);
                Globals.ReleaseComObject(documentWindow);
                return 0;
            }

            int IPowerPointApplicationEvents.WindowDeactivate(object presentation, object documentWindow)
            {
                if (this.events != null)
                    this.events.DoWindowDeactivate(presentation, documentWindow);
                Globals.ReleaseComObject(presentation);
                Globals.ReleaseComObject(documentWindow);
                return 0;
            }

            /// <summary>
            /// The slide show methods each take one window or presentation object, forward it and
            /// release it, and return 0.
            /// </summary>
            int IPowerPointApplicationEvents.SlideShowBegin(object slideShowWindow)
            {
                if (this.events != null)
                    this.events.DoSlideShowBegin(slideShowWindow);
                Globals.ReleaseComObject(slideShowWindow);
                return 0;
            }

            int IPowerPointApplicationEvents.SlideShowNextBuild(object slideShowWindow)
            {
                if (this.events != null)
                    this.events.DoSlideShowNextBuild(slideShowWindow);
                Globals.ReleaseComObject(slideShowWindow);
                return 0;
            }

            int IPowerPointApplicationEvents.SlideShowNextSlide(object slideShowWindow)
            {
                if (this.events != null)
                this.events.DoSlideShowNextSlide(slideShowWindow);
                Globals.ReleaseComObject(slideShowWindow);
                return 0;
            }

            int IPowerPointApplicationEvents.SlideShowEnd(object presentation)
            {
                if (this.events != null)
                    this.events.DoSlideShowEnd(presentation);
                Globals.ReleaseComObject(presentation);
                return 0;
            }

            int IPowerPointApplicationEvents.PresentationPrint(object presentation)
            {
                if (this.events != null)
                    this.events.DoPresentationPrint(presentation);
                Globals.ReleaseComObject(presentation);
                return 0;
            }

            int IPowerPointApplicationEvents.SlideSelectionChanged(object slideRange)
            {
                if (this.events != null)
                    this.events.DoSlideSelectionChanged(slideRange);
                Globals.ReleaseComObject(slideRange);
                return 0;
            }

            int IPowerPointApplicationEvents.ColorSchemeChanged(object slideRange)
            {
                if (this.events != null)
                    this.events.DoColorSchemeChanged(slideRange);
                Globals.ReleaseComObject(slideRange);
                return 0;
            }

            /// <summary>
            /// The only PowerPoint event here with a ref cancel besides the two click events;
            /// presentation is released after the handler has had its chance to set cancel.
            /// </summary>
            int IPowerPointApplicationEvents.PresentationBeforeSave(object presentation, ref bool cancel)
            {
                if (this.events != null)
                    this.events.DoPresentationBeforeSave(presentation, ref cancel);
                Globals.ReleaseComObject(presentation);
                return 0;
            }

            /// <summary>
            /// Only slideShowWindow is passed to Globals.ReleaseComObject; effect is forwarded to
            /// the handler and left as is.
            /// </summary>
            int IPowerPointApplicationEvents.SlideShowNextClick(object slideShowWindow, object effect)
            {
                if (this.events != null)
                    this.events.DoSlideShowNextClick(slideShowWindow, effect);
                Globals.ReleaseComObject(slideShowWindow);
                return 0;
            }

            int IPowerPointApplicationEvents.AfterNewPresentation(object presentation)
            {
                if (this.events != null)
                    this.events.DoAfterNewPresentation(presentation);
                Globals.ReleaseComObject(presentation);
                return 0;
            }

            int IPowerPointApplicationEvents.AfterPresentationOpen(object presentation)
            {
                if (this.events != null)
                    this.events.DoAfterPresentationOpen(presentation);
                Globals.ReleaseComObject(presentation);
                return 0;
            }

            /// <summary>
            /// syncEventType is forwarded but not released; only presentation goes to
            /// Globals.ReleaseComObject.
            /// </summary>
            int IPowerPointApplicationEvents.PresentationSync(object presentation, object syncEventType)
            {
                if (this.events != null)
                    this.events.DoPresentationSync(presentation, syncEventType);
                Globals.ReleaseComObject(presentation);
                return 0;
            }
        }

        [ClassInterface(ClassInterfaceType.None)]
        public partial class VisioApplicationEvents_SinkHelper
            : IVisioApplicationEvents,
            IDisposable
        {
            /// <summary>
            /// Holds the same five pieces of state as the PowerPoint sink: connection point,
            /// cookie, owner, disposed flag and an OBDELIXVisioAppEvents handler. Its event methods
            /// return void, so there is no return value to supply.
            /// </summary>
            System.Runtime.InteropServices.UCOMIConnectionPoint m_oConnectionPoint = null;
            /// <summary>
            /// Stays 0 until Advise succeeds and returns to 0 after RemoveConnection.
            /// </summary>
            int m_Cookie = 0;
            private OBDELIXAddinModule owner;
            private bool disposed = false;
            private OBDELIXVisioAppEvents events = null;

            public VisioApplicationEvents_SinkHelper(OBDELIXAddinModule owner)
            {
                this.owner = owner;
            }

            ~VisioApplicationEvents_SinkHelper()
            {
                this.Dispose();
            }

            #region IDisposable Members

            /// <summary>
            /// Releases a still-held connection point once and suppresses finalization;
            /// unregistering from Visio is left to RemoveConnection.
            /// </summary>
            public void Dispose()
            {
                if (!this.disposed)
                {
                    this.disposed = true;

                    if (m_oConnectionPoint != null)
                    {
                        Globals.ReleaseComObject(m_oConnectionPoint);
                    }
                }

                GC.SuppressFinalize(this);
            }

            #endregion

            internal OBDELIXAddinModule Owner
            {
                get
                {
                    return owner;
                }
            }

            /// <summary>
            /// Connects to Visio the same way the PowerPoint sink connects to PowerPoint, differing
            /// only in the handler type and the GUID passed to FindConnectionPoint; it returns true
            /// only when the cookie is positive.
            /// </summary>
            internal bool ConnectTo(object app, object events)
            {
                if (m_Cookie != 0)	return false;
                // The is check followed by as means a handler of another type leaves the field
                // untouched rather than setting it to null.
                if (events is OBDELIXVisioAppEvents)	this.events = events as OBDELIXVisioAppEvents;
                lock (this)
                {
                    try
                    {
                        // Interface identifier handed to FindConnectionPoint to select the
                        // outgoing interface this class implements.
                        Guid oGuid = new Guid("000D0B00-0000-0000-C000-000000000046");
                        UCOMIConnectionPointContainer pCPC = (UCOMIConnectionPointContainer)app;
                        pCPC.FindConnectionPoint(ref oGuid, out m_oConnectionPoint);
                        if (m_oConnectionPoint != null)
                            m_oConnectionPoint.Advise(this, out m_Cookie);
                        pCPC = null;
                    }
                    catch
                    {
                        // A failed cast of app or a failing COM call ends here with false, and
                        // m_Cookie is left at 0 unless Advise had already filled it.
                        return false;
                    }
                }
                return (m_Cookie > 0);
            }

            /// <summary>
            /// Unregisters with the stored cookie and resets both fields even when the calls fail,
            /// so the sink can be connected again.
            /// </summary>
            internal void RemoveConnection()
            {
                lock (this)
                {
                    try
                    {
                        if (m_Cookie != 0 && m_oConnectionPoint != null)
                        {
                            m_oConnectionPoint.Unadvise(m_Cookie);
                            Globals.ReleaseComObject(m_oConnectionPoint);
                        }
                    }
                    catch
                    {
                        // Cleanup Connections won't work after the host application (Outlook, Excel or so) has been closed.
                    }
                    finally
                    {
                        m_Cookie = 0;
                        m_oConnectionPoint = null;
                    }
                }
            }

            #region IVisioApplicationEvents

            /// <summary>
            /// Each Visio event method forwards its single object argument when a handler exists
            /// and then releases it; none of them has a cancel flag or a return value.
            /// </summary>
            void IVisioApplicationEvents.AppActivated(object app)
            {
                if (this.events != null)
                    this.events.DoAppActivated(app);
                Globals.ReleaseComObject(app);
            }

            void IVisioApplicationEvents.AppDeactivated(object app)
            {
                if (this.events != null)
                    this.events.DoAppDeactivated(app);
                Globals.ReleaseComObject(app);
            }

            void IVisioApplicationEvents.AppObjActivated(object app)
            {
                if (this.events != null)
                    this.events.DoAppObjActivated(app);
                Globals.ReleaseComObject(app);
            }

            void IVisioApplicationEvents.AppObjDeactivated(object app)
            {
                if (this.events != null)
                    this.events.DoAppObjDeactivated(app);
                Globals.ReleaseComObject(app);
            }

            /// <summary>
            /// The argument is the app object, released once the handler returns, exactly as in the
            /// activation events above.
            /// </summary>
            void IVisioApplicationEvents.BeforeQuit(object app)
            {
                if (this.events != null)
                    this.events.DoBeforeQuit(app);
                Globals.ReleaseComObject(app);
            }

            void IVisioApplicationEvents.BeforeModal(object app)
            {
                if (this.events != null)
                    this.events.DoBeforeModal(app);
                Globals.ReleaseComObject(app);
            }

            void IVisioApplicationEvents.AfterModal(object app)
            {
                if (this.events != null)
                    this.events.DoAfterModal(app);
                Globals.ReleaseComObject(app);
            }

            /// <summary>
            /// window is the only argument and is released after forwarding; SelectionChanged and
            /// the three window events below follow the same shape.
            /// </summary>
            void IVisioApplicationEvents.WindowOpened(object window)
            {
                if (this.events != null)
                    this.events.DoWindowOpened(window);
                Globals.ReleaseComObject(window);
            }

            void IVisioApplicationEvents.SelectionChanged(object window)
            {
                if (this.events != null)
                    this.events.DoSelectionChanged(window);
                Globals.ReleaseComObject(window);
            }

            void IVisioApplicationEvents.BeforeWindowClosed(object window)
            {
                if (this.events != null)
                    this.events.DoBeforeWindowClosed(window);
                Globals.ReleaseComObject(window);
            }

            void IVisioApplicationEvents.WindowActivated(object window)
            {
                if (this.events != null)
                    this.events.DoWindowActivated(window);
                Globals.ReleaseComObject(window);
            }

            void IVisioApplicationEvents.BeforeWindowSelDelete(object window)
            {
                if (this.events != null)
                    this.events.DoBeforeWindowSelDelete(window);
                Globals.ReleaseComObject(window);
            }

            #endregion
        }
    }

    #endregion
}
