using System;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace ObroVik.MSO {
	/// <summary>
	/// Represents a designer for the OBDELIXExcelSheetModule component
	/// </summary>
	[System.ComponentModel.DesignerAttribute(typeof(MSFormsExcelDesigner), typeof(System.ComponentModel.Design.IRootDesigner))]
	[System.ComponentModel.ToolboxItem(false)]
	public class OBDELIXExcelSheetModule : OBDELIXDocumentModule {
		#region Designer generated code
		/// <summary>
		/// Set once by the first disposing call so that a second Dispose(true) does not detach or
		/// dispose the events helper again.
		/// </summary>
		private bool disposed = false;

		/// <summary>
		/// Design-time worksheet name. Nothing in this class reads it to connect; it is only stored
		/// and returned by Worksheet.
		/// </summary>
		private string wshName = String.Empty;
		/// <summary>
		/// Created once in SetMainModule and reused for every later ConnectTo. Most members below
		/// go through it, so it must exist before they run outside design mode.
		/// </summary>
		private ExcelWorksheetEvents xlEvents = null;

		/// <summary>
		/// Clean up all resources used within
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// Managed cleanup runs only on the first disposing call. A finalizer call (disposing
			// false) skips straight to the base class.
			if (disposing && !disposed)	{
				this.disposed = true;
				// The events helper exists only after SetMainModule. A module disposed before that
				// has nothing to detach.
				if (xlEvents != null)	{
					// Detach from the sheet before disposing the helper, so the connection is
					// removed while the helper is still usable.
					this.RemoveConnection();
					xlEvents.Dispose();
				}
			}
			// The base class is always called, including on repeat or finalizer calls, so it must
			// tolerate being called more than once.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		/// <summary>
		/// The OBDELIXExcelSheetModule class constructor
		/// </summary>
		/// <param name="container">A component to be added when instantiating the OBDELIXExcelSheetModule object</param>
		public OBDELIXExcelSheetModule(System.ComponentModel.IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			// Kept even though InitializeComponent is empty, so the designer-generated pattern
			// stays intact.
			InitializeComponent();
		}

		/// <summary>
		/// The OBDELIXExcelSheetModule class constructor
		/// </summary>
		public OBDELIXExcelSheetModule()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Occurs when the module has been connected to the worksheet
		/// </summary>
		[Category("Module")]
		[Description("")]
		public event System.EventHandler Connect;

		#region WorkSheet extended events
		// fire on SelectionChange Excel events
		/// <summary>
		/// Occurs when the selection changes on a worksheet
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelSelectionChange_EventHandler SelectionChange;

		// fire on BeforeDoubleClick Excel events
		/// <summary>
		/// Occurs before any double-click on the sheet
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelBeforeDoubleClick_EventHandler BeforeDoubleClick;

		// fire on BeforeRightClick Excel events
		/// <summary>
		/// Occurs before any right-click on the sheet
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelBeforeRightClick_EventHandler BeforeRightClick;

		// fire on Activate Worksheet events
		/// <summary>
		/// Occurs when the sheet is activated
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event System.EventHandler Activate;

		// fire on Deactivate Worksheet events
		/// <summary>
		/// Occurs when the sheet is deactivated
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event System.EventHandler Deactivate;

		// fire on Calculate Excel events
		/// <summary>
		/// Occurs when the sheet is recalculated
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event System.EventHandler Calculate;

		// fire on Change Excel events
		/// <summary>
		/// Occurs when cells in the sheet are changed by the user or by an external link
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelChange_EventHandler Change;

		// fire on FollowHyperlink Excel events
		/// <summary>
		/// Occurs after the user clicks on any hyperlink in the sheet.
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelFollowHyperlink_EventHandler FollowHyperlink;

		// fire on PivotTableUpdate Excel events
		/// <summary>
		/// Occurs after the Microsoft Excel application refreshes or requeries the PivotTable report.
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelPivotTableUpdate_EventHandler PivotTableUpdate;

		// fire on Resize Worksheet events
		/// <summary>
		/// Occurs when the sheet is resized
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event System.EventHandler Resize;

		// fire on MouseDown Worksheet events
		/// <summary>
		/// Occurs when the user presses a mouse button over the add-in form or the control
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelMouseDown_EventHandler MouseDown;

		// fire on MouseUp Worksheet events
		/// <summary>
		/// Occurs when the user releases a mouse button over the add-in form or the control
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelMouseUp_EventHandler MouseUp;

		// fire on MouseMove Worksheet events		
		/// <summary>
		/// Occurs when the user moves the mouse over the add-in form or the control
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelMouseMove_EventHandler MouseMove;

		// fire on DragPlot Excel events		
		/// <summary>
		/// Occurs when an object is dragged and dropped on the chart.
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event System.EventHandler DragPlot;

		// fire on DragOver Excel events
		/// <summary>
		/// Occurs when data is dragged and dropped on the chart. 
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event System.EventHandler DragOver;

		// fire on Select Excel events
		/// <summary>
		/// Occurs when a sheet element is selected
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelSelect_EventHandler Select;
		
		// fire on SeriesChange Excel events
		/// <summary>
		/// Occurs when a chart series is changed
		/// </summary>
		[Category("Worksheet")]
		[Description("")]
		public event OBDELIXExcelSeriesChange_EventHandler SeriesChange;
		#endregion

		#region Class EventsHelper
		/// <summary>
		/// Receives the worksheet events from the base helper and re-raises them as this module's
		/// events, with the module as sender. Each handler checks for subscribers first, so an
		/// event with no handlers is dropped silently.
		/// </summary>
		private class ExcelWorksheetEvents : OBDELIXExcelWorksheetEvents	{
			/// <summary>
			/// Back reference used as sender and as the source of the event delegates. It is fixed
			/// for the helper's lifetime.
			/// </summary>
			private OBDELIXExcelSheetModule owner;
			public ExcelWorksheetEvents(OBDELIXAddinModule module, OBDELIXExcelSheetModule owner) : base(module) {
				this.owner = owner;
			}

			/// <summary>
			/// The target is passed through untouched as the late-bound object.
			/// </summary>
			public override void ProcessSelectionChange(object target) {
				if (owner.SelectionChange != null) {
					owner.SelectionChange(owner, target);
				}
			}

			/// <summary>
			/// The cancel args object is shared with the caller. A handler that sets cancel affects
			/// the host's default double-click action.
			/// </summary>
			public override void ProcessBeforeDoubleClick(object target, int elementID, int arg1, int arg2,	OBDELIXCancelEventArgs e) {
				if (owner.BeforeDoubleClick != null) {
					owner.BeforeDoubleClick(owner, target, elementID, arg1, arg2,	e);
				}
			}

			/// <summary>
			/// Same cancel contract as BeforeDoubleClick.
			/// </summary>
			public override void ProcessBeforeRightClick(object target, OBDELIXCancelEventArgs e) {
				if (owner.BeforeRightClick != null) {
					owner.BeforeRightClick(owner, target, e);
				}
			}

			/// <summary>
			/// Activation does more than raise an event. DoSheetActivate rebinds the form controls
			/// first and raises Activate afterwards, so handlers see bound controls.
			/// </summary>
			public override void ProcessActivate() {
				owner.DoSheetActivate();
			}

			public override void ProcessDeactivate() {
				if (owner.Deactivate != null) {
					owner.Deactivate(owner, System.EventArgs.Empty);
				}
			}

			public override void ProcessCalculate() {
				if (owner.Calculate != null) {
					owner.Calculate(owner, System.EventArgs.Empty);
				}
			}

			public override void ProcessChange(object target) {
				if (owner.Change != null) {
					owner.Change(owner, target);
				}
			}

			/// <summary>
			/// The target is the late-bound hyperlink object, passed through unchanged.
			/// </summary>
			public override void ProcessFollowHyperlink(object target) {
				if (owner.FollowHyperlink	!= null) {
					owner.FollowHyperlink(owner, target);
				}
			}

			public override void ProcessPivotTableUpdate(object target) {
				if (owner.PivotTableUpdate != null) {
					owner.PivotTableUpdate(owner, target);
				}
			}

			public override void ProcessResize() {
				if (owner.Resize != null) {
					owner.Resize(owner, System.EventArgs.Empty);
				}
			}

			/// <summary>
			/// Button, shift and coordinates are forwarded raw as ints, with no scaling or decoding
			/// here.
			/// </summary>
			public override void ProcessMouseDown(int button, int shift, int x, int y) {
				if (owner.MouseDown != null) {
					owner.MouseDown(owner, button, shift, x, y);
				}
			}

			public override void ProcessMouseUp(int button, int shift, int x, int y) {
				if (owner.MouseUp != null) {
					owner.MouseUp(owner, button, shift, x, y);
				}
			}

			public override void ProcessMouseMove(int button, int shift, int x, int y) {
				if (owner.MouseMove != null) {
					owner.MouseMove(owner, button, shift, x, y);
				}
			}

			public override void ProcessDragPlot() {
				if (owner.DragPlot != null) {
					owner.DragPlot(owner, System.EventArgs.Empty);
				}
			}

			public override void ProcessDragOver() {
				if (owner.DragOver != null) {
					owner.DragOver(owner, System.EventArgs.Empty);
				}
			}

			/// <summary>
			/// The element ID and the two args are forwarded raw. Their meaning depends on the
			/// element kind and is not interpreted here.
			/// </summary>
			public override void ProcessSelect(int elementID, int arg1, int arg2) {
				if (owner.Select != null) {
					owner.Select(owner, elementID, arg1, arg2);
				}
			}

			/// <summary>
			/// Series and point indexes are forwarded as received, with no base adjustment.
			/// </summary>
			public override void ProcessSeriesChange(int seriesIndex, int pointIndex) {
				if (owner.SeriesChange != null) {
					owner.SeriesChange(owner, seriesIndex, pointIndex);
				}
			}
		}
		#endregion

		#region Document property
		/// <summary>
		/// Holds only a file name, never a path (see the setter). The empty default means no
		/// document is chosen yet.
		/// </summary>
		private string document = "";
		/// <summary>
		/// Specifies the document name in which the add-in will get actual
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(OBDELIXForCheckingPurposesConverter))]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.DesignOnly(true)]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Category("Design")]
		[System.ComponentModel.Editor(typeof(OBDELIXExcelWorkbookNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.RefreshProperties(RefreshProperties.Repaint)]
		[System.ComponentModel.Browsable(true)]
		public string Document {
			get {
				return document;
			}
			set {
				// The directory part is dropped so that only the file name is matched against open
				// workbooks. For example, "C:\Data\Book1.xlsx" is stored as "Book1.xlsx". A null
				// value stores null, because GetFileName returns null for null.
				document = System.IO.Path.GetFileName(value);
			}
		}
		#endregion

		#region Worksheet property
		/// <summary>
		/// Gets or sets the Excel worksheet name for the Excel sheet module. 
		/// In Visual Studio .NET design-time mode, it provides the list of available Excel worksheet names.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("Document")]
		[System.ComponentModel.Editor(typeof(OBDELIXExcelWorksheetNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(OBDELIXForCheckingPurposesConverter))]
		[System.ComponentModel.DefaultValue("")]
		public string Worksheet {
			get {
				return wshName;
			}
			set {
				// Stored as given, with no trimming or validation.
				wshName = value; 
			}
		}
		#endregion

		#region WorksheetObj property
		/// <summary>
		/// Gets the _Worksheet object
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object WorksheetObj {
			get {	
				// Returns null whenever the probe in IsConnected fails or in design mode. Reading
				// this property therefore costs a name get and set round trip on the sheet.
				return (this.IsConnected)? xlEvents.WorksheetObj : null;
			}
		}
		#endregion

		#region IsConnected property
		/// <summary>
		/// Gets whether the OBDELIXExcelSheetModule component is connected to an instance of Microsoft Excel
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public override bool IsConnected {
			get {
				// In design mode there is never a live sheet, so the helper is not consulted.
				if (!DesignMode) {
					// Liveness probe. The sheet name is read and written back unchanged. If the
					// underlying sheet object has gone away (for example, the sheet was deleted),
					// the call throws even though the helper still reports a connection.
					if (xlEvents.IsConnected) {
						string name = String.Empty;
						try {
							name = Convert.ToString(xlEvents.WorksheetObj.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
							// The same name is written back. A workbook whose structure is protected
							// refuses the rename, which leaves the sheet live, so only the read above
							// decides whether the sheet is lost.
							try {
								xlEvents.WorksheetObj.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {name});
							} catch {}
						} catch {
							// Control objects bound to the lost sheet are cleared first, so that
							// none keep pointing at it after the disconnect.
							this.ClearControls();
							this.RemoveConnection();
						}
					}
					// Re-read after a possible RemoveConnection, so a failed probe reports false
					// in the same call.
					return xlEvents.IsConnected; 
				}
				// Every property and method below treats false as a no-op and returns its default
				// value.
				return false;
			}
		}
		#endregion
		
		/// <summary>
		/// Rebinds the module to a new sheet object. Connect is raised on both success and failure.
		/// </summary>
		internal override bool ConnectTo(object target)	{
			bool result = false;
			try {
				// Controls bound to a previous sheet are cleared before switching. Reading
				// WorksheetObj here also runs the liveness probe.
				if (this.WorksheetObj != null) {
					this.ClearControls();
				}
				// The second argument is passed as true and fixed here. The result is returned to
				// the caller as is.
				result = xlEvents.ConnectTo(target, true);
			}
			finally {
				// Raised in finally, so subscribers are told even when ConnectTo throws. They must
				// check IsConnected rather than assume success. An exception from ConnectTo still
				// propagates after the handler runs.
				if (Connect != null) {
					try {
						// Handler exceptions are wrapped and reported through the main module
						// instead of escaping into the host's connect path.
						Connect(this, System.EventArgs.Empty);
					}	catch (System.Exception e) {
						MainModule.DoError(this, OBDELIXExternalException.Wrap(e));
					}
				}
			}
			return result;
		}
  
		/// <summary>
		/// Unbinds every control object. Any failure is swallowed, and the loop stops at the first
		/// control that throws, so later controls keep their objects.
		/// </summary>
		internal void ClearControls() {
			try {
				// Indexes run from 0 to MSFControlsCount - 1. An empty count does nothing.
				for (int i = 0; i < this.MSFControlsCount;i++) {
					this.MSFControls(i).ControlObj = null;
				}
			}	catch	{
			}
		}
		
		/// <summary>
		/// Safe to call before SetMainModule: with no helper there is nothing to detach. It does
		/// not clear controls; callers do that themselves where needed.
		/// </summary>
		internal void RemoveConnection() {
			if (xlEvents != null)	{
				xlEvents.RemoveConnection();
			}
		}

		#region AutoFilter property
		/// <summary>
		/// Gets an AutoFilter object that represents the AutoFilter for the Excel sheet module.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object AutoFilter {
			get {
				// Pattern for every member below: when not connected, or when the late-bound call
				// throws, the error goes to MainModule.DoError and a default value is returned,
				// never an exception.
				try {
					// Each call re-runs the liveness probe, which costs two extra cross-process
					// calls per access.
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("AutoFilter", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region AutoFilterMode property
		/// <summary>
		/// Gets or sets whether the Excel sheet module has a <see cref="AutoFilter"> AutoFilter</see> object.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public bool AutoFilterMode {
			get {
				try {
					if (this.IsConnected) {
						// Convert.ToBoolean turns a null result into false, the same value as the
						// disconnected default.
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("AutoFilterMode", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
			// Setters silently do nothing when not connected. The value is lost, not queued.
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("AutoFilterMode", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region Cells property
		/// <summary>
		/// Gets a Range object that represents all the cells in the Excel sheet module.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object Cells {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
		
		#region CircularReference property
		/// <summary>
		/// Gets a Range object that represents one of the cells involved in the current circular reference. Returns Nothing if Excel detects no circular reference.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object CircularReference {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("CircularReference", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
		
		#region CodeName property
		/// <summary>
		/// Gets the Excel sheet module's code name.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public string CodeName {
			get {
				try {
					if (this.IsConnected) {
						// Convert.ToString gives an empty string for null, matching the
						// disconnected default.
						return Convert.ToString(xlEvents.WorksheetObj.GetType().InvokeMember("CodeName", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return String.Empty;
			}
			// The setter writes the member "_CodeName" while the getter reads "CodeName". Keep the
			// two member names as they are.
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("_CodeName", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region Columns property
		/// <summary>
		/// Gets a Range object that represents all the columns in the sheet. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object Columns {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Columns", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region Comments property
		/// <summary>
		/// Gets a Comments collection that represents all the comments on the Excel sheet module.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object Comments {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Comments", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
		
		#region ConsolidationFunction property
		/// <summary>
		/// Gets the function used to consolidate the data on the Excel sheet module.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public OBDELIXConsolidationFunction ConsolidationFunction {
			get {
				try {
					if (this.IsConnected) {
						// The integer from the sheet is cast straight to the enum. Values the enum
						// does not define pass through unchanged.
						return (OBDELIXConsolidationFunction)Convert.ToInt32(xlEvents.WorksheetObj.GetType().InvokeMember("ConsolidationFunction", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				// Zero is the fallback, whether or not the enum names a zero member.
				return (OBDELIXConsolidationFunction)0;
			}
		}
		#endregion
		
		#region ConsolidationOptions property
		/// <summary>
		/// Returns an array of options that apply only to the first source range in a consolidation
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object ConsolidationOptions {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("ConsolidationOptions", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
		
		#region ConsolidationSources property
		/// <summary>
		/// Returns an array of strings specifying the ranges for the specified sheet that are the sources for a consolidation
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object ConsolidationSources {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("ConsolidationSources", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region Creator property
		/// <summary>
		/// Gets a 32-bit integer that indicates the application in which this Excel sheet module was created.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public int Creator {
			get {
				try {
					if (this.IsConnected) {
						// Convert.ToInt32 of a null result gives 0, the same as the disconnected
						// default.
						return Convert.ToInt32(xlEvents.WorksheetObj.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return 0;
			}
		}
		#endregion
		
		#region DisplayAutomaticPageBreaks property
		/// <summary>
		/// Gets or sets whether automatic page breaks are displayed for the Excel sheet module. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public bool DisplayAutomaticPageBreaks {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("DisplayAutomaticPageBreaks", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("DisplayAutomaticPageBreaks", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region DisplayPageBreaks property
		/// <summary>
		/// Gets or sets whether manual page breaks are displayed for the Excel sheet module. 
		/// </summary>	
		[Description("")]
		[Browsable(false)]
		public bool DisplayPageBreaks {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("DisplayPageBreaks", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("DisplayPageBreaks", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region DisplayRightToLeft2 property
		/// <summary>
		/// Returns True if the sheet display order is right-to-left. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public int DisplayRightToLeft2 {
			// Reads the member "_DisplayRightToLeft" as an int, unlike DisplayRightToLeft, which
			// reads the public member as a bool.
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToInt32(xlEvents.WorksheetObj.GetType().InvokeMember("_DisplayRightToLeft", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return 0;
			}
			set {
				try {
					if (this.IsConnected) {
						// Writes the int through the same underscore-prefixed member the getter
						// reads.
						xlEvents.WorksheetObj.GetType().InvokeMember("_DisplayRightToLeft", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region DisplayRightToLeft property
		/// <summary>
		/// Returns True if the sheet display order is right-to-left. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public bool DisplayRightToLeft {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("DisplayRightToLeft", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("DisplayRightToLeft", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region EnableAutoFilter property
		/// <summary>
		/// Gets or sets whether AutoFilter buttons appear in their own row when filtering is turned off.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public bool EnableAutoFilter {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("EnableAutoFilter", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("EnableAutoFilter", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region EnableCalculation property
		/// <summary>
		/// Gets or sets whether changes to formula values cause ("dirty") cells to be recalculated (recalculation can still be deferred).
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public bool EnableCalculation {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("EnableCalculation", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("EnableCalculation", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region EnableOutlining property
		/// <summary>
		/// Gets or sets whether the sheet has outlining turned on. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public bool EnableOutlining {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("EnableOutlining", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("EnableOutlining", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region EnablePivotTable property
		/// <summary>
		/// Gets or sets whether the user is allowed to use PivotTable reports on a protected sheet. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public bool EnablePivotTable {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("EnablePivotTable", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("EnablePivotTable", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region EnableSelection property
		/// <summary>
		/// Gets or sets the selection scope of the Excel sheet module.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public OBDELIXEnableSelection EnableSelection {
			get {
				try {
					if (this.IsConnected) {
						return (OBDELIXEnableSelection)Convert.ToInt32(xlEvents.WorksheetObj.GetType().InvokeMember("EnableSelection", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				// When disconnected or on error, the getter reports "no restrictions" rather than
				// the sheet's real setting.
				return OBDELIXEnableSelection.esNoRestrictions;
			}
			set {
				try {
					if (this.IsConnected) {
						// The enum value is passed boxed to the late-bound setter.
						xlEvents.WorksheetObj.GetType().InvokeMember("EnableSelection", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region FilterMode property
		/// <summary>
		/// Returns True if the sheet is in filter mode 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public bool FilterMode {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("FilterMode", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
		}
		#endregion

		#region HPageBreaks property
		/// <summary>
		/// Gets a HPageBreaks collection that represents all the manual horizontal page breaks on the Excel sheet module. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object HPageBreaks {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("HPageBreaks", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region Hyperlinks property
		/// <summary>
		/// Gets a Hyperlinks collection that represents all the hyperlinks on the Excel sheet module. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object Hyperlinks {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Hyperlinks", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region Index property
		/// <summary>
		/// Gets the sheet's index number.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public int Index {
			get {
				try {
					if (this.IsConnected) {
						// Whatever index the sheet reports is returned as is. 0 means not
						// connected or failed.
						return Convert.ToInt32(xlEvents.WorksheetObj.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return 0;
			}
		}
		#endregion
		
		#region ListObjects property
		/// <summary>
		/// Returns a collection of all the ListObject objects on the Worksheet. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object ListObjects {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("ListObjects", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
		
		#region MailEnvelope property
		/// <summary>
		/// Gets an object that represents the email header fields for the Excel sheet module.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object MailEnvelope {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("MailEnvelope", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
		
		#region Name property
		/// <summary>
		/// Gets or sets the Excel sheet module's name.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public string Name {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToString(xlEvents.WorksheetObj.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return String.Empty;
			}
			set {
				try {
					if (this.IsConnected) {
						// Renaming the sheet does not update the stored Worksheet name. The
						// liveness probe compares nothing, so the module stays connected after a
						// rename.
						xlEvents.WorksheetObj.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region Names property
		/// <summary>
		/// Returns a collection of Name objects that represent all the names on the Excel sheet module.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object Names {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Names", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region Next property
		/// <summary>
		/// Returns an object that represents the next sheet. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object Next {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Next", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
		
		#region OnCalculate property
		/// <summary>
		/// Gets or sets the name of the macro that will run when the Excel application refreshes or recalculates a sheet.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public string OnCalculate {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToString(xlEvents.WorksheetObj.GetType().InvokeMember("OnCalculate", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return String.Empty;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("OnCalculate", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region OnData property
		/// <summary>
		/// Gets or sets the name of the macro that will run when data arrives on the sheet.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public string OnData {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToString(xlEvents.WorksheetObj.GetType().InvokeMember("OnData", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return String.Empty;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("OnData", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region OnDoubleClick property
		/// <summary>
		/// Gets or sets the name of the macro that will run Excel sheet module is double-clicked.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public string OnDoubleClick {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToString(xlEvents.WorksheetObj.GetType().InvokeMember("OnDoubleClick", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return String.Empty;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("OnDoubleClick", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region OnEntry property
		/// <summary>
		/// Gets or sets the name of the macro that will run when any cell on the sheet is changed.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public string OnEntry {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToString(xlEvents.WorksheetObj.GetType().InvokeMember("OnEntry", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return String.Empty;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("OnEntry", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region OnSheetActivate property
		/// <summary>
		/// Gets or sets the name of the macro that will run on the host add-in when the sheet on which it's installed is activated.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public string OnSheetActivate {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToString(xlEvents.WorksheetObj.GetType().InvokeMember("OnSheetActivate", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return String.Empty;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("OnSheetActivate", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region OnSheetDeactivate property
		/// <summary>
		/// Gets or sets the name of the macro that will run on the host add-in when the sheet on which it's installed is deactivated.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public string OnSheetDeactivate {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToString(xlEvents.WorksheetObj.GetType().InvokeMember("OnSheetDeactivate", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return String.Empty;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("OnSheetDeactivate", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region Outline property
		/// <summary>
		/// Gets the outline for the specified sheet. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object Outline {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Outline", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region PageSetup property
		/// <summary>
		/// Returns a PageSetup object. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object PageSetup {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("PageSetup", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region Parent property
		/// <summary>
		/// Gets the parent object for the specified sheet.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object Parent {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region Previous property
		/// <summary>
		/// Returns an object that represents the previous sheet. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object Previous {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Previous", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region ProtectContents property
		/// <summary>
		/// Returns True if the contents of the sheet are protected. If ProtectContents is True, you can't change the contents of individual cells. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public bool ProtectContents {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("ProtectContents", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
		}
		#endregion
		
		#region ProtectDrawingObjects property
		/// <summary>
		/// Returns True if the objects on the sheet are protected from modification. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public bool ProtectDrawingObjects {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("ProtectDrawingObjects", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
		}
		#endregion
		
		#region Protection property
		/// <summary>
		/// Returns a Protection object that you can use to determine whether elements of the sheet are protected. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object Protection {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Protection", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}		
		#endregion
		
		#region ProtectionMode property
		/// <summary>
		/// Returns True if the Excel application UI associated with the sheet is protected.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public bool ProtectionMode {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("ProtectionMode", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
		}
		#endregion
		
		#region ProtectScenarios property
		/// <summary>
		/// Returns True if the scenarios on the sheet are protected from modification.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public bool ProtectScenarios {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("ProtectScenarios", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
		}
		#endregion
		
		#region QueryTables property
		/// <summary>
		/// Returns a QueryTables collection that represents the query tables on the specified Excel sheet module. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object QueryTables {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("QueryTables", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}				
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
		
		#region Rows property
		/// <summary>
		/// Gets a Range object that represents all the rows on the sheet. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object Rows {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Rows", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
		
		#region Scripts property
		/// <summary>
		/// Gets the collection of scripts for the Excel sheet module.
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object Scripts {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Scripts", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region ScrollArea property
		/// <summary>
		/// Gets or sets the range of cells to which scrolling in the Excel sheet module is limited. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public string ScrollArea {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToString(xlEvents.WorksheetObj.GetType().InvokeMember("ScrollArea", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return String.Empty;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("ScrollArea", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region Shapes property
		/// <summary>
		/// Gets the shapes collection associated with the Excel sheet module.See objects with class Microsoft.Office.Interop.Excel.Shape
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object Shapes {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("Shapes", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region SmartTags property
		/// <summary>
		/// Returns a SmartTags object that represents the range's smart tags.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object SmartTags {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("SmartTags", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
		
		#region StandardHeight property
		/// <summary>
		/// Gets the standard height (in points) of all the rows in the Excel sheet module. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public double StandardHeight {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToDouble(xlEvents.WorksheetObj.GetType().InvokeMember("StandardHeight", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return 0.0;
			}
		}
		#endregion
		
		#region StandardWidth property
		/// <summary>
		/// Gets or sets the standard width (in points) of all the cells in the Excel sheet module. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public double StandardWidth {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToDouble(xlEvents.WorksheetObj.GetType().InvokeMember("StandardWidth", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return 0.0;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("StandardWidth", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion

		#region TransitionExpEval property
		/// <summary>
		/// Returns True if the sheet uses Lotus 1-2-3 formula evaluation. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public bool TransitionExpEval {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("TransitionExpEval", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("TransitionExpEval", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region TransitionFormEntry property
		/// <summary>
		/// Returns True if the sheet uses Lotus 1-2-3 entry. 
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public bool TransitionFormEntry {
			get {
				try {
					if (this.IsConnected) {
						return Convert.ToBoolean(xlEvents.WorksheetObj.GetType().InvokeMember("TransitionFormEntry", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return false;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("TransitionFormEntry", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region Type property
		/// <summary>
		///	Gets the sheet type specified by the OBDELIXSheetType constant. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public OBDELIXSheetType Type {
			get {
				try {
					if (this.IsConnected) {
						return (OBDELIXSheetType)Convert.ToInt32(xlEvents.WorksheetObj.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return (OBDELIXSheetType)0;
			}
		}
		#endregion

		#region UsedRange property
		/// <summary>
		/// Gets a Range object that represents the used range on the sheet. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public object UsedRange {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("UsedRange", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion

		#region Visible property
		/// <summary>
		/// Gets or sets a XlSheetVisibility constant that indicates whether the Excel sheet module is visible. 
		/// </summary>
		[Description("")]
		[Browsable(false)]
		public OBDELIXSheetVisibility Visible {
			get {
				try {
					if (this.IsConnected) {
						return (OBDELIXSheetVisibility)Convert.ToInt32(xlEvents.WorksheetObj.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null));
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				// When disconnected or on error, the sheet is reported as hidden. A caller cannot
				// tell this apart from a real hidden sheet.
				return OBDELIXSheetVisibility.xlSheetHidden;
			}
			set {
				try {
					if (this.IsConnected) {
						xlEvents.WorksheetObj.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, xlEvents.WorksheetObj, new object[] {value});
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
			}
		}
		#endregion
		
		#region VPageBreaks property
		/// <summary>
		/// Gets a VPageBreaks collection that represents all the manual vertical page breaks on the Excel sheet module.
		/// </summary>		
		[Description("")]
		[Browsable(false)]
		public object VPageBreaks {
			get {
				try {
					if (this.IsConnected) {
						return xlEvents.WorksheetObj.GetType().InvokeMember("VPageBreaks", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, null);
					}
				} catch (System.Exception exc) {
					MainModule.DoError(this, exc);
				}
				return null;
			}
		}
		#endregion
				
		#region Methods
		/// <summary>
		/// Activates the Excel sheet module.
		/// </summary>
		[Description("")]
		public void DoActivate() {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("Activate", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, null);
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Returns an Arc object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object Arcs(object index) {
			try {
				if (this.IsConnected) {
					// Pattern for the indexed collection methods: the index is passed through as
					// the single argument. A name string or a number both work, as the late-bound
					// member accepts them.
					return xlEvents.WorksheetObj.GetType().InvokeMember("Arcs", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a Button object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object Buttons(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("Buttons", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Calculates all open workbooks, a specific workbook, a specific sheet, or a specified range of cells on a sheet.
		/// </summary>
		[Description("")]
		public void DoCalculate() {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("Calculate", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, null);
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Returns a ChartObject object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object ChartObjects(object index) {
			try	{
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("ChartObjects", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a CheckBox object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object CheckBoxes(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("CheckBoxes", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Checks the spelling of a word or passage of text on the Excel sheet module.
		/// </summary>
		/// <param name="customDictionary">An optional argument. The custom dictionary file to be used. You can specify a custom dictionary only when the language has already been set via the SpellingOptions.DictLang property. 
		/// If you specify a custom dictionary, but do not specify the spelling language, an error occurs.</param>
		/// <param name="ignoreUppercase">An optional argument. The call to the CheckSpelling method can contain an optional IgnoreUppercase parameter.</param>
		/// <param name="alwaysSuggest">An optional argument. The call to the CheckSpelling method can contain an optional AlwaysSuggest parameter.</param>
		/// <param name="spellLang">An optional argument. This argument corresponds to one of the constants from the MsoLanguageID enumeration.</param>
		[Description("")]
		public void CheckSpelling(object customDictionary, object ignoreUppercase, object alwaysSuggest, object spellLang) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("CheckSpelling", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {customDictionary, ignoreUppercase,	alwaysSuggest, spellLang});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Checks the spelling of a word or passage of text on the Excel sheet module.
		/// </summary>
		/// <param name="customDictionary">An optional argument. The custom dictionary file to be used. You can specify a custom dictionary only when the language has already been set via the SpellingOptions.DictLang property. 
		/// If you specify a custom dictionary, but do not specify the spelling language, an error occurs.</param>
		/// <param name="ignoreUppercase">An optional argument. The call to the CheckSpelling method can contain an optional IgnoreUppercase parameter.</param>
		/// <param name="alwaysSuggest">An optional argument. The call to the CheckSpelling method can contain an optional AlwaysSuggest parameter.</param>
		/// <param name="spellLang">An optional argument. This argument corresponds to one of the constants from the MsoLanguageID enumeration.</param>
		/// <param name="ignoreFinalYaa">An optional argument. The call to the CheckSpelling2 method can contain an optional IgnoreFinalYaa parameter.</param>
		/// <param name="spellScript">An optional argument. A string that indicates which script to use when checking the spelling of text. Begin with Latn to check spelling in Latin-script text, and Arab to check spelling in Arabic-script text.</param>
		[Description("")]
		public void CheckSpelling2(object customDictionary, object ignoreUppercase, object alwaysSuggest, object spellLang, object ignoreFinalYaa, object spellScript) {
			try {
				if (this.IsConnected) {
					// Invokes the same "CheckSpelling" member as CheckSpelling, adding the two
					// extra trailing arguments.
					xlEvents.WorksheetObj.GetType().InvokeMember("CheckSpelling", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {customDictionary, ignoreUppercase,	alwaysSuggest, spellLang, ignoreFinalYaa, spellScript});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Adds tracer circles around cells with a precedence that does not evaluate to a valid numeric value, and clears any existing tracer circles. 
		/// </summary>
		[Description("")]
		public void CircleInvalid() {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("CircleInvalid", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, null);
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Removes all tracer arrows on the sheet. When Microsoft Excel removes precedence and dependence tracer arrows from a valid cell, that cell is referred to as a trace error and is indicated by a cell border that mimics a tracer arrow. 
		/// </summary>		
		[Description("")]
		public void ClearArrows() {
			try	{
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("ClearArrows", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, null);
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Removes all tracer circles that are currently on the sheet, without removing tracer arrows. 
		/// </summary>
		[Description("")]
		public void ClearCircles() {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("ClearCircles", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, null);
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}
		
		/// <summary>
		/// Copies the sheet to another location in the workbook. 
		/// </summary>
		/// <param name="before">An optional argument. The sheet before which the copied sheet is placed. Can't be used if After is specified.</param>
		/// <param name="after">An optional argument. The sheet after which the copied object will be placed. Can't be used if Before is specified.</param>
		[Description("")]
		public void Copy(object before, object after) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("Copy", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {before, after});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Deletes the worksheet.
		/// </summary>
		[Description("")]
		public void Delete() {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, null);
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}
		
		/// <summary>
		/// Returns a DrawingObject object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object DrawingObjects(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("DrawingObjects", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a DrawingObject object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object Drawings(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("Drawings", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a DropDown object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object DropDowns(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("DropDowns", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Evaluates an object and returns the result. 
		/// </summary>
		/// <param name="name">The name of the object to be evaluated. A Name object (an object in the form Names("name"). The name of a defined name, formula, or value. The Name is changed to uppercase.</param>
		[Description("")]
		public object Evaluate(object name) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("Evaluate", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {name});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Evaluates an object and returns the result. 
		/// </summary>
		/// <param name="name">The name of the object to be evaluated. A Name object (an object in the form Names("name"). The name of a defined name, formula, or value. The Name is changed to uppercase.</param>
		[Description("")]
		public object Evaluate2(object name) {
			try {
				if (this.IsConnected) {
					// Goes through the underscore-prefixed "_Evaluate" member instead of
					// "Evaluate".
					return xlEvents.WorksheetObj.GetType().InvokeMember("_Evaluate", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {name});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a Range object that represents a cell or a range of cells on the Excel sheet module.
		/// </summary>
		/// <param name="cell1">Required if Cell2 is omitted. The range of this argument is the range object returned. If argument Cell2 is specified, the range of this argument is the upper-left cell of the returned range. 
		/// This argument must refer to a cell or a range of cells.</param>
		/// <param name="cell2">Optional, if Cell2 is omitted, the range is returned by the Cell1 argument. If Cell2 is specified, the range of this argument is the lower-right cell of the returned range.</param>
		[Description("")]
		public object GetRange(object cell1, object cell2) {
			try {
				if (this.IsConnected) {
					// Range is a parameterized property, so it is read with GetProperty and both
					// cell arguments are passed, not InvokeMethod.
					return xlEvents.WorksheetObj.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, xlEvents.WorksheetObj, new object[] {cell1, cell2});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a GroupBox object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object GroupBoxes(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("GroupBoxes", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a GroupObject object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object GroupObjects(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("GroupObjects", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a Label object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object Labels(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("Labels", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a Line object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object Lines(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("Lines", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a ListBox object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object ListBoxes(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("ListBoxes", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Moves the sheet to another location in the workbook.
		/// </summary>
		/// <param name="before">An optional argument. The sheet before which the moved sheet is placed. Can't be used if the After argument is specified.</param>
		/// <param name="after">An optional argument. The sheet after which the moved sheet is placed. Can't be used if the Before argument is specified.</param>
		[Description("")]
		public void Move(object before, object after) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("Move", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {before, after});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Returns an OLEObject object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object OLEObjects(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("OLEObjects", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns an OptionButton object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object OptionButtons(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("OptionButtons", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns an Oval object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object Ovals(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("Ovals", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}
		
		/// <summary>
		/// Pastes the contents of the Clipboard onto the sheet. 
		/// </summary>
		/// <param name="destination">An optional argument. The location where the data should be pasted.</param>
		/// <param name="link">An optional argument. true to link the pasted data to the source data.</param>
		[Description("")]
		public void Paste(object destination, object link) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("Paste", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {destination, link});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Pastes data from the Clipboard onto a sheet using a specified data format.
		/// </summary>
		/// <param name="format">An optional argument. If True, the link to the source data is pasted into the sheet. The default value is False.</param>
		/// <param name="link">An optional argument. A Variant that specifies the native data format of the data to be pasted from the Clipboard. If this argument is omitted, the native data on the Clipboard is pasted into the sheet without giving the user a chance to select the data format. This argument corresponds to any one of the Excel "paste special" format numbers.</param>
		/// <param name="displayAsIcon">An optional argument. True inserts an icon representing the object that the data is pasted from. The default value is False.</param>
		/// <param name="iconFileName">An optional argument. The name of the file that contains the icon to use for the representation of the object. This argument is ignored if DisplayAsIcon is False.</param>
		/// <param name="iconIndex">An optional argument. Indicates which icon to use for the representation of the object. This argument is ignored if DisplayAsIcon is False. If this is a valid icon number in the specified file, the argument is ignored and the argument is ignored if the IconFileName argument is invalid.</param>
		/// <param name="iconLabel">An optional argument. The text under the icon. This argument is ignored if DisplayAsIcon is False. If not specified, Microsoft Excel uses the name of the source object.</param>
		[Description("")]
		public void PasteSpecial(object format, object link, object displayAsIcon, object iconFileName, object iconIndex, object iconLabel) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("PasteSpecial", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {format, link, displayAsIcon, iconFileName, iconIndex, iconLabel});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}
    	
		/// <summary>
		/// Returns a Picture object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object Pictures(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("Pictures", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}
		
		/// <summary>
		/// Returns a PivotTable object for a specified PivotTable report or control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The PivotTable report or control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object PivotTables(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("PivotTables", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Calls the PivotTable Wizard. To create a PivotTable report, the source data on the Excel sheet module.
		/// </summary>
		/// <param name="sourceType">An optional argument. Specifies the source of the PivotTable report.</param>
		/// <param name="sourceData">An optional argument. Specifies the source data for the report.</param>
		/// <param name="tableDestination">An optional argument. The starting cell for the report in the sheet. If SourceType is xlConsolidation, TableDestination must be blank.</param>
		/// <param name="tableName">An optional argument. The name for the PivotTable report. If you create this initial report on the sheet without formatting, then use the PivotTableWizard argument repeatedly to create different forms of the report, specify a new name each time via the TableName argument to create a new report.</param>
		/// <param name="rowGrand">An optional argument. If True, the report has grand totals for rows.</param>
		/// <param name="columnGrand">An optional argument. If True, the report has grand totals for columns.</param>
		/// <param name="saveData">An optional argument. If True, the pivot table's data is saved with the workbook. If False, the pivot table will contain new data (from the pivot table source data area) after the next refresh operation, and the old data will be lost.</param>
		/// <param name="hasAutoFormat">An optional argument. If True, Excel automatically formats the report when it is refreshed or when fields are moved.</param>
		/// <param name="autoPage">An optional argument. If True, multiple-range consolidations are stacked. If False, the ranges are tiled. This argument is ignored if SourceType is not xlConsolidation.</param>
		/// <param name="reserved">This argument is reserved and should be omitted.</param>
		/// <param name="backgroundQuery">An optional argument. If True, the pivot table is created with background queries enabled.</param>
		/// <param name="optimizeCache">An optional argument. If True, memory optimization for the pivot cache is enabled.</param>
		/// <param name="pageFieldOrder">An optional argument. Determines the order in which page field items are added to the pivot table. If the value is 1, down then over. If the value is 2, over then down.</param>
		/// <param name="pageFieldWrapCount">An optional argument. The number of paged field items each column contains if the PageFieldOrder argument is True.</param>
		/// <param name="readData">An optional argument. If True, all field items for the pivot table are read to the pivot table cache.</param>
		/// <param name="connection">An optional argument. The connection string for an external data source's ODBC driver. Use this only when the SourceType argument is xlExternal.</param>
		[Description("")]
		public object PivotTableWizard(object sourceType, object sourceData, object tableDestination, object tableName, object rowGrand, object columnGrand, object saveData, object hasAutoFormat, object autoPage, object reserved, object backgroundQuery, object optimizeCache, object pageFieldOrder, object pageFieldWrapCount, object readData, object connection) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("PivotTableWizard", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {sourceType, sourceData, tableDestination, tableName, rowGrand, columnGrand, saveData, hasAutoFormat, autoPage, reserved, backgroundQuery, optimizeCache, pageFieldOrder, pageFieldWrapCount, readData, connection});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Prints the object.
		/// </summary>
		/// <param name="from">An optional argument. The page number at which to start printing. If this argument is omitted, printing begins with the first page.</param>
		/// <param name="to">An optional argument. The page number at which to stop printing. If this argument is omitted, printing ends with the last page.</param>
		/// <param name="copies">An optional argument. The number of copies to print. If this argument is omitted, one copy is printed.</param>
		/// <param name="preview">An optional argument. True to preview the object before printing it. If this argument is omitted, False is assumed (the object isn't previewed before it's printed).</param>
		/// <param name="activePrinter">An optional argument. The new name of the active printer.</param>
		/// <param name="printToFile">An optional argument. True prints the object to a file. If PrToFileName is omitted, the user is prompted for a filename; you can also specify a filename by using the PrToFileName argument. 
		///	If PrintToFile is False or omitted, no prompt is displayed, the object prints to the printer. If the specified printer isn't hooked up, an error occurs.</param>
		/// <param name="collate">An optional argument. True to collate multiple copies. The default value is False.</param>
		/// <param name="prToFileName">An optional argument. If PrintToFile is True, the name of the file you are printing to. If PrintToFile is omitted or False, PrToFileName is ignored. If you print to a file and omit PrToFileName, the user gets a prompt to enter the filename.</param>
		[Description("")]
		public void PrintOut(object from, object to, object copies, object preview, object activePrinter, object printToFile, object collate, object prToFileName) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("PrintOut", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {from, to, copies, preview, activePrinter, printToFile, collate, prToFileName});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Prints the object.
		/// </summary>
		/// <param name="from">An optional argument. The page number at which to start printing. If this argument is omitted, printing begins with the first page.</param>
		/// <param name="to">An optional argument. The page number at which to stop printing. If this argument is omitted, printing ends with the last page.</param>
		/// <param name="copies">An optional argument. The number of copies to print. If this argument is omitted, one copy is printed.</param>
		/// <param name="preview">An optional argument. True to preview the object before printing it. If this argument is omitted, False is assumed (the object isn't previewed before it's printed).</param>
		/// <param name="activePrinter">An optional argument. The new name of the active printer.</param>
		/// <param name="printToFile">An optional argument. True prints the object to a file. If PrToFileName is omitted, the user is prompted for a filename; you can also specify a filename by using the PrToFileName argument. 
		///	If PrintToFile is False or omitted, no prompt is displayed, the object prints to the printer. If the specified printer isn't hooked up, an error occurs.</param>
		/// <param name="collate">An optional argument. True to collate multiple copies. The default value is False.</param>
		[Description("")]
		public void PrintOut2(object from, object to, object copies, object preview, object activePrinter, object printToFile, object collate) {
			try {
				if (this.IsConnected) {
					// Same "PrintOut" member as PrintOut, without the trailing file name argument.
					xlEvents.WorksheetObj.GetType().InvokeMember("PrintOut", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {from, to, copies, preview, activePrinter, printToFile, collate});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Displays the sheet in print preview mode. In this mode, one or more pages are displayed at reduced magnification 
		/// on the screen so that you can choose different printing options before you actually print. 
		/// </summary>
		/// <param name="enableChanges">An optional argument. True to enable changes to the page setup or the layout of the displayed object when you change margins, header or footer locations, and column widths. The default value is False.</param>
		[Description("")]
		public void PrintPreview(object enableChanges) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("PrintPreview", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {enableChanges});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Protects a sheet or chart so it can't be modified. Users can still enter data in the cells.
		/// </summary>
		/// <param name="password">An optional argument. A string (case sensitive) that specifies the password required to unprotect the sheet. 
		/// If the password is omitted, users don't have to enter a password to unprotect the sheet. If the password is specified, it must be supplied for the sheet to be unprotected.</param>
		/// <param name="drawingObjects">An optional argument. True to protect the drawing objects (charts, buttons, text boxes, etc.) in the sheet. If omitted, False is assumed (users can't modify drawing objects on the protected sheet).</param>
		/// <param name="contents">An optional argument. True to protect the contents of the sheet. If omitted, True is assumed.</param>
		/// <param name="scenarios">An optional argument. True to allow users to change scenarios on the protected sheet, provided that the sheet is a worksheet. This argument is ignored if the object is a chart sheet. If omitted, False is assumed (users can't change scenarios on the protected sheet).</param>
		/// <param name="userInterfaceOnly">An optional argument. True to protect the user interface, but not the macros. If omitted, False is assumed (protects both the user interface and the macros).</param>
		[Description("")]
		public void Protect(object password, object drawingObjects, object contents, object scenarios, object userInterfaceOnly) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("Protect", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {password, drawingObjects, contents, scenarios, userInterfaceOnly});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Returns a Rectangle object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object Rectangles(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("Rectangles", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Clears all manual changes in the Excel sheet module's page break locations and returns the page break locations to Automatic Page Breaks mode.
		/// </summary>
		[Description("")]
		public void ResetAllPageBreaks() {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("ResetAllPageBreaks", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, null);
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Saves recently made changes to the sheet. 
		/// </summary>
		/// <param name="filename">An optional string; the filename to save the object with. The filename can include a full path. If no path is specified, Microsoft Excel uses the current folder.</param>
		/// <param name="fileFormat">An optional argument; one of the Excel file format types. If omitted, Excel uses the current file format.</param>
		/// <param name="password">An optional argument; A password string (case-sensitive) with a maximum of 15 characters. If password protection is enabled, Excel prompts for a password. If omitted, password protection isn't used.</param>
		/// <param name="writeResPassword">An optional argument; A password string that's required to save changes to the object. If omitted, password protection isn't used.</param>
		/// <param name="readOnlyRecommended">An optional argument; True if Excel displays a message recommending that the user open the file as read-only.</param>
		/// <param name="createBackup">An optional argument; True if Excel creates a backup file when the file is saved.</param>
		/// <param name="addToMru">An optional argument; True to add the workbook to the list of recently used files. The default value is True.</param>
		/// <param name="textCodepage">An optional argument; ignored in the English-language version of Excel.</param>
		/// <param name="textVisualLayout">An optional argument; ignored in the English-language version of Excel.</param>
		[Description("")]
		public void SaveAs(string filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup, object addToMru, object textCodepage, object textVisualLayout) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {filename, fileFormat, password, writeResPassword, readOnlyRecommended, createBackup, addToMru, textCodepage, textVisualLayout});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Returns a Scenario object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object Scenarios(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("Scenarios", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a ScrollBar object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object ScrollBars(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("ScrollBars", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Selects the sheet.
		/// </summary>
		/// <param name="replace">An optional argument. True to replace the current selection with the new sheet. False to add the new sheet to the group of already selected sheets.</param>
		[Description("")]
		public void DoSelect(object replace) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {replace});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Specifies a background picture for a sheet. 
		/// </summary>
		/// <param name="fileName">A String value that specifies the file name of the graphic to use as a background picture. If this is an empty string (" "), Excel removes the background picture.</param>
		[Description("")]
		public void SetBackgroundPicture(string fileName) {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("SetBackgroundPicture", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {fileName});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Shows all hidden rows and columns.
		/// </summary>
		[Description("")]
		public void ShowAllData() {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("ShowAllData", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, null);
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Displays a built-in data form.
		/// </summary>
		[Description("")]
		public void ShowDataForm() {
			try {
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("ShowDataForm", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, null);
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Returns a Spinner object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object Spinners(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("Spinners", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns a TextBox object for a specified control on an Excel sheet module.
		/// </summary>
		/// <param name="index">The control's name or index number. If you specify the control's index number, it must be a Long.</param>
		[Description("")]
		public object TextBoxes(object index) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("TextBoxes", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {index});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Removes protection from a sheet or chart so that it can be modified.
		/// </summary>
		/// <param name="password">An optional argument. A string (case sensitive) that specifies the password required to unprotect the sheet. If omitted, the sheet is unprotected without a password. It must be supplied if the sheet is to be unprotected.</param>
		[Description("")]
		public void Unprotect(object password) {
			try	{
				if (this.IsConnected) {
					xlEvents.WorksheetObj.GetType().InvokeMember("Unprotect", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {password});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
		}

		/// <summary>
		/// Queries the mapped XML sources for this ListObject and returns the values as an array.
		/// </summary>
		/// <param name="xpath">To limit results to a single instance within a repeating area, specify an XPath distance. XPath distance is a string that indicates the position of a target node from another node in the XML file. For example, if the XmlDataQuery method were invoked on a ListColumn object, the second argument refers to the target node from the mapped element position.</param>
		/// <param name="selectionNamespaces">Optional argument. A string that contains the namespace declarations for the contents of the xpath argument.</param>
		/// <param name="map">An optional argument. The map that should be used in executing the XPath query (if multiple maps have been linked to the sheet). If this argument is omitted, the first applicable map is used.</param>
		[Description("")]
		public object XmlDataQuery(string xpath, object selectionNamespaces, object map) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("XmlDataQuery", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {xpath, selectionNamespaces, map});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Gets an XPathNavigator object that represents a portion of the mapped XML in the Worksheet (and optionally filtered by XPath).
		/// </summary>
		/// <param name="xpath">To limit results to a single instance within a repeating area, specify an XPath distance. XPath distance is a string that indicates the position of a target node from another node in the XML file. For example, if the XmlDataQuery method were invoked on a ListColumn object, the second argument refers to the target node from the mapped element position.</param>
		/// <param name="selectionNamespaces">Optional argument. A string that contains the namespace declarations for the contents of the xpath argument.</param>
		/// <param name="map">An optional argument. The map that should be used in executing the XPath query (if multiple maps have been linked to the sheet). If this argument is omitted, the first applicable map is used.</param>
		[Description("")]
		public object XmlMapQuery(string xpath, object selectionNamespaces, object map) {
			try {
				if (this.IsConnected) {
					return xlEvents.WorksheetObj.GetType().InvokeMember("XmlMapQuery", System.Reflection.BindingFlags.InvokeMethod, null, xlEvents.WorksheetObj, new object[] {xpath, selectionNamespaces, map});
				}
			} catch (System.Exception exc) {
				MainModule.DoError(this, exc);
			}
			return null;
		}

		/// <summary>
		/// Returns the bare file name kept by the Document setter. It is never a full path.
		/// </summary>
		internal override string GetDocumentName() {
			return document;
		}

		/// <summary>
		/// Resolves each named form control to its live object on the sheet through
		/// OLEObjects(name).Object, then raises Activate. Controls with an empty name are skipped.
		/// </summary>
		internal void DoSheetActivate() {
			// Read once, so the liveness probe runs once per activation and not once per control.
			// When not connected it is null, and every named control is then reported as not
			// found.
			object oControl = null, oWorkSheet = WorksheetObj;
			// bind the form controls to their objects on the sheet
			try {
				// Each control is bound on its own. One failing lookup is reported with the
				// control's name and does not stop the rest.
				foreach (ADXMSFormsControl o in CtrlByIndex.GetValueList()) {
					if (o.ControlName != String.Empty) {
						try {
							oControl = oWorkSheet.GetType().InvokeMember("OLEObjects", System.Reflection.BindingFlags.InvokeMethod, null, oWorkSheet, new object[]{o.ControlName});
							// The inner Object, not the OLEObject wrapper, is what gets stored on
							// the control.
							if (oControl != null)
								o.ControlObj = oControl.GetType().InvokeMember("Object", System.Reflection.BindingFlags.GetProperty, null, oControl, null);
						} catch (System.Exception exOCtrls) {
							MainModule.DoError(this, new System.ApplicationException("The '"+o.ControlName+"' is not found.",exOCtrls));
						} finally {
							// The wrapper is released right after its inner object is taken, so
							// the OLEObject reference is not held across activations.
							if (oControl != null) Globals.ReleaseComObject(oControl);
							// Cleared, so a later control whose lookup throws does not release this one again.
							oControl = null;
						}
					}
				}
			} catch (System.Exception exc) {
				// Covers failures outside the per-control lookups, for example while enumerating
				// the control list.
				MainModule.DoError(this, exc);
			} finally {
				// Raised in finally, so Activate fires even when binding failed. Handlers may see
				// some controls with no object.
				if (Activate != null) {
					try {
						Activate(this, System.EventArgs.Empty);
					} catch (System.Exception e) {
						// Handler exceptions are wrapped and reported instead of propagating back
						// into the host's event call.
						MainModule.DoError(this, OBDELIXExternalException.Wrap(e));
					}
				}
			}
			
		}

		/// <summary>
		/// Creates the events helper on the first call only. Later calls update the base class, but
		/// the helper keeps the module it was first built with.
		/// </summary>
		internal override void SetMainModule(OBDELIXAddinModule module) {
			base.SetMainModule(module);
			if (xlEvents == null) 
				xlEvents = new ExcelWorksheetEvents(module, this);
		}
		#endregion
	}
}
