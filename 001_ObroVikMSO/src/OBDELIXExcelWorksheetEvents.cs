namespace ObroVik.MSO {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives the events of one Excel worksheet. It connects an OBDELIXXlWorksheetEvents_SinkHelper
    /// to the worksheet, and the sink hands each event to the matching Process method.
    /// </summary>
    [ComVisible(false)]
    public abstract class OBDELIXExcelWorksheetEvents : IDisposable {
        // the sink advised on the worksheet
        private OBDELIXXlWorksheetEvents_SinkHelper sink = null;
        private bool disposed = false;

        public OBDELIXExcelWorksheetEvents(OBDELIXAddinModule module) {
            this.sink = new OBDELIXXlWorksheetEvents_SinkHelper(module, this);
        }

        /// <summary>
        /// Removes the connection and disposes the sink; only the first call does so.
        /// </summary>
        public void Dispose() {
            if (!disposed) {
                disposed = true;
                this.sink.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets the reference to the Microsoft Excel worksheet object, or null when not connected.
        /// </summary>
        public object WorksheetObj {
            get { return this.sink.WorksheetObj; }
        }

        /// <summary>
        /// Gets a value indicating whether the events of the worksheet are connected.
        /// </summary>
        public bool IsConnected {
            get { return this.sink.IsConnected; }
        }

        /// <summary>
        /// Connects to the worksheet, dropping any earlier connection. With own set, the worksheet
        /// is released when the connection is removed. Returns false outside Excel or when the
        /// worksheet gives no connection point.
        /// </summary>
        public bool ConnectTo(object worksheet, bool own) {
            return this.sink.ConnectTo(worksheet, own);
        }

        /// <summary>
        /// Terminates the connection to the worksheet.
        /// </summary>
        public void RemoveConnection() {
            this.sink.RemoveConnection();
        }

        #region Worksheet events
        public abstract void ProcessSelectionChange(object target);
        public abstract void ProcessBeforeDoubleClick(object target, int elementID, int arg1, int arg2, OBDELIXCancelEventArgs e);
        public abstract void ProcessBeforeRightClick(object target, OBDELIXCancelEventArgs e);
        public abstract void ProcessActivate();
        public abstract void ProcessDeactivate();
        public abstract void ProcessCalculate();
        public abstract void ProcessChange(object target);
        public abstract void ProcessFollowHyperlink(object target);
        public abstract void ProcessPivotTableUpdate(object target);
        #endregion

        #region Chart sheet events
        public abstract void ProcessResize();
        public abstract void ProcessMouseDown(int button, int shift, int x, int y);
        public abstract void ProcessMouseUp(int button, int shift, int x, int y);
        public abstract void ProcessMouseMove(int button, int shift, int x, int y);
        public abstract void ProcessDragPlot();
        public abstract void ProcessDragOver();
        public abstract void ProcessSelect(int elementID, int arg1, int arg2);
        public abstract void ProcessSeriesChange(int seriesIndex, int pointIndex);
        #endregion
    }
}
