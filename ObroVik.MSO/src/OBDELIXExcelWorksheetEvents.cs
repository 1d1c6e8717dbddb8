namespace ObroVik.MSO {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives the events of one Excel worksheet. It connects an OBDELIXXlWorksheetEvents_SinkHelper
    /// to the worksheet, or an OBDELIXXlChartEvents_SinkHelper to a chart sheet, and the sink hands
    /// each event to the matching Process method.
    /// </summary>
    [ComVisible(false)]
    public abstract class OBDELIXExcelWorksheetEvents : IDisposable {
        // the sink advised on the worksheet
        private OBDELIXXlWorksheetEvents_SinkHelper sink = null;
        // the sink advised on a chart sheet
        private OBDELIXXlChartEvents_SinkHelper chartSink = null;
        private bool disposed = false;

        public OBDELIXExcelWorksheetEvents(OBDELIXAddinModule module) {
            this.sink = new OBDELIXXlWorksheetEvents_SinkHelper(module, this);
            this.chartSink = new OBDELIXXlChartEvents_SinkHelper(module, this);
        }

        /// <summary>
        /// Removes the connection and disposes the sinks; only the first call does so.
        /// </summary>
        public void Dispose() {
            if (!disposed) {
                disposed = true;
                this.sink.Dispose();
                this.chartSink.Dispose();
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets the reference to the Microsoft Excel worksheet object, or null when not connected.
        /// </summary>
        public object WorksheetObj {
            get { return this.chartSink.IsConnected ? this.chartSink.WorksheetObj : this.sink.WorksheetObj; }
        }

        /// <summary>
        /// Gets a value indicating whether the events of the worksheet are connected.
        /// </summary>
        public bool IsConnected {
            get { return this.sink.IsConnected || this.chartSink.IsConnected; }
        }

        /// <summary>
        /// Connects to the worksheet, dropping any earlier connection. With own set, the worksheet
        /// is released when the connection is removed. A chart sheet, which gives no worksheet
        /// events connection point, gets the chart events sink instead. Returns false outside Excel
        /// or when the sheet gives neither connection point.
        /// </summary>
        public bool ConnectTo(object worksheet, bool own) {
            this.chartSink.RemoveConnection();
            return this.sink.ConnectTo(worksheet, own) || this.chartSink.ConnectTo(worksheet, own);
        }

        /// <summary>
        /// Terminates the connection to the worksheet.
        /// </summary>
        public void RemoveConnection() {
            this.sink.RemoveConnection();
            this.chartSink.RemoveConnection();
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
