/*
 * Builds the add-in's Office UI when it loads. Install resolves each enabled additional module
 * from its ProgID, creates it, links it back to this module, and gathers its command bars,
 * controls and built-in controls into one shared container. It then rebuilds the lookup tables
 * from that container. Under Outlook it reads the active folder so explorer bars can be shown per
 * folder. It creates each bar through InternalAddCmdBar, which reuses or renames bars recorded in
 * the current user's registry before adding their controls. DeletePopup and FindWordTemplate are
 * helpers that walk Office collections by 1-based index.
 */
using System;
using System.Reflection;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using System.Runtime.InteropServices;
using System.ComponentModel.Design.Data;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting;
using System.Configuration.Install;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using Microsoft.Win32;
using Extensibility;

namespace ObroVik.MSO {
/// <summary>
///   <para>The OBDELIXAddinModule class is representing a Microsoft Office application container.</para>
/// </summary>
public partial class OBDELIXAddinModule : Installer, IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints {
  private void Install() {
    Type t = null;
    OBDELIXAddinAdditionalModule cm = null;

    // The shared container is created lazily on the first pass, so it exists whenever Modules has
    // at least one entry, even if no module is enabled.
    for (int i = 0; i < Modules.Count; i++) {
      if (obdelixComponents == null) {
        obdelixComponents = new System.ComponentModel.Container();
      }

      if (Modules[i].Enabled && Modules[i].ModuleProgID != string.Empty) {
        try {
          // The ProgID is tried first as a registered COM class; when that gives null, the
          // add-in's own assembly is searched.
          t = Type.GetTypeFromProgID(Modules[i].ModuleProgID, false);
          if (t == null) {
            t = TryToFindInAssembly(Modules[i].ModuleProgID);
          }

          if (t != null) {
            // An object that is not an OBDELIXAddinAdditionalModule gives null here and is ignored.
            cm = Activator.CreateInstance(t) as OBDELIXAddinAdditionalModule;
            if (cm != null) {
              // The module and this main module are linked before InitializeComponents runs, so
              // the components it creates can reach the main module.
              Modules[i].SetModule(cm);
              cm.SetMainModule(this);
              cm.InitializeComponents();
  
              foreach (IComponent ic in cm.GetContainer().Components) {
                if (ic is OBDELIXCommandBar || ic is OBDELIXCommandBarControl || ic is OBDELIXBuiltInControl) {
                  obdelixComponents.Add(ic);
                }
              }
            }
          }
        } 
        catch(Exception ex) {
          DoError(this, ex);
        }
      }
    }

    // The three tables are cleared and refilled from the container, so calling Install again
    // starts from the current component set.
    cmdByIndex.Clear();
    crlByTag.Clear();
    builtInByTag.Clear();

    if (obdelixComponents != null) {
      IComponent cmp;
      int cmdCounter = -1;
      string cmdName;
      int tempInt;
      OBDELIXCommandBar cmBar;
      int i, cmdLogo;
      string folderName = string.Empty;
      int folderType = 0;
      object explorer = null;
      object folder = null;

      for (i = 0; i < obdelixComponents.Components.Count; i++) {
        cmp = obdelixComponents.Components[i];
        if (cmp is OBDELIXCommandBarControl) {
          cmdName = (cmp as OBDELIXCommandBarControl).ControlTag;
          // Keyed by ControlTag; a later control with the same tag replaces the earlier entry.
          crlByTag[cmdName] = cmp;
        }
        else if (cmp is OBDELIXCommandBar) {
          cmBar = cmp as OBDELIXCommandBar;
          if (cmBar.CommandBarName != string.Empty) {
            // Only named bars get an index, numbered 0, 1, 2… in container order; unnamed bars are
            // skipped without using up a number.
            cmdCounter++;
            cmdByIndex[cmdCounter] = cmp;
          }
        }
        else if (cmp is OBDELIXAbstractControlAdapter) {
          obdelixControlAdapterClasses[Globals.IndexOfApp((cmp as OBDELIXAbstractControlAdapter).GetHostType())] = cmp.GetType();
        }
        else if (cmp is OBDELIXBuiltInControl) {
          cmdName = (cmp as OBDELIXBuiltInControl).ControlTag;
          builtInByTag[cmdName] = cmp;
        }
      }

      // Runs after the tables are filled and before any bar is created.
      FindDebris();

      try {
        // The folder name and item type are read once here and shared by every explorer bar below.
        // Any COM failure leaves folderName empty and folderType 0.
        if (applicationType == OBDELIXOfficeHostApp.ohaOutlook) {
          try {
            explorer = applicationObject.GetType().InvokeMember("ActiveExplorer", BindingFlags.GetProperty, null, applicationObject, new object[] {});
            if (explorer != null) {
              folder = explorer.GetType().InvokeMember("CurrentFolder", BindingFlags.GetProperty, null, explorer, new object[] {});
              if (folder != null) {
                folderType = Convert.ToInt32(folder.GetType().InvokeMember("DefaultItemType", BindingFlags.GetProperty, null, folder, new object[] {}));
                folderName = GetFullFolderName(folder, false);
              }
            }
          }
          catch {
          }
        }

        // Second pass over the container: event components are registered by class name, and bars
        // and their controls are created in container order.
        for (cmdLogo = 0; cmdLogo < obdelixComponents.Components.Count; cmdLogo++) {
          cmp = obdelixComponents.Components[cmdLogo];

          // The OBDELIXOlExplorerCommandBar branch must come before the general OBDELIXCommandBar branch,
          // because that branch would also match it.
          if (cmp is OBDELIXBaseAppEvents) {
            (cmp as OBDELIXBaseAppEvents).AddinModule = this;
            evtByName[(cmp as OBDELIXBaseAppEvents).ClassName] = cmp;
          }
          else if (cmp is OBDELIXOlInspectorCommandBar) {
          }
          else if (cmp is OBDELIXOlExplorerCommandBar) {
            Microsoft.Win32.RegistryKey cr;

            if (applicationType == OBDELIXOfficeHostApp.ohaOutlook && explorer != null) {
              OBDELIXOlExplorerCommandBar cmOlE = cmp as OBDELIXOlExplorerCommandBar;
              if (cmOlE.CommandBarName != string.Empty) {
                if (!cmOlE.BuiltIn) {
                  if (cmOlE.Temporary) {
                    // Only temporary bars restore their last position from the registry. When no
                    // value is stored, Position falls back to floating and Left, Top and RowIndex
                    // fall back to -1.
                    using (cr = Registry.CurrentUser.OpenSubKey(GetRegKey(applicationType, progID) + "\\CommandBars\\Positions\\" + cmOlE.CommandBarName, false)) {
                      if (cr != null) {
                        tempInt = (int)cr.GetValue("Position", (int)MsoBarPosition.msoBarFloating);
                        if (cmOlE.Position != (OBDELIXMsoBarPosition)tempInt) {
                          cmOlE.Position = (OBDELIXMsoBarPosition)tempInt;
                        }
                        tempInt = (int)cr.GetValue("Left", -1);
                        if (cmOlE.Left != tempInt) {
                          cmOlE.Left = tempInt;
                        }
                        tempInt = (int)cr.GetValue("Top", -1);
                        if (cmOlE.Top != tempInt) {
                          cmOlE.Top = tempInt;
                        }
                        tempInt = (int)cr.GetValue("RowIndex", -1);
                        if (cmOlE.RowIndex != tempInt) {
                          cmOlE.RowIndex = tempInt;
                        }
                      }
                    }
                  }

                  // Enabled and Visible are set together, so a bar that does not match the current
                  // folder or its item type is hidden as well as disabled.
                  cmOlE.Enabled = CheckExplorerCommandBarVisible(cmOlE.FolderName, folderName, cmOlE.FolderNames, cmOlE.ItemTypes, folderType);
                  cmOlE.Visible = cmOlE.Enabled;
                }
                // Bars marked BuiltIn skip the registry and visibility steps but still have their
                // controls scanned against the folder type and added.
                ScanOlExplorerControls(folderType, cmOlE.Controls);

                InternalAddCmdBar(cmOlE, true);
              }
            }
            else {
              (cmp as OBDELIXOlExplorerCommandBar).Enabled = false;
            }
          }
          else if (cmp is OBDELIXCommandBar) {
            cmBar = cmp as OBDELIXCommandBar;
            if (cmBar.CommandBarName != string.Empty) {
              switch (applicationType) {

              case OBDELIXOfficeHostApp.ohaOutlook:

                if (explorer == null) {
                  // Under Outlook with no explorer window there is nowhere to show a bar, so this
                  // component is skipped.
                  continue;
                }
                break;

              case OBDELIXOfficeHostApp.ohaWord:
              case OBDELIXOfficeHostApp.ohaExcel | OBDELIXOfficeHostApp.ohaWord:
                break;
              }

              // Every bit of the host's flag must be in SupportedApps. Registry checks for the
              // controls are turned off under Access.
              if ((cmBar.SupportedApps & applicationType) == applicationType) {
                InternalAddCmdBar(cmBar, applicationType != OBDELIXOfficeHostApp.ohaAccess);
              }
            }
          }
        }

        // Built-in controls are handled after all bars exist, in the order GetValueList returns
        // them.
        foreach (IComponent icb in builtInByTag.GetValueList()) {
          if (icb is OBDELIXBuiltInControl) {
            InternalAddBuiltInControl(icb as OBDELIXBuiltInControl);
          }
        }

      }
      finally {
        // The Outlook folder and explorer are released here even when bar creation throws.
        if (folder != null) {
          Globals.ReleaseComObject(folder);
        }
        if (explorer != null) {
          Globals.ReleaseComObject(explorer);
        }
      }
    }
  }

  /// <summary>
  /// Nested popups are deleted depth-first, and all other controls are deleted directly. Errors
  /// while walking the children are ignored, so the popup itself is still deleted.
  /// </summary>
  private void DeletePopup(ICommandBarPopup popup) {
    try {
      // Office control collections are 1-based.
      for (int i = 1; i <= popup.Controls.Count; i++) {
        if (popup.Controls[i].Type == MsoControlType.msoControlPopup) {
          DeletePopup(popup.Controls[i] as ICommandBarPopup);
        }
        else {
          popup.Controls[i].Delete(false);
        }
      }
    }
    catch {
    }
    popup.Delete(false);
  }

  /// <summary>
  /// Returns the Word template whose FullName equals fullName, or null if none matches or a COM
  /// call fails. A matched template is not released here; the caller owns it and must release it.
  /// </summary>
  private object FindWordTemplate(string fullName) {
    object res = null;
    object templates = null;
    object template = null;
    try {
      string s = string.Empty;
      
      templates = applicationObject.GetType().InvokeMember("Templates", BindingFlags.GetProperty, null, applicationObject, new object[] {});
      int i, n = Convert.ToInt32(templates.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, templates, new object[] {}));
      for (i = 1; i <= n; i++) {
        template = templates.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, templates, new object[] {i});
        s = Convert.ToString(template.GetType().InvokeMember("FullName", BindingFlags.GetProperty, null, template, new object[] {}));
        if (s == fullName) {
          res = template;
          break;
        }
        // Each template that does not match is released before the next one is fetched.
        Globals.ReleaseComObject(template);
      }
      Globals.ReleaseComObject(templates);
    }
    catch {
      if (template != null) {
        Globals.ReleaseComObject(template);
      }
      if (templates != null) {
        Globals.ReleaseComObject(templates);
      }
    }
    return res;
  }

  /// <summary>
  /// Attaches a command bar object to commandBar: it reuses an existing bar, finds one under a name
  /// recorded in the registry, or creates a new one, then adds its controls. checkRegistry is
  /// passed on to InternalAddControl.
  /// </summary>
  private void InternalAddCmdBar(OBDELIXCommandBar commandBar, bool checkRegistry) {
    // These checks come before the try block, so their exceptions go to the caller instead of
    // DoError.
    if (commandBar.CommandBarName == string.Empty) {
      throw new Exception("Can't add a Command Bar. You should set CommandBarName property.");
    }

    if (applicationType == OBDELIXOfficeHostApp.ohaMapPoint) {
      throw new Exception("Can't add a control to MS MapPoint.");
    }

    bool fl = false;
    bool found;
    string cmdName;
    Microsoft.Win32.RegistryKey cr, cre;
    string cmdNameReg;
    object cmdBars;
    string fullName, nrm;
    object tempo;
    ICommandBar copyBar, cbr;
    int visControls, cmdLogo, cmdPos;
    ICommandBarControl cc;
    int indexer;
    Microsoft.Win32.RegistryKey ck;
    string oldName;
    string[] keyNames;
    int i;
    int tmpName;

    try {
      found = false;
      commandBar.AddinModule = this;
      cmdName = commandBar.CommandBarName;
      
      commandBar.CommandBarObj = FindCommandBarObj(commandBar.CommandBarName);
      if (commandBar.CommandBarObj == null) {

        try {
          // The default value of the bar's tag key holds the name the bar was last registered
          // under.
          using (cr = Registry.CurrentUser.OpenSubKey(GetRegKey(applicationType, progID) + "\\CommandBars\\" + commandBar.CommandBarTag, false)) {
            if (cr != null) {
              cmdName = (string)cr.GetValue("", commandBar.CommandBarName);
              // The bar was stored under another name. If a bar with the stored name still exists,
              // it is adopted, and found makes the Controls registry entries point to the current
              // name later.
              if (cmdName != commandBar.CommandBarName) {
                cmdNameReg = commandBar.CommandBarName;
                commandBar.CommandBarObj = FindCommandBarObj(cmdName);
                if (commandBar.CommandBarObj != null) {
                  commandBar.CommandBarName = cmdNameReg;
                  commandBar.CommandBarNameLocal = commandBar.CommandBarName;
                  found = true;
                }
              }
              else if (applicationType == OBDELIXOfficeHostApp.ohaPublisher) {
                if ((int)cr.GetValue("InPublisherPresent", 1) == 0) {
                  // The bar is recorded under its current name but no longer exists. Publisher
                  // stops only when InPublisherPresent is 0. Every other host except Access stops
                  // without recreating the bar, and Access falls through to re-add it.
                  return;
                }
              }
              else if (applicationType != OBDELIXOfficeHostApp.ohaAccess) {
                return;
              }
            }
          }
        }
        catch {
        }

        if (!found) {
          try {
            commandBar.CommandBarObj = icmdBars.Add(commandBar.CommandBarName, commandBar.Position, Type.Missing, commandBar.Temporary);
          }
          catch {
            // If Office refuses to create the bar, the method returns without adding controls.
            return;
          }
          commandBar.CommandBarNameLocal = commandBar.CommandBarName;

          if (applicationType == OBDELIXOfficeHostApp.ohaWord) {
            cmdBars = applicationObject.GetType().InvokeMember("NormalTemplate", BindingFlags.GetProperty, null, applicationObject, new object[] {});
            if (cmdBars != null) {
              fullName = Convert.ToString(cmdBars.GetType().InvokeMember("FullName", BindingFlags.GetProperty, null, cmdBars, new object[] {}));
              // When the bar's Context is not the Normal template, the bar is copied into Normal
              // and deleted from Context. Context is then marked Saved so Word does not see it as
              // changed.
              if (commandBar.Context != fullName) {
                nrm = commandBar.Context;
                try {
                  applicationObject.GetType().InvokeMember("OrganizerCopy", BindingFlags.InvokeMethod, null,
                    applicationObject, new object[] { nrm, fullName, commandBar.CommandBarName, 2 });

                  applicationObject.GetType().InvokeMember("OrganizerDelete", BindingFlags.InvokeMethod, null,
                    applicationObject, new object[] { nrm, commandBar.CommandBarName, 2 });

                  tempo = FindWordTemplate(nrm);
                  if (tempo != null) {
                    tempo.GetType().InvokeMember("Saved", BindingFlags.SetProperty, null, tempo, new object[] { true });
                    Globals.ReleaseComObject(tempo);
                  }
                }
                catch {
                }
              }
            }
          }
          else if (applicationType == OBDELIXOfficeHostApp.ohaAccess) {
            // fl records that the bar was created fresh under Access and is passed to
            // SetProperties and InternalAddControl.
            fl = true;
          }
        }
      }

      if (commandBar.CommandBarObj != null) {
        if (!commandBar.BuiltIn) {
          commandBar.SetProperties(GetRegKey(applicationType, progID), fl);
        }
        else {
          try {
            // CreateSubKey is used so the tag key exists for the name written at the end of this
            // block.
            using (cre = Registry.CurrentUser.CreateSubKey(GetRegKey(applicationType, progID) + "\\CommandBars\\" + commandBar.CommandBarTag)) {
              if (cre != null) {
                cmdName = (string)cre.GetValue("", commandBar.CommandBarName);
                // A built-in bar whose stored name differs gets its controls back from the bar
                // found under the old name.
                if (cmdName != commandBar.CommandBarName) {

                  cbr = commandBar.CommandBarObj as ICommandBar;
                  copyBar = FindCommandBarObj(cmdName) as ICommandBar;
                  if (copyBar != null) {
                    visControls = 0;
                    try {
                      // Counts the target bar's visible controls so that move positions can be
                      // capped at one past the end.
                      for (cmdLogo = 1; cmdLogo <= cbr.Controls.Count; cmdLogo++) {
                        if (cbr.Controls[cmdLogo].Visible) {
                          visControls++;
                        }
                      }
                    }
                    catch {
                    }

                    cmdPos = 0;
                    cc = null;
                    for (indexer = 0; indexer < commandBar.Controls.Count; indexer++) {
                      cc = FindControlObj(copyBar, commandBar.Controls[indexer]._ControlType, commandBar.Controls[indexer]._ControlTag) as ICommandBarControl;
                      if (cc != null && commandBar.Controls[indexer]._Id == 1) {
                        cmdPos = GetControlPosition(copyBar, commandBar.Controls[indexer]);
                        // A position of 0 appends the control. Otherwise the position is capped:
                        // with 3 visible controls, a stored position of 7 becomes 4. Each visible
                        // control that is moved raises the cap by one.
                        cc.Move(cbr, (cmdPos == 0) ? Type.Missing : (object)((cmdPos > visControls + 1) ? visControls + 1 : cmdPos));
                        if (commandBar.Controls[indexer].Visible) {
                          visControls++;
                        }
                      }
                    }
                  }
                  // Set even when the old bar is missing, so the Controls registry entries are
                  // still renamed.
                  found = true;
                }

                cre.SetValue("", commandBar.CommandBarName);
              }
            }
          }
          catch {
          }
        }

        if (found) {
          ck = null;
          cr = null;
          try {
            // Every control subkey that names the old bar (cmdName, the name read from the
            // registry) is changed to the current name.
            ck = Registry.CurrentUser.OpenSubKey(GetRegKey(applicationType, progID) + "\\Controls", true);
            if (ck != null) {
              keyNames = ck.GetSubKeyNames();
              for (i = 0; i < keyNames.Length; i ++) {
                cr = ck.OpenSubKey(keyNames[i], true);
                if (cr != null) {
                  oldName = (string)cr.GetValue("CommandBarName", string.Empty);
                  if (oldName == cmdName) {
                    cr.SetValue("CommandBarName", commandBar.CommandBarName);
                  }
                  cr.Close();
                  cr = null;
                }
              }
              ck.Close();
            }
          }
          catch {
            if (cr != null) {
              cr.Close();
            }
            if (ck != null) {
              ck.Close();
            }
          }
        }
      }
    }
    catch (Exception ex) {
      // Errors from the steps above are reported through DoError and do not stop control creation
      // below.
      DoError(this, ex);
    }
    // Controls are added whenever a bar object exists, even after an error above.
    if (commandBar.CommandBarObj != null) {
      for (tmpName = 0; tmpName < commandBar.Controls.Count; tmpName++) {
        InternalAddControl(commandBar.Controls[tmpName], commandBar, null, checkRegistry, fl);
      }
    }
  }
}
}
