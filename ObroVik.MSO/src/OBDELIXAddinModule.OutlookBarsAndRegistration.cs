/*
 * Part of the add-in module that wires design-time command bar components to live Office objects
 * and records the add-in in the registry. It deletes controls inside Publisher popups, binds
 * built-in controls, and builds Outlook folder paths by walking COM parents. It saves and restores
 * Outlook explorer and inspector bar layouts under the current user's key, and shows or enables
 * controls by Outlook item type. It registers the add-in for every supported, installed host and
 * uninstalls it from each. Much of this goes through the shared CommandBarsObj and
 * applicationObject fields, which UninstallControls sets per host and clears afterwards.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace ObroVik.MSO {
    /// <summary>
    /// Represents the Add-in Module object.
    /// </summary>	
    public partial class OBDELIXAddinModule : Installer, Extensibility.IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints
	{
		/// <summary>
		/// Walks a popup component's controls recursively and deletes the matching live Office
		/// controls. A nested popup is only descended into, never deleted itself; leaf controls are
		/// deleted when found and skipped silently when not.
		/// </summary>
		private void DeletePopupInPublisher(OBDELIXCommandBarPopup popup, ICommandBarPopup popupObj)
		{
			ICommandBarControl controlObj = null;

			foreach (OBDELIXCommandBarControl ctrl in popup.Controls)
			{
				// Reset on every pass so a match from the previous control is never deleted by
				// mistake.
				controlObj = null;
				// A popup with an _Id above 1 is matched by id; every other control, including
				// popups with _Id 0 or 1, is matched by its tag.
				if ((ctrl is OBDELIXCommandBarPopup) && (ctrl._Id > 1))
				{
					// The search first looks inside the parent's own live bar. It then falls back
					// to the application-wide search, which is also the only search when popupObj
					// is null.
					if (popupObj != null)
						controlObj = FindControlObj(popupObj.CommandBar, ctrl._ControlType, ctrl._Id) as ICommandBarControl;
					if (controlObj == null)
						controlObj = FindControlObj(ctrl._ControlType, ctrl._Id) as ICommandBarControl;
				}
				else
				{
					if (popupObj != null)
						controlObj = FindControlObj(popupObj.CommandBar, ctrl._ControlType, ctrl._ControlTag) as ICommandBarControl;
					if (controlObj == null)
						controlObj = FindControlObj(ctrl._ControlType, ctrl._ControlTag) as ICommandBarControl;
				}

				if (ctrl is OBDELIXCommandBarPopup)
				{
					// Recurses even when no live popup was found; the children then go straight to
					// the application-wide lookup.
					DeletePopupInPublisher(ctrl as OBDELIXCommandBarPopup, controlObj as ICommandBarPopup);
				}
				else
				{
					if (controlObj != null)
						controlObj.Delete(false);
				}
			}
		}
		
		/// <summary>
		/// Binds a built-in control component to the live Office control with the same Id and sets
		/// its OnAction. Any exception is passed to DoError rather than thrown.
		/// </summary>
		private void InternalAddBuiltInControl(OBDELIXBuiltInControl control)
		{
			try 
			{
				// Command bars are fetched lazily on first use and then kept in CommandBarsObj for
				// later calls.
				if (this.CommandBarsObj == null)
					this.CommandBarsObj = this.GetAppCommandBars();
				// A control whose Id is 1 is never bound.
				if ((this.CommandBarsObj != null) && (control.Id != 1))
				{
					control.AddinModule = this;
					// If the owning bar is connected, the search stays inside that bar (the final
					// true argument); otherwise the whole application's command bars are searched.
					if (control.CommandBar != null && control.CommandBar._IsConnected)
						control.ControlObj = ((ICommandBar)control.CommandBar.CommandBarObj).FindControl(Type.Missing, control.Id, Type.Missing, Type.Missing, true);
					else
						control.ControlObj = this.icmdBars.FindControl(Type.Missing, control.Id, Type.Missing, Type.Missing);
					if (control.IsConnected)
					{
						control.UpdateOfficeTag();
						// With DisableStandardAction, OnAction is pointed at this add-in's ProgID
						// in the form "!<ProgID>"; otherwise it is cleared to an empty string.
						if (control.DisableStandardAction)
							((ICommandBarControl)(control.ControlObj)).OnAction = "!<" + this.GetProgID() + ">";
						else
							((ICommandBarControl)(control.ControlObj)).OnAction = "";
					}
				}
			}
			catch (Exception exc)
			{
				this.DoError(this, exc);
			}
		}

		/// <summary>
		/// Reads the installed Excel major version from the default value of
		/// HKCR\Excel.Application\CurVer. Returns 9 whenever the key is missing, the text has no
		/// dot or the tail is not a number.
		/// </summary>
		private Int32 GetExcelVersion()
		{
			Microsoft.Win32.RegistryKey rkey = null;
			try
			{
				rkey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Excel.Application\\CurVer", false);
				if (rkey != null)
				{
					// If the default value is absent, "Excel.Application.9" is used, so the result
					// is again 9.
					string s = rkey.GetValue("", "Excel.Application.9").ToString();
					rkey.Close();
					int i = s.LastIndexOf(".");
					if (i >= 0)
					{
						s = s.Remove(0, i + 1);
						// Example: "Excel.Application.12" makes i the position of the last dot,
						// and Remove(0, i + 1) leaves "12", giving 12. A non-numeric tail throws,
						// is caught, and 9 is returned.
						return Convert.ToInt32(s);
					}
				}
			}
			catch
			{
				if (rkey != null)
					rkey.Close();
			}
			return 9;
		}
		/// <summary>
		/// Returns the ordinal position of the specified member.
		/// </summary>
		internal Int32 IndexOfStartUp(OBDELIXStartMode mode)
		{
			// Gives the position of the enum member among its public static fields, i.e. its
			// declaration order. Callers use it to index Consts.obdelixStartModeNames.
			return Array.IndexOf(mode.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static), mode.GetType().GetField(mode.ToString(), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static));
		}

		/// <summary>
		/// Builds the relative registry path of a host's add-in key. MapPoint and Visio sit
		/// directly under Software\Microsoft, and every other host under Software\Microsoft\Office.
		/// Passing an empty pID yields the AddIns parent path, which uninstall uses to delete the
		/// add-in's subtree.
		/// </summary>
		private string GetRegKey(OBDELIXOfficeHostApp host, string pID)
		{
			Int32 appIndex = Globals.IndexOfApp(host);
			if (host == OBDELIXOfficeHostApp.ohaMapPoint || host == OBDELIXOfficeHostApp.ohaVisio)
				return String.Format(@"Software\Microsoft\{0}\AddIns\{1}", Consts.obdelixOfficeAppKeys[appIndex], pID);
			return String.Format(@"Software\Microsoft\Office\{0}\AddIns\{1}", Consts.obdelixOfficeAppKeys[appIndex], pID);
		}
		/// <summary>
		/// Return a full folder name from COM folder object with interface.
		/// </summary>
		internal string GetFullFolderName(object folder, bool clearFolderInterface)
		{
			// Builds a backslash-separated path by following Parent from the given folder. Each
			// name is prepended while the object still answers QueryInterface for the GUID in
			// _IID_IUnknown. Example: Inbox whose parent is Mailbox, whose parent does not answer,
			// gives "\Mailbox\Inbox" and then "Mailbox\Inbox".
			object _parent = null;
			object _folder = null;
			System.IntPtr _iUnknown;
			_iUnknown = new System.IntPtr(0);
			string _fullFolderName = string.Empty;
			string _name;
			System.Guid _IID_IUnknown = new System.Guid("00063006-0000-0000-C000-000000000046");
			System.IntPtr folderPointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(folder);
			if (folderPointer == System.IntPtr.Zero)
			{
				// A folder with no IUnknown pointer gives an empty string, and nothing is
				// released.
				return string.Empty;
			}
			try
			{
				// When clearFolderInterface is true the caller's own object is released during the
				// walk. Otherwise the object obtained from the pointer is the one released.
				if (clearFolderInterface)
				{
					_folder = folder;
				}
				else
				{
					_folder = System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(folderPointer);
				}
				_parent = _folder;
				// Only the QueryInterface result drives the loop, so the pointer from
				// GetIUnknownForObject is released at once.
				System.Runtime.InteropServices.Marshal.QueryInterface(folderPointer, ref _IID_IUnknown, out _iUnknown);
				System.Runtime.InteropServices.Marshal.Release(folderPointer);
				while (_iUnknown != System.IntPtr.Zero)
				{
					// The interface pointer is only a test of support, so it is released before
					// the folder is used.
					System.Runtime.InteropServices.Marshal.Release(_iUnknown);
					_iUnknown = System.IntPtr.Zero;
					_name = System.Convert.ToString(_folder.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, _folder, null));
					_fullFolderName = @"\" + _name + _fullFolderName;
					try
					{
						// A failing Parent property ends the walk instead of throwing.
						_parent = _folder.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, _folder, null);
					}
					catch
					{
						_parent = null;
					}
					finally
					{
						// Each visited folder is released after its Name and Parent are read, even
						// if reading Parent threw.
						Globals.ReleaseComObject(_folder);
						_folder = null;
					}
					// With no parent, _iUnknown stays zero and _folder null, so the loop ends and
					// the final release is skipped. A parent that fails QueryInterface becomes
					// _folder and is released in the outer finally.
					if (_parent != null)
					{
						folderPointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(_parent);
						System.Runtime.InteropServices.Marshal.QueryInterface(folderPointer, ref _IID_IUnknown, out _iUnknown);
						System.Runtime.InteropServices.Marshal.Release(folderPointer);
						_folder = _parent;
					}
				}
				// Every name is added with a leading backslash, so the first one is removed from
				// the finished path.
				if (_fullFolderName != string.Empty && _fullFolderName[0] == '\\')
				{
					_fullFolderName = _fullFolderName.Remove(0, 1);
				}
			}
			finally
			{
				if (_folder != null)
				{
					Globals.ReleaseComObject(_folder);
				}
			}
			return _fullFolderName;
		}

		/// <summary>
		/// Writes Position, Left, Top and RowIndex of each non-built-in, temporary explorer bar
		/// from the component's own properties. They go under HKCU\&lt;add-in
		/// key&gt;\CommandBars\Positions\&lt;bar name&gt;, creating the keys if needed.
		/// LoadExplCommandBars reads the same layout back.
		/// </summary>
		internal void SaveExplCommandBars()
		{
			OBDELIXOlExplorerCommandBar bar;
			Microsoft.Win32.RegistryKey pKey;
			using (Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(this.GetRegKey(applicationType, this.progID) + "\\CommandBars\\Positions"))
			{
				for (int i = 0; i < this.cmdByIndex.Count; i++)
				{
					if (this.cmdByIndex[i] is OBDELIXOlExplorerCommandBar)
					{
						bar = this.cmdByIndex[i] as OBDELIXOlExplorerCommandBar;
						if ((!bar.BuiltIn) && (bar.Temporary))
						{
							using (pKey = rKey.CreateSubKey(bar.CommandBarName))
							{
								pKey.SetValue("Position", (int)bar.Position);
								pKey.SetValue("Left", bar.Left);
								pKey.SetValue("Top", bar.Top);
								pKey.SetValue("RowIndex", bar.RowIndex);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores inspector bar layouts per Outlook item class, reading the values from the live
		/// bar in cmdBars rather than from the component. Bars that cannot be found there are
		/// skipped.
		/// </summary>
		internal void SaveInspCommandBars(ICommandBars cmdBars, Int32 itemClass)
		{
			Microsoft.Win32.RegistryKey pKey;
			ICommandBar cmdBar;
			OBDELIXOlInspectorCommandBar bar = null;
			using (Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(this.GetRegKey(applicationType, this.progID) + "\\CommandBars\\Positions"))
			{
				for (int i = 0; i < this.cmdByIndex.Count; i++)
				{
					if (this.cmdByIndex[i] is OBDELIXOlInspectorCommandBar)
					{
						cmdBar = null;
						try
						{
							bar = this.cmdByIndex[i] as OBDELIXOlInspectorCommandBar;
							if (bar.BuiltIn || !bar.Temporary)
								continue;
							try
							{
								// For a host version starting with "9.", the bar is found by
								// walking the 1-based collection and comparing names. Other
								// versions use the name indexer. Any lookup error is swallowed and
								// leaves cmdBar null.
								if (Globals.IndexOfOBDELIXString(this.hostVersion, "9.") == 0)
								{ // Why? -Standar 9 object model is buggy
									for (Int32 j = 1; j <= cmdBars.Count; j++)
										if (Globals.CompareOBDELIXStrings(cmdBars[j].Name, bar.CommandBarName))
										{
											cmdBar = cmdBars[j];
											break;
										}
								}
								else
									cmdBar = cmdBars[bar.CommandBarName];
							}
							catch {}
							if (cmdBar != null)
							{
								// The subkey is the bar name plus the item class enum name, so
								// each item class keeps its own layout for the same bar.
								using (pKey = rKey.CreateSubKey(bar.CommandBarName + "\\" + ((OutlookNativeObjectClasses)itemClass).ToString()))
								{
									// The numbers stored here are cast straight back to
									// OBDELIXMsoBarPosition by LoadInspCommandBars. This mapping must
									// therefore match the enum's numeric values. Floating is 4,
									// the default used when loading.
									switch (cmdBar.Position)
									{
										case OBDELIXMsoBarPosition.obdelixMsoBarBottom:
											pKey.SetValue("Position", 3);
											break;
										case OBDELIXMsoBarPosition.obdelixMsoBarFloating:
											pKey.SetValue("Position", 4);
											break;
										case OBDELIXMsoBarPosition.obdelixMsoBarLeft:
											pKey.SetValue("Position", 0);
											break;
										case OBDELIXMsoBarPosition.obdelixMsoBarMenuBar:
											pKey.SetValue("Position", 6);
											break;
										case OBDELIXMsoBarPosition.obdelixMsoBarPopup:
											pKey.SetValue("Position", 5);
											break;
										case OBDELIXMsoBarPosition.obdelixMsoBarRight:
											pKey.SetValue("Position", 2);
											break;
										case OBDELIXMsoBarPosition.obdelixMsoBarTop:
											pKey.SetValue("Position", 1);
											break;
									}
									pKey.SetValue("Left", cmdBar.Left);
									pKey.SetValue("Top", cmdBar.Top);
									pKey.SetValue("RowIndex", cmdBar.RowIndex);
								}
							}
						}
						finally
						{
							// The live bar is released even when writing fails; the continue above
							// also runs this finally, with cmdBar still null.
							if (cmdBar != null)
								Globals.ReleaseComObject(cmdBar);
						}
					}
				}
			}
		}

		/// <summary>
		/// Restores explorer bar layouts saved by SaveExplCommandBars, opening the keys read-only.
		/// Nothing happens when the Positions key or a bar's subkey is missing. Missing values fall
		/// back to position 4 and -1 for Left, Top and RowIndex.
		/// </summary>
		internal void LoadExplCommandBars()
		{
			Int32 pKeyValue;
			OBDELIXOlExplorerCommandBar bar;
			Microsoft.Win32.RegistryKey pKey = null;
			using (Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this.GetRegKey(applicationType, this.progID) + "\\CommandBars\\Positions", false))
			{
				if (rKey == null) return;
				for (int i = 0; i < this.cmdByIndex.Count; i++)
				{
					if (this.cmdByIndex[i] is OBDELIXOlExplorerCommandBar)
					{
						bar = this.cmdByIndex[i] as OBDELIXOlExplorerCommandBar;
						if ((!bar.BuiltIn) && (bar.Temporary))
						{
							using (pKey = rKey.OpenSubKey(bar.CommandBarName, false))
							{
								if (pKey == null) continue;
								try
								{
									// Each property is assigned only when the stored value differs
									// from the current one. A value not stored as an integer makes
									// the cast throw, and the rest of that bar's values are
									// skipped by the empty catch.
									pKeyValue = (int)pKey.GetValue("Position", 4);
									if ((int)bar.Position != pKeyValue)
										bar.Position = (OBDELIXMsoBarPosition)pKeyValue;
									pKeyValue = (int)pKey.GetValue("Left", -1);
									if (bar.Left != pKeyValue)
										bar.Left = pKeyValue;
									pKeyValue = (int)pKey.GetValue("Top", -1);
									if (bar.Top != pKeyValue)
										bar.Top = pKeyValue;
									pKeyValue = (int)pKey.GetValue("RowIndex", -1);
									if (bar.RowIndex != pKeyValue)
										bar.RowIndex = pKeyValue;
								}
								catch {}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same restore as LoadExplCommandBars, but for inspector bars, reading from the subkey for
		/// the given item class.
		/// </summary>
		internal void LoadInspCommandBars(Int32 itemClass)
		{
			Int32 pKeyValue;
			OBDELIXOlInspectorCommandBar bar;
			Microsoft.Win32.RegistryKey pKey = null;
			using (Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this.GetRegKey(applicationType, this.progID) + "\\CommandBars\\Positions", false))
			{
				if (rKey == null) return;
				for (int i = 0; i < this.cmdByIndex.Count; i++)
				{
					if (this.cmdByIndex[i] is OBDELIXOlInspectorCommandBar)
					{
						bar = this.cmdByIndex[i] as OBDELIXOlInspectorCommandBar;
						if (!bar.BuiltIn && bar.Temporary)
						{
							using (pKey = rKey.OpenSubKey(bar.CommandBarName + "\\" + ((OutlookNativeObjectClasses)itemClass).ToString(), false))
							{
								if (pKey == null)
									continue;
								try
								{
									pKeyValue = (int)pKey.GetValue("Position", 4);
									if ((int)bar.Position != pKeyValue)
										bar.Position = (OBDELIXMsoBarPosition)pKeyValue;
									pKeyValue = (int)pKey.GetValue("Left", -1);
									if (bar.Left != pKeyValue)
										bar.Left = pKeyValue;
									pKeyValue = (int)pKey.GetValue("Top", -1);
									if (bar.Top != pKeyValue)
										bar.Top = pKeyValue;
									pKeyValue = (int)pKey.GetValue("RowIndex", -1);
									if (bar.RowIndex != pKeyValue)
										bar.RowIndex = pKeyValue;
								}
								catch {}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Shows or enables explorer controls for the current item type. Controls whose item types
		/// equal their bar's are left as they are, and their popup children are not scanned either.
		/// OlItemTypeAction selects whether the CheckOlExplorerItemTypes result drives Visible or
		/// Enabled.
		/// </summary>
		internal void ScanOlExplorerControls(Int32 itemType, OBDELIXBaseControlCollection collection)
		{
		OBDELIXOlExplorerCommandBar myCmdBar;
		for (int i = 0; i < collection.Count; i++)
		{
			myCmdBar = this.CommandBarByName(collection[i].GetCommandBarName()) as OBDELIXOlExplorerCommandBar;
			if (collection[i].OlExplorerItemTypes != myCmdBar.ItemTypes)
			{
				switch (collection[i].OlItemTypeAction)
				{
					case ADXOLItemTypeAction.obdelixOlActionShow:
						collection[i].Visible = this.CheckOlExplorerItemTypes(collection[i].OlExplorerItemTypes, itemType);
						break;
					case ADXOLItemTypeAction.obdelixOlActionEnable:
						collection[i].Enabled = this.CheckOlExplorerItemTypes(collection[i].OlExplorerItemTypes, itemType);
						break;
				}
				if (collection[i] is OBDELIXCommandBarPopup)
					this.ScanOlExplorerControls(itemType, collection[i].AsPopup.Controls);
			}
		}
		}

		/// <summary>
		/// Inspector counterpart of ScanOlExplorerControls, with the same rules, using the
		/// inspector item types and CheckOlInspectorItemTypes.
		/// </summary>
		internal void ScanOlInspectorControls(Int32 itemType, OBDELIXBaseControlCollection collection)
		{
			OBDELIXOlInspectorCommandBar myCmdBar;
			for (int i = 0; i < collection.Count; i++)
			{
				myCmdBar = this.CommandBarByName(collection[i].GetCommandBarName()) as OBDELIXOlInspectorCommandBar;
				if (collection[i].OlInspectorItemTypes != myCmdBar.ItemTypes)
				{
					switch (collection[i].OlItemTypeAction)
					{
						case ADXOLItemTypeAction.obdelixOlActionShow:
							collection[i].Visible = this.CheckOlInspectorItemTypes(collection[i].OlInspectorItemTypes, itemType);
							break;
						case ADXOLItemTypeAction.obdelixOlActionEnable:
							collection[i].Enabled = this.CheckOlInspectorItemTypes(collection[i].OlInspectorItemTypes, itemType);
							break;
					}
					if (collection[i] is OBDELIXCommandBarPopup)
						this.ScanOlInspectorControls(itemType, collection[i].AsPopup.Controls);
				}
			}
		}

		/// <summary>
		/// Searches this assembly's modules for a public top-level class derived from
		/// OBDELIXAddinAdditionalModule whose ProgId attribute value matches typeProgID. Returns
		/// the first match, or null when nothing matches or the scan throws.
		/// </summary>
		private Type TryToFindInAssembly(string typeProgID)
		{
			System.Reflection.Assembly assProb = null;
			try
			{
				assProb = this.GetType().Assembly;
				if (assProb != null)
				{
					foreach (System.Reflection.Module mod in assProb.GetModules())
					{
						foreach (Type type in mod.GetTypes())
						{
							if (type.IsPublic && type.IsClass)
							{
								try
								{
									// Only public classes derived from OBDELIXAddinAdditionalModule
									// are candidates. Types that fail inspection are skipped
									// silently.
									if (type.IsSubclassOf(typeof(OBDELIXAddinAdditionalModule)))
									{
										foreach (Attribute attr in type.GetCustomAttributes(false))
										{
											if (Globals.CompareOBDELIXStrings(attr.GetType().FullName, "System.Runtime.InteropServices.ProgIdAttribute") &&
													Globals.CompareOBDELIXStrings(((System.Runtime.InteropServices.ProgIdAttribute)attr).Value, typeProgID))
											{
												return type;
											}
										}
									}
								}
								catch { };
							}
						}
					}
				}
			}
			catch { }
			finally {
				assProb = null;
			}
			return null;
		}

		/// <summary>
		/// Merges the command bar components of enabled additional modules into obdelixComponents,
		/// then handles each supported, installed host. For each host it flags the registry key and
		/// attaches to a running instance or starts one. It removes built-in controls and matching
		/// bars between the before and after events, then deletes the add-in's registry keys.
		/// </summary>
		public virtual void UninstallControls()
		{
		/// <summary>
		/// UninstallControls is the custom method for our Add-in that uninstall all CommandBars and Controls
		/// </summary>
		Type modType = null;
		bool createApp = false;
		string pID = this.GetProgID();
		this.obdelixComponents = this.GetContainer();
		OBDELIXAddinAdditionalModule module = null;
		this.connectMode = OBDELIXConnectMode.obdelix_cm_External;
		for (int m = 0; m < this.Modules.Count; m++)
		{
			// The container is created only when GetContainer returned null and at least one
			// module exists.
			if (this.obdelixComponents == null)
				this.obdelixComponents = new Container();
			if (this.Modules[m].Enabled && this.Modules[m].ModuleProgID != string.Empty)
			{
				try
				{
					// A registered COM ProgID is tried first, then this assembly's own types.
					modType = Type.GetTypeFromProgID(this.Modules[m].ModuleProgID, false);
					if (modType == null)
						modType = this.TryToFindInAssembly(this.Modules[m].ModuleProgID);
					if (modType != null)
					{
						module = Activator.CreateInstance(modType) as OBDELIXAddinAdditionalModule;
						if (module != null)
						{
							this.Modules[m].SetModule(module);
							module.SetMainModule(this); 
							module.InitializeComponents();
							foreach (System.ComponentModel.Component comp in module.GetContainer().Components)
							{
								// Only command bars, command bar controls and built-in controls
								// are copied; a module that fails to load or initialize is skipped
								// silently.
								if ((comp is OBDELIXCommandBar) || (comp is OBDELIXCommandBarControl) || (comp is OBDELIXBuiltInControl))
									this.obdelixComponents.Add(comp); 
							}
						}
					}
				}
				catch {}
			}
		}
		// Walk the ten single-bit flags 1, 2, 4 … 512; each set bit in SupportedApps is cast to
		// one OBDELIXOfficeHostApp and handled on its own.
		for (int i = 1; i <= 512; i *= 2)
		{
			if (((int)this.SupportedApps & i) == i)
			{
				// A host that is not installed is skipped completely, registry cleanup included.
				if (Globals.IsHostAppInstalled((OBDELIXOfficeHostApp)i))
				{
					Microsoft.Win32.RegistryKey regKey = null;
					try
					{
						regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this.GetRegKey((OBDELIXOfficeHostApp)i, pID), true);
						if (regKey != null)
						{
							// Before the host is touched, its add-in key gets the uninstall start
							// mode name and LoadBehavior 0. A missing key is ignored.
							regKey.SetValue("OBDELIXStartMode", Consts.obdelixStartModeNames[this.IndexOfStartUp(OBDELIXStartMode.smUninstall)]);
							regKey.SetValue("LoadBehavior", 0);
							regKey.Close();
						}
					}
					catch
					{
						if (regKey != null)
							regKey.Close();
					}
					object myAppObj = null;
					string hostAppProgID = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp((OBDELIXOfficeHostApp)i)];
					try
					{
						try
						{
							// createApp records whether this code started the host, because only
							// such an instance is quit afterwards.
							createApp = false;
							// GetActiveObject throws when no instance is running; the error is
							// swallowed and a new instance is created below.
							myAppObj = Marshal.GetActiveObject(hostAppProgID);
						}
						catch{}
						try
						{
							Type appType = null;
							if (myAppObj == null)
							{
								appType = Type.GetTypeFromProgID(hostAppProgID, false);
								myAppObj = Activator.CreateInstance(appType);
								createApp = true;
							}
						}
						catch {}
						if (myAppObj != null)
						{
							// The host object is stored and SetHostApplication is called before
							// the events fire and before the command bars are fetched.
							this.applicationObject = myAppObj;
							this.SetHostApplication();
							if (this.beforeUninstallControls != null)
							{
								try
								{
									beforeUninstallControls(this, (OBDELIXOfficeHostApp)i, myAppObj); 
								}
								catch (Exception exc)
								{
									this.DoError(this, exc);
								}
							}
							try
							{
								// For Outlook no bars are removed here; only the events and the
								// cleanup in finally run.
								if (i != (int)OBDELIXOfficeHostApp.ohaOutlook)
								{
									this.CommandBarsObj = null;
									this.CommandBarsObj = this.GetAppCommandBars();
									if ((this.CommandBarsObj != null) && (this.obdelixComponents != null))
									{
										foreach (System.ComponentModel.IComponent comp in this.obdelixComponents.Components)
										{
											// Built-in controls are uninstalled for every such
											// host, without a SupportedApps check.
											if (comp is OBDELIXBuiltInControl)
											{
												((OBDELIXBuiltInControl)comp).AddinModule = this;
												((OBDELIXBuiltInControl)comp).Uninstall();
											}
										}
										object templates = null;
										string normTmpl = string.Empty;
										// delete command bars from Word's NT
										if (i == (int)OBDELIXOfficeHostApp.ohaWord)
										{
											// For Word, the Normal template's full name is read
											// once and reused for every bar deleted below.
											templates = this.applicationObject.GetType().InvokeMember("NormalTemplate", System.Reflection.BindingFlags.GetProperty, null, this.applicationObject, null);
											normTmpl = Convert.ToString(templates.GetType().InvokeMember("FullName", System.Reflection.BindingFlags.GetProperty, null, templates, null));
										}
										OBDELIXCommandBar cmdBar;
										string barName;
										foreach (System.ComponentModel.IComponent comp in this.obdelixComponents.Components)
										{
											if (!(comp is OBDELIXOlInspectorCommandBar) && !(comp is OBDELIXOlExplorerCommandBar) && (comp is OBDELIXCommandBar))
											{  // skip inspector and explorer commandbars
												cmdBar = comp as OBDELIXCommandBar;
												// A bar is removed only when its SupportedApps
												// contains all bits of the current HostType.
												if((cmdBar.SupportedApps & this.HostType) == this.HostType)
												{
													cmdBar.AddinModule = this;
													cmdBar.Uninstall();
													if (templates != null)
													{
														barName = (comp as OBDELIXCommandBar).CommandBarName;
														try
														{
															// Each removed bar is also deleted from Word's
															// Normal template through OrganizerDelete; failures
															// are ignored.
															this.applicationObject.GetType().InvokeMember("OrganizerDelete", System.Reflection.BindingFlags.InvokeMethod, null, this.applicationObject, new object[]{normTmpl, barName, 2});
														}
														catch {}
													}
												}
											}
										}
									}
								}
							}
							finally
							{
								// The after event runs in finally, so it fires even when removal
								// throws, and its own errors go to DoError.
								if (this.afterUninstallControls != null)
								{
									try
									{
										afterUninstallControls(this, (OBDELIXOfficeHostApp)i, myAppObj); 
									}
									catch (Exception exc)
									{
										this.DoError(this, exc);
									}
								}
								this.CommandBarsObj = null;
								// Quit is called only on an instance this method started; a
								// running user instance is left open.
								if (createApp)
									this.applicationObject.GetType().InvokeMember("Quit", System.Reflection.BindingFlags.InvokeMethod, null, this.applicationObject, null);
								Globals.ReleaseComObject(myAppObj);
								this.applicationObject = null;
								myAppObj = null;
							}
						}
					}
					catch{};
					// remove the Registry definition of the Add-in for hosting application
					regKey = null;
					try
					{
						// The empty pID gives the AddIns parent key, from which the add-in's whole
						// subtree is deleted. A missing subtree throws and is ignored.
						regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this.GetRegKey((OBDELIXOfficeHostApp)i, ""), true);
						if (regKey != null)
						{
							regKey.DeleteSubKeyTree(pID);
							regKey.Close();
						}
					}
					catch
					{
						if (regKey != null)
							regKey.Close();
					}
					// The machine-wide key is removed only when RegisterForAllUsers is set.
					if (this.RegisterForAllUsers)
					{ // For All Users | a.k.a Local Machine
						regKey = null;
						try
						{
							regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(this.GetRegKey((OBDELIXOfficeHostApp)i, ""), true);
							if (regKey != null)
							{
								regKey.DeleteSubKeyTree(pID);
								regKey.Close();
							}
						}
						catch
						{
							if (regKey != null)
								regKey.Close();
						}
					}
				}
			}
		}
		}

		/// <summary>
		/// Opens an explorer on the given default folder and uninstalls every command bar component
		/// against that explorer's CommandBars. It then closes the explorer and releases it and the
		/// folder. obdelixComponents must not be null when the bars are found.
		/// </summary>
		private void RemoveOutlookExplorerCommandBars(object olNameSpace, OBDELIXOlDefaultFolders defFolders)
		{

			object expl = olNameSpace.GetType().InvokeMember("GetDefaultFolder", System.Reflection.BindingFlags.InvokeMethod, null, olNameSpace, new object[]{defFolders});
			object explWnd = expl.GetType().InvokeMember("GetExplorer", System.Reflection.BindingFlags.InvokeMethod, null, expl, new object[]{System.Type.Missing});
			this.CommandBarsObj = explWnd.GetType().InvokeMember("CommandBars", System.Reflection.BindingFlags.GetProperty, null, explWnd, null);
			if (this.CommandBarsObj != null)
			{
				foreach (System.ComponentModel.IComponent comp in this.obdelixComponents.Components)
				{
					if (comp is OBDELIXCommandBar)
					{
						((OBDELIXCommandBar)comp).AddinModule = this;
						((OBDELIXCommandBar)comp).Uninstall();
					}
				}
				this.CommandBarsObj = null;
			}
			explWnd.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, explWnd, null);
			Globals.ReleaseComObject(explWnd);
			Globals.ReleaseComObject(expl);
		}

		/// <summary>
		/// Creates a new item of the given type and opens its inspector. Every inspector bar
		/// component is uninstalled against that inspector's CommandBars, then the item and
		/// inspector are closed and released.
		/// </summary>
		private void RemoveOutlookInspectorCommandBars(OlItemType itemType)
		{

			object item = this.applicationObject.GetType().InvokeMember("CreateItem", System.Reflection.BindingFlags.InvokeMethod, null, this.applicationObject, new object[]{itemType});
			object insp = item.GetType().InvokeMember("GetInspector", System.Reflection.BindingFlags.GetProperty, null, item, null);
			this.CommandBarsObj = insp.GetType().InvokeMember("CommandBars", System.Reflection.BindingFlags.GetProperty, null, insp, null);
			if (this.CommandBarsObj != null)
			{
				foreach (System.ComponentModel.IComponent comp in this.obdelixComponents.Components)
				{
					if (comp is OBDELIXOlInspectorCommandBar)
					{
						((OBDELIXOlInspectorCommandBar)comp).AddinModule = this;
						((OBDELIXOlInspectorCommandBar)comp).Uninstall();
					}
				}
				this.CommandBarsObj = null;
			}
			item.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, item, new object[]{1});
			insp.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, insp, new object[]{1});
			Globals.ReleaseComObject(insp);
			Globals.ReleaseComObject(item);
		}

		/// <summary>
		/// Writes the add-in's key for each supported, installed host under HKCU, and also under
		/// HKLM when RegisterForAllUsers is set. When alerts are on and the call is not from Visual
		/// Studio, it first waits until the host is closed.
		/// </summary>
		internal void AddinRegister(string pID, Type t, bool isFromVS)
		{
			Microsoft.Win32.RegistryKey rKey = null;
			for (int i = 1; i <= 512; i *= 2)
			{
				if (((int)this.SupportedApps & i) == i)
				{
					if (Globals.IsHostAppInstalled((OBDELIXOfficeHostApp)i))
					{
						if (this.DisplayAlerts && !isFromVS)
						{
							bool myAppOK;
							string hostAppProgID = Consts.obdelixOfficeProgIDs[Globals.IndexOfApp((OBDELIXOfficeHostApp)i)];
							do
							{
								myAppOK = true;
								object myAppObj = null;
								try
								{
									myAppObj = Marshal.GetActiveObject(hostAppProgID);
								}
								catch {}
								if (myAppObj != null)
								{
									myAppOK = false;
									// The running instance is released before prompting; Retry
									// repeats the loop until no instance is found.
									Globals.ReleaseComObject(myAppObj);
									if (System.Windows.Forms.MessageBox.Show("You have " + Consts.obdelixOfficeAppNames[Globals.IndexOfApp((OBDELIXOfficeHostApp)i)] + " running at the moment. Please close the application.", this.AddinName, System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
									{
										// Cancel sets the global cancel flag and stops the whole
										// registration with an ApplicationException, so later
										// hosts are not registered.
										Globals.AddinInstallationCanceled = true;
										throw new ApplicationException("The registration process has been canceled.");
									}
								}
							}
							while (!myAppOK);
						}
						try
						{
							rKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(this.GetRegKey((OBDELIXOfficeHostApp)i, pID));
							if (rKey != null)
							{
								rKey.SetValue("FriendlyName", this.AddinName != string.Empty ? this.AddinName : this.GetType().Name);
								rKey.SetValue("Description", this.Description);
								rKey.SetValue("CommandLineSafe", 0);
								// Index 0 is the first declared start mode, since IndexOfStartUp
								// numbers members in declaration order.
								rKey.SetValue("OBDELIXStartMode", Consts.obdelixStartModeNames[0]);
								rKey.SetValue("LoadBehavior", (int)this.LoadBehavior);
								rKey.Close();
							}
						}
						catch
						{
							if (rKey != null)
								rKey.Close();
						}
						if (this.RegisterForAllUsers) // For All Users ( a.k.a Local Machine)
						{
							try
							{
								// The machine-wide key gets the same values except
								// OBDELIXStartMode.
								rKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(this.GetRegKey((OBDELIXOfficeHostApp)i, pID));
								if (rKey != null)
								{
									rKey.SetValue("FriendlyName", this.AddinName != string.Empty ? this.AddinName : this.GetType().Name);
									rKey.SetValue("Description", this.Description);
									rKey.SetValue("CommandLineSafe", 0);
									rKey.SetValue("LoadBehavior", (int)this.LoadBehavior);
									rKey.Close();
								}
							}
							catch
							{
								if (rKey != null)
									rKey.Close();
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Performs an unmanaged call to register or unregister a class.
		/// </summary>
		public void UnmanagedCallToRegisterClass(bool mode)
		{
			// Uses the runtime type of this instance, so a derived module class is the one
			// registered or unregistered.
			if (mode)
				OBDELIXRegister(this.GetType());
			else
				OBDELIXUnregister(this.GetType());
		}
	}
}
