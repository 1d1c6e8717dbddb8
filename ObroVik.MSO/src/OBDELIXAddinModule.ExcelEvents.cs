using System;
using System.Configuration.Install;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ObroVik.MSO
{
    public partial class OBDELIXAddinModule : Installer, Extensibility.IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints
    {
        #region ProjectApplicationEvents_BaseLogic

        /// <summary>
        /// Shared logic for the two Project sinks: connecting and disposing. Subclasses supply
        /// the source interface GUID through GetGUID and forward their interface methods to the
        /// events component.
        /// </summary>
        public abstract partial class ProjectApplicationEvents_BaseLogic : IDisposable
        {
            private UCOMIConnectionPoint m_oConnectionPoint;
            private int m_Cookie;
            private bool disposed = false;
            protected OBDELIXProjectAppEvents events = null;
            /// <summary>
            /// Returns IID for the events interface
            /// </summary>
            /// <returns>IID GUID as string</returns>
            protected abstract string GetGUID();

            public ProjectApplicationEvents_BaseLogic(OBDELIXAddinModule owner)
            {
                m_oConnectionPoint = null;
                m_Cookie = 0;
            }

            /// <summary>
            /// Releases the connection point once; it does not Unadvise, so RemoveConnection must
            /// run first to stop events.
            /// </summary>
            public void Dispose()
            {
                if (!this.disposed)
                {
                    this.disposed = true;
                    if (this.m_oConnectionPoint != null)
                    {
                        Globals.ReleaseComObject(this.m_oConnectionPoint);
                    }
                }
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Returns false when already connected, and when app does not implement the
            /// connection-point container. In that case the cast throws and the exception is
            /// caught.
            /// </summary>
            internal bool ConnectTo(object app, object events)
            {
                if (m_Cookie != 0)
                {
                    return false;
                }

                if (events is OBDELIXProjectAppEvents)
                {
                    this.events = events as OBDELIXProjectAppEvents;
                }

                lock (this)
                {
                    try
                    {
                        Guid connectionPointGUID = new Guid(this.GetGUID());
                        UCOMIConnectionPointContainer container = (UCOMIConnectionPointContainer)app;
                        container.FindConnectionPoint(ref connectionPointGUID, out m_oConnectionPoint);
                        if (m_oConnectionPoint != null)
                        {
                            m_oConnectionPoint.Advise(this, out m_Cookie);
                        }
                        container = null;
                    }
                    catch
                    {
                        return false;
                    }
                }
                return m_Cookie > 0;
            }
        }

        #endregion

        #region ExcelApplicationEvents_SinkHelper

        /// <summary>
        /// This sink forwards Excel application events. Besides forwarding, it connects the
        /// add-in's Excel sheet modules to their worksheets when their workbook is created,
        /// opened or activated, and disconnects them when the workbook closes.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public class ExcelApplicationEvents_SinkHelper
            : IExcelApplicationEvents,
            IDisposable
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint m_oConnectionPoint = null;
            int m_Cookie = 0;
            private OBDELIXAddinModule owner;
            private bool disposed = false;
            private OBDELIXExcelAppEvents events = null;

            public ExcelApplicationEvents_SinkHelper(OBDELIXAddinModule owner)
            {
                this.owner = owner;
            }

            ~ExcelApplicationEvents_SinkHelper()
            {
                this.Dispose();
            }

            #region IDisposable Members

            /// <summary>
            /// Releases the connection point once; RemoveConnection is expected to run before.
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

            internal bool ConnectTo(object app, object events)
            {
                // A nonzero cookie means this sink is already advised.
                if (m_Cookie != 0)	return false;
                if (events is OBDELIXExcelAppEvents)	this.events = events as OBDELIXExcelAppEvents;
                lock (this)
                {
                    try
                    {
                        Guid oGuid = new Guid(Consts.ExcelAppEventsID);
                        UCOMIConnectionPointContainer pCPC = (UCOMIConnectionPointContainer)app;
                        pCPC.FindConnectionPoint(ref oGuid, out m_oConnectionPoint);
                        if (m_oConnectionPoint != null)
                            m_oConnectionPoint.Advise(this, out m_Cookie);
                        pCPC = null;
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
                        }
                    }
                    catch
                    {
                        // Cleanup Connections won't work after the host application has been closed.
                    }
                    finally
                    {
                        m_Cookie = 0;
                        m_oConnectionPoint = null;
                    }
                }
            }

            /// <summary>
            /// The Do* methods below leave their arguments to the caller: the module passes the
            /// active workbook and window at startup and releases them itself, and the interface
            /// methods release what Excel passed once these return.
            /// </summary>
            internal void DoNewWorkbook(object workbook)
            {
                DoConnectToSheets(workbook);
                if (this.events != null)
                    this.events.DoNewWorkbook(workbook);
            }

            internal void DoWorkbookOpen(object workbook)
            {
                DoConnectToSheets(workbook);
                if (this.events != null)
                    this.events.DoWorkbookOpen(workbook);
            }

            internal void DoWorkbookActivate(object workbook)
            {
                DoConnectToSheets(workbook);
                if (this.events != null)
                    this.events.DoWorkbookActivate(workbook);
            }

            internal void DoWindowActivate(object workbook, object window)
            {
                if (this.events != null)
                    this.events.DoWindowActivate(workbook, window);
            }

            /// <summary>
            /// Sheet modules of the closing workbook are disconnected only when no handler
            /// cancelled the close.
            /// </summary>
            internal void DoWorkbookBeforeClose(object workbook, ref bool cancel)
            {
                if (this.events != null)
                    this.events.DoWorkbookBeforeClose(workbook, ref cancel);
                if (!cancel)
                {
                    try
                    {
                        string bookName = Convert.ToString(workbook.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, workbook, null));
                        foreach (OBDELIXAddinAdditionalModuleItem item in owner.Modules)
                        {
                            OBDELIXExcelSheetModule module = item.Module as OBDELIXExcelSheetModule;
                            if (module != null && Globals.CompareOBDELIXStrings(module.GetDocumentName(), bookName) && module.IsConnected)
                            {
                                module.ClearControls();
                                module.RemoveConnection();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            /// <summary>
            /// Connects each sheet module whose Document names this workbook (by file name) to
            /// the sheet (a worksheet or a chart sheet) its Worksheet property names. Modules already
            /// bound to a live sheet are left alone. When the connected sheet is the active one, its
            /// form controls are bound at once, as a sheet activation would do.
            /// </summary>
            private void DoConnectToSheets(object workbook)
            {
                object sheets = null;
                object activeSheet = null;
                try
                {
                    if (workbook == null)
                        return;
                    string bookName = Convert.ToString(workbook.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, workbook, null));
                    foreach (OBDELIXAddinAdditionalModuleItem item in owner.Modules)
                    {
                        OBDELIXExcelSheetModule module = item.Module as OBDELIXExcelSheetModule;
                        if (module == null || !Globals.CompareOBDELIXStrings(module.GetDocumentName(), bookName) || module.IsConnected)
                            continue;
                        object sheet = null;
                        try
                        {
                            if (sheets == null)
                                sheets = workbook.GetType().InvokeMember("Sheets", BindingFlags.GetProperty, null, workbook, null);
                            sheet = sheets.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, sheets, new object[] { module.Worksheet });
                            if (sheet != null && module.ConnectTo(sheet))
                            {
                                // The module keeps the sheet now.
                                sheet = null;
                                if (activeSheet == null)
                                    activeSheet = workbook.GetType().InvokeMember("ActiveSheet", BindingFlags.GetProperty, null, workbook, null);
                                if (activeSheet != null && Globals.CompareOBDELIXStrings(Convert.ToString(activeSheet.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, activeSheet, null)), module.Worksheet))
                                    module.DoSheetActivate();
                            }
                        }
                        catch
                        {
                            // A workbook without the named sheet leaves the module unconnected.
                        }
                        finally
                        {
                            if (sheet != null)
                                Globals.ReleaseComObject(sheet);
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    if (activeSheet != null)
                        Globals.ReleaseComObject(activeSheet);
                    if (sheets != null)
                        Globals.ReleaseComObject(sheets);
                }
            }

            #region IExcelApplicationEvents Members

            /// <summary>
            /// Each member forwards to the events component, then releases the COM arguments, so
            /// handlers must not keep them.
            /// </summary>
            void IExcelApplicationEvents.NewWorkbook(object workbook)
            {
                this.DoNewWorkbook(workbook);
                Globals.ReleaseComObject(workbook);
            }

            void IExcelApplicationEvents.SheetSelectionChange(object sheet, object range)
            {
                if (this.events != null)
                    this.events.DoSheetSelectionChange(sheet, range);
                Globals.ReleaseComObject(sheet);
                Globals.ReleaseComObject(range);
            }

            void IExcelApplicationEvents.SheetBeforeDoubleClick(object sheet, object range, ref bool cancel)
            {
                if (this.events != null)
                    this.events.DoSheetBeforeDoubleClick(sheet, range, ref cancel);
                Globals.ReleaseComObject(sheet);
                Globals.ReleaseComObject(range);
            }

            void IExcelApplicationEvents.SheetBeforeRightClick(object sheet, object range, ref bool cancel)
            {
                if (this.events != null)
                    this.events.DoSheetBeforeRightClick(sheet, range, ref cancel);
                Globals.ReleaseComObject(sheet);
                Globals.ReleaseComObject(range);
            }

            void IExcelApplicationEvents.SheetActivate(object sheet)
            {
                if (this.events != null)
                    this.events.DoSheetActivate(sheet);
                Globals.ReleaseComObject(sheet);
            }

            void IExcelApplicationEvents.SheetDeactivate(object sheet)
            {
                if (this.events != null)
                    this.events.DoSheetDeactivate(sheet);
                Globals.ReleaseComObject(sheet);
            }

            void IExcelApplicationEvents.SheetCalculate(object sheet)
            {
                if (this.events != null)
                    this.events.DoSheetCalculate(sheet);
                Globals.ReleaseComObject(sheet);
            }

            void IExcelApplicationEvents.SheetChange(object sheet, object range)
            {
                if (this.events != null)
                    this.events.DoSheetChange(sheet, range);
                Globals.ReleaseComObject(sheet);
                Globals.ReleaseComObject(range);
            }

            void IExcelApplicationEvents.WorkbookOpen(object workbook)
            {
                this.DoWorkbookOpen(workbook);
                Globals.ReleaseComObject(workbook);
            }

            void IExcelApplicationEvents.WorkbookActivate(object workbook)
            {
                this.DoWorkbookActivate(workbook);
                Globals.ReleaseComObject(workbook);
            }

            void IExcelApplicationEvents.WorkbookDeactivate(object workbook)
            {
                if (this.events != null)
                    this.events.DoWorkbookDeactivate(workbook);
                Globals.ReleaseComObject(workbook);
            }

            void IExcelApplicationEvents.WorkbookBeforeClose(object workbook, ref bool cancel)
            {
                this.DoWorkbookBeforeClose(workbook, ref cancel);
                Globals.ReleaseComObject(workbook);
            }

            void IExcelApplicationEvents.WorkbookBeforeSave(object workbook, bool saveAsUI, ref bool cancel)
            {
                if (this.events != null)
                    this.events.DoWorkbookBeforeSave(workbook, saveAsUI, ref cancel);
                Globals.ReleaseComObject(workbook);
            }

            void IExcelApplicationEvents.WorkbookBeforePrint(object workbook, ref bool cancel)
            {
                if (this.events != null)
                    this.events.DoWorkbookBeforePrint(workbook, ref cancel);
                Globals.ReleaseComObject(workbook);
            }

            void IExcelApplicationEvents.WorkbookNewSheet(object workbook, object sheet)
            {
                if (this.events != null)
                    this.events.DoWorkbookNewSheet(workbook, sheet);
                Globals.ReleaseComObject(workbook);
                Globals.ReleaseComObject(sheet);
            }

            void IExcelApplicationEvents.WorkbookAddinInstall(object workbook)
            {
                if (this.events != null)
                    this.events.DoWorkbookAddinInstall(workbook);
                Globals.ReleaseComObject(workbook);
            }

            void IExcelApplicationEvents.WorkbookAddinUninstall(object workbook)
            {
                if (this.events != null)
                    this.events.DoWorkbookAddinUninstall(workbook);
                Globals.ReleaseComObject(workbook);
            }

            void IExcelApplicationEvents.WindowResize(object workbook, object window)
            {
                if (this.events != null)
                    this.events.DoWindowResize(workbook, window);
                Globals.ReleaseComObject(workbook);
                Globals.ReleaseComObject(window);
            }

            void IExcelApplicationEvents.WindowActivate(object workbook, object window)
            {
                this.DoWindowActivate(workbook, window);
                Globals.ReleaseComObject(workbook);
                Globals.ReleaseComObject(window);
            }

            void IExcelApplicationEvents.WindowDeactivate(object workbook, object window)
            {
                if (this.events != null)
                    this.events.DoWindowDeactivate(workbook, window);
                Globals.ReleaseComObject(workbook);
                Globals.ReleaseComObject(window);
            }

            void IExcelApplicationEvents.SheetFollowHyperlink(object sheet, object hyperlink)
            {
                if (this.events != null)
                    this.events.DoSheetFollowHyperlink(sheet, hyperlink);
                Globals.ReleaseComObject(sheet);
                Globals.ReleaseComObject(hyperlink);
            }

            void IExcelApplicationEvents.SheetPivotTableUpdate(object sheet, object target)
            {
                if (this.events != null)
                    this.events.DoSheetPivotTableUpdate(sheet, target);
                Globals.ReleaseComObject(sheet);
                Globals.ReleaseComObject(target);
            }

            void IExcelApplicationEvents.WorkbookPivotTableCloseConnection(object workbook, object target)
            {
                if (this.events != null)
                    this.events.DoWorkbookPivotTableCloseConnection(workbook, target);
                Globals.ReleaseComObject(workbook);
                Globals.ReleaseComObject(target);
            }

            void IExcelApplicationEvents.WorkbookPivotTableOpenConnection(object workbook, object target)
            {
                if (this.events != null)
                    this.events.DoWorkbookPivotTableOpenConnection(workbook, target);
                Globals.ReleaseComObject(workbook);
                Globals.ReleaseComObject(target);
            }

            void IExcelApplicationEvents.WorkbookSync(object workbook, OBDELIXSyncEventType syncEventType)
            {
                if (this.events != null)
                    this.events.DoWorkbookSync(workbook, syncEventType);
                Globals.ReleaseComObject(workbook);
            }

            void IExcelApplicationEvents.WorkbookBeforeXmlImport(object workbook, object map, string url, bool isRefresh, ref bool cancel)
            {
                if (this.events != null)
                    this.events.DoWorkbookBeforeXmlImport(workbook, map, url, isRefresh, ref cancel);
                Globals.ReleaseComObject(workbook);
                Globals.ReleaseComObject(map);
            }

            void IExcelApplicationEvents.WorkbookAfterXmlImport(object workbook, object map, bool isRefresh, ADXxlXmlImportResult result)
            {
                if (this.events != null)
                    this.events.DoWorkbookAfterXmlImport(workbook, map, isRefresh, result);
                Globals.ReleaseComObject(workbook);
                Globals.ReleaseComObject(map);
            }

            void IExcelApplicationEvents.WorkbookBeforeXmlExport(object workbook, object map, string url, ref bool cancel)
            {
                if (this.events != null)
                    this.events.DoWorkbookBeforeXmlExport(workbook, map, url, ref cancel);
                Globals.ReleaseComObject(workbook);
                Globals.ReleaseComObject(map);
            }

            void IExcelApplicationEvents.WorkbookAfterXmlExport(object workbook, object map, string url, ADXxlXmlExportResult result)
            {
                if (this.events != null)
                    this.events.DoWorkbookAfterXmlExport(workbook, map, url, result);
                Globals.ReleaseComObject(workbook);
                Globals.ReleaseComObject(map);
            }

            #endregion
        }

        #endregion
    }
}
