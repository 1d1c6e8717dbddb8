/*
 * Designer for an Excel sheet module that reaches Excel through late-bound COM calls to fill list
 * boxes and to check edits of the module's properties. Each Excel path resolves the workbook's
 * full path into the base ItemFullName, attaches to a running Excel or starts one, and takes the
 * workbook from the already open ones via FindDocument or opens it. It then reads worksheets,
 * shapes or custom document properties. Its finally blocks close only a workbook the code opened,
 * quit only an Excel it started, and release the COM references they hold. Initialize must run
 * first, since the scans and property checks read the instance field it sets.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Win32;
using System.Reflection;

using System.IO;
using System.Runtime.InteropServices;
using ObroVik.MSO;

namespace ObroVik.MSO
{	
	internal class MSFormsExcelDesigner : MSFormsDesigner
	{
		/// <summary>
		/// Set by Initialize with an 'as' cast, so it is null when the designed component is not an
		/// OBDELIXExcelSheetModule; ScanMSFormsControls and every property write in
		/// ComponentPropertyChanging go through it.
		/// </summary>
		private OBDELIXExcelSheetModule instance = null;
		/// <summary>
		/// Built once on first read of Verbs and returned unchanged afterwards.
		/// </summary>
		private DesignerVerbCollection verbCollection = null;
		
		public MSFormsExcelDesigner() : base()
		{
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				// Lazy creation keeps the four verbs and their handlers as one instance for the
				// designer's lifetime.
				if (this.verbCollection == null) 
				{
					this.verbCollection = new DesignerVerbCollection(
						new DesignerVerb[] {
											   new DesignerVerb( "Add MSForms Control", new EventHandler(OnVerbAddMSFormsControl))
											   , new DesignerVerb( "Add CommandBar", new EventHandler(OnVerbAddCommandBar))
											   , new DesignerVerb( "Add Built-in Control", new EventHandler(OnVerbAddBuiltInControl))
											   , new DesignerVerb( "About", new EventHandler(OnVerbAbout))
											   });
				}
				return this.verbCollection;
			}
		}

		public override void Initialize(IComponent component) 
		{
			this.instance = component as OBDELIXExcelSheetModule;
			base.Initialize(component);
		}

		/// <summary>
		/// Walks a COM collection by 1-based index, reads each item's FullName and returns the
		/// first item that Globals.CompareOBDELIXStrings reports equal to docFullName, or null. The
		/// returned object is not released here, so the caller owns it and must release it; every
		/// item that did not match is released in the finally block. A failure reading Count is not
		/// caught and reaches the caller, while a failure on one item only skips that item.
		/// Example: three open workbooks with the second matching releases item 1, returns item 2
		/// and never fetches item 3.
		/// </summary>
		internal override object FindDocument(object collection, string docFullName)
		{
			int cnt = 0, i = 0;
			object rzlt = null, doc = null;
			bool found = false;
			string dName = string.Empty;

			cnt = Convert.ToInt32(collection.GetType().InvokeMember("Count",
				BindingFlags.GetProperty,
				null,
				collection,
				new object[] {}));
			
			// Office collections are 1-based, so i runs from 1 through cnt inclusive; with cnt 0
			// the loop is skipped and null is returned.
			for(i = 1; i <= cnt; i++)
			{
				doc = null;
				try
				{
					doc = collection.GetType().InvokeMember("Item",
						BindingFlags.GetProperty,
						null,
						collection,
						new object[] { i });

					dName = Convert.ToString(doc.GetType().InvokeMember("FullName",
						BindingFlags.GetProperty,
						null,
						doc,
						new object[] {}));

					if(Globals.CompareOBDELIXStrings(dName, docFullName))
					{
						rzlt = doc;
						found = true;
						break;
					}
				}
				catch{}
				finally
				{
					// The found check keeps the match alive for the caller, because this finally
					// block also runs on the break.
					if(doc != null && !found)
						Globals.ReleaseComObject(doc);
				}
			}

			return rzlt;
		}

		/// <summary>
		/// Lists, by name, the controls on the module's worksheet whose OLE ProgId contains the
		/// control's version-independent ProgID. It returns silently when no document or worksheet
		/// is set. It throws when the workbook path is not resolved, when Excel is not installed,
		/// or when the worksheet cannot be reached.
		/// </summary>
		public override void ScanMSFormsControls(ListBox listBox, ADXMSFormsControl control)
		{
			if (this.instance.GetDocumentName() == string.Empty)
				return;
			if (this.instance.Worksheet == string.Empty)
				return;

			// ItemFullName is read only after this call; an empty value means the workbook path
			// was not resolved.
			base.ScanMSFormsControls(listBox, control);
			if (base.ItemFullName == string.Empty)
				throw new ApplicationException("Error: The '" + this.instance.GetDocumentName() + "' document is not found.");
			if (!Globals.IsHostAppInstalled(OBDELIXOfficeHostApp.ohaExcel))
				throw new ApplicationException("Error: Microsoft Excel application is not installed.");

			int i = 0, cnt = 0;
			string itemName, s;
			bool createNew = true, opened = false;
			object app = null, doc = null, item = null, sheets = null, shps = null, shp = null,
				ole = null, oleObj = null, obj = null, workbooks = null;
						
			// Excel's ProgID comes from the shared table at the position Globals.IndexOfApp gives
			// for the Excel host.
			string appId = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaExcel)];
			
			try
			{
				try
				{
					// Throws when no instance is registered as running; the exception is swallowed
					// so app stays null and a new instance is created below.
					app = Marshal.GetActiveObject(appId);
				}
				catch{}

				// createNew becomes false for an attached instance, so the finally block will not
				// quit an Excel the user already had open.
				if (app != null)
					createNew = false;
				else 
				{
					// With throwOnError false an unregistered ProgID gives a null type, and
					// Activator.CreateInstance then throws ArgumentNullException, which leaves
					// this method after the finally block runs.
					Type type = Type.GetTypeFromProgID(appId, false);
					app = Activator.CreateInstance(type);
				}

				try
				{
					workbooks = app.GetType().InvokeMember("Workbooks",
						BindingFlags.GetProperty,
						null,
						app,
						new object[] {});
					
					// A workbook already open in Excel is reused; only when none matches is it
					// opened, and opened records that the finally block must close it.
					doc = FindDocument(workbooks, base.ItemFullName);
					if(doc == null)
					{
						opened = true;
						doc = workbooks.GetType().InvokeMember("Open",
							BindingFlags.InvokeMethod,
							null,
							workbooks,
							new object[] {base.ItemFullName});
					}
					sheets = doc.GetType().InvokeMember("Worksheets",
						BindingFlags.GetProperty,
						null,
						doc,
						new object[] {}); 
					// Worksheets.Item is indexed here by the sheet name stored in the module, not
					// by position.
					item = sheets.GetType().InvokeMember("Item",
						BindingFlags.GetProperty,
						null,
						sheets,
						new object[] {this.instance.Worksheet});
				}
				catch{}
				// Any failure in the block above, including failing to open the workbook, leaves
				// item null and is reported as this single worksheet error.
				if(item == null)
					throw new ApplicationException("Error: The '" + this.instance.Worksheet + "' worksheet is not found.");
				
				cnt = 0;

				listBox.BeginUpdate();
				shps = item.GetType().InvokeMember("Shapes",
					BindingFlags.GetProperty,
					null,
					item,
					new object[] {}); 

				cnt = Convert.ToInt32(shps.GetType().InvokeMember("Count",
					BindingFlags.GetProperty,
					null,
					shps,
					new object[] {}));

				// Shapes are also indexed from 1 through Count.
				for(i = 1; i <= cnt; i++)
				{
					try
					{
						shp = null;
						oleObj = null;
						s = string.Empty;

						try
						{
							shp = shps.GetType().InvokeMember("Item",
								BindingFlags.InvokeMethod,
								null,
								shps,
								new object[] {i});

							// A shape with no OLE object throws on OLEFormat or ProgId; the inner
							// catch leaves s empty so that shape is skipped.
							oleObj = shp.GetType().InvokeMember("OLEFormat",
								BindingFlags.GetProperty,
								null,
								shp,
								new object[] {});

							s = Convert.ToString(oleObj.GetType().InvokeMember("ProgId",	
								BindingFlags.GetProperty,
								null,
								oleObj,
								new object[] {})); 
						}
						catch{}

						// continue still passes through the finally block below, so oleObj and shp
						// are released for skipped shapes too.
						if (s == null || s == string.Empty)
							continue;

						// A substring match rather than equality, so a versioned ProgId that
						// contains the version-independent one (such as "Lib.Ctl.1" containing
						// "Lib.Ctl") counts; any result other than -1 is a match.
						if(Globals.IndexOfOBDELIXString(s, control.GetVersionIndependentProgID()) != -1)
						{
							obj = null;
							try
							{
								// The first Object is the OLE object's wrapper, and the Object
								// read from it is the control whose Name is listed.
								obj = oleObj.GetType().InvokeMember("Object",
									BindingFlags.GetProperty,
									null,
									oleObj,
									new object[] {});

								if(obj != null)
								{
									ole = null;
									try
									{
										ole = obj.GetType().InvokeMember("Object",
											BindingFlags.GetProperty,
											null,
											obj,
											new object[] {});

										itemName = Convert.ToString(ole.GetType().InvokeMember("Name",	
											BindingFlags.GetProperty,
											null,
											ole,
											new object[] {})); 

										listBox.Items.Add(itemName);
									}
									finally
									{
										if(ole != null)
											Globals.ReleaseComObject(ole);
									}
								}
							}
							finally
							{
								if(obj != null)
									Globals.ReleaseComObject(obj);
							}
						}
					}
					finally
					{
						// Released innermost-first, after the nested finally blocks have already
						// released ole and obj.
						if(oleObj != null)
							Globals.ReleaseComObject(oleObj);
						if(shp != null)
							Globals.ReleaseComObject(shp);
					}
				}
			}
			finally
			{
				// Runs on every exit, including the early throws inside the try, and releases
				// children (shapes, sheet) before the workbook and the application.
				listBox.EndUpdate();
				if(shps != null)
					Globals.ReleaseComObject(shps);
				if(item != null)
					Globals.ReleaseComObject(item);
				if(doc != null)
				{
					// Close gets Type.Missing for all three of its optional parameters and runs
					// only for a workbook this method opened, never for one the user had open.
					if (opened)
						doc.GetType().InvokeMember("Close",
							BindingFlags.InvokeMethod,
							null,
							doc,
							new object[] { Type.Missing, Type.Missing, Type.Missing });
					Globals.ReleaseComObject(doc);
				}
				if(sheets != null)
					Globals.ReleaseComObject(sheets);
				if(workbooks != null)
					Globals.ReleaseComObject(workbooks);
				if(app != null)
				{
					// Quit runs only when this method created the Excel instance; an attached
					// instance is only released.
					if(createNew)
						app.GetType().InvokeMember("Quit",
							BindingFlags.InvokeMethod,
							null,
							app,
							new object[] {});
					Globals.ReleaseComObject(app);
				}
			}
		}

		/// <summary>
		/// Fills listBox with the names of the workbook's custom document properties and appends
		/// each matching value to values in the same step, so new names and values line up by
		/// position. An empty documentName returns without doing anything. The workbook path comes
		/// from the base ScanProperties call, and the Excel attach, open and release steps follow
		/// ScanMSFormsControls.
		/// </summary>
		public override void ScanProperties(ListBox listBox, string documentName, ArrayList values)
		{
			if (documentName == string.Empty)
				return;
			
			base.ScanProperties(listBox, documentName, values);
			if (base.ItemFullName == string.Empty)
				throw new ApplicationException("Error: The '" + documentName + "' workbook is not found.");
			if (!Globals.IsHostAppInstalled(OBDELIXOfficeHostApp.ohaExcel))
				throw new ApplicationException("Error: Microsoft Excel application is not installed.");

			int i = 0, cnt = 0;
			string s;
			object value;
			bool createNew = true, opened = false;
			object app = null, doc = null, prop = null, prps = null, workbooks = null;
			
			string appId = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaExcel)];
			
			try
			{
				try
				{
					app = Marshal.GetActiveObject(appId);
				}
				catch{}

				if (app != null)
					createNew = false;
				else 
				{
					Type type = Type.GetTypeFromProgID(appId);
					app = Activator.CreateInstance(type);
				}

				cnt = 0;
				// One catch covers opening the workbook and the whole loop, so any failure is
				// swallowed and the list keeps only the entries added before it.
				try
				{
					workbooks = app.GetType().InvokeMember("Workbooks",
						BindingFlags.GetProperty,
						null,
						app,
						new object[] {});
					
					doc = FindDocument(workbooks, base.ItemFullName);
					if(doc == null)
					{
						opened = true;
						doc = workbooks.GetType().InvokeMember("Open",
							BindingFlags.InvokeMethod,
							null,
							workbooks,
							new object[] {base.ItemFullName});
					}

					prps = doc.GetType().InvokeMember("CustomDocumentProperties",
						BindingFlags.GetProperty,
						null,
						doc,
						new object[] {});

					cnt = Convert.ToInt32(prps.GetType().InvokeMember("Count",
						BindingFlags.GetProperty,
						null,
						prps,
						new object[] {}));

					listBox.BeginUpdate();
					// Custom document properties are indexed from 1 through Count.
					for(i = 1; i <= cnt; i++)
					{
						prop = null;
						value = null;
						s = string.Empty;
						try
						{
							prop = prps.GetType().InvokeMember("Item",
								BindingFlags.GetProperty,
								null,
								prps,
								new object[] { i });

							s = Convert.ToString(prop.GetType().InvokeMember("Name",
								BindingFlags.GetProperty,
								null,
								prop,
								new object[] {}));

							value = prop.GetType().InvokeMember("Value",
								BindingFlags.GetProperty,
								null,
								prop,
								new object[] {});
							// A property with an empty name is skipped for both lists, which keeps
							// listBox and values aligned.
							if(s != string.Empty && s != null)
							{
								listBox.Items.Add(s);
								values.Add(value);
							}
						}
						finally
						{
							if(prop != null)
								Globals.ReleaseComObject(prop);
						}
					}
				}
				catch{}
			}
			finally
			{
				// EndUpdate also runs when BeginUpdate was never reached because opening the
				// workbook failed.
				listBox.EndUpdate();
				if(prps != null)
					Globals.ReleaseComObject(prps);
				if(doc != null)
				{
					if (opened)
						doc.GetType().InvokeMember("Close",
							BindingFlags.InvokeMethod,
							null,
							doc,
							new object[] { Type.Missing, Type.Missing, Type.Missing });
					Globals.ReleaseComObject(doc);
				}
				if(workbooks != null)
					Globals.ReleaseComObject(workbooks);

				if(app != null)
				{
					if(createNew)
						app.GetType().InvokeMember("Quit",
							BindingFlags.InvokeMethod,
							null,
							app,
							new object[] {});
					Globals.ReleaseComObject(app);
				}
			}
		}

		/// <summary>
		/// Lists the workbook's worksheet names, leaving out any sheet whose name compares equal to
		/// documentName. Unlike the two scans above it resolves the path itself with GetDTE and
		/// GetFullItemName, and throws when no Visual Studio instance is found, when the workbook
		/// is not found, or when Excel is not installed.
		/// </summary>
		public void ScanWorksheets(ListBox listBox, string documentName)
		{
			if (documentName == string.Empty)
				return;
	
			base.GetDTE();
			// DTEObj is only read after GetDTE, which is expected to fill it; null means no Visual
			// Studio process was reached.
			if(base.DTEObj == null)
				throw new ApplicationException("Error: The active process of Visual Studio is not found.");
			base.GetFullItemName(documentName);
			if (base.ItemFullName == string.Empty)
				throw new ApplicationException("Error: The '" + documentName + "' workbook is not found.");
			if (!Globals.IsHostAppInstalled(OBDELIXOfficeHostApp.ohaExcel))
				throw new ApplicationException("Error: Microsoft Excel application is not installed.");

			int i = 0, cnt = 0;
			string item;
			bool createNew = true, opened = false;
			object app = null, doc = null, sht = null, sheets = null, workbooks = null;
			
			string appId = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaExcel)];
			
			try
			{
				try
				{
					app = Marshal.GetActiveObject(appId);
				}
				catch{}

				if (app != null)
					createNew = false;
				else 
				{
					Type type = Type.GetTypeFromProgID(appId);
					app = Activator.CreateInstance(type);
				}

				cnt = 0;
				try
				{
					workbooks = app.GetType().InvokeMember("Workbooks",
						BindingFlags.GetProperty,
						null,
						app,
						new object[] {});
					
					doc = FindDocument(workbooks, base.ItemFullName);
					if(doc == null)
					{
						opened = true;
						doc = workbooks.GetType().InvokeMember("Open",
							BindingFlags.InvokeMethod,
							null,
							workbooks,
							new object[] {base.ItemFullName});
					}
					sheets = doc.GetType().InvokeMember("Worksheets",
						BindingFlags.GetProperty,
						null,
						doc,
						new object[] {}); 
					cnt = Convert.ToInt32(sheets.GetType().InvokeMember("Count",	
						BindingFlags.GetProperty,
						null,
						sheets,
						new object[] {})); 
				}
				catch{}

				// A failure above leaves cnt at 0; this return still runs the finally block, so
				// Excel and the workbook are cleaned up.
				if(cnt == 0)
					return;

				listBox.BeginUpdate();
				for(i = 1; i <= cnt; i++)
				{
					try
					{
						sht = null;
						item = string.Empty;
						try
						{
							sht = sheets.GetType().InvokeMember("Item",
								BindingFlags.GetProperty,
								null,
								sheets,
								new object[] {i});

							item = Convert.ToString(sht.GetType().InvokeMember("Name",
								BindingFlags.GetProperty,
								null,
								sht,
								new object[] {}));

							// A sheet named the same as the workbook is dropped; for documentName
							// "Book1.xls" a sheet called "Book1.xls" is not listed.
							if (Globals.CompareOBDELIXStrings(item, documentName))
								item = string.Empty;
						}
						catch{}
						// Empty names from a failed read or from the exclusion above are not
						// added.
						if (item != null && item != string.Empty)
							listBox.Items.Add(item);
					}
					finally
					{
						if(sht != null)
							Globals.ReleaseComObject(sht);
					}
				}
			}
			finally
			{
				listBox.EndUpdate();

				if(doc != null)
				{
					if (opened)
						doc.GetType().InvokeMember("Close",
							BindingFlags.InvokeMethod,
							null,
							doc,
							new object[] { Type.Missing, Type.Missing, Type.Missing });
					Globals.ReleaseComObject(doc);
				}
				if(sheets != null)
					Globals.ReleaseComObject(sheets);
				if(workbooks != null)
					Globals.ReleaseComObject(workbooks);

				if(app != null)
				{
					if(createNew)
						app.GetType().InvokeMember("Quit",
							BindingFlags.InvokeMethod,
							null,
							app,
							new object[] {});
					Globals.ReleaseComObject(app);
				}
			}
		}

		/// <summary>
		/// Checks a pending change of Document, PropertyId, PropertyValue or Worksheet on the sheet
		/// module against the real workbook. It throws ApplicationException to reject a value that
		/// does not fit and clears or fills dependent properties. The new value is taken from the
		/// property's UITypeEditor or TypeConverter NewValue, which every branch resets in its
		/// finally block.
		/// </summary>
		protected override void ComponentPropertyChanging(object sender, ComponentChangingEventArgs e) 
		{
			base.ComponentPropertyChanging(sender, e);

			// changingHandled is set before any work because the PropertyDescriptor.SetValue calls
			// below can raise this event again; with the flag already true those nested changes
			// skip this block.
			if(!this.changingHandled && e.Member != null && e.Component is OBDELIXExcelSheetModule)
			{
				this.changingHandled = true;
				if(Globals.CompareOBDELIXStrings(e.Member.Name, "Document"))
				{
					// reset starts as true, so a Document change clears PropertyId, PropertyValue
					// and Worksheet unless the editor path below says otherwise or the edit is
					// rejected. The values that
					// depend on the old workbook are cleared with it.
					bool reset = true;
					OBDELIXExcelWorkbookNameEditor editor = null;
					OBDELIXForCheckingPurposesConverter converter = null;
					try
					{
						// The editor and converter are the instances attached to this property
						// through TypeDescriptor; the 'as' casts give null when other types are
						// attached.
						editor = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].
							GetEditor(typeof(UITypeEditor)) as OBDELIXExcelWorkbookNameEditor;
						converter = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].
							Converter as OBDELIXForCheckingPurposesConverter;

						string docName = string.Empty;
						// A value picked in the workbook editor skips the checks: reset then
						// follows editor.Created, so dependent values are cleared only when
						// Created is false, and the finally block still runs.
						if (editor != null && editor.NewValue != string.Empty)
						{
							reset = !editor.Created;
							return;
						}
						if (converter != null)
						{
							docName = converter.NewValue;
						}
						// With no editor value and no converter text, docName stays empty and
						// nothing is checked, so reset stays true and the three dependent
						// properties are cleared.
						if (docName != string.Empty)
						{
							// Only the file name part is kept, so "dir\Book.xls" becomes
							// "Book.xls" before the extension check and the lookup.
							docName = Path.GetFileName(docName);
							// Only .XLT and .XLS extensions are accepted, and
							// Globals.CompareOBDELIXStrings decides how case is treated.
							if(!Globals.CompareOBDELIXStrings(Path.GetExtension(docName), ".XLT") && !Globals.CompareOBDELIXStrings(Path.GetExtension(docName), ".XLS"))
								throw new ApplicationException("Error: The '" + docName + "' document doesn't match format of this property.");

							// When the name is unchanged the Visual Studio lookup is skipped.
							if (!Globals.CompareOBDELIXStrings((e.Component as OBDELIXExcelSheetModule).Document, docName))
							{
								base.GetDTE();
								if (base.DTEObj == null)
									throw new ApplicationException("Error: The active process of Visual Studio is not found.");
								base.GetFullItemName(docName);
								if (base.ItemFullName == string.Empty)
									throw new ApplicationException("Error: The '" + docName	+ "' workbook is not found.");
							}
						}
					}
					catch
					{
						// A rejected Document change keeps the dependent values, and the rethrow
						// lets the designer refuse the edit.
						reset = false;
						throw;
					}
					finally
					{
						// Each descriptor is looked up by name and skipped when missing; these
						// SetValue calls are the nested changes the changingHandled flag protects.
						if(reset)
						{
							PropertyDescriptor p = TypeDescriptor.GetProperties(e.Component)["PropertyId"];
							if(p != null)
								p.SetValue(this.instance, string.Empty);
							p = TypeDescriptor.GetProperties(e.Component)["PropertyValue"];
							if(p != null)
								p.SetValue(this.instance, string.Empty);
							p = TypeDescriptor.GetProperties(e.Component)["Worksheet"];
							if(p != null)
								p.SetValue(this.instance, string.Empty);
						}
						// Clearing NewValue stops a later change from reusing a value meant for
						// this one.
						if (editor != null)
							editor.NewValue = string.Empty;
						if (converter != null)
							converter.NewValue = string.Empty;
					}
				}
				else if(Globals.CompareOBDELIXStrings(e.Member.Name, "PropertyId"))
				{
					OBDELIXDocumentPropertiesEditor editor = null;
					OBDELIXForCheckingPurposesConverter converter = null;
					PropertyDescriptor p;
					try
					{
						editor = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].
							GetEditor(typeof(UITypeEditor)) as OBDELIXDocumentPropertiesEditor;
						converter = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].
							Converter as OBDELIXForCheckingPurposesConverter;

						p = TypeDescriptor.GetProperties(e.Component)["Document"];
						// PropertyId is checked only when a Document is set; with no Document the
						// change passes unchecked.
						string docName = Convert.ToString(p.GetValue(this.instance));
						if(docName != string.Empty) 
						{
							string prpId = string.Empty;
							// A value chosen in the properties editor already came from the
							// workbook, so the check is skipped.
							if (editor != null && editor.NewValue != string.Empty)
								return;
							if (converter != null)
							{
								prpId = converter.NewValue;
							}
							// A non-empty id that differs from the current one is looked up in the
							// workbook; an empty id clears PropertyValue in the else branch.
							if (prpId != string.Empty)
							{
								if (!Globals.CompareOBDELIXStrings((e.Component as OBDELIXExcelSheetModule).PropertyId, prpId))
								{
									base.GetDTE();
									if (base.DTEObj == null)
										throw new ApplicationException("Error: The active process of Visual Studio is not found.");
									base.GetFullItemName(docName);
									if (base.ItemFullName == string.Empty)
										throw new ApplicationException("Error: The '" + docName	+ "' workbook is not found.");
									if (!Globals.IsHostAppInstalled(OBDELIXOfficeHostApp.ohaExcel))
										throw new ApplicationException("Error: Microsoft Excel application is not installed.");

									bool createNew = true, opened = false;
									object app = null, doc = null, workbooks = null, prps = null, prop = null;
						
									string appId = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaExcel)];
			
									try
									{
										try
										{
											app = Marshal.GetActiveObject(appId);
										}
										catch{}

										if (app != null)
											createNew = false;
										else 
										{
											Type type = Type.GetTypeFromProgID(appId);
											app = Activator.CreateInstance(type);
										}

										try
										{
											workbooks = app.GetType().InvokeMember("Workbooks",
												BindingFlags.GetProperty,
												null,
												app,
												new object[] {});
					
											doc = FindDocument(workbooks, base.ItemFullName);
											if(doc == null)
											{
												opened = true;
												doc = workbooks.GetType().InvokeMember("Open",
													BindingFlags.InvokeMethod,
													null,
													workbooks,
													new object[] {base.ItemFullName});
											}
										}
										catch(Exception ex)
										{
											// A failure to reach or open the workbook is shown in
											// a message box and the method returns without
											// throwing, so the edit is not rejected; the outer
											// finally still cleans up.
											MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
											return;
										}
									
										object value = null;
										string s = string.Empty;
										try
										{
											prps = doc.GetType().InvokeMember("CustomDocumentProperties",
												BindingFlags.GetProperty,
												null,
												doc,
												new object[] {});

											// CustomDocumentProperties.Item is indexed by the
											// property name; a missing name throws, is swallowed,
											// and leaves s empty.
											prop = prps.GetType().InvokeMember("Item",
												BindingFlags.GetProperty,
												null,
												prps,
												new object[] { prpId });

											s = Convert.ToString(prop.GetType().InvokeMember("Name",	
												BindingFlags.GetProperty,
												null,
												prop,
												new object[] {})); 

											value = prop.GetType().InvokeMember("Value",
												BindingFlags.GetProperty,
												null,
												prop,
												new object[] {});
										}
										catch{}
										finally
										{
											if(prop != null)
												Globals.ReleaseComObject(prop);
											if(prps != null)
												Globals.ReleaseComObject(prps);
										}

										// A found property copies its current value into
										// PropertyValue as text, so a numeric value 3 becomes "3";
										// a missing one rejects the edit.
										if(s != string.Empty)
										{
											p = TypeDescriptor.GetProperties(e.Component)["PropertyValue"];
											p.SetValue(this.instance, value.ToString());
										}
										else
										{
											throw new ApplicationException("Error: The '" + prpId + "' property is not found.");
										}

									}
									finally
									{
										if(doc != null)
										{
											if (opened)
												doc.GetType().InvokeMember("Close",
													BindingFlags.InvokeMethod,
													null,
													doc,
													new object[] { Type.Missing, Type.Missing, Type.Missing });
											Globals.ReleaseComObject(doc);
										}
										if(workbooks != null)
											Globals.ReleaseComObject(workbooks);
										if(app != null)
										{
											if(createNew)
												app.GetType().InvokeMember("Quit",
													BindingFlags.InvokeMethod,
													null,
													app,
													new object[] {});
											Globals.ReleaseComObject(app);
										}
									}
								}
							}
							else
							{
								p = TypeDescriptor.GetProperties(e.Component)["PropertyValue"];
								p.SetValue(this.instance, string.Empty);
							}
						}
					}
					finally
					{
						if(editor != null)
							editor.NewValue = string.Empty;
						if (converter != null)
							converter.NewValue = string.Empty;
					}
				}
				else if(Globals.CompareOBDELIXStrings(e.Member.Name, "PropertyValue"))
				{
					// Checks a typed PropertyValue against the value the workbook really holds for
					// PropertyId; it applies only when both Document and PropertyId are set and
					// the typed text is non-empty and differs from the current value.
					OBDELIXForCheckingPurposesConverter converter = null;
					try
					{
						converter = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].
							Converter as OBDELIXForCheckingPurposesConverter;

						PropertyDescriptor p = TypeDescriptor.GetProperties(e.Component)["Document"];
						string docName = Convert.ToString(p.GetValue(this.instance));
						
						p = TypeDescriptor.GetProperties(e.Component)["PropertyId"];
						string prpId = Convert.ToString(p.GetValue(this.instance));
						if(docName != string.Empty && prpId != string.Empty) 
						{
							string prpValue = string.Empty;
							if (converter != null)
							{
								prpValue = converter.NewValue;
							}
							
							if (prpValue != string.Empty && !Globals.CompareOBDELIXStrings((e.Component as OBDELIXExcelSheetModule).PropertyValue, prpValue))
							{
								base.GetDTE();
								if (base.DTEObj == null)
									throw new ApplicationException("Error: The active process of Visual Studio is not found.");
								base.GetFullItemName(docName);
								if (base.ItemFullName == string.Empty)
									throw new ApplicationException("Error: The '" + docName	+ "' workbook is not found.");
								if (!Globals.IsHostAppInstalled(OBDELIXOfficeHostApp.ohaExcel))
									throw new ApplicationException("Error: Microsoft Excel application is not installed.");

								bool createNew = true, opened = false;
								object app = null, doc = null, workbooks = null, prps = null, prop = null;
						
								string appId = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaExcel)];
			
								try
								{
									try
									{
										app = Marshal.GetActiveObject(appId);
									}
									catch{}

									if (app != null)
										createNew = false;
									else 
									{
										Type type = Type.GetTypeFromProgID(appId);
										app = Activator.CreateInstance(type);
									}

									try
									{
										workbooks = app.GetType().InvokeMember("Workbooks",
											BindingFlags.GetProperty,
											null,
											app,
											new object[] {});
					
										// The attach, open and release steps repeat the PropertyId
										// branch, including the message box on failure.
										doc = FindDocument(workbooks, base.ItemFullName);
										if(doc == null)
										{
											opened = true;
											doc = workbooks.GetType().InvokeMember("Open",
												BindingFlags.InvokeMethod,
												null,
												workbooks,
												new object[] {base.ItemFullName});
										}
									}
									catch(Exception ex)
									{
										MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
										return;
									}
									
									object value = null;
									try
									{
										prps = doc.GetType().InvokeMember("CustomDocumentProperties",
											BindingFlags.GetProperty,
											null,
											doc,
											new object[] {});

										prop = prps.GetType().InvokeMember("Item",
											BindingFlags.GetProperty,
											null,
											prps,
											new object[] { prpId });

										value = prop.GetType().InvokeMember("Value",
											BindingFlags.GetProperty,
											null,
											prop,
											new object[] {});
									}
									catch{}
									finally
									{
										if(prop != null)
											Globals.ReleaseComObject(prop);
										if(prps != null)
											Globals.ReleaseComObject(prps);
									}

									// A null value means the property could not be read and counts
									// as not found; otherwise the texts must compare equal, so
									// with 3 stored, typed "3" passes and typed "4" throws.
									if(value != null)
									{
										if (!Globals.CompareOBDELIXStrings(prpValue, value.ToString()))
											throw new ApplicationException("Error: The '" + prpValue + "' value is not correct value for the '" + prpId + "' property.");
									}
									else
									{
										throw new ApplicationException("Error: The '" + prpId + "' property is not found.");
									}
								}
								finally
								{
									if(doc != null)
									{
										if (opened)
											doc.GetType().InvokeMember("Close",
												BindingFlags.InvokeMethod,
												null,
												doc,
												new object[] { Type.Missing, Type.Missing, Type.Missing });
										Globals.ReleaseComObject(doc);
									}
									if(workbooks != null)
										Globals.ReleaseComObject(workbooks);
									if(app != null)
									{
										if(createNew)
											app.GetType().InvokeMember("Quit",
												BindingFlags.InvokeMethod,
												null,
												app,
												new object[] {});
										Globals.ReleaseComObject(app);
									}
								}
							}
						}
					}
					finally
					{
						if (converter != null)
							converter.NewValue = string.Empty;
					}
				}
				else if(Globals.CompareOBDELIXStrings(e.Member.Name, "Worksheet"))
				{
					// Checks a typed Worksheet name against the workbook; prpId here holds the
					// sheet name, not a property id.
					OBDELIXExcelWorksheetNameEditor editor = null;
					OBDELIXForCheckingPurposesConverter converter = null;
					try
					{
						editor = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].
							GetEditor(typeof(UITypeEditor)) as OBDELIXExcelWorksheetNameEditor;
						converter = TypeDescriptor.GetProperties(e.Component)[e.Member.Name].
							Converter as OBDELIXForCheckingPurposesConverter;

						PropertyDescriptor p = TypeDescriptor.GetProperties(e.Component)["Document"];
						string docName = Convert.ToString(p.GetValue(this.instance));
						if(docName != string.Empty)
						{
							string prpId = string.Empty;
							// A name chosen in the worksheet editor came from ScanWorksheets, so
							// the check is skipped.
							if (editor != null && editor.NewValue != string.Empty)
								return;
							if (converter != null)
							{
								prpId = converter.NewValue;
							}
							if (prpId != string.Empty)
							{
								if (!Globals.CompareOBDELIXStrings((e.Component as OBDELIXExcelSheetModule).Worksheet, prpId))
								{
									base.GetDTE();
									if (base.DTEObj == null)
										throw new ApplicationException("Error: The active process of Visual Studio is not found.");
									base.GetFullItemName(docName);
									if (base.ItemFullName == string.Empty)
										throw new ApplicationException("Error: The '" + docName	+ "' workbook is not found.");
									if (!Globals.IsHostAppInstalled(OBDELIXOfficeHostApp.ohaExcel))
										throw new ApplicationException("Error: Microsoft Excel application is not installed.");

									bool createNew = true, opened = false;
									object app = null, doc = null, sht = null, sheets = null, workbooks = null;
						
									string appId = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp(OBDELIXOfficeHostApp.ohaExcel)];
			
									try
									{
										try
										{
											app = Marshal.GetActiveObject(appId);
										}
										catch{}

										if (app != null)
											createNew = false;
										else 
										{
											Type type = Type.GetTypeFromProgID(appId);
											app = Activator.CreateInstance(type);
										}

										try
										{
											workbooks = app.GetType().InvokeMember("Workbooks",
												BindingFlags.GetProperty,
												null,
												app,
												new object[] {});
					
											doc = FindDocument(workbooks, base.ItemFullName);
											if(doc == null)
											{
												opened = true;
												doc = workbooks.GetType().InvokeMember("Open",
													BindingFlags.InvokeMethod,
													null,
													workbooks,
													new object[] {base.ItemFullName});
											}
											sheets = doc.GetType().InvokeMember("Worksheets",
												BindingFlags.GetProperty,
												null,
												doc,
												new object[] {}); 
										}
										catch(Exception ex)
										{
											MessageBox.Show(ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
											return;
										}

										string item = string.Empty;
										try
										{
											// Worksheets.Item is indexed by the typed name; a
											// missing sheet throws, is swallowed, and leaves item
											// empty so the comparison below fails.
											sht = sheets.GetType().InvokeMember("Item",
												BindingFlags.GetProperty,
												null,
												sheets,
												new object[] {prpId});

											item = Convert.ToString(sht.GetType().InvokeMember("Name",
												BindingFlags.GetProperty,
												null,
												sht,
												new object[] {}));
										}
										catch{}
										finally
										{
											if(sht != null)
												Globals.ReleaseComObject(sht);
										}
										// The typed name must compare equal to the Name Excel
										// reports for that sheet.
										if(!Globals.CompareOBDELIXStrings(item, prpId))
											throw new ApplicationException("Error: The '" + prpId + "' worksheet is not found.");
									}
									finally
									{
										if(sheets != null)
											Globals.ReleaseComObject(sheets);

										if(doc != null)
										{
											if (opened)
												doc.GetType().InvokeMember("Close",
													BindingFlags.InvokeMethod,
													null,
													doc,
													new object[] { Type.Missing, Type.Missing, Type.Missing });
											Globals.ReleaseComObject(doc);
										}
										if(workbooks != null)
											Globals.ReleaseComObject(workbooks);

										if(app != null)
										{
											if(createNew)
												app.GetType().InvokeMember("Quit",
													BindingFlags.InvokeMethod,
													null,
													app,
													new object[] {});
											Globals.ReleaseComObject(app);
										}
									}
								}
							}
							else
							{
								// Clearing the Worksheet text also clears PropertyValue.
								p = TypeDescriptor.GetProperties(e.Component)["PropertyValue"];
								p.SetValue(this.instance, string.Empty);
							}
						}
					}
					finally
					{
						// Both NewValue fields are reset on every exit, including the early return
						// for an editor value and any throw.
						if(editor != null)
							editor.NewValue = string.Empty;
						if (converter != null)
							converter.NewValue = string.Empty;
					}
				}
			}
		}
	}
}
