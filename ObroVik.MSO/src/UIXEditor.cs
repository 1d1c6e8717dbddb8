/*
 * Drop-down property-grid editors that each fill one reusable ListBox from a designer, show it
 * through IWindowsFormsEditorService and return the picked string. Every EditValue follows the
 * same path: get the editor service and designer host, find the matching designer, clear and scan
 * the list, block in DropDownControl until a mouse-up in the list calls CloseDropDown, then read
 * SelectedIndex. Where a class has a NewValue field, it holds the picked name only when that name
 * differs from the incoming value, and it is reset to empty at the start of each edit. An
 * exception inside EditValue is shown in a message box and the value reached so far is returned.
 * The workbook editor adds Browse and Create entries that add a document through the designer, and
 * the document-properties editor also writes the chosen property's value back to the component.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System;

namespace ObroVik.MSO {
	#region ADXMSFormsControlNameEditor
	/// <summary>
	/// Lists control names in sorted order; the one ListBox is built here and refilled on every
	/// edit.
	/// </summary>
	internal class ADXMSFormsControlNameEditor : UITypeEditor {
		private IWindowsFormsEditorService edSvc = null;
		private ListBox listBox = null;

		public ADXMSFormsControlNameEditor() {
			listBox = new ListBox();
			listBox.MouseUp += new MouseEventHandler(listBox_MouseUp);
			listBox.BorderStyle = BorderStyle.None;
			listBox.Sorted = true;
			listBox.HorizontalScrollbar = true;
		}

		/// <summary>
		/// Two designer hops are needed: the edited control's designer must be an
		/// ADXMSFormsControlDesigner, and the designer of its Module must be an MSFormsDesigner,
		/// before the list is scanned; any missing service or other designer type returns the value
		/// unchanged.
		/// </summary>
		public override System.Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, System.Object value) {
			if (context != null && context.Instance != null && provider != null) {
				try {
					edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
					if (edSvc != null) {
						IDesignerHost desService = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
						if (desService != null) {
							IDesigner designer = desService.GetDesigner(context.Instance as IComponent);
							if (designer is ADXMSFormsControlDesigner) {
								designer = desService.GetDesigner((designer as ADXMSFormsControlDesigner).Module as IComponent);
								if (designer is MSFormsDesigner) {
									listBox.Items.Clear();
									(designer as MSFormsDesigner).ScanMSFormsControls(listBox, context.Instance as ObroVik.MSO.ADXMSFormsControl);
									// DropDownControl does not return until the drop-down is
									// closed, so SelectedIndex is read only after the user's
									// choice.
									edSvc.DropDownControl(listBox);
									// With no selection (index -1) the incoming value is returned
									// as it was.
									if (listBox.SelectedIndex > -1) {
										value = (String)listBox.Items[listBox.SelectedIndex];
									}
								}
							}
						}
					}
				}
				catch (Exception ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			return value;
		}

		/// <summary>
		/// Closing on any mouse release makes a single click pick an item; edSvc was set by
		/// EditValue before the list was shown.
		/// </summary>
		private void listBox_MouseUp(object sender, MouseEventArgs e) {
			edSvc.CloseDropDown();
		}

		/// <summary>
		/// The drop-down style is offered only when there is a component instance to edit;
		/// otherwise the base editor style applies.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if (context != null && context.Instance != null) {
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}
	}
	#endregion

	#region OBDELIXExcelWorkbookNameEditor
	/// <summary>
	/// Keeps its list unsorted so that the two command entries stay at indexes 0 and 1, with
	/// scanned workbooks after them.
	/// </summary>
	internal class OBDELIXExcelWorkbookNameEditor : UITypeEditor {
		private IWindowsFormsEditorService edSvc = null;
		private ListBox listBox = null;
		/// <summary>
		/// True only after the Create path has added a document in the current edit; reset at the
		/// start of each edit.
		/// </summary>
		private bool created = false;
		private string newValue = string.Empty;

		public OBDELIXExcelWorkbookNameEditor() {
			listBox = new ListBox();
			listBox.MouseUp += new MouseEventHandler(listBox_MouseUp);
			listBox.BorderStyle = BorderStyle.None;
			listBox.Sorted = false;
			listBox.HorizontalScrollbar = true;
		}

		public String NewValue {
			get {
				return newValue;
			}
			set {
				newValue = value;
				// Setting NewValue to empty also clears Created, so both read as "nothing new".
				if (newValue == string.Empty) created = false;
			}
		}

		public bool Created {
			get {
				return created;
			}
		}

		public override System.Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, System.Object value) {

			// Both results are reset so that the outcome of an earlier edit is not read as this
			// one's.
			created = false;
			newValue = string.Empty;

			if (context != null && context.Instance != null && provider != null) {
				try {
					edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
					if (edSvc != null) {
						IDesignerHost desService = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
						if (desService != null) {

							IDesigner designer = desService.GetDesigner(context.Instance as IComponent);
							if (designer is MSFormsDesigner) {
								listBox.Items.Clear();
								// These two entries must be added before ScanDocuments so that the
								// duplicate checks below can start at index 2.
								listBox.Items.Add(" < Create... >");
								listBox.Items.Add(" < Browse... >");
								(designer as MSFormsDesigner).ScanDocuments(listBox, ".XLS", ".XLT");
								edSvc.DropDownControl(listBox);

								// FindString gives the index of the Browse entry; with no
								// selection SelectedIndex is -1 and matches neither entry.
								if (listBox.SelectedIndex == listBox.FindString(" < Browse... >")) {

									using ( System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog() ) {

										openFileDialog.AddExtension = false;
										openFileDialog.CheckFileExists = true;
										openFileDialog.CheckPathExists = true;
										openFileDialog.DefaultExt = "xls";
										openFileDialog.DereferenceLinks = false;
										openFileDialog.Filter = "Microsoft Excel Files (*.xls;*.xlt)|*.xls;*.xlt";
										openFileDialog.FilterIndex = 0;
										openFileDialog.Multiselect = false;
										openFileDialog.ReadOnlyChecked = false;
										openFileDialog.RestoreDirectory = true;
										openFileDialog.ShowReadOnly = false;
										openFileDialog.Title = "Add Excel Workbook/Template";

										if (openFileDialog.ShowDialog() == DialogResult.OK) {
											bool exists = false;
											string fname = System.IO.Path.GetFileName(openFileDialog.FileName);
											// Starts at 2 to skip the command entries, so that a
											// file already listed is not added a second time.
											for (int i = 2; i < listBox.Items.Count; i++) {
												if (Globals.CompareOBDELIXStrings((string)listBox.Items[i], fname)) {
													exists = true;
													break;
												}
											}
											// AddDocument returns the name to store; an empty
											// result returns the original value with NewValue left
											// empty.
											fname = (designer as MSFormsDesigner).AddDocument(openFileDialog.FileName);
											if (fname != string.Empty) {
												if (!exists) listBox.Items.Add(fname);
											}
											else {
												return value;
											}
											// Re-picking the current workbook leaves NewValue
											// empty, so only a real change is reported.
											if ((string)value != fname) {
												newValue = fname;
												value = newValue;
											}
										}
									}

									// The Browse path always ends here, whether the file dialog
									// was cancelled or a file was added.
									return value;
								}

								if (listBox.SelectedIndex == listBox.FindString(" < Create... >")) {

									ObroVik.MSO.OBDELIXCreateDocumentForm form = null;

									try {
										form = new OBDELIXCreateDocumentForm();
										form.Designer = designer as MSFormsDesigner;
										form.ModuleType = "Excel";
										form.Text = "Create a new Excel workbook/template.";
										form.SwitchText = "Workbook";
										form.DialogText = "Save Excel Workbook/Template";

										(designer as MSFormsDesigner).GetDTE();
										string projectFullName = (designer as MSFormsDesigner).GetProjectFullName();

										// For a project C:\P\Demo.csproj and an active document
										// Form1.cs this gives C:\P\Form1.xls.
										form.FullName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(projectFullName), System.IO.Path.GetFileNameWithoutExtension((designer as MSFormsDesigner).GetActiveDocument())) + ".xls";
										// The property name takes the project name without
										// extension, e.g. Demo.csproj gives _OBDELIX_Demo.
										form.PropertyName = "_OBDELIX_" + System.IO.Path.GetFileNameWithoutExtension(projectFullName);
										// For Demo.csproj this gives "Created for the Demo
										// project.".
										form.PropertyValue = "Created for the " + System.IO.Path.GetFileNameWithoutExtension(projectFullName) + " project.";

										// The form must return OK and the file must exist on disk;
										// otherwise the value passes through unchanged.
										if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK && System.IO.File.Exists(form.FullName)) {
											bool exists = false;
											string fname = System.IO.Path.GetFileName(form.FullName);
											for (int i = 2; i < listBox.Items.Count; i++) {
												if (Globals.CompareOBDELIXStrings((string)listBox.Items[i], fname)) {
													exists = true;
													break;
												}
											}
											fname = (designer as MSFormsDesigner).AddDocument(form.FullName);
											if (fname != string.Empty) {
												// Created is set only here, once the new workbook
												// has been added through the designer.
												created = true;
												if (!exists) listBox.Items.Add(fname);

												// The generated property name and value go into the
												// edited component's PropertyId and PropertyValue
												// through TypeDescriptor; a component without those
												// properties is left as it is.
												System.ComponentModel.PropertyDescriptor prop =
													TypeDescriptor.GetProperties(context.Instance)["PropertyId"];
												if (prop != null) {
													prop.SetValue(context.Instance, form.PropertyName);
												}

												prop = TypeDescriptor.GetProperties(context.Instance)["PropertyValue"];
												if (prop != null) {
													prop.SetValue(context.Instance, form.PropertyValue);
												}
											}
											else {
												return value;
											}
											if ((string)value != fname) {
												newValue = fname;
												value = newValue;
											}
										}
									}
									finally {
										// The form is disposed on every exit, including the early
										// return and exceptions.
										if (form != null) form.Dispose();
									}

									return value;
								}

								// Both command entries return above, so any index above 0 here is
								// a scanned or added workbook name, and -1 keeps the current
								// value.
								if (listBox.SelectedIndex > 0) {
									if ((string)value != (string)listBox.Items[listBox.SelectedIndex]) {
										newValue = (string)listBox.Items[listBox.SelectedIndex];
										value = newValue;
									}
								}
							}
						}
					}
				}
				catch (Exception ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			return value;
		}

		private void listBox_MouseUp(object sender, MouseEventArgs e) {
			edSvc.CloseDropDown();
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if (context != null && context.Instance != null) {
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}
	}
	#endregion

	#region OBDELIXExcelWorksheetNameEditor
	/// <summary>
	/// Lists worksheet names in sorted order; NewValue stays empty unless a different sheet is
	/// picked.
	/// </summary>
	internal class OBDELIXExcelWorksheetNameEditor : UITypeEditor {
		private IWindowsFormsEditorService edSvc = null;
		private ListBox listBox = null;
		private String newValue = string.Empty;

		public OBDELIXExcelWorksheetNameEditor() {
			listBox = new ListBox();
			listBox.MouseUp += new MouseEventHandler(listBox_MouseUp);
			listBox.BorderStyle = BorderStyle.None;
			listBox.Sorted = true;
			listBox.HorizontalScrollbar = true;
		}

		public String NewValue {
			get {
				return newValue;
			}
			set {
				newValue = value;
			}
		}

		public override System.Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, System.Object value) {

			newValue = string.Empty;

			try {
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null) {
					IDesignerHost desService = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
					if (desService != null) {

						IDesigner designer = desService.GetDesigner(context.Instance as IComponent);
						if (designer is MSFormsDesigner) {
							// The list is cleared and then filled with the worksheets of the
							// document named by the edited module's GetDocumentName.
							listBox.Items.Clear();
							(designer as MSFormsExcelDesigner).ScanWorksheets(listBox, (context.Instance as OBDELIXDocumentModule).GetDocumentName());
							edSvc.DropDownControl(listBox);

							// A selection equal to the current value is returned as it is, leaving
							// NewValue empty.
							if (listBox.SelectedIndex > -1) {
								if ((string)value != (string)listBox.Items[listBox.SelectedIndex]) {
									newValue = (string)listBox.Items[listBox.SelectedIndex];
									value = newValue;
								}
							}
						}
					}
				}
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
			return value;
		}

		private void listBox_MouseUp(object sender, MouseEventArgs e) {
			edSvc.CloseDropDown();
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if (context != null && context.Instance != null) {
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}
	}
	#endregion

	#region OBDELIXDocumentPropertiesEditor
	/// <summary>
	/// propValues is read at the list's selected index, so the list is used position by position
	/// alongside it and stays unsorted.
	/// </summary>
	internal class OBDELIXDocumentPropertiesEditor : UITypeEditor {
		private IWindowsFormsEditorService edSvc = null;
		private ListBox listBox = null;
		private string newValue = string.Empty;

		public OBDELIXDocumentPropertiesEditor() {
			listBox = new ListBox();
			listBox.MouseUp += new MouseEventHandler(listBox_MouseUp);
			listBox.BorderStyle = BorderStyle.None;
			listBox.Sorted = false;
			listBox.HorizontalScrollbar = true;
		}

		public String NewValue {
			get {
				return newValue;
			}
			set {
				newValue = value;
			}
		}

		public override System.Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, System.Object value) {

			newValue = string.Empty;

			try {
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null) {
					IDesignerHost desService = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
					if (desService != null) {

						IDesigner designer = desService.GetDesigner(context.Instance as IComponent);
						if (designer is MSFormsDesigner) {
							listBox.Items.Clear();
							// ScanProperties fills this with one value for each property name it
							// adds to the list.
							System.Collections.ArrayList propValues = new System.Collections.ArrayList();
							(designer as MSFormsDesigner).ScanProperties(listBox, (context.Instance as OBDELIXDocumentModule).GetDocumentName(), propValues);
							edSvc.DropDownControl(listBox);
							// The PropertyValue write below runs even when the same name is picked
							// again, so the stored value is refreshed from the document every
							// time.
							if (listBox.SelectedIndex > -1) {
								if ((string)value != (string)listBox.Items[listBox.SelectedIndex]) {
									newValue = (string)listBox.Items[listBox.SelectedIndex];
									value = newValue;
								}
								System.ComponentModel.PropertyDescriptor prop =
									TypeDescriptor.GetProperties(context.Instance)["PropertyValue"];
								if (prop != null) {
									// For example, picking the item at index 2 writes
									// propValues[2].ToString() into the component's PropertyValue.
									prop.SetValue(context.Instance, propValues[listBox.SelectedIndex].ToString());
								}
							}
						}
					}
				}
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
			return value;
		}

		private void listBox_MouseUp(object sender, MouseEventArgs e) {
			edSvc.CloseDropDown();
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if (context != null && context.Instance != null) {
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}
	}
	#endregion

	#region OBDELIXProgIdEditor
	/// <summary>
	/// Lists ProgIDs in sorted order; which ones depends on the property being edited.
	/// </summary>
	internal class OBDELIXProgIdEditor : UITypeEditor {
		private IWindowsFormsEditorService edSvc = null;
		private ListBox listBox = null;
		private String newValue = string.Empty;

		public OBDELIXProgIdEditor() {
			listBox = new ListBox();
			listBox.MouseUp += new MouseEventHandler(listBox_MouseUp);
			listBox.BorderStyle = BorderStyle.None;
			listBox.Sorted = true;
			listBox.HorizontalScrollbar = true;
		}

		public String NewValue {
			get {
				return newValue;
			}
			set {
				newValue = value;
			}
		}

		public override System.Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, System.Object value) {

			newValue = string.Empty;

			try {
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null) {
					IDesignerHost desService = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
					if (desService != null) {

						// Uses the designer of the root component rather than that of the edited
						// instance, and needs it to be an AddinModuleDesigner.
						IDesigner designer = desService.GetDesigner(desService.RootComponent);
						if (designer is AddinModuleDesigner) {
							listBox.Items.Clear();
							// ModuleProgID is filled by ScanAdditionalModules and PageProgID by
							// ScanOlPropertyPages; any other property name leaves the list empty,
							// so nothing can be picked and the value stays.
							if (Globals.CompareOBDELIXStrings(context.PropertyDescriptor.Name, "ModuleProgID")) {
								(designer as AddinModuleDesigner).ScanAdditionalModules(listBox);
							}
							else if (Globals.CompareOBDELIXStrings(context.PropertyDescriptor.Name, "PageProgID")) {
								(designer as AddinModuleDesigner).ScanOlPropertyPages(listBox);
							}
							// As in the editors above, the value and NewValue change only when a
							// listed item different from the current value is picked.
							edSvc.DropDownControl(listBox);
							if (listBox.SelectedIndex > -1) {
								if ((string)value != (string)listBox.Items[listBox.SelectedIndex]) {
									newValue = (string)listBox.Items[listBox.SelectedIndex];
									value = newValue;
								}
							}
						}
					}
				}
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
			return value;
		}

		private void listBox_MouseUp(object sender, MouseEventArgs e) {
			edSvc.CloseDropDown();
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if (context != null && context.Instance != null) {
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}
	}
	#endregion

	#region OBDELIXShimProgIdEditor
	/// <summary>
	/// Lists shim project ProgIDs in sorted order, filled from the root AddinModuleDesigner.
	/// </summary>
	internal class OBDELIXShimProgIdEditor : UITypeEditor {
		private IWindowsFormsEditorService edSvc = null;
		private ListBox listBox = null;
		private String newValue = string.Empty;

		public OBDELIXShimProgIdEditor() {
			listBox = new ListBox();
			listBox.MouseUp += new MouseEventHandler(listBox_MouseUp);
			listBox.BorderStyle = BorderStyle.None;
			listBox.Sorted = true;
			listBox.HorizontalScrollbar = true;
		}

		public String NewValue {
			get {
				return newValue;
			}
			set {
				newValue = value;
			}
		}

		public override System.Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, System.Object value) {

			newValue = string.Empty;

			try {
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null) {
					IDesignerHost desService = provider.GetService(typeof(IDesignerHost)) as IDesignerHost;
					if (desService != null) {

						// The designer is looked up for the root component, as in
						// OBDELIXProgIdEditor, and any other designer type returns the value
						// unchanged.
						IDesigner designer = desService.GetDesigner(desService.RootComponent);
						if (designer is AddinModuleDesigner) {
							listBox.Items.Clear();
							(designer as AddinModuleDesigner).ScanShimProjects(listBox);
							edSvc.DropDownControl(listBox);
							// With no selection, or with the current value picked again, the value
							// is returned as it was and NewValue stays empty.
							if (listBox.SelectedIndex > -1) {
								if ((string)value != (string)listBox.Items[listBox.SelectedIndex]) {
									newValue = (string)listBox.Items[listBox.SelectedIndex];
									value = newValue;
								}
							}
						}
					}
				}
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(ex.Message, ex.Source, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
			return value;
		}

		private void listBox_MouseUp(object sender, MouseEventArgs e) {
			edSvc.CloseDropDown();
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if (context != null && context.Instance != null) {
				return UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}
	}
	#endregion
}
