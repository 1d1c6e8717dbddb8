namespace ObroVik.MSO {
    using System;
    using System.Threading;
    using Microsoft.Win32;
    using System.Runtime.InteropServices;

#region logic class
    /// <summary>
    /// Event Sink HelperL Class for Events of OBDELIXXlWorksheetEvents_SinkHelper
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public abstract class OBDELIXXlWorksheetEvents_BaseLogic:IDisposable {
        /// <summary>
        /// Same connect and disconnect pattern as the Outlook item helper, but it checks for an
        /// Excel host.
        /// </summary>
        UCOMIConnectionPointContainer oConnPointContainer = null;
        UCOMIConnectionPoint m_oConnectionPoint = null;
        int m_Cookie = 0;
        // reference to the Microsoft Excel worksheet
        object xlWorksheetObj = null;
        /// <summary>
        /// Gets a value indicating whether event handlers have been successfully associated with the worksheet object.
        /// </summary>
        bool connected = false;
        // If is connected to Microsoft Excel worksheet
        bool owner4Folder = false;
        // MSO Module
        protected OBDELIXAddinModule module = null;
        // OBDELIXExcelWorksheetEvents wrapper
        protected OBDELIXExcelWorksheetEvents wrapper = null;

        internal OBDELIXXlWorksheetEvents_BaseLogic(OBDELIXAddinModule module, OBDELIXExcelWorksheetEvents wrapper) {
            this.module = module;
			this.wrapper = wrapper;
		}

		private bool disposed = false;

		public void Dispose() {
            this.Free();
			System.GC.SuppressFinalize(this);
		}

		private void Free() {
			if (!disposed) {
                this.RemoveConnection();
				disposed = true;
			}
		}

        /// <summary>
        /// Gets the reference to Microsoft Excel Worksheet Object.
        /// </summary>
        internal object WorksheetObj {
            get { return xlWorksheetObj; }
        }

        /// <summary>
        /// Gets a value indicating whether event handlers have been successfully associated with the worksheet.
        /// </summary>
        internal bool IsConnected {
            get { return connected; }
        }

        /// <summary>
        /// Must return the IID of the events interface that the subclass implements.
        /// </summary>
        internal abstract string GetGuid();

        internal bool ConnectTo(object xlWorksheet, bool own) {
            // Outside Excel, this returns false without touching any state.
            if (this.module.HostType != OBDELIXOfficeHostApp.ohaExcel)
                return false;
            
            // Called without checking the cookie; it does nothing when no connection exists.
            this.RemoveConnection();
            
            try {
                Monitor.Enter(this);
                xlWorksheetObj = xlWorksheet;
                if (xlWorksheetObj != null) {
                    owner4Folder = own;
                    Guid IID_GUID = new Guid(GetGuid());
                    // The worksheet must expose IConnectionPointContainer; otherwise the cast
                    // throws and the catch returns false.
                    oConnPointContainer = (UCOMIConnectionPointContainer)xlWorksheet;
                    oConnPointContainer.FindConnectionPoint(ref IID_GUID, out m_oConnectionPoint);
                    if (m_oConnectionPoint != null) {
                        m_oConnectionPoint.Advise(this, out m_Cookie);
                        // A cookie of zero or less counts as not connected.
                        connected = m_Cookie > 0;
                    }
                    oConnPointContainer = null;
                }
            }
            catch {}
            finally {
                Monitor.Exit(this);
            }
            return connected;
        }

        /// <summary>
        /// Terminates event handlers association.
        /// </summary>
        internal void RemoveConnection() {
            Monitor.Enter(this);
            try {
                // The worksheet is released only if own was true at connect time.
                if (m_Cookie != 0 && m_oConnectionPoint != null) {
                    m_oConnectionPoint.Unadvise(m_Cookie);
 					Globals.ReleaseComObject(m_oConnectionPoint);
                    if (owner4Folder)
                        Globals.ReleaseComObject(xlWorksheetObj);
               }
            }
            catch {
            }
            finally {
                // m_oConnectionPoint is not cleared here, but a zero cookie keeps it from being
                // unadvised again.
                m_Cookie = 0;
                connected = false;
                owner4Folder = false;
                xlWorksheetObj = null;
                Monitor.Exit(this);
            }
		}
    }
#endregion logic class

#region IExcelWorksheetEvents
    /// <summary>
    /// Events Sink Helper Class for Excel Worksheet Events
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class OBDELIXXlWorksheetEvents_SinkHelper: OBDELIXXlWorksheetEvents_BaseLogic, IExcelWorksheetEvents {
        internal OBDELIXXlWorksheetEvents_SinkHelper(OBDELIXAddinModule module, OBDELIXExcelWorksheetEvents wrapper):base(module, wrapper) { }

        ~OBDELIXXlWorksheetEvents_SinkHelper() {
            this.Dispose();
        }

        internal override string GetGuid() {
            // The IID must match the IExcelWorksheetEvents interface that this class implements.
            return "00024411-0000-0000-C000-000000000046"; // IExcelWorksheetEvents
        }

        #region IExcelWorksheetEvents Members

        // Occurs when the selection changes on the worksheet.
        void IExcelWorksheetEvents.SelectionChange(object target) {
            // Handler errors are reported through the module, and the range passed in is released
            // afterwards, so handlers must not keep it.
            try {
                this.wrapper.ProcessSelectionChange(target);
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            } finally {
                Globals.ReleaseComObject(target);
            }
        }

        // Occurs when the worksheet is double-clicked, before the default double-click action.
        void IExcelWorksheetEvents.BeforeDoubleClick(object target, ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                // The interface gives only the target, so the three numeric arguments are always
                // passed as zero.
                this.wrapper.ProcessBeforeDoubleClick(target, 0, 0, 0, e);
                // cancel is set only when the handler returns; if it throws, the host's default
                // double-click goes ahead.
                cancel = e.Cancel;
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            } finally {
                Globals.ReleaseComObject(target);
            }
        }

        // Occurs when the worksheet is right-clicked, before the default right-click action.
        void IExcelWorksheetEvents.BeforeRightClick(object target, ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                // The handler's cancel is copied back so that it can suppress the default
                // right-click action.
                this.wrapper.ProcessBeforeRightClick(target, e);
                cancel = e.Cancel;
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            } finally {
                Globals.ReleaseComObject(target);
            }
        }

        // Occurs when the worksheet is activated.
        void IExcelWorksheetEvents.Activate() {
            // No COM argument comes with this event, so there is nothing to release.
            try {
                this.wrapper.ProcessActivate();
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when the worksheet is deactivated.
        void IExcelWorksheetEvents.Deactivate() {
            try {
                this.wrapper.ProcessDeactivate();
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }
        // Occurs after the worksheet is recalculated.
        void IExcelWorksheetEvents.Calculate() {
            try {
                this.wrapper.ProcessCalculate();
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }

        }

        // Occurs when cells on the worksheet are changed.
        void IExcelWorksheetEvents.Change(object target) {
            try {
                this.wrapper.ProcessChange(target);
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            } finally {
                Globals.ReleaseComObject(target);
            }
        }

        // Occurs when a hyperlink on the worksheet is clicked.
        void IExcelWorksheetEvents.FollowHyperlink(object target) {
            try {
                this.wrapper.ProcessFollowHyperlink(target);
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally {
                Globals.ReleaseComObject(target);
            }
        }

        // Occurs after a PivotTable report is updated.
        void IExcelWorksheetEvents.PivotTableUpdate(object target) {
            try {
                this.wrapper.ProcessPivotTableUpdate(target);
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            } finally {
                Globals.ReleaseComObject(target);
            }
        }
        #endregion
    }
#endregion IExcelWorksheetEvents

#region IExcelChartEvents
    /// <summary>
    /// Events Sink Helper Class for Excel Chart Sheet Events
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class OBDELIXXlChartEvents_SinkHelper: OBDELIXXlWorksheetEvents_BaseLogic, IExcelChartEvents {
        internal OBDELIXXlChartEvents_SinkHelper(OBDELIXAddinModule module, OBDELIXExcelWorksheetEvents wrapper):base(module, wrapper) { }

        ~OBDELIXXlChartEvents_SinkHelper() {
            this.Dispose();
        }

        internal override string GetGuid() {
            // The IID must match the IExcelChartEvents interface that this class implements.
            return Consts.ExcelChartEventsID;
        }

        #region IExcelChartEvents Members

        // Occurs when the chart sheet is activated.
        void IExcelChartEvents.Activate() {
            try {
                this.wrapper.ProcessActivate();
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when the chart sheet is deactivated.
        void IExcelChartEvents.Deactivate() {
            try {
                this.wrapper.ProcessDeactivate();
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when the chart is resized.
        void IExcelChartEvents.Resize() {
            try {
                this.wrapper.ProcessResize();
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a mouse button is pressed over the chart.
        void IExcelChartEvents.MouseDown(int button, int shift, int x, int y) {
            try {
                this.wrapper.ProcessMouseDown(button, shift, x, y);
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a mouse button is released over the chart.
        void IExcelChartEvents.MouseUp(int button, int shift, int x, int y) {
            try {
                this.wrapper.ProcessMouseUp(button, shift, x, y);
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when the mouse moves over the chart.
        void IExcelChartEvents.MouseMove(int button, int shift, int x, int y) {
            try {
                this.wrapper.ProcessMouseMove(button, shift, x, y);
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when the chart is right-clicked, before the default right-click action.
        void IExcelChartEvents.BeforeRightClick(ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                // A chart sheet passes no target range.
                this.wrapper.ProcessBeforeRightClick(null, e);
                cancel = e.Cancel;
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a range of cells is dragged onto the chart.
        void IExcelChartEvents.DragPlot() {
            try {
                this.wrapper.ProcessDragPlot();
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a range of cells is dragged over the chart.
        void IExcelChartEvents.DragOver() {
            try {
                this.wrapper.ProcessDragOver();
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when the chart is double-clicked, before the default double-click action.
        void IExcelChartEvents.BeforeDoubleClick(int elementID, int arg1, int arg2, ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                // A chart sheet passes the element clicked instead of a target range.
                this.wrapper.ProcessBeforeDoubleClick(null, elementID, arg1, arg2, e);
                cancel = e.Cancel;
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a chart element is selected.
        void IExcelChartEvents.Select(int elementID, int arg1, int arg2) {
            try {
                this.wrapper.ProcessSelect(elementID, arg1, arg2);
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when the user changes the value of a chart data point.
        void IExcelChartEvents.SeriesChange(int seriesIndex, int pointIndex) {
            try {
                this.wrapper.ProcessSeriesChange(seriesIndex, pointIndex);
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs after the chart plots new or changed data.
        void IExcelChartEvents.Calculate() {
            try {
                this.wrapper.ProcessCalculate();
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }
        #endregion
    }
#endregion IExcelChartEvents
}
