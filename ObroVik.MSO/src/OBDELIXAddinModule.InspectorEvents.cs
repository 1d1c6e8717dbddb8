using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ObroVik.MSO
{
	public partial class OBDELIXAddinModule : Installer, Extensibility.IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints
	{
		#region "OlNameSpaceEvents_SinkHelper"

        /// <summary>
        /// Listens to the NameSpace object of Outlook. When Outlook builds the properties dialog
        /// of a folder, the module's folder pages that fit that folder are added to it.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public class OlNameSpaceEvents_SinkHelper : INameSpaceEvents, IDisposable
        {
            private UCOMIConnectionPoint m_oConnectionPoint;
            private int m_Cookie;
            private OBDELIXAddinModule module;
            private bool disposed = false;
            private object nameSpaceObj = null;
            private OBDELIXOutlookAppEvents events = null;

            public OlNameSpaceEvents_SinkHelper(OBDELIXAddinModule module)
            {
                m_oConnectionPoint = null;
                m_Cookie = 0;
                this.module = module;
            }

            ~OlNameSpaceEvents_SinkHelper()
            {
                Dispose();
            }

            /// <summary>
            /// Releases the NameSpace object and the connection point if they are set. As in the
            /// other sinks, Dispose does not Unadvise.
            /// </summary>
            public void Dispose()
            {
                if (!disposed)
                {
                    disposed = true;
                    if (nameSpaceObj != null)
                        Globals.ReleaseComObject(nameSpaceObj);
                    if (m_oConnectionPoint != null)
                        Globals.ReleaseComObject(m_oConnectionPoint);
                }
                GC.SuppressFinalize(this);
            }

            internal bool ConnectTo(object app, object events)
            {
                // A cookie other than 0 means this sink is already advised, and a second connect
                // is refused.
                if (m_Cookie != 0)
                    return false;

                if (events is OBDELIXOutlookAppEvents)
                    this.events = events as OBDELIXOutlookAppEvents;

                lock (this)
                {
                    try
                    {
                        nameSpaceObj = app.GetType().InvokeMember("GetNamespace", System.Reflection.BindingFlags.InvokeMethod, null, app, new object[] { "MAPI" });
                        if (nameSpaceObj != null)
                        {
                            Guid conGUID = new Guid(Consts.NameSpaceEventsID);
                            UCOMIConnectionPointContainer iContainer = (UCOMIConnectionPointContainer)nameSpaceObj;
                            iContainer.FindConnectionPoint(ref conGUID, out m_oConnectionPoint);
                            if (m_oConnectionPoint != null)
                                m_oConnectionPoint.Advise(this, out m_Cookie);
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
                            Globals.ReleaseComObject(nameSpaceObj);
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // The state is reset even when Unadvise or a release throws, so ConnectTo
                        // can be called again afterwards.
                        m_Cookie = 0;
                        nameSpaceObj = null;
                        m_oConnectionPoint = null;
                    }
                }
            }

            /// <summary>
            /// A folder page is added when its folder name (or folder list) and item types match
            /// the folder, by the same rule that shows explorer bars. A page that fails to add is
            /// reported and the others are still added. Both arguments are released at the end.
            /// </summary>
            internal void DoOptionsPagesAdd(object pages, object folder)
            {
                if (pages != null && folder != null && module.FolderPages.Count > 0)
                {
                    int defaultItemType = 0;
                    string folderName = string.Empty;
                    try
                    {
                        defaultItemType = Convert.ToInt32(folder.GetType().InvokeMember("DefaultItemType", BindingFlags.GetProperty, null, folder, null));
                        folderName = module.GetFullFolderName(folder, false);
                    }
                    catch
                    {
                    }
                    for (int i = 0; i < module.FolderPages.Count; i++)
                    {
                        OBDELIXOlFolderPage page = module.FolderPages[i];
                        if (page.PageProgID != String.Empty &&
                            module.CheckExplorerCommandBarVisible(page.FolderName, folderName, page.FolderNames, page.ItemTypes, defaultItemType))
                        {
                            try
                            {
                                pages.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, pages,
                                    new object[] { page.PageProgID, (page.PageTitle != String.Empty) ? page.PageTitle : "New Page" });
                            }
                            catch (Exception ex)
                            {
                                module.DoError(this, ex);
                            }
                        }
                    }
                }
                if (events != null)
                    events.DoNamespaceOptionPagesAdd(pages, folder);
                Globals.ReleaseComObject(pages);
                Globals.ReleaseComObject(folder);
            }

            #region "INameSpaceEvents Members"

            void INameSpaceEvents.OptionsPagesAdd(object pages, object folder)
            {
                DoOptionsPagesAdd(pages, folder);
            }

            #endregion
        }

		#endregion

		#region "OlInspectorEvents_BaseLogic"

        public abstract partial class OlInspectorEvents_BaseLogic : IDisposable
        {
            /// <summary>
            /// Installs the inspector command bars in this inspector, the way DoExplorerActivate
            /// does for explorers. A bar is created the first time its inspector is activated; on
            /// later activations the bar components are only bound again to this inspector's
            /// bar, since all inspectors share the same components. Custom bars are enabled and
            /// shown only for the item types and folders they name.
            /// </summary>
            internal void DoInspectorActivate()
            {
                try
                {
                    module.CommandBarsObj = inspectorObj.CommandBars as _ICommandBars;
                }
                catch
                {
                }

                if (events != null)
                    events.DoInspectorAddCommandBars(inspectorObj, folderName);

                if (module.GetContainer() != null)
                {
                    try
                    {
                        OBDELIXOlInspectorCommandBar cb = null;
                        foreach (System.ComponentModel.IComponent icmb in module.GetCommandBarList().GetValueList())
                            if (icmb is OBDELIXOlInspectorCommandBar)
                            {
                                cb = icmb as OBDELIXOlInspectorCommandBar;
                                cb.AddinModule = module;
                                if ((cb.SupportedApps & this.module.HostType) == this.module.HostType)
                                {
                                    cb.CommandBarObj = module.FindCommandBarObj(cb.CommandBarName);
                                    if (!cb.BuiltIn)
                                    {
                                        // A bar the add-in hid while it was enabled (e.g. in its NewInspector
                                        // handler) stays hidden.
                                        bool enabled = module.CheckInspectorCommandBarVisible(cb.FolderName, folderName, cb.FolderNames, cb.ItemTypes, itemClass);
                                        cb.Visible = enabled && (cb.Visible || !cb.Enabled);
                                        cb.Enabled = enabled;
                                    }
                                    if (!installedCommandBars.Contains(cb))
                                    {
                                        module.InternalAddCmdBar(cb, true);
                                        installedCommandBars.Add(cb);
                                    }
                                    else
                                        cb.ReconnectControls();

                                    module.ScanOlInspectorControls(itemClass, cb.Controls);
                                }
                            }

                        foreach (System.ComponentModel.IComponent icmb in module.GetBuiltInControlTagList().GetValueList())
                            if (icmb is OBDELIXBuiltInControl)
                                module.InternalAddBuiltInControl(icmb as OBDELIXBuiltInControl);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // As for explorers, CommandBarsObj holds this inspector's command bars
                        // only while the activation runs.
                        module.CommandBarsObj = null;
                    }
                }

                if (events != null)
                    events.DoInspectorActivate(inspectorObj, folderName);
            }

            /// <summary>
            /// Raises InspectorClose, keeps the positions of this inspector's bars for its item
            /// class, then takes the sink off the module's inspector list, unadvises and disposes
            /// it. The sink leaves the list even when a step before throws, which the loop over
            /// the inspector list in DoExplorerClose depends on.
            /// </summary>
            internal void DoInspectorClose()
            {
                ICommandBars commandBars = null;
                try
                {
                    if (events != null)
                        events.DoInspectorClose(inspectorObj, folderName, itemClass);

                    try
                    {
                        commandBars = inspectorObj.CommandBars as ICommandBars;
                    }
                    catch
                    {
                    }
                    if (commandBars != null)
                        module.SaveInspCommandBars(commandBars, itemClass);
                }
                catch
                {
                }
                finally
                {
                    if (commandBars != null)
                        Globals.ReleaseComObject(commandBars);

                    int idx = module.GetInspectorList().IndexOf(this);
                    if (idx >= 0)
                    {
                        module.GetInspectorList().RemoveAt(idx);
                        this.RemoveConnection();
                        this.Dispose();
                    }
                }
            }
        }

        [ClassInterface(ClassInterfaceType.None)]
        public class OlInspectorEvents_SinkHelper : OlInspectorEvents_BaseLogic, IInspectorEvents
        {
            public OlInspectorEvents_SinkHelper(OBDELIXAddinModule module, int itemClass)
                : base(module, itemClass)
            {
            }

            ~OlInspectorEvents_SinkHelper()
            {
                Dispose();
            }

            protected override string GetGUID()
            {
                return "0006307D-0000-0000-C000-000000000046";
            }

            #region "IInspectorEvents Members"

            void IInspectorEvents.Activate()
            {
                DoInspectorActivate();
            }

            void IInspectorEvents.Deactivate()
            {
                if (events != null)
                    events.DoInspectorDeactivate(inspectorObj, FolderName);
            }

            void IInspectorEvents.Close()
            {
                DoInspectorClose();
            }

            #endregion
        }

        [ClassInterface(ClassInterfaceType.None)]
        public class OlInspectorEvents_10_SinkHelper : OlInspectorEvents_BaseLogic, IInspectorEvents_10
        {
            public OlInspectorEvents_10_SinkHelper(OBDELIXAddinModule module, int itemClass)
                : base(module, itemClass)
            {
            }

            ~OlInspectorEvents_10_SinkHelper()
            {
                Dispose();
            }

            protected override string GetGUID()
            {
                return "0006302A-0000-0000-C000-000000000046";
            }

            #region "IInspectorEvents_10 Members"

            /// <summary>
            /// These methods return 0 to report success through the IInspectorEvents_10 signatures.
            /// </summary>
            int IInspectorEvents_10.Activate()
            {
                DoInspectorActivate();
                return 0;
            }

            int IInspectorEvents_10.Deactivate()
            {
                if (events != null)
                    events.DoInspectorDeactivate(inspectorObj, FolderName);
                return 0;
            }

            int IInspectorEvents_10.Close()
            {
                DoInspectorClose();
                return 0;
            }

            int IInspectorEvents_10.BeforeMaximize(ref bool cancel)
            {
                if (events != null)
                    events.DoInspectorBeforeMaximize(ref cancel);
                return 0;
            }

            int IInspectorEvents_10.BeforeMinimize(ref bool cancel)
            {
                if (events != null)
                    events.DoInspectorBeforeMinimize(ref cancel);
                return 0;
            }

            int IInspectorEvents_10.BeforeMove(ref bool cancel)
            {
                if (events != null)
                    events.DoInspectorBeforeMove(ref cancel);
                return 0;
            }

            int IInspectorEvents_10.BeforeSize(ref bool cancel)
            {
                if (events != null)
                    events.DoInspectorBeforeSize(ref cancel);
                return 0;
            }

            #endregion
        }

		#endregion
	}
}
