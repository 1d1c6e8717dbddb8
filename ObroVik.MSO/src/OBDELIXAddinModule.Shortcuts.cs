/*
 * Maps Office host events onto the add-in module's command bars and controls: it matches keyboard
 * shortcuts, works out the host application and its command bars, follows the Access database
 * state on a timer, and removes leftover command bars and controls recorded in the registry. A
 * hook callback turns a key press with modifiers into a text such as "Ctrl+Shift+A" and fills
 * crlByShortcut with the controls of the bars that apply to the active window. When the key is
 * found there, its index is posted to nativeWindow and the key is kept from the next hook.
 * SetHostApplication must run before the rest, since they branch on applicationType or HostType.
 * FindDebris compares the HKCU registry records against the tags the module knows in crlByTag and
 * CommandBarByTag.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration.Install;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32;
using Extensibility;
using System.Resources;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Collections.Generic;
using System.Security.Authentication.ExtendedProtection.Configuration;
using System.Runtime.InteropServices.ComTypes;

namespace ObroVik.MSO
{
  /// <summary>
  /// Add-in Express Add-in Module for .NET
  /// </summary>
  public partial class OBDELIXAddinModule : Installer, IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints
  {
    // Find Control Objects by Shortcut
    private void FindControlsByShortcut(string shortcut)
    {
      // The list is rebuilt on every call. In Outlook, the bars that count depend on the kind of
      // the active window and on the item type of its folder or item; in other hosts, every bar
      // that supports the host counts except the Outlook explorer and inspector bars.
      crlByShortcut.Clear();
      OBDELIXCommandBar crl;
      if (this.HostType == OBDELIXOfficeHostApp.ohaOutlook)
      {
        OBDELIXOlExplorerCommandBar crle;
        object olwnd = null;
        IntPtr appUnk = IntPtr.Zero;
        try
        {
          bool exp = false;
          object itm = null;
          object fld = null;
          // The active window is read late-bound, so any Outlook window object works here; it and
          // its IUnknown are released in the outer finally, also on the early return below.
          olwnd = this.HostApplication.GetType().InvokeMember("ActiveWindow", BindingFlags.GetProperty, null, this.HostApplication, null);
          if (olwnd != null)
          {
            Guid guid = Guid.Empty;
            IntPtr lpUnknown = IntPtr.Zero;

            appUnk = Marshal.GetIUnknownForObject(olwnd);
            try
            {
              guid = new Guid("00063003-0000-0000-C000-000000000046");
              // When this interface query succeeds, the window is treated as an explorer and only
              // the explorer branch runs; inspector bars are skipped in this loop.
              Marshal.QueryInterface(appUnk, ref guid, out lpUnknown);
              if (lpUnknown != System.IntPtr.Zero)
              {
                exp = true;
                for (int i = 0; i < this.CommandBarsCount; i++)
                {
                  crl = ((OBDELIXCommandBar)this.cmdByIndex[i]);
                  if ((crl.SupportedApps & this.HostType) == this.HostType && !(crl is OBDELIXOlInspectorCommandBar))
                  {
                    if (crl is OBDELIXOlExplorerCommandBar)
                    {
                      // A custom explorer bar is collected only when it is enabled, connected and
                      // lists the current folder's default item type; built-in explorer bars and
                      // plain bars are always collected.
                      if (!crl.BuiltIn)
                      {
                        // Stays 0 if the folder or its DefaultItemType can't be read, and 0 maps
                        // to olMailItem in CheckOlExplorerItemTypes, so such a folder is handled
                        // as a mail folder.
                        int folderItemType = 0;
                        crle = ((OBDELIXOlExplorerCommandBar)crl);
                        try
                        {
                          fld = olwnd.GetType().InvokeMember("CurrentFolder", BindingFlags.GetProperty, null, olwnd, null);
                          folderItemType = Convert.ToInt32(fld.GetType().InvokeMember("DefaultItemType", BindingFlags.GetProperty, null, fld, null));
                        }
                        catch { }
                        finally
                        {
                          if (fld != null)
                            Globals.ReleaseComObject(fld);
                        }
                        if (crl.Enabled && crl._IsConnected && this.CheckOlExplorerItemTypes(((OBDELIXOlExplorerCommandBar)crl).ItemTypes, folderItemType))
                        {
                          this.CollectControls(crle.Controls);
                        }
                      }
                      else
                      {
                        this.CollectControls(crl.Controls);
                      }
                    }
                    else
                      this.CollectControls(crl.Controls);
                  }
                }
              }
            }
            finally
            {
              if (lpUnknown != IntPtr.Zero)
                Marshal.Release(lpUnknown);
            }
            // Inspector
            lpUnknown = IntPtr.Zero;
            // An explorer window never reaches the inspector query, which stops the same window
            // from matching both groups of bars.
            if (exp)
              return;
            try
            {
              guid = new Guid("00063005-0000-0000-C000-000000000046");
              Marshal.QueryInterface(appUnk, ref guid, out lpUnknown);
              if (lpUnknown != IntPtr.Zero)
              {
                for (int i = 0; i < this.CommandBarsCount; i++)
                {
                  crl = ((OBDELIXCommandBar)this.cmdByIndex[i]);
                  if ((crl.SupportedApps & this.HostType) == this.HostType && crl is OBDELIXOlInspectorCommandBar)
                  {
                    if (!crl.BuiltIn)
                    {
                      // Stays 0 if the current item or its Class can't be read; 0 has no case in
                      // CheckOlInspectorItemTypes, so custom inspector bars are then left out,
                      // while built-in ones are still collected.
                      int inspItemType = 0;
                      try
                      {
                        itm = olwnd.GetType().InvokeMember("CurrentItem", BindingFlags.GetProperty, null, olwnd, null);
                        inspItemType = Convert.ToInt32(itm.GetType().InvokeMember("Class", BindingFlags.GetProperty, null, itm, null));
                      }
                      catch { }
                      finally
                      {
                        if (itm != null)
                          Globals.ReleaseComObject(itm);
                      }
                      if (crl.Enabled && crl._IsConnected && this.CheckOlInspectorItemTypes(((OBDELIXOlInspectorCommandBar)crl).ItemTypes, inspItemType))
                      {
                        this.CollectControls(crl.Controls);
                      }
                    }
                    else
                    {
                      this.CollectControls(crl.Controls);
                    }
                  }
                }
              }
            }
            finally
            {
              if (lpUnknown != IntPtr.Zero)
                Marshal.Release(lpUnknown);
            }
          }
        }
        finally
        {
          if (appUnk != IntPtr.Zero)
            Marshal.Release(appUnk);
          if (olwnd != null)
            Globals.ReleaseComObject(olwnd);
        }
      }
      else
      {
        // Outside Outlook there is no window test; a bar qualifies when its SupportedApps flags
        // include every bit of HostType.
        for (int i = 0; i < this.CommandBarsCount; i++)
        {
          crl = ((OBDELIXCommandBar)this.cmdByIndex[i]);
          if (!(crl is OBDELIXOlExplorerCommandBar) && !(crl is OBDELIXOlInspectorCommandBar) && ((crl.SupportedApps & this.HostType) == this.HostType))
          {
            this.CollectControls(crl.Controls);
          }
        }
      }
    }

    private void SendAsyncProcHandler(int hwnd, uint uMsg, uint dwData, int lResult)
    {
    }

    /// <summary>
    /// Hook callback that runs for each message the hook passes on. It handles only the case nCode
    /// == 0 with both parameters non-zero. It returns 1 to keep a matched shortcut key from the
    /// next hook; in every other case, and after any exception, it hands the call on with
    /// CallNextHookEx.
    /// </summary>
    private int GetMsgProc(int nCode, IntPtr wParam, IntPtr lParam)
    {
      // A negative code must be passed on untouched, as the hook chain requires.
      if (nCode < 0)
        return Win32.CallNextHookEx(hostWndHook, nCode, wParam, lParam);

      uint pcrf;
      uint fKeyDown;

      try
      {
        if (nCode == 0 && wParam != System.IntPtr.Zero && lParam != System.IntPtr.Zero)
        {
          // Bit 30 of lParam goes into pcrf and bit 31 into fKeyDown; the shortcut is looked up
          // only when both are 0, so each press is tested once and repeats or releases are not.
          pcrf = (uint)(lParam.ToInt32() & 0x40000000) >> 30;
          fKeyDown = (uint)(lParam.ToInt32() & 0x80000000) >> 31;

          // Without a live window handle there is no target for the message, so the key is passed
          // on.
          if (nativeWindow != null)
          {
            int key = wParam.ToInt32();
            if (!nativeWindow.Handle.Equals(IntPtr.Zero))
            {
              // left/right Ctrl, Shift and Alt virtual keys
              bool ctrl = (Win32.GetKeyState((int)Keys.LControlKey) & 256) == 256 || (Win32.GetKeyState((int)Keys.RControlKey) & 256) == 256;
              bool shift = (Win32.GetKeyState((int)Keys.LShiftKey) & 256) == 256 || (Win32.GetKeyState((int)Keys.RShiftKey) & 256) == 256;
              bool alt = (Win32.GetKeyState((int)Keys.LMenu) & 256) == 256 || (Win32.GetKeyState((int)Keys.RMenu) & 256) == 256;

              if (ctrl || shift || alt)
              {
                // A key that is itself Ctrl, Shift or Alt is not a shortcut, so the search waits
                // for the non-modifier key pressed with it.
                if (!(key == (int)Keys.ControlKey || key == (int)Keys.ShiftKey || key == (int)Keys.Menu))
                {
                  if (pcrf == 0 && fKeyDown == 0)
                  {
                    string sortKey = this.TranslateToString(ctrl, shift, alt, key);

                    // The key text is upper-cased the same way for the list rebuild and for the
                    // lookup, so "Ctrl+a" and "Ctrl+A" find the same entry.
                    this.FindControlsByShortcut(Globals.ToUpperOBDELIXString(sortKey));

                    // IndexOfKey gives -1 when no control in the rebuilt list has this shortcut,
                    // and the key then goes on through the hook chain.
                    int indx = crlByShortcut.IndexOfKey(Globals.ToUpperOBDELIXString(sortKey));
                    if (indx >= 0)
                    {
                      // WM_KEYDOWN
                      Win32.SendMessageCallback(nativeWindow.Handle, 0x0100, new IntPtr(indx), IntPtr.Zero, this.sendAsyncProc, 0);
                      return 1;
                    }
                  }
                }
              }
            }
          }
        }
      }
      catch { }
      return Win32.CallNextHookEx(hostWndHook, nCode, wParam, lParam);
    }

    /// <summary>
    /// Builds the text form of a key combination in the fixed order Ctrl, Shift, Alt, with the name
    /// of the Keys value last. For example, ctrl and shift with key 65 (Keys.A) give
    /// "Ctrl+Shift+A", and alt alone with Keys.F4 gives "Alt+F4".
    /// </summary>
    private string TranslateToString(bool ctrl, bool shift, bool alt, int key)
    {
      string sortKey = string.Empty;
      Keys keys = (Keys)key;
      // The Alt-only branch gives the same text as the general branch would; both end in "Alt+"
      // followed by the key name.
      if (!ctrl && !shift && alt)
        sortKey = @"Alt+" + ((Keys)key).ToString();
      else
      {
        if (ctrl) sortKey += @"Ctrl+";
        if (shift) sortKey += @"Shift+";
        if (alt) sortKey += @"Alt+";
        // Enum names are used as they are, so a digit key gives a name such as "D1" and an
        // undefined code gives its number as text.
        sortKey += ((Keys)key).ToString();
      }
      return sortKey;
    }

    #region Internal
    internal Type ControlAdapterClass
    {
      get
      {
        // Design mode yields null; at run time the adapter type is picked from
        // obdelixControlAdapterClasses by the index of the current host.
        return base.DesignMode ? null : this.obdelixControlAdapterClasses[Globals.IndexOfApp(this.HostType)];
      }
    }

    /// <summary>
    /// Each of these accessors returns the module's own list object, so a caller that changes the
    /// list changes the module's state.
    /// </summary>
    internal SortedList GetControlTagList()
    {
      return crlByTag;
    }

    internal SortedList GetBuiltInControlTagList()
    {
      return this.builtInByTag;
    }

    internal SortedList GetCommandBarList()
    {
      return this.cmdByIndex;
    }

    internal SortedList GetControlShortcutList()
    {
      return this.crlByShortcut;
    }

    internal ArrayList GetExplorerList()
    {
      return this.explorerList;
    }

    internal ArrayList GetInspectorList()
    {
      return this.inspectorList;
    }

    /// <summary>
    /// Timer handler that follows the open Access database by polling. It compares IsConnected and
    /// FullName of CurrentProject with dbLoaded and dbFullName, then raises close, open,
    /// current-object-changed or idle events. timerLocked makes a tick return at once while an
    /// earlier tick is still running.
    /// </summary>
    private void AccessTick(object sender, EventArgs e)
    { 
      if (this.timerLocked)
        return;
      this.timerLocked = true;
      try
      {
        object CurrentProject = applicationObject.GetType().InvokeMember("CurrentProject",
                BindingFlags.GetProperty, null, applicationObject, null);
        if (CurrentProject != null)
        {
          bool IsConnected = false;
          string FullName = "";
        
          try
          {
            // If either property read fails, IsConnected stays false, and the tick acts as if no
            // database were open, closing a loaded one.
            IsConnected = Convert.ToBoolean(CurrentProject.GetType().InvokeMember("IsConnected",
                  BindingFlags.GetProperty, null, CurrentProject, null));
            FullName = Convert.ToString(CurrentProject.GetType().InvokeMember("FullName",
                  BindingFlags.GetProperty, null, CurrentProject, null));
          }
          catch
          {}
        
          if (IsConnected)
          { 
            // When another database has replaced the loaded one, the old one is closed first; the
            // next test is then true as well, because the names differ, so the new database opens
            // in the same tick.
            if (dbLoaded == true  && dbFullName != FullName)
            {
              if (evtByName["Microsoft Access Events"] is OBDELIXAccessAppEvents)
                ((OBDELIXAccessAppEvents)evtByName["Microsoft Access Events"]).DoCloseDatabase();
              ClearAccessCommandBarsInterfaces();
            }
            if (dbLoaded == false ||  dbFullName != FullName)
            {
              dbLoaded = true;
              // Only the first OBDELIXAccessAppEvents component is registered; it is stored in
              // evtByName under its ClassName, but events are raised only through the entry under
              // "Microsoft Access Events".
              if (obdelixComponents != null)
                for (int i=0; i < obdelixComponents.Components.Count; i++)
                {
                  IComponent comp = obdelixComponents.Components[i];
                  if (comp is OBDELIXAccessAppEvents)
                  {
                    ((OBDELIXAccessAppEvents)comp).AddinModule = this;
                    evtByName[((OBDELIXAccessAppEvents)comp).ClassName] = comp;
                    break;
                  }
                }
              if (evtByName["Microsoft Access Events"] is OBDELIXAccessAppEvents)
                ((OBDELIXAccessAppEvents)evtByName["Microsoft Access Events"]).DoOpenDatabase();
              dbFullName = FullName;
              try
              {
                // Install runs again for each newly opened database; any exception from it is
                // swallowed, so a failed install doesn't stop the open event or the polling.
                this.Install();
              }
              catch {}
            }
            else
            {
              // Any failure while reading the current object leaves name null, type
              // obdelixAcDefault and state acObjStateDefault, and these are compared like real
              // values.
              string on = null;
              OBDELIXAcObjectType type = OBDELIXAcObjectType.obdelixAcDefault;
              OBDELIXAcObjectState state = OBDELIXAcObjectState.acObjStateDefault;
              try
              {
                on = Convert.ToString(applicationObject.GetType().InvokeMember("CurrentObjectName",
                  BindingFlags.GetProperty, null, applicationObject, null));
                type = (OBDELIXAcObjectType)Enum.ToObject(typeof(OBDELIXAcObjectType), Convert.ToInt32(
                  applicationObject.GetType().InvokeMember("CurrentObjectType",
                  BindingFlags.GetProperty, null, applicationObject, null)));
                if (on != null && on != string.Empty)
                {
                  // The state is asked for only when there is an object name; the result of SysCmd
                  // called with 10, the type and the name is taken as the state.
                  state = (OBDELIXAcObjectState)Enum.ToObject(typeof(OBDELIXAcObjectState), Convert.ToInt32(
                    applicationObject.GetType().InvokeMember("SysCmd", BindingFlags.InvokeMethod, null, applicationObject,
                    new object[] { (int)10, type, on })));
                }
              }
              catch {}
              // A change in any one of name, type or state raises a single change event and stores
              // all three; a tick with no change raises the idle event instead, so idle fires
              // about once per timer interval.
              if (on != this.currentObjectName || type != this.currentObjectType || state != this.currentObjectState)
              {
                this.currentObjectName = on;
                this.currentObjectType = type;
                this.currentObjectState = state;
                if (evtByName["Microsoft Access Events"] is OBDELIXAccessAppEvents)
                  ((OBDELIXAccessAppEvents)evtByName["Microsoft Access Events"]).DoCurrentObjectChanged(
                    this.currentObjectName, this.currentObjectType, this.currentObjectState);
              }
              else
              {
                // Idle Via Tick-Event
                if (evtByName["Microsoft Access Events"] is OBDELIXAccessAppEvents)
                  ((OBDELIXAccessAppEvents)evtByName["Microsoft Access Events"]).DoAccessIdle();
              }
            }
          }
          else
          {
            // A database that closes between ticks gets one close event, because dbLoaded is
            // cleared here; FullName is stored so that a later open is seen as new.
            if (dbLoaded)
            {
              dbLoaded = false;
              dbFullName = FullName;
              if (evtByName["Microsoft Access Events"] is OBDELIXAccessAppEvents)
                ((OBDELIXAccessAppEvents)evtByName["Microsoft Access Events"]).DoCloseDatabase();
              ClearAccessCommandBarsInterfaces();
            }
          }

          Globals.ReleaseComObject(CurrentProject);
        }
      }
      finally
      {
        // The lock is released in finally, so a tick that throws does not keep every later tick out.
        this.timerLocked = false;
      }
    }

    /// <summary>
    /// Clears the stored Office object on each command bar, command bar control and built-in
    /// control component of the module, so that none from the closed database is kept. Components
    /// of other types are left as they are.
    /// </summary>
    private void ClearAccessCommandBarsInterfaces()
    {
      if (this.obdelixComponents != null)
      {
        foreach (IComponent comp in this.obdelixComponents.Components)
        {
          if (comp is OBDELIXCommandBar)
            ((OBDELIXCommandBar)comp).CommandBarObj = null;
          else
              if (comp is OBDELIXCommandBarControl)
                ((OBDELIXCommandBarControl)comp).ControlObj = null;
              else
                  if (comp is OBDELIXBuiltInControl)
                    ((OBDELIXBuiltInControl)comp).ControlObj = null;
        }
      }
    }

    /// <summary>
    /// Finds the host from its Name property, or from ProductName when Name can't be read. It sets
    /// applicationName, applicationType and, except for Access, hostVersion. An unknown host gets a
    /// warning box and leaves applicationType unchanged.
    /// </summary>
    private void SetHostApplication()
    {
      object appName = null;
      try
      {
        appName = applicationObject.GetType().InvokeMember("Name",
                BindingFlags.GetProperty, null, applicationObject, null);
      }
      catch { }
      if (appName == null)
      {
        try
        {
          appName = applicationObject.GetType().InvokeMember("ProductName",
                BindingFlags.GetProperty, null, applicationObject, null);
        }
        catch { }
      }
      if (appName != null)
      {
        this.applicationName = (string)appName;
        // Defining Host Application
        int i = -1;
        // Each known host is tried in order, first by its name and then by its key, and the first
        // one found in the host's name wins, so the order of Consts.obdelixOfficeAppNames decides
        // any overlap.
        for (int j = 0; j < Consts.obdelixOfficeAppNames.Length; j++)
        {
          i = Globals.IndexOfOBDELIXString(applicationName, Consts.obdelixOfficeAppNames[j]);
          if (i == -1)
            i = Globals.IndexOfOBDELIXString(applicationName, Consts.obdelixOfficeAppKeys[j]);
          if (i >= 0)
          {
            // The stored name is replaced by the canonical name from the table, so later code sees
            // one spelling whatever text the host returned.
            this.applicationName = Consts.obdelixOfficeAppNames[j];
            FieldInfo[] fi = this.applicationType.GetType().GetFields(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static);
            // The public static fields of the host enum are taken by position, so their declared
            // order must match Consts.obdelixOfficeAppNames.
            this.applicationType = (OBDELIXOfficeHostApp)fi[j].GetValue(this.applicationType);
            break;
          }
        }
        // This check relies on applicationType still being ohaNone when no entry matched; no
        // version is read for an unknown host.
        if (this.applicationType == OBDELIXOfficeHostApp.ohaNone)
        {
          MessageBox.Show("Unknown application (" + appName + ").", "Add-in Express .NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        if (this.applicationType != OBDELIXOfficeHostApp.ohaAccess)
        {
          try
          {
            this.hostVersion = Convert.ToString(this.applicationObject.GetType().InvokeMember("Version",
                  BindingFlags.GetProperty, null, this.applicationObject, null));
          }
          catch { }
        }
      }
      else
        MessageBox.Show("Unknown application (" + appName + ").",
          "Add-in Express .NET", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Returns the CommandBars collection of the host as _ICommandBars, or null. MapPoint always
    /// gets null, and any exception also gives null. The caller owns the returned object, because
    /// it is not released here.
    /// </summary>
    internal _ICommandBars GetAppCommandBars()
    {
      if (this.applicationType!= OBDELIXOfficeHostApp.ohaMapPoint)
      {
        try
        {
          // Outlook has no application-level CommandBars here, so the collection is taken from the
          // active window, and only while at least one explorer or inspector is open; with
          // neither, null is returned.
          if (this.applicationType == OBDELIXOfficeHostApp.ohaOutlook)
          {
            object inspectors = null;
            object explorers = null;
            object olwnd = null;
            try
            {
              explorers = applicationObject.GetType().InvokeMember("Explorers",
              BindingFlags.GetProperty, null, applicationObject, null);
              inspectors = applicationObject.GetType().InvokeMember("Inspectors",
              BindingFlags.GetProperty, null, applicationObject, null);
              int inspCount = 0;
              int explCount = 0;
              if (explorers != null)
                explCount = Convert.ToInt32(explorers.GetType().InvokeMember("Count",
                  BindingFlags.GetProperty, null, explorers, null));
              if (inspectors != null)
                inspCount = Convert.ToInt32(inspectors.GetType().InvokeMember("Count",
                  BindingFlags.GetProperty, null, inspectors, null));
              if (inspCount > 0 || explCount > 0)
              {
                object cbars = null;
                olwnd = applicationObject.GetType().InvokeMember("ActiveWindow",
                    BindingFlags.GetProperty, null, applicationObject, null);
                if (olwnd != null)
                {
                  cbars = olwnd.GetType().InvokeMember("CommandBars",
                    BindingFlags.GetProperty, null, olwnd, null);
                  if (cbars != null)
                    return cbars as _ICommandBars;
                }
              }
            }
            finally
            {
              if (olwnd != null)
                Globals.ReleaseComObject(olwnd);
              if (inspectors != null)
                Globals.ReleaseComObject(inspectors);
              if (explorers != null)
                Globals.ReleaseComObject(explorers);
            }
            return null;
          }
          return (_ICommandBars)applicationObject.GetType().InvokeMember("CommandBars",
            BindingFlags.GetProperty, null, applicationObject, null);
        }
        catch { }
      }
      
      return null;
    }

    /// <summary>
    /// Raises onError with the exception and shows the error dialog only when no handler set
    /// Handled. The text blames the add-in's code for an OBDELIXExternalException and the library
    /// for any other exception. sender must not be null, because its type name goes into the dialog
    /// title.
    /// </summary>
    internal void DoError(object sender, Exception e)
    {
      OBDELIXErrorEventArgs args = new OBDELIXErrorEventArgs(e);
      if (onError != null)
        onError(args);
      if (!args.Handled)
      {
        string details;
        if (e is OBDELIXExternalException)
          details = string.Format("Error occured in the code of the {0} add-in. See 'Details' section to get more detailed information about the error.", this.AddinName);
        else
          details = "Error occured in the code of Add-in Express .NET (MS Office) library. See 'Details' section to get more detailed information about the error.";
        OBDELIXExceptionManager.ShowDialog(
          string.Format("{0} error: the add-in has fired an exception. ", sender.GetType().FullName),
          details, e, MessageBoxButtons.OK, MessageBoxIcon.Error, OBDELIXExceptionManager.UserErrorDefaultButton.Default);
      }
    }

    /// <summary>
    /// Tests whether the flag set of an explorer bar includes the folder's default item type;
    /// values 0 to 7 each map to one flag, and any other value gives false. For example, item 2 is
    /// true only when items has olContactItem.
    /// </summary>
    internal bool CheckOlExplorerItemTypes(OBDELIXOlExplorerItemTypes items, int item)
    {
      switch (item)
      {
        case 0:
          return (items & OBDELIXOlExplorerItemTypes.olMailItem) == OBDELIXOlExplorerItemTypes.olMailItem;
        case 1:
          return (items & OBDELIXOlExplorerItemTypes.olAppointmentItem) == OBDELIXOlExplorerItemTypes.olAppointmentItem;
        case 2:
          return (items & OBDELIXOlExplorerItemTypes.olContactItem) == OBDELIXOlExplorerItemTypes.olContactItem;
        case 3:
          return (items & OBDELIXOlExplorerItemTypes.olTaskItem) == OBDELIXOlExplorerItemTypes.olTaskItem;
        case 4:
          return (items & OBDELIXOlExplorerItemTypes.olJournalItem) == OBDELIXOlExplorerItemTypes.olJournalItem;
        case 5:
          return (items & OBDELIXOlExplorerItemTypes.olNoteItem) == OBDELIXOlExplorerItemTypes.olNoteItem;
        case 6:
          return (items & OBDELIXOlExplorerItemTypes.olPostItem) == OBDELIXOlExplorerItemTypes.olPostItem;
        case 7:
          return (items & OBDELIXOlExplorerItemTypes.olDistributionListItem) == OBDELIXOlExplorerItemTypes.olDistributionListItem;
        default:
          return false;
      }
    }

    /// <summary>
    /// The same test for inspector bars, keyed on the item's Class value; only the listed values
    /// map to a flag, so for example 43 checks olMail and an unlisted value such as 0 gives false.
    /// </summary>
    internal bool CheckOlInspectorItemTypes(OBDELIXOlInspectorItemTypes items, int item)
    {
      switch (item)
      {
        case 4:
          return (items & OBDELIXOlInspectorItemTypes.olRecipient) == OBDELIXOlInspectorItemTypes.olRecipient;
        case 26:
          return (items & OBDELIXOlInspectorItemTypes.olAppointment) == OBDELIXOlInspectorItemTypes.olAppointment;
        case 40:
          return (items & OBDELIXOlInspectorItemTypes.olContact) == OBDELIXOlInspectorItemTypes.olContact;
        case 42:
          return (items & OBDELIXOlInspectorItemTypes.olJournal) == OBDELIXOlInspectorItemTypes.olJournal;
        case 43:
          return (items & OBDELIXOlInspectorItemTypes.olMail) == OBDELIXOlInspectorItemTypes.olMail;
        case 45:
          return (items & OBDELIXOlInspectorItemTypes.olPost) == OBDELIXOlInspectorItemTypes.olPost;
        case 48:
          return (items & OBDELIXOlInspectorItemTypes.olTask) == OBDELIXOlInspectorItemTypes.olTask;
        case 49:
          return (items & OBDELIXOlInspectorItemTypes.olTaskRequest) == OBDELIXOlInspectorItemTypes.olTaskRequest;
        case 50:
          return (items & OBDELIXOlInspectorItemTypes.olTaskRequestUpdate) == OBDELIXOlInspectorItemTypes.olTaskRequestUpdate;
        case 51:
          return (items & OBDELIXOlInspectorItemTypes.olTaskRequestAccept) == OBDELIXOlInspectorItemTypes.olTaskRequestAccept;
        case 52:
          return (items & OBDELIXOlInspectorItemTypes.olTaskRequestDecline) == OBDELIXOlInspectorItemTypes.olTaskRequestDecline;
        case 53:
          return (items & OBDELIXOlInspectorItemTypes.olMeetingRequest) == OBDELIXOlInspectorItemTypes.olMeetingRequest;
        case 54:
          return (items & OBDELIXOlInspectorItemTypes.olMeetingCancellation) == OBDELIXOlInspectorItemTypes.olMeetingCancellation;
        case 55:
          return (items & OBDELIXOlInspectorItemTypes.olMeetingResponseNegative) == OBDELIXOlInspectorItemTypes.olMeetingResponseNegative;
        case 56:
          return (items & OBDELIXOlInspectorItemTypes.olMeetingResponsePositive) == OBDELIXOlInspectorItemTypes.olMeetingResponsePositive;
        case 57:
          return (items & OBDELIXOlInspectorItemTypes.olMeetingResponseTentative) == OBDELIXOlInspectorItemTypes.olMeetingResponseTentative;
        case 69:
          return (items & OBDELIXOlInspectorItemTypes.olDistributionList) == OBDELIXOlInspectorItemTypes.olDistributionList;
        default:
          return false;
      }
    }

    // Removes command bars and controls registered earlier but no longer present in the module
    private void FindDebris()
    {
      // Works in two passes over the registry key of this add-in and host. The first pass handles
      // each recorded bar whose tag is unknown to the module or whose name changed. The second
      // pass handles each recorded control whose tag is missing from crlByTag. Each removed record
      // also has its live Office object deleted. An exception ends only the pass it happens in,
      // after its keys are closed.
      bool found = false;
      OBDELIXCommandBar bar;
      ICommandBar cmdBar;
      ICommandBarControl control;
      Microsoft.Win32.RegistryKey barsKey = null;
      Microsoft.Win32.RegistryKey barKey = null;
      Microsoft.Win32.RegistryKey controlsKey = null;
      Microsoft.Win32.RegistryKey controlKey = null;
      object normalTemplate = null;
      string templateName = string.Empty;
      // Only Word gets the normal template; its full name is used later to remove a deleted bar
      // from the template organizer as well.
      if (this.applicationType == OBDELIXOfficeHostApp.ohaWord)
      {
        try
        {
          normalTemplate = applicationObject.GetType().InvokeMember("NormalTemplate",
            BindingFlags.GetProperty, null, applicationObject, null);
          templateName = Convert.ToString(normalTemplate.GetType().InvokeMember("FullName",
            BindingFlags.GetProperty, null, normalTemplate, null));
        }
        catch { }
      }

      // Command bars
      try
      {
        barsKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetRegKey(this.applicationType, this.progID) + @"\CommandBars", true);
        if (barsKey != null)
        {
          string barName = string.Empty;
          string[] barTags = barsKey.GetSubKeyNames();
          for (int i = 0; i < barTags.Length; i++)
          {
            barKey = barsKey.OpenSubKey(barTags[i]);
            // The POSITIONS subkey is not a bar record and is never compared or deleted.
            if (barKey != null && !Globals.CompareOBDELIXStrings(barTags[i], "POSITIONS"))
            {
              // Each bar subkey is named by the bar's tag, and its default value holds the bar's
              // caption, which is used to find the live bar.
              barName = (string)barKey.GetValue("", string.Empty);
              barKey.Close();
              barKey = null;
              found = false;
              bar = this.CommandBarByTag(barTags[i]);
              // A bar is kept only when the module has a bar with the same tag and the same name;
              // a renamed bar is treated as leftover, so its old copy is removed.
              if (bar != null && Globals.CompareOBDELIXStrings(bar.CommandBarName, barName))
                found = true;
              if (!found)
              {
                barsKey.DeleteSubKey(barTags[i], false);
                cmdBar = this.FindCommandBarObj(barName) as ICommandBar;
                if (cmdBar != null)
                {
                  try
                  {
                    controlsKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetRegKey(this.applicationType, this.progID) + @"\Controls", true);
                    if (controlsKey != null)
                    {
                      string[] controlTags = controlsKey.GetSubKeyNames();
                      for (int j = 0; j < controlTags.Length; j++)
                      {
                        controlKey = controlsKey.OpenSubKey(controlTags[j], true);
                        if (controlKey != null)
                        {
                          string ownerName = (string)controlKey.GetValue("CommandBarName", string.Empty);
                          controlKey.Close();
                          controlKey = null;
                          // Controls recorded as owned by the removed bar are deleted with it;
                          // each is looked up on that bar first and then anywhere, and popups go
                          // through DeletePopup.
                          if (ownerName == barName)
                          {
                            controlsKey.DeleteSubKey(controlTags[j], false);
                            control = this.FindControlObj(cmdBar, Type.Missing, controlTags[j]) as ICommandBarControl;
                            if (control == null)
                              control = this.FindControlObj(Type.Missing, controlTags[j]) as ICommandBarControl;
                            if (control != null)
                            {
                              if (control.Type == MsoControlType.msoControlPopup)
                                this.DeletePopup(control as ICommandBarPopup);
                              else
                                control.Delete(false);
                            }
                          }
                        }
                      }
                      controlsKey.Close();
                    }
                  }
                  catch
                  {
                    if (controlKey != null)
                      controlKey.Close();
                    if (controlsKey != null)
                      controlsKey.Close();
                  }
                  // Built-in bars are never deleted; only their recorded controls are removed,
                  // while a custom bar loses all its controls and then the bar itself.
                  if (!cmdBar.BuiltIn)
                  {
                    try
                    {
                      for (int k = 1; k <= cmdBar.Controls.Count; k++)
                      {
                        if (cmdBar.Controls[k].Type == MsoControlType.msoControlPopup)
                          this.DeletePopup(cmdBar.Controls[k] as ICommandBarPopup);
                        else
                          cmdBar.Controls[k].Delete(false);
                      }
                    }
                    catch { }
                    cmdBar.Delete();
                    if (normalTemplate != null)
                    {
                      try
                      {
                        // 2 - command bars in the organizer
                        applicationObject.GetType().InvokeMember("OrganizerDelete", BindingFlags.InvokeMethod, null,
                          applicationObject, new object[] { templateName, barName, 2 });
                      }
                      catch { }
                    }
                  }
                }
              }
            }
          }
          barsKey.Close();
        }
      }
      catch
      {
        if (barKey != null)
          barKey.Close();
        if (barsKey != null)
          barsKey.Close();
      }

      // The keys are reset so that the catch of the second pass can't close handles left from the
      // first.
      barsKey = null;
      barKey = null;
      controlsKey = null;
      controlKey = null;

      // Controls
      try
      {
        barsKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetRegKey(this.applicationType, this.progID) + @"\Controls", true);
        if (barsKey != null)
        {
          string ownerName = string.Empty;
          string[] controlTags = barsKey.GetSubKeyNames();
          for (int i = 0; i < controlTags.Length; i++)
          {
            // Only control tags that the module no longer has are removed; a control still in
            // crlByTag keeps its record and its live object.
            if (crlByTag[controlTags[i]] == null)
            {
              barKey = barsKey.OpenSubKey(controlTags[i], true);
              if (barKey != null)
              {
                ownerName = (string)barKey.GetValue("CommandBarName", string.Empty);
                barKey.Close();
                barKey = null;
                barsKey.DeleteSubKey(controlTags[i], false);
              }
              control = null;
              // The bar is found by the owner name stored in the record; when it or the control
              // can't be found there, the control is searched for by tag anywhere in the host.
              cmdBar = this.FindCommandBarObj(ownerName) as ICommandBar;
              if (cmdBar != null)
                control = this.FindControlObj(cmdBar, Type.Missing, controlTags[i]) as ICommandBarControl;
              if (control == null)
                control = this.FindControlObj(Type.Missing, controlTags[i]) as ICommandBarControl;
              if (control != null)
              {
                if (control.Type == MsoControlType.msoControlPopup)
                  this.DeletePopup(control as ICommandBarPopup);
                else
                  control.Delete(false);
              }
            }
          }
          barsKey.Close();
        }
      }
      catch
      {
        if (barKey != null)
          barKey.Close();
        if (barsKey != null)
          barsKey.Close();
      }
    }

    #endregion
  }
}
