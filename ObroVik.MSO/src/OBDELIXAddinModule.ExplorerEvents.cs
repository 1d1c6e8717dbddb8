/*
 * Hooks COM connection-point event sinks onto the host's Explorers and Inspectors collections and
 * onto each explorer and inspector window, then forwards their events to the module's command
 * bars, advanced controls and the optional OBDELIXOutlookAppEvents object. A collection sink's
 * new-window event creates a per-window sink, chosen by the HostVersion prefix, connects it, and
 * adds it to the module's explorer or inspector list. The per-window sinks share their logic
 * through the two abstract base classes. For explorers, that logic reattaches command bars on
 * activation and shows or hides folder-specific bars on folder switch. The module lists are the
 * shared state: each window's Close removes its own entry, and a collection's RemoveConnection
 * disconnects every entry and clears the list. ConnectTo must succeed before any events arrive,
 * and a non-zero cookie blocks a second ConnectTo until RemoveConnection resets it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Configuration.Install;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ObroVik.MSO
{
	/// <summary>
	/// <b>OBDELIXAddinModule</b> must be inherited by your main connect class.
	/// </summary>
	public partial class OBDELIXAddinModule : Installer, Extensibility.IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints
	{
		#region "OlExplorersEvents_SinkHelper"

		public partial class OlExplorersEvents_SinkHelper : IExplorersEvents, IDisposable
		{
            /// <summary>
            /// Reads the Explorers property by late binding, finds its connection point and advises
            /// this sink; returns true only when Advise produced a positive cookie, and false if
            /// already connected or if any step throws.
            /// </summary>
            internal bool ConnectTo(object app, object events)
            {
                // A non-zero cookie means this sink is already advised; RemoveConnection is the
                // only place it goes back to 0, so a second ConnectTo without it is refused.
                if (m_Cookie != 0)
                    return false;

                // The events object is kept only when it has the expected type; any other argument
                // leaves the field unchanged.
                if (events is OBDELIXOutlookAppEvents)
                    this.events = events as OBDELIXOutlookAppEvents;

				lock(this) 
				{
                    try
                    {
                        explorersObj = app.GetType().InvokeMember("Explorers", System.Reflection.BindingFlags.GetProperty, null, app, null);
                        if (explorersObj != null)
                        {
                            // FindConnectionPoint is keyed by this IID, which must match the event
                            // interface this class implements, IExplorersEvents.
                            Guid conGUID = new Guid("00063078-0000-0000-C000-000000000046");
                            // The cast throws when the object exposes no connection points; the
                            // catch below turns that into a false result.
                            UCOMIConnectionPointContainer iContainer = (UCOMIConnectionPointContainer)explorersObj;
                            iContainer.FindConnectionPoint(ref conGUID, out m_oConnectionPoint);
                            if (m_oConnectionPoint != null) //connection point established
                                m_oConnectionPoint.Advise(this, out m_Cookie);
                            // Only the local reference is dropped; explorersObj itself is kept and
                            // released in RemoveConnection.
                            iContainer = null;
                        }
                    }
                    catch
                    {
                        return false;
                    }
				}

				// When no connection point was found, Advise never runs, the cookie stays 0 and
				// the result is false.
				return (m_Cookie > 0);
			}

            /// <summary>
            /// Disconnects and disposes every per-explorer sink in the module list first, then
            /// unadvises this sink; all errors are swallowed, and the finally block leaves the
            /// object reset so ConnectTo can run again.
            /// </summary>
            internal void RemoveConnection()
            {
				lock(this)
				{
					try
					{
                        if (m_Cookie != 0 && m_oConnectionPoint != null)
                        {
                            // Entries are only disconnected and disposed here, not removed, so the
                            // count stays fixed during the loop; the list is emptied in the
                            // finally block.
                            for (int i = 0; i < module.GetExplorerList().Count; i++)
                            {
                                // Every entry is expected to be an OlExplorerEvents_BaseLogic,
                                // since DoNewExplorer adds nothing else to this list.
                                OlExplorerEvents_BaseLogic h = module.GetExplorerList()[i] as OlExplorerEvents_BaseLogic;
                                h.RemoveConnection();
                                h.Dispose();
                            }

                            // Unadvise needs the cookie obtained in ConnectTo; the connection
                            // point and the Explorers object are released only after that.
                            m_oConnectionPoint.Unadvise(m_Cookie);
                            Globals.ReleaseComObject(m_oConnectionPoint);
                            Globals.ReleaseComObject(explorersObj);
                        }
					}
					catch
					{
					}
					finally
					{
						
						// Runs even when the teardown threw, so the zero cookie lets a later
						// ConnectTo pass its guard.
						m_Cookie = 0;
                        explorersObj = null;
                        m_oConnectionPoint = null;
                        // The list is emptied even if some sinks failed to disconnect, so no stale
                        // sink stays reachable through the module.
                        module.GetExplorerList().Clear();
					}
				}
			}

            /// <summary>
            /// Creates, connects and registers a sink for a newly opened explorer, tells the
            /// command bars' advanced controls and the events object about it, and loads the
            /// explorer's context command bars; a null explorer is ignored.
            /// </summary>
            internal void DoNewExplorer(object sender, object explorer)
            {
                 if (explorer != null)
                 {
                    OlExplorerEvents_BaseLogic res;
                    // A result of 0 is taken as the host version beginning with the prefix: "11.0"
                    // and "10.0" both select the _10 sink, while any other version such as "9.0"
                    // selects OlExplorerEvents_SinkHelper.
                    if (Globals.IndexOfOBDELIXString(this.module.HostVersion, "11.") == 0)
                        res = new OlExplorerEvents_10_SinkHelper(this.module);
                    else if (Globals.IndexOfOBDELIXString(this.module.HostVersion, "10.") == 0)
                        res = new OlExplorerEvents_10_SinkHelper(this.module);
                    else
                        res = new OlExplorerEvents_SinkHelper(this.module);

                    // Only a sink whose Advise succeeded is stored in the module list; a sink that
                    // failed to connect is dropped without further notification.
                    if (res != null && res.ConnectTo(explorer, events))
                    {
                        this.module.GetExplorerList().Add(res);

                        // Inspector bars are skipped, and a bar counts only when SupportedApps
                        // contains every HostType bit; for example SupportedApps 0b0110 and
                        // HostType 0b0100 give 0b0100, which equals HostType, so that bar's
                        // advanced controls are told about the new explorer.
                        for (int i = 0; i < this.module.CommandBarsCount; i++)
                            if (!(this.module.CommandBars(i) is OBDELIXOlInspectorCommandBar))
                            {
                                OBDELIXCommandBar c = this.module.CommandBars(i);
                                if ((c.SupportedApps & this.module.HostType) == this.module.HostType)
                                {
                                    for (int j = 0; j < c.Controls.Count; j++)
                                        if (c.Controls[j] is OBDELIXCommandBarAdvancedControl)
                                            (c.Controls[j] as OBDELIXCommandBarAdvancedControl).ControlAdapter.DoNewExplorer(explorer);
                                }
                            }

                        // The events object hears of the new explorer after the advanced controls
                        // have been notified.
                        if (events != null)
                            events.DoNewExplorer(explorer);

                        // Load Explorer Context-Sensitive Command Bars
                        this.module.LoadExplCommandBars();
                                
                        // The COM event path passes this as sender, so activation then waits for
                        // the explorer's own Activate event or for its first FolderSwitch, which
                        // checks firstStart; a null sender activates the new sink at once.
                        if (sender == null)
                            res.DoExplorerActivate();
                    }
                }
            }

            /// <summary>
            /// COM entry point for the Explorers collection event; it routes into DoNewExplorer
            /// with this sink as the sender.
            /// </summary>
            void IExplorersEvents.NewExplorer(object explorer)
            {
                this.DoNewExplorer(this, explorer);
            }
        }

		#endregion

		#region "OlExplorerEvents_BaseLogic"

        /// <summary>
        /// Logic shared by both per-explorer sinks: it owns the explorer's connection point, cookie
        /// and COM reference plus a command bar event sink, and it runs the activate, folder switch
        /// and close handling; derived classes add only the event interface and its IID.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public abstract class OlExplorerEvents_BaseLogic : IDisposable
        {
            /// <summary>
            /// Connection point found through the IID from GetGUID; it is released by
            /// RemoveConnection or Dispose.
            /// </summary>
            private UCOMIConnectionPoint m_oConnectionPoint;
            /// <summary>
            /// Advise cookie; 0 means not connected, and that is the value ConnectTo checks and
            /// RemoveConnection restores.
            /// </summary>
            private int m_Cookie;
            protected OBDELIXAddinModule module;
            /// <summary>
            /// The explorer window this sink listens to; RemoveConnection releases it and sets it
            /// to null.
            /// </summary>
            protected object explorerObj;
			/// <summary>
			/// Returns IID for the events interface
			/// </summary>
			/// <returns>IID GUID as string</returns>
			protected abstract string GetGUID();
			private bool disposed = false;
            /// <summary>
            /// Set after a successful Advise, so that the first FolderSwitch runs
            /// DoExplorerActivate once and then clears it.
            /// </summary>
            private bool firstStart = false;
            protected OBDELIXOutlookAppEvents events = null;
            /// <summary>
            /// Created in the constructor, so it is never null; it carries the events of the
            /// explorer's CommandBars collection.
            /// </summary>
            private CommandBarsEvents_SinkHelper commandBarsUpdate = null;

			public OlExplorerEvents_BaseLogic(OBDELIXAddinModule module)
			{
				m_oConnectionPoint = null;
				m_Cookie = 0;
                this.module = module;
                this.commandBarsUpdate = new CommandBarsEvents_SinkHelper(module);
			}

            /// <summary>
            /// The disposed flag makes a repeated call a no-op apart from SuppressFinalize; the
            /// derived finalizers also call this method.
            /// </summary>
            public void Dispose()
            {
                if (!disposed)
                {
                    disposed = true;
                    // The command bar sink is disposed before the explorer's COM references are
                    // released.
                    this.commandBarsUpdate.Dispose();

                    if (explorerObj != null)
						Globals.ReleaseComObject(explorerObj);
                    if (m_oConnectionPoint != null)
						Globals.ReleaseComObject(m_oConnectionPoint);
                }
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Stores the explorer, advises this sink on the connection point named by GetGUID, and
            /// on a positive cookie also connects the command bar sink to the explorer's
            /// CommandBars; returns whether the cookie is positive.
            /// </summary>
            internal bool ConnectTo(object explorer, object events)
            {
                if (m_Cookie != 0)
                    return false;

                if (events is OBDELIXOutlookAppEvents)
                    this.events = events as OBDELIXOutlookAppEvents;

                lock(this)
                {
                    try
                    {
                        if (explorer != null)
						{
							explorerObj = explorer;
							Guid conGUID = new Guid(GetGUID());
							UCOMIConnectionPointContainer iContainer = (UCOMIConnectionPointContainer) explorerObj;
							iContainer.FindConnectionPoint(ref conGUID, out m_oConnectionPoint);

                            if (m_oConnectionPoint != null)
                            {
                                m_oConnectionPoint.Advise(this, out m_Cookie);
                                if (m_Cookie > 0)
                                {
                                    // CommandBars is fetched only to hand it to commandBarsUpdate;
                                    // a failure there is swallowed and does not undo the explorer
                                    // connection.
                                    object cmdBars = null;
                                    try
                                    {
                                        try
                                        {
                                            cmdBars = explorerObj.GetType().InvokeMember("CommandBars", System.Reflection.BindingFlags.GetProperty, null, explorerObj, null);
                                            this.commandBarsUpdate.ConnectTo(cmdBars, this.events);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    finally
                                    {
                                        // The local CommandBars reference is released whether or
                                        // not the command bar sink connected.
                                        if (cmdBars != null)
                                            Globals.ReleaseComObject(cmdBars);
                                    }

                                    // Only a successful Advise arms the one-time activation run by
                                    // the first folder switch.
                                    firstStart = true;
                                }
                            }
                            iContainer = null;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }

                return (m_Cookie > 0);
            }

            /// <summary>
            /// Clears firstStart and disconnects the command bar sink before taking the lock, then
            /// unadvises the explorer; errors are swallowed and the fields are always reset.
            /// </summary>
            internal void RemoveConnection()
            {
                this.firstStart = false;
                this.commandBarsUpdate.RemoveConnection();
                lock (this)
                {
                    try
                    {
                        if (m_Cookie != 0 && m_oConnectionPoint != null)
                        {
                            m_oConnectionPoint.Unadvise(m_Cookie);
                            Globals.ReleaseComObject(m_oConnectionPoint);
                            // Releasing explorerObj here and nulling it in finally means a later
                            // Dispose skips both COM references and only disposes the command bar
                            // sink.
                            Globals.ReleaseComObject(explorerObj);
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // With the cookie at 0, the sink could be connected again through
                        // ConnectTo.
                        m_Cookie = 0;
                        explorerObj = null;
                        m_oConnectionPoint = null;
                    }
                }
            }

            /// <summary>
            /// Points module.CommandBarsObj at this explorer's CommandBars while the module's bars
            /// are reattached, then clears it; the events object is told to add command bars first
            /// and to handle activation last.
            /// </summary>
            internal void DoExplorerActivate()
            {
                try
                {
                    // A failed property read is swallowed, and the assignment to CommandBarsObj
                    // does not happen.
                    module.CommandBarsObj = explorerObj.GetType().InvokeMember("CommandBars", System.Reflection.BindingFlags.GetProperty, null, explorerObj, null) as _ICommandBars;
                }
                catch
                {
                   
                }

                if (events != null)
                    events.DoExplorerAddCommandBars(explorerObj);

                // Reattaching bars runs only when the module has a container.
                if (module.GetContainer() != null)
                {
                    try
                    {
                        OBDELIXCommandBar cb = null;
                        // Reconnects the command bar sink when it is not connected, for example
                        // after its connect attempt in ConnectTo failed.
                        if (!commandBarsUpdate.IsConnected)
                            commandBarsUpdate.ConnectTo(module.CommandBarsObj, events);

                        // Each non-inspector OBDELIXCommandBar is given the module, then filtered
                        // by the same SupportedApps and HostType bit test used in DoNewExplorer.
                        foreach (System.ComponentModel.IComponent icmb in module.GetCommandBarList().GetValueList())
                            if (!(icmb is OBDELIXOlInspectorCommandBar) && (icmb as OBDELIXCommandBar) != null)
                            {
                                cb = icmb as OBDELIXCommandBar;
                                cb.AddinModule = module;
                                if ((cb.SupportedApps & this.module.HostType) == this.module.HostType)
                                {
                                    // The bar is bound again by its CommandBarName, because each
                                    // explorer window has its own command bars.
                                    cb.CommandBarObj = module.FindCommandBarObj(cb.CommandBarName);
                                    // A bar not yet connected is added through the module; a
                                    // connected one only has its controls reconnected.
                                    if (!cb._IsConnected)
                                        module.InternalAddCmdBar(cb, true);
                                    else
                                        cb.ReconnectControls();

                                    for (int i = 0; i < cb.Controls.Count; i++)
                                        if (cb.Controls[i] is OBDELIXCommandBarAdvancedControl)
                                            (cb.Controls[i] as OBDELIXCommandBarAdvancedControl).ControlAdapter.DoExplorerActivate(explorerObj);
                                }
                            }

                        // Built-in controls registered with the module are re-added on every
                        // activation.
                        foreach (System.ComponentModel.IComponent icmb in module.GetBuiltInControlTagList().GetValueList())
                            if (icmb is OBDELIXBuiltInControl)
                                module.InternalAddBuiltInControl(icmb as OBDELIXBuiltInControl);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Runs whether or not the loop threw, so CommandBarsObj does not keep
                        // pointing at this explorer's command bars after activation.
                        module.CommandBarsObj = null;
                    }
                }

                if (events != null)
                    events.DoExplorerActivate(explorerObj);
            }

            /// <summary>
            /// On the first call after connecting, runs the pending activation; then reads the
            /// active explorer's current folder and uses its default item type and full name to
            /// enable and show or hide each custom explorer command bar.
            /// </summary>
            internal void DoExplorerFolderSwitch()
            {
                if (firstStart)
                {
                    DoExplorerActivate();
                    firstStart = false;
                }

                if (module.GetContainer() != null)
                {
                    OBDELIXOlExplorerCommandBar cb;
                    // Values left in place when the folder cannot be read: item type 0 and an
                    // empty folder name go to the visibility check.
                    int defaultItemType = 0;
                    string curFullFolderName = String.Empty;
                    object explorerObj = null, curFolder = null;
                    try
                    {
                        try
                        {
                            // The folder is read from the host's ActiveExplorer and held in a
                            // local variable that hides the explorerObj field for the rest of this
                            // method.
                            explorerObj = module.HostApplication.GetType().InvokeMember("ActiveExplorer", System.Reflection.BindingFlags.GetProperty, null, module.HostApplication, null);
                            curFolder = explorerObj.GetType().InvokeMember("CurrentFolder", System.Reflection.BindingFlags.GetProperty, null, explorerObj, null);
                            if (curFolder != null)
                            {
                                defaultItemType = Convert.ToInt32(curFolder.GetType().InvokeMember("DefaultItemType", System.Reflection.BindingFlags.GetProperty, null, curFolder, null));

                                curFullFolderName = module.GetFullFolderName(curFolder, false);
                            }
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        // Both COM objects are released before the bars are updated; only the
                        // copied item type and folder name are used afterwards.
                        if (curFolder != null)
                            Globals.ReleaseComObject(curFolder);
                        if (explorerObj != null)
                            Globals.ReleaseComObject(explorerObj);
                    }

                    foreach (System.ComponentModel.IComponent c in module.GetCommandBarList().GetValueList())
                        if (c is OBDELIXOlExplorerCommandBar)
                        {
                            cb = c as OBDELIXOlExplorerCommandBar;
                            // Built-in explorer bars are not shown or hidden here; a failure on
                            // one bar is swallowed and the loop moves on.
                            if (!cb.BuiltIn)
                                try
                                {
                                    cb.Enabled = module.CheckExplorerCommandBarVisible(cb.FolderName, curFullFolderName, cb.FolderNames, cb.ItemTypes, defaultItemType);
                                    // Visibility follows the result of the visibility check stored
                                    // in Enabled.
                                    cb.Visible = cb.Enabled;
                                    // The net change to Left is zero; the position property is set
                                    // twice with the same end value.
                                    cb.Left += 1; cb.Left -= 1;
                                    // Updates the bar's controls for the current folder's default
                                    // item type.
                                    module.ScanOlExplorerControls(defaultItemType, cb.Controls);
                                }
                                catch
                                {
                                }
                        }
                }

                if (events != null)
                    events.DoExplorerFolderSwitch(explorerObj);
            }

            /// <summary>
            /// Notifies the events object and the advanced controls, saves the explorer command
            /// bars, then, if this sink is still in the module list, removes it, disconnects it and
            /// disposes it.
            /// </summary>
            internal void DoExplorerClose()
            {
                if (events != null)
                    events.DoExplorerClose(explorerObj);

                // Same selection of bars as in DoNewExplorer: non-inspector bars whose
                // SupportedApps contain every HostType bit.
                for (int i = 0; i < module.CommandBarsCount; i++)
                    if (!(module.CommandBars(i) is OBDELIXOlInspectorCommandBar))
                    {
                        OBDELIXCommandBar c = module.CommandBars(i);
                        if ((c.SupportedApps & this.module.HostType) == this.module.HostType)
                        {
                            for (int j = 0; j < c.Controls.Count; j++)
                                if (c.Controls[j] is OBDELIXCommandBarAdvancedControl)
                                    (c.Controls[j] as OBDELIXCommandBarAdvancedControl).ControlAdapter.DoExplorerClose(explorerObj);
                        }
                    }

                // Bars are saved while this sink is still in the list and still connected.
                module.SaveExplCommandBars();

                // IndexOf returns -1 when the entry is gone, for example after the collection sink
                // cleared the list; the sink is then not disconnected or disposed here.
                int idx = module.GetExplorerList().IndexOf(this);
                if (idx >= 0)
                {
                    module.GetExplorerList().RemoveAt(idx);
                    this.RemoveConnection();
                    if (module.GetExplorerList().Count == 0)
                    {
                        // When the last explorer closes, every open inspector is closed too; the
                        // loop ends only because each DoInspectorClose call takes entry 0 out of
                        // the list.
                        while (module.GetInspectorList().Count > 0)
                            (module.GetInspectorList()[0] as OlInspectorEvents_BaseLogic).DoInspectorClose();
                    }
                    // RemoveConnection has already released and nulled the COM references, so
                    // Dispose here only disposes the command bar sink.
                    this.Dispose();
                }
            }
        }

        /// <summary>
        /// Explorer sink used when the host version begins with neither "10." nor "11."; its event
        /// methods return void.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public class OlExplorerEvents_SinkHelper : OlExplorerEvents_BaseLogic, IExplorerEvents
        {
            public OlExplorerEvents_SinkHelper(OBDELIXAddinModule module) : base(module)
            {
            }

            /// <summary>
            /// The finalizer covers a sink that was never disposed; Dispose suppresses further
            /// finalization.
            /// </summary>
            ~OlExplorerEvents_SinkHelper()
            {
                Dispose();
            }

            /// <summary>
            /// IID that the base ConnectTo passes to FindConnectionPoint; it must match
            /// IExplorerEvents.
            /// </summary>
            protected override string GetGUID()
            {
                return "0006304F-0000-0000-C000-000000000046";
            }
        #region "IExplorerEvents Members"

            void IExplorerEvents.Activate()
            {
                DoExplorerActivate();
            }

            void IExplorerEvents.FolderSwitch()
            {
                this.DoExplorerFolderSwitch();
            }

            /// <summary>
            /// newFolder is released right after the handler returns, so handlers must not keep it
            /// beyond the call.
            /// </summary>
            void IExplorerEvents.BeforeFolderSwitch(object newFolder, ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeFolderSwitch(explorerObj, newFolder, ref cancel);
                Globals.ReleaseComObject(newFolder);
            }

            void IExplorerEvents.ViewSwitch()
            {
                if (events != null)
                    events.DoExplorerViewSwitch(explorerObj);
            }

            /// <summary>
            /// newView is released after the handler, so a cancel decision must be made inside the
            /// call.
            /// </summary>
            void IExplorerEvents.BeforeViewSwitch(object newView, ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeViewSwitch(explorerObj, newView, ref cancel);
                
                Globals.ReleaseComObject(newView);
            }

            void IExplorerEvents.Deactivate()
            {
                if (events != null)
                    events.DoExplorerDeactivate(explorerObj);
            }

            void IExplorerEvents.SelectionChange()
            {
                if (events != null)
                    events.DoExplorerSelectionChange(explorerObj);
            }

            /// <summary>
            /// DoExplorerClose disposes this sink, so no further events are expected after Close.
            /// </summary>
            void IExplorerEvents.Close()
            {
                this.DoExplorerClose();
            }
        #endregion
        }

        /// <summary>
        /// Explorer sink used when the host version begins with "10." or "11."; most event methods
        /// return 0, and the three item clipboard events return void.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public class OlExplorerEvents_10_SinkHelper : OlExplorerEvents_BaseLogic, IExplorerEvents_10
        {
            public OlExplorerEvents_10_SinkHelper(OBDELIXAddinModule module)
                : base(module)
            {
            }

            ~OlExplorerEvents_10_SinkHelper()
            {
                Dispose();
            }

            /// <summary>
            /// IID that the base ConnectTo passes to FindConnectionPoint; it must match
            /// IExplorerEvents_10.
            /// </summary>
            protected override string GetGUID()
            {
                return "0006300F-0000-0000-C000-000000000046";
            }

            #region "IExplorerEvents_10 Members"

            /// <summary>
            /// Same handling as the other sink; the 0 result is returned to the COM caller.
            /// </summary>
            int IExplorerEvents_10.Activate()
            {
                DoExplorerActivate();
                return 0;
            }

            int IExplorerEvents_10.FolderSwitch()
            {
                DoExplorerFolderSwitch();
                return 0;
            }

            /// <summary>
            /// newFolder is released after the handler regardless of whether cancel was set.
            /// </summary>
            int IExplorerEvents_10.BeforeFolderSwitch(object newFolder, ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeFolderSwitch(explorerObj, newFolder, ref cancel);
                Globals.ReleaseComObject(newFolder);
                return 0;
            }

            int IExplorerEvents_10.ViewSwitch()
            {
                if (events != null)
                    events.DoExplorerViewSwitch(explorerObj);
                return 0;
            }

            int IExplorerEvents_10.BeforeViewSwitch(object newView, ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeViewSwitch(explorerObj, newView, ref cancel);
                Globals.ReleaseComObject(newView);
                return 0;
            }

            int IExplorerEvents_10.Deactivate()
            {
                if (events != null)
                    events.DoExplorerDeactivate(explorerObj);
                return 0;
            }

            int IExplorerEvents_10.SelectionChange()
            {
                if (events != null)
                    events.DoExplorerSelectionChange(explorerObj);
                return 0;
            }

            int IExplorerEvents_10.Close()
            {
                this.DoExplorerClose();
                return 0;
            }

            /// <summary>
            /// The window resize and move events pass only the cancel flag, without the explorer
            /// object.
            /// </summary>
            int IExplorerEvents_10.BeforeMaximize(ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeMaximize(ref cancel);
                return 0;
            }

            int IExplorerEvents_10.BeforeMinimize(ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeMinimize(ref cancel);
                return 0;
            }

            int IExplorerEvents_10.BeforeMove(ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeMove(ref cancel);
                return 0;
            }

            int IExplorerEvents_10.BeforeSize(ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeSize(ref cancel);
                return 0;
            }


            /// <summary>
            /// The BeforeItem events forward straight to the events object and release none of
            /// their arguments.
            /// </summary>
            void IExplorerEvents_10.BeforeItemCopy(ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeItemCopy(ref cancel);
            }


            void IExplorerEvents_10.BeforeItemCut(ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeItemCut(ref cancel);
            }


            /// <summary>
            /// clipboardContent and folder go to the handler as received and are not released here.
            /// </summary>
            void IExplorerEvents_10.BeforeItemPaste(object clipboardContent, object folder, ref bool cancel)
            {
                if (events != null)
                    events.DoExplorerBeforeItemPaste(clipboardContent, folder, ref cancel);
            }

            #endregion
        }
		#endregion

		#region "OlInspectorsEvents_SinkHelper"
		/// <summary>
		/// Sink on the host's Inspectors collection; it creates a per-inspector sink for each new
		/// inspector whose item type qualifies and keeps these sinks in the module's inspector
		/// list.
		/// </summary>
		[ClassInterface(ClassInterfaceType.None)]
        public class OlInspectorsEvents_SinkHelper : IInspectorsEvents, IDisposable
		{
            private UCOMIConnectionPoint m_oConnectionPoint;
            private int m_Cookie;
            private OBDELIXAddinModule module;
            private bool disposed = false;
            /// <summary>
            /// The Inspectors collection read in ConnectTo; it is released by RemoveConnection or
            /// Dispose.
            /// </summary>
            object inspectorsObj = null;
            OBDELIXOutlookAppEvents events = null;

            public OlInspectorsEvents_SinkHelper(OBDELIXAddinModule module)
			{
				m_oConnectionPoint = null;
				m_Cookie = 0;
                this.module = module;
			}

            /// <summary>
            /// The finalizer covers a sink that was never disposed; Dispose suppresses further
            /// finalization.
            /// </summary>
            ~OlInspectorsEvents_SinkHelper()
            {
                Dispose();
            }

            /// <summary>
            /// The disposed flag makes a repeated call a no-op apart from SuppressFinalize.
            /// </summary>
            public void Dispose()
            {
                if (!disposed)
                {
                    disposed = true;
                    if (inspectorsObj != null)
                        Globals.ReleaseComObject(inspectorsObj);
                    if (m_oConnectionPoint != null)
                        Globals.ReleaseComObject(m_oConnectionPoint);
                }
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Mirrors the Explorers ConnectTo: it is refused while a cookie is held, returns false
            /// on any exception, and returns true only for a positive cookie.
            /// </summary>
            internal bool ConnectTo(object app, object events)
            {
                if (m_Cookie != 0)
                    return false;

                if (events is OBDELIXOutlookAppEvents)
                    this.events = events as OBDELIXOutlookAppEvents;

				lock(this) 
				{
                    try
					{
                        inspectorsObj = app.GetType().InvokeMember("Inspectors", System.Reflection.BindingFlags.GetProperty, null, app, null);
                        if (inspectorsObj != null)
                        {
							// FindConnectionPoint is keyed by this IID, which must match
							// IInspectorsEvents.
							Guid conGUID = new Guid("00063079-0000-0000-C000-000000000046");
							UCOMIConnectionPointContainer iContainer = (UCOMIConnectionPointContainer) inspectorsObj;
							iContainer.FindConnectionPoint(ref conGUID, out m_oConnectionPoint);
							if (m_oConnectionPoint != null) //connection point established
								m_oConnectionPoint.Advise(this, out m_Cookie);
							iContainer = null;
						}
					}catch 
					{
						return false;
					}
				}
                
				return (m_Cookie > 0);
			}
            /// <summary>
            /// Disconnects and disposes every per-inspector sink, then unadvises this sink; errors
            /// are swallowed, and the finally block resets the cookie and empties the inspector
            /// list.
            /// </summary>
            internal void RemoveConnection()
            {
				lock(this)
				{
					try
					{
                        if (m_Cookie != 0 && m_oConnectionPoint != null)
                        {
                            // Every entry is expected to be an OlInspectorEvents_BaseLogic, since
                            // DoNewInspector adds nothing else.
                            for (int i = 0; i < module.GetInspectorList().Count; i++)
                            {
                                OlInspectorEvents_BaseLogic h = module.GetInspectorList()[i] as OlInspectorEvents_BaseLogic;
                                h.RemoveConnection();
                                h.Dispose();
                            }

                            m_oConnectionPoint.Unadvise(m_Cookie);
                            Globals.ReleaseComObject(m_oConnectionPoint);
                            Globals.ReleaseComObject(inspectorsObj);
                        }
					}
					catch 
					{
					}
					finally
					{
						
						// The zero cookie lets ConnectTo run again.
						m_Cookie = 0;
                        inspectorsObj = null;
                        m_oConnectionPoint = null;
                        module.GetInspectorList().Clear();
					}
				}
			}

            /// <summary>
            /// Reads the class of the inspector's current item; a supported item in an inspector
            /// that exposes CommandBars gets a version-specific sink that is connected, registered
            /// and activated, and any other outcome raises NewInspector with an empty folder name.
            /// </summary>
            internal void DoNewInspector(object sender, object inspector)
            {
                bool success = false;
                if (inspector == null)
                    return;

                try
                {
                    // -1 marks an item class that could not be read, because CurrentItem or its
                    // Class property threw.
                    int itemClass = -1;
                    object curItem = null;
                    try
                    {
                        curItem = inspector.GetType().InvokeMember("CurrentItem", System.Reflection.BindingFlags.GetProperty, null, inspector, null);
                        itemClass = Convert.ToInt32(curItem.GetType().InvokeMember("Class", System.Reflection.BindingFlags.GetProperty, null, curItem, null));
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // The item is released at once; only the integer class is used afterwards.
                        if (curItem != null)
                            Globals.ReleaseComObject(curItem);
                    }
                    if (itemClass == -1)
                    {
                        if (events != null)
                            events.DoNewInspector(inspector, "");
                        success = true;
                        return;
                    }
						
//					++++++++++ IMPORTANT NOTE ++++++++++
//					This extra check above allows to avoid the 
//					"0x80004005 (Catastrophic failure)" error
//					while releasing the inspector object via ReleaseComObject
//					if the CurrentItem in the Inspector is nil
					
                    OBDELIXOlInspectorItemTypes itemTypes =
                        OBDELIXOlInspectorItemTypes.olRecipient |
                        OBDELIXOlInspectorItemTypes.olAppointment |
                        OBDELIXOlInspectorItemTypes.olMeetingRequest | OBDELIXOlInspectorItemTypes.olMeetingCancellation | OBDELIXOlInspectorItemTypes.olMeetingResponseNegative | OBDELIXOlInspectorItemTypes.olMeetingResponsePositive | OBDELIXOlInspectorItemTypes.olMeetingResponseTentative |
                        OBDELIXOlInspectorItemTypes.olContact |
                        OBDELIXOlInspectorItemTypes.olJournal |
                        OBDELIXOlInspectorItemTypes.olMail |
                        OBDELIXOlInspectorItemTypes.olPost |
                        OBDELIXOlInspectorItemTypes.olTask | OBDELIXOlInspectorItemTypes.olTaskRequest | OBDELIXOlInspectorItemTypes.olTaskRequestUpdate | OBDELIXOlInspectorItemTypes.olTaskRequestAccept | OBDELIXOlInspectorItemTypes.olTaskRequestDecline |
                        OBDELIXOlInspectorItemTypes.olDistributionList;

                    // An item whose class is outside this mask gets no sink, and the finally block
                    // raises the event and releases the inspector.
                    if (this.module.CheckOlInspectorItemTypes(itemTypes, itemClass))
                    {
                        object commandBars = null;
                        try
                            {
                            	// An inspector that is not an IOlInspector throws
                            	// NullReferenceException here; it is caught and commandBars stays
                            	// null, so no sink is created.
                            	commandBars = (inspector as IOlInspector).CommandBars;
                        	}
                        catch
                        	{
                        	}

                        if (commandBars != null)
                        {
                            // CommandBars is only tested for presence and released straight away.
                            Globals.ReleaseComObject(commandBars);
                            OlInspectorEvents_BaseLogic res;
                            // Same version rule as for explorers: a prefix of "11." or "10."
                            // selects the _10 sink.
                            if (Globals.IndexOfOBDELIXString(this.module.HostVersion, "11.") == 0)
                                res = new OlInspectorEvents_10_SinkHelper(this.module, itemClass);
                            else if (Globals.IndexOfOBDELIXString(this.module.HostVersion, "10.") == 0)
                                res = new OlInspectorEvents_10_SinkHelper(this.module, itemClass);
                            else
                                res = new OlInspectorEvents_SinkHelper(this.module, itemClass);

                            // After a successful connect the sink holds the inspector, so success
                            // keeps the finally block from releasing it.
                            if (res.ConnectTo(inspector, events))
                            {
                                success = true;
                                this.module.GetInspectorList().Add(res);
                                {
                                    // Only inspector command bars are notified, without the
                                    // SupportedApps test used for explorer bars.
                                    for (int i = 0; i < this.module.CommandBarsCount; i++)
                                        if (this.module.CommandBars(i) is OBDELIXOlInspectorCommandBar)
                                        {
                                            OBDELIXCommandBar c = this.module.CommandBars(i);
                                            for (int j = 0; j < c.Controls.Count; j++)
                                                if (c.Controls[j] is OBDELIXCommandBarAdvancedControl)
                                                    (c.Controls[j] as OBDELIXCommandBarAdvancedControl).ControlAdapter.DoNewInspector(inspector);
                                        }
                                }
                                // The folder name comes from the sink, which read it from the
                                // active explorer while connecting.
                                if (events != null)
                                    events.DoNewInspector(inspector, res.FolderName);

                                res.DoInspectorActivate();

                                // Inspector context bars are loaded for this item class after
                                // activation.
                                this.module.LoadInspCommandBars(itemClass);
                            }
                        }
                    }
                }
                finally
                {
                    // Any exit without a connected sink raises NewInspector with an empty folder
                    // name and releases the inspector, since no sink took ownership of it. The
                    // early return for an unreadable item class raises the event itself and
                    // skips the release.
                    if (!success)
                    {
                        if (events != null)
                            events.DoNewInspector(inspector, "");
                        Globals.ReleaseComObject(inspector);
                    }
                }
            }

            #region "IInspectorsEvents Members"

            /// <summary>
            /// COM entry point for the Inspectors collection event; it routes into DoNewInspector
            /// with this sink as the sender.
            /// </summary>
            void IInspectorsEvents.NewInspector(object inspector)
            {
                DoNewInspector(this, inspector);
            }

            #endregion
        }

		#endregion

		#region "OlInspectorEvents_BaseLogic"

        [ClassInterface(ClassInterfaceType.None)]
        public abstract partial class OlInspectorEvents_BaseLogic : IDisposable
        {
            /// <summary>
            /// Connection point found through the IID from GetGUID; it is released by
            /// RemoveConnection or Dispose.
            /// </summary>
            private UCOMIConnectionPoint m_oConnectionPoint;
            /// <summary>
            /// Advise cookie; 0 means not connected.
            /// </summary>
            private int m_Cookie;
            protected OBDELIXAddinModule module;
			/// <summary>
			/// Returns IID for the events interface
			/// </summary>
			/// <returns>IID GUID as string</returns>
			protected abstract string GetGUID();
			private bool disposed = false;
            protected OBDELIXOutlookAppEvents events = null;
            /// <summary>
            /// Set in ConnectTo from the inspector argument; it stays null when that argument is
            /// not an IOlInspector.
            /// </summary>
            protected IOlInspector inspectorObj = null;
            /// <summary>
            /// Created in the constructor and emptied on Dispose.
            /// </summary>
            private ArrayList installedCommandBars;
			/// <summary>
			/// The item class read in DoNewInspector and passed to the constructor.
			/// </summary>
			protected int itemClass = 0;
            /// <summary>
            /// Full name of the active explorer's current folder at connect time; it stays null
            /// when no explorer is active.
            /// </summary>
            private string folderName;

			public OlInspectorEvents_BaseLogic(OBDELIXAddinModule module, int itemClass)
			{
				m_oConnectionPoint = null;
				m_Cookie = 0;
                this.module = module;
                this.installedCommandBars = new ArrayList();
				this.itemClass = itemClass;
			}

            /// <summary>
            /// Besides releasing the COM references, Dispose sets the cookie to 0 and empties
            /// installedCommandBars; the disposed flag keeps a repeated call from doing this again.
            /// </summary>
            public void Dispose()
            {
                if (!disposed)
                {
                    disposed = true;
                    m_Cookie = 0;
                    this.installedCommandBars.Clear();
                    if (inspectorObj != null)
                        Globals.ReleaseComObject(inspectorObj);
                    if (m_oConnectionPoint != null)
                        Globals.ReleaseComObject(m_oConnectionPoint);
                }
                GC.SuppressFinalize(this);
            }

            internal string FolderName
            {
                get
                {
                    return folderName;
                }
            }

            /// <summary>
            /// Advises this sink on the inspector's connection point and records the folder name;
            /// it returns false when already connected, when the inspector is not an IOlInspector,
            /// or when any step throws.
            /// </summary>
            internal bool ConnectTo(object inspector, object events)
            {
                if (m_Cookie != 0)
                    return false;

                if (events is OBDELIXOutlookAppEvents)
                    this.events = events as OBDELIXOutlookAppEvents;

                lock (this)
                {
                    try
                    {
                        inspectorObj = inspector as IOlInspector;
                        if (inspectorObj != null)
                        {
                            Guid conGUID = new Guid(GetGUID());
                            UCOMIConnectionPointContainer iContainer = (UCOMIConnectionPointContainer)inspector;
                            iContainer.FindConnectionPoint(ref conGUID, out m_oConnectionPoint);
                            if (m_oConnectionPoint != null)
                            {
                                m_oConnectionPoint.Advise(this, out m_Cookie);
                                object explorerObj = null;
                                try
                                {
                                    // The folder comes from the host's active explorer, not from
                                    // the inspector's item; the explorer reference is released in
                                    // finally.
                                    explorerObj = module.HostApplication.GetType().InvokeMember("ActiveExplorer", System.Reflection.BindingFlags.GetProperty, null, module.HostApplication, null);
                                    if (explorerObj != null)
                                        folderName = module.GetFullFolderName(explorerObj.GetType().InvokeMember("CurrentFolder", System.Reflection.BindingFlags.GetProperty, null, explorerObj, null), true);
                                }
                                finally
                                {
                                    if (explorerObj != null)
                                        Globals.ReleaseComObject(explorerObj);
                                }
                            }
                            iContainer = null;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }

                // If no connection point was found, the cookie stays 0 and false is returned.
                return (m_Cookie > 0);
            }

            /// <summary>
            /// Unadvises and releases the connection point and inspector; errors are swallowed and
            /// the fields are always reset.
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
                            // Nulling inspectorObj afterwards means a later Dispose does not
                            // release it a second time.
                            Globals.ReleaseComObject(inspectorObj);
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        m_Cookie = 0;
                        inspectorObj = null;
                        m_oConnectionPoint = null;
                    }
                }
            }

        }
        #endregion
	}
}
