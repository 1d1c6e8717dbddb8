/*
 * Connects an Office add-in module to Word application events and performs its COM, type-library,
 * cache and host registration at install and uninstall time. A shared base class finds the Word
 * application's connection point by an interface id, advises itself, and routes each event through
 * the owner's Word document modules, command bars and built-in controls before forwarding it to an
 * optional OBDELIXWordAppEvents consumer and releasing the COM arguments. Two sink classes differ
 * only in the interface id and the events they receive. A hidden native window turns key-down
 * messages into shortcut button clicks, and static register/unregister methods plus Installer
 * overrides write and remove the registry entries.
 */
namespace ObroVik.MSO
{
  using System;
  using System.IO;
  using System.Diagnostics;
  using System.Reflection;
  using System.Resources;
  using System.ComponentModel;
  using System.ComponentModel.Design;
  using System.ComponentModel.Design.Serialization;
  using System.Collections;
  using System.Configuration.Install;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using Microsoft.Win32;

  public partial class OBDELIXAddinModule : Installer, Extensibility.IDTExtensibility2,
    UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints
  {
    #region privates

    // listening of word application.
    [ClassInterface(ClassInterfaceType.None)]
    public abstract class WordApplicationEvents_BaseLogic: IDisposable
    {
      /// <summary>
      /// Connection point found on the Word application by ConnectTo; set to null again by
      /// RemoveConnection.
      /// </summary>
      private UCOMIConnectionPoint    m_oConnectionPoint;
      /// <summary>
      /// Advise cookie; zero means not advised, so ConnectTo refuses a second connection while it
      /// is nonzero and RemoveConnection resets it to zero.
      /// </summary>
      private int                     m_Cookie;
      private  OBDELIXAddinModule   owner;
      
      internal OBDELIXAddinModule Owner
      {
        get{return owner;}
      }
      /// <summary>
      /// Tells DoConnectToControls why it was called; it only acts differently for atNew, atOpen
      /// and atWindowActivate.
      /// </summary>
      enum DocumentActivateType
      {
        atNew,
        atOpen,
        atWindowActivate,
        atClose,
        atSync
      }
      
      /// <summary>
      /// Each sink returns the interface id of the event interface it implements; ConnectTo uses it
      /// to look up the matching connection point.
      /// </summary>
      protected abstract string GetGUID();
      
      private bool disposed = false;
      /// <summary>
      /// Optional consumer that every handler null-checks before forwarding; it is only set when
      /// ConnectTo receives an OBDELIXWordAppEvents instance.
      /// </summary>
      protected OBDELIXWordAppEvents events = null;
      public WordApplicationEvents_BaseLogic(OBDELIXAddinModule owner)
      {
        m_oConnectionPoint = null;
        m_Cookie = 0;
        this.owner = owner;
      }

    /// <summary>
    /// Releases the connection-point reference once, guarded by the disposed flag; the advise
    /// cookie is only cleared by RemoveConnection, and the sink finalizers also call this method.
    /// </summary>
    public void Dispose()
    {
        if (!disposed)
        {
            disposed = true;

            if (m_oConnectionPoint != null)
                Globals.ReleaseComObject(m_oConnectionPoint);
        }

        GC.SuppressFinalize(this);
    }

      /// <summary>
      /// Returns true only when Advise produced a positive cookie; any exception, such as the cast
      /// at the container step failing, makes it return false.
      /// </summary>
      internal bool ConnectTo(Object app, Object events)
      {
        bool result;
        try
        {
          // A nonzero cookie means this sink is already advised, so a repeat call returns false
          // without connecting twice.
          if(m_Cookie != 0)
            return false;
          // A consumer of another type leaves events unchanged, so handlers still forward to any
          // earlier consumer or to none.
          if (events is OBDELIXWordAppEvents)
            this.events = events as OBDELIXWordAppEvents;

          Guid WordAppEventsIntfID = new Guid(GetGUID());
          UCOMIConnectionPointContainer icpc = (UCOMIConnectionPointContainer) app;
          // ConnectTo and RemoveConnection both lock this object, so connecting and disconnecting
          // cannot interleave on the same sink.
          lock(this)
          {
            icpc.FindConnectionPoint(ref WordAppEventsIntfID, out m_oConnectionPoint);
            if(m_oConnectionPoint != null)
            {
              m_oConnectionPoint.Advise(this, out m_Cookie);
            }
            icpc = null;
          }
          // The consumer's startup hook runs here once the connection succeeds, as well as later
          // from the Startup event.
          if (m_Cookie > 0 && this.events != null)
            this.events.DoStartup();
          return m_Cookie > 0;
        } 
        catch 
        {
          result = false;
        }
        return result;
      }

      /// <summary>
      /// Unadvises and releases the connection point; errors are swallowed and the finally block
      /// always resets the cookie and reference, so ConnectTo can be called again afterwards.
      /// </summary>
      internal void RemoveConnection() 
      { 
        lock(this)
        {
          try 
          {
            if(m_Cookie != 0 && m_oConnectionPoint != null)
            {
              m_oConnectionPoint.Unadvise(m_Cookie); 
              Globals.ReleaseComObject(m_oConnectionPoint);
            }
          } 
          catch 
          {
          } 
          finally 
          {
            m_Cookie = 0;
            m_oConnectionPoint = null; 
          }
        }
      }

      /// <summary>
      /// Connects matching document modules first so that they are live before the consumer sees
      /// the open event; doc is released afterwards, so neither side may keep it after returning.
      /// </summary>
      internal void DoDocumentOpen(Object doc)
      {
        DoConnectToControls(doc, DocumentActivateType.atOpen);
        if (events != null)
          events.DoDocumentOpen(doc);
        Globals.ReleaseComObject(doc);
      }

      internal void DoNewDocument(Object doc)
      {
        DoConnectToControls(doc, DocumentActivateType.atNew);
        if (events != null)
          events.DoNewDocument(doc);
        Globals.ReleaseComObject(doc);
      }

      /// <summary>
      /// The event carries no COM argument, so there is nothing to release.
      /// </summary>
      internal void DoDocumentChange()
      {
        if (events != null)
          events.DoDocumentChange();
      }

      /// <summary>
      /// The consumer runs first and may set cancel; only when the close goes ahead is the document
      /// module bound to this document told to close and disconnected.
      /// </summary>
      internal void DoDocumentBeforeClose(Object document, ref bool cancel) 
      { 
        Object docObj = null;
        String docName = string.Empty;
        String strDoc = string.Empty;
      
        OBDELIXWordDocumentModule module = null;
        if (events != null)
          events.DoDocumentBeforeClose(document, ref cancel);
        if (!cancel)
        {
          try 
          {
            // A null host application or a hidden host skips the module lookup, so no module is
            // closed in those cases.
            if (document != null && owner.HostApplication != null)
            {
              // Word properties are read through late-bound reflection, so these calls depend only
              // on member names and not on a compiled interop type.
              if (Convert.ToBoolean(owner.HostApplication.GetType().InvokeMember(
                "Visible", BindingFlags.GetProperty, null, owner.HostApplication, null)))
              {
                strDoc = Convert.ToString(document.GetType().InvokeMember(
                  "FullName", BindingFlags.GetProperty, null, document, null));
                // Matching is by FullName: the first connected Word document module whose document
                // has the same full name as the closing one is closed and unbound, and the break
                // stops at that one module.
                foreach (OBDELIXAddinAdditionalModuleItem item in owner.Modules)
                {
                  if (item.Module is OBDELIXWordDocumentModule)
                  {
                    module = item.Module as OBDELIXWordDocumentModule;
                    if (module.IsConnected)
                    {
                      docObj = module.DocumentObj;
                      docName = Convert.ToString(docObj.GetType().InvokeMember(
                        "FullName", BindingFlags.GetProperty, null, docObj, null));
                      if (Globals.CompareOBDELIXStrings(docName, strDoc))
                      {
                        module.DoClose();
                        module.RemoveConnection();
                        break;
                      }
                    }
                  }
                }
              }
            }
          } 
          catch 
          {
          }
        }
        // Released whether or not the close was cancelled and whether or not the lookup threw.
        Globals.ReleaseComObject(document);
      }

      /// <summary>
      /// Unlike the close handler, the matching module's DoSync runs before the consumer is told,
      /// and any lookup error is swallowed so the consumer is still called.
      /// </summary>
      internal void DoDocumentSync(Object document, OBDELIXSyncEventType syncEventType)
      {
        Object docObj = null;
        String docName = string.Empty;
        String strDoc = string.Empty;
      
        OBDELIXWordDocumentModule module = null;
        try 
        {
          if (document != null)
          {
            // Reads HostApplication without a null check; an exception here lands in the empty
            // catch and skips module sync.
            if (Convert.ToBoolean(owner.HostApplication.GetType().InvokeMember(
              "Visible", BindingFlags.GetProperty, null, owner.HostApplication, null)))
            {
              strDoc = Convert.ToString(document.GetType().InvokeMember(
                "FullName", BindingFlags.GetProperty, null, document, null));
              foreach (OBDELIXAddinAdditionalModuleItem item in owner.Modules)
              {
                if (item.Module is OBDELIXWordDocumentModule)
                {
                  module = item.Module as OBDELIXWordDocumentModule;
                  if (module.IsConnected)
                  {
                    docObj = module.DocumentObj;
                    docName = Convert.ToString(docObj.GetType().InvokeMember(
                      "FullName", BindingFlags.GetProperty, null, docObj, null));
                    if (Globals.CompareOBDELIXStrings(docName, strDoc))
                    {
                      module.DoSync(syncEventType);
                      break;
                    }
                  }
                }
              }
            }
          }
        } 
        catch 
        {
        }
        if (events != null)
          events.DoDocumentSync(document, syncEventType);
        Globals.ReleaseComObject(document);
      }

      /// <summary>
      /// Binds Word document modules to the given document by a custom document property; errors
      /// are swallowed, so a document that cannot be read simply binds no module.
      /// </summary>
      private void DoConnectToControls(Object document, DocumentActivateType atType)
      {
        Object docObj = null;
        String docName = string.Empty;
        String propId = string.Empty;
        String propVal = string.Empty;
        String strDoc = string.Empty;
      
        OBDELIXWordDocumentModule module = null;
        try 
        {
          if (document != null)
          {
            // Only a visible host gets module binding.
            if (Convert.ToBoolean(owner.HostApplication.GetType().InvokeMember(
              "Visible", BindingFlags.GetProperty, null, owner.HostApplication, null)))
            {
              strDoc = Convert.ToString(document.GetType().InvokeMember(
                "FullName", BindingFlags.GetProperty, null, document, null));
              
              foreach (OBDELIXAddinAdditionalModuleItem item in owner.Modules)
              {
                if (item.Module is OBDELIXWordDocumentModule)
                {
                  module  = item.Module as OBDELIXWordDocumentModule;
                  // The property is read only once per call, using the PropertyId of the first
                  // Word document module reached; later modules are compared against that same
                  // name and value.
                  if (propId == string.Empty)
                  {
                    IDocumentProperty prop = null;
                    IDocumentProperties props = null;
                    try
                    {
                      // Any failure, such as a missing property, leaves propId empty, and the
                      // finally block releases whichever COM objects were obtained.
                      props = document.GetType().InvokeMember(
                        "CustomDocumentProperties", BindingFlags.GetProperty,
                        null, document, null) as IDocumentProperties;
                      prop = props[module.PropertyId];
                      propId = prop.Name;
                      propVal = prop.Value.ToString();
                    }
                    catch
                    {
                    }
                    finally
                    {
                      if(prop != null) Globals.ReleaseComObject(prop);
                      if(props != null) Globals.ReleaseComObject(props);
                    }

                    // If the document lacks the property, the loop stops and no module is bound.
                    if (propId == string.Empty)
                      break;
                  }
                  // A module matches when both the property name and its string value equal the
                  // module's PropertyId and PropertyValue.
                  if (Globals.CompareOBDELIXStrings(propId, module.PropertyId) && Globals.CompareOBDELIXStrings(propVal, module.PropertyValue))
                  {
                    // On window activation, a module already connected to a document with the same
                    // full name is skipped, so reactivating a window does not rebind it.
                    if(atType == DocumentActivateType.atWindowActivate && module.IsConnected)
                    {
                      docObj = module.DocumentObj;
                      docName = Convert.ToString(docObj.GetType().InvokeMember(
                        "FullName", BindingFlags.GetProperty, null, docObj, null));
                      if (Globals.CompareOBDELIXStrings(docName, strDoc))
                        continue;
                    }
                    // After a successful connect, DoNew or DoOpen runs only for new and opened
                    // documents; for window activation the module is just connected.
                    if(module.ConnectTo(document))
                    {
                      switch (atType)
                      {
                        case DocumentActivateType.atNew:
                          module.DoNew();
                          break;
                        case DocumentActivateType.atOpen:
                          module.DoOpen();
                          break;
                      }
                    }
                  }
                }
              }
            }
          }
        } 
        catch 
        {
        }
      }
      
      /// <summary>
      /// Points the owner at the active document's command bars, or at the host's if doc is null,
      /// reconnects or adds command bars and built-in controls, and then binds document modules.
      /// </summary>
      internal void DoWindowActivate(Object doc, Object wn) 
      {
        try 
        {
          // A failed lookup is swallowed and leaves CommandBarsObj unchanged from before.
          if (doc != null)
          {
            try 
            {
              owner.CommandBarsObj = doc.GetType().InvokeMember
                ("CommandBars", BindingFlags.GetProperty, null, doc, null) as _ICommandBars;
            } 
            catch {}
          }
          else 
          {
            try 
            {
              owner.CommandBarsObj = owner.HostApplication.GetType().InvokeMember
                ("CommandBars", BindingFlags.GetProperty, null, owner.HostApplication, null) as _ICommandBars;
            } 
            catch {}
          }
          // Command bar and built-in control setup runs only when the owner has a container.
          if (owner.GetContainer() != null)
          {
            OBDELIXCommandBar c = null;
            foreach(IComponent component in owner.GetCommandBarList().GetValueList())
            {
              // Explorer and inspector command bars are skipped; only other OBDELIXCommandBar
              // components are handled here.
              if (!(component is OBDELIXOlExplorerCommandBar) && !(component is OBDELIXOlInspectorCommandBar) && (component is OBDELIXCommandBar))
              {
                c = component as OBDELIXCommandBar;
                c.AddinModule = owner;
                // The bar is handled only if SupportedApps contains every bit of HostType; for
                // example, HostType 2 and SupportedApps 3 give 3 & 2 = 2, which matches.
                if ((c.SupportedApps & owner.HostType)==owner.HostType)
                {
                  // A bar not yet connected is added through the owner; a connected one only has
                  // its controls reconnected.
                  c.CommandBarObj = owner.FindCommandBarObj(c.CommandBarName);
                  if (!c._IsConnected)
                    owner.InternalAddCmdBar(c, true);
                  else
                    c.ReconnectControls();
                }
              }
            }
            foreach(IComponent component in owner.GetBuiltInControlTagList().GetValueList())
            {
              if (component is OBDELIXBuiltInControl)
              owner.InternalAddBuiltInControl(component as OBDELIXBuiltInControl);
            };
          }
        }
        finally
        {
          // The nested finally blocks make document binding, clearing CommandBarsObj, the consumer
          // call and the releases happen even if the command bar setup throws.
          try
          {
            DoConnectToControls(doc, DocumentActivateType.atWindowActivate);
          }
          finally
          {
            // CommandBarsObj holds the bars collection only for the length of this handler.
            owner.CommandBarsObj = null;
            if(events != null)
            {
              events.DoWindowActivate(doc, wn);
            }
            // Both event arguments are released last, after module binding and the consumer are
            // done with them.
            Globals.ReleaseComObject(doc);
            Globals.ReleaseComObject(wn);
          }
        }
      }
    }

    /// <summary>
    /// Sink for the event interface named by GetGUID; each event either goes through the shared
    /// base logic or is forwarded to the consumer, after which its COM arguments are released.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class WordApplicationEvents2_SinkHelper : WordApplicationEvents_BaseLogic, IWordApplicationEvents2
    {
      public WordApplicationEvents2_SinkHelper(OBDELIXAddinModule owner)
        : base(owner)
      {
      }

      /// <summary>
      /// The finalizer only runs Dispose, which releases the connection point but does not
      /// unadvise.
      /// </summary>
      ~WordApplicationEvents2_SinkHelper()
      {
        Dispose();
      }

      /// <summary>
      /// Interface id passed to FindConnectionPoint in ConnectTo.
      /// </summary>
      protected override string GetGUID()
      {
        return "000209fe-0000-0000-c000-000000000046";
      }

      void IWordApplicationEvents2.DocumentBeforeClose(object doc, ref bool cancel)
      {
        DoDocumentBeforeClose(doc, ref cancel);
      }

      /// <summary>
      /// The consumer may set cancel; the document is released afterwards either way.
      /// </summary>
      void IWordApplicationEvents2.DocumentBeforePrint(object doc, ref bool cancel)
      {
        if (events != null)
          events.DoDocumentBeforePrint(doc, ref cancel);
        Globals.ReleaseComObject(doc);
      }

      void IWordApplicationEvents2.DocumentBeforeSave(object doc, ref bool saveAsUI, ref bool cancel)
      {
        if (events != null)
          events.DoDocumentBeforeSave(doc, ref saveAsUI, ref cancel);
        Globals.ReleaseComObject(doc);
      }

      void IWordApplicationEvents2.DocumentChange()
      {
        if (events != null)
          events.DoDocumentChange();
      }

      void IWordApplicationEvents2.DocumentOpen(object doc)
      {
        DoDocumentOpen(doc);
      }

      void IWordApplicationEvents2.NewDocument(object doc)
      {
        DoNewDocument(doc);
      }

      void IWordApplicationEvents2.Quit()
      {
        if (events != null)
          events.DoQuit();
      }

      void IWordApplicationEvents2.Startup()
      {
        if (events != null)
          events.DoStartup();
      }

      /// <summary>
      /// Goes through the base logic, which reconnects command bars and binds document modules
      /// before the consumer is called.
      /// </summary>
      void IWordApplicationEvents2.WindowActivate(object doc, object wn)
      {
        DoWindowActivate(doc, wn);
      }

      void IWordApplicationEvents2.WindowBeforeDoubleClick(object sel, ref bool cancel)
      {
        if (events != null)
          events.DoWindowBeforeDoubleClick(sel, ref cancel);
        Globals.ReleaseComObject(sel);
      }

      void IWordApplicationEvents2.WindowBeforeRightClick(object sel, ref bool cancel)
      {
        if (events != null)
          events.DoWindowBeforeRightClick(sel, ref cancel);
        Globals.ReleaseComObject(sel);
      }

      void IWordApplicationEvents2.WindowDeactivate(object doc, object wn)
      {
        if (events != null)
          events.DoWindowDeactivate(doc, wn);
        Globals.ReleaseComObject(doc);
        Globals.ReleaseComObject(wn);
      }

      void IWordApplicationEvents2.WindowSelectionChange(object sel)
      {
        if (events != null)
          events.DoWindowSelectionChange(sel);
        Globals.ReleaseComObject(sel);
      }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public partial class WordApplicationEvents3_SinkHelper : WordApplicationEvents_BaseLogic, IWordApplicationEvents3
    {
      /// <summary>
      /// Same base logic as the other sink, advised on a different interface id; this sink receives
      /// fewer events, with no right-click, deactivate or selection-change handlers.
      /// </summary>
      public WordApplicationEvents3_SinkHelper(OBDELIXAddinModule owner)
        : base(owner)
      {
      }

      ~WordApplicationEvents3_SinkHelper()
      {
        Dispose();
      }

      protected override string GetGUID()
      {
        return "00020A00-0000-0000-C000-000000000046";
      }

      void IWordApplicationEvents3.DocumentBeforeClose(object doc, ref bool cancel)
      {
        DoDocumentBeforeClose(doc, ref cancel);
      }

      void IWordApplicationEvents3.DocumentBeforePrint(object doc, ref bool cancel)
      {
        if (events != null)
          events.DoDocumentBeforePrint(doc, ref cancel);
        Globals.ReleaseComObject(doc);
      }

      void IWordApplicationEvents3.DocumentBeforeSave(object doc, ref bool saveAsUI, ref bool cancel)
      {
        if (events != null)
          events.DoDocumentBeforeSave(doc, ref saveAsUI, ref cancel);
        Globals.ReleaseComObject(doc);
      }

      void IWordApplicationEvents3.DocumentChange()
      {
        if (events != null)
          events.DoDocumentChange();
      }

      void IWordApplicationEvents3.DocumentOpen(object doc)
      {
        DoDocumentOpen(doc);
      }

      void IWordApplicationEvents3.NewDocument(object doc)
      {
        DoNewDocument(doc);
      }

      void IWordApplicationEvents3.Quit()
      {
        if (events != null)
          events.DoQuit();
      }

      void IWordApplicationEvents3.Startup()
      {
        if (events != null)
          events.DoStartup();
      }

      void IWordApplicationEvents3.WindowActivate(object doc, object wn)
      {
        DoWindowActivate(doc, wn);
      }

      void IWordApplicationEvents3.WindowBeforeDoubleClick(object sel, ref bool cancel)
      {
        if (events != null)
          events.DoWindowBeforeDoubleClick(sel, ref cancel);
        Globals.ReleaseComObject(sel);
      }
    }

    // keyboard events

    private class InternalMessaging : NativeWindow, IDisposable
    {
      /// <summary>
      /// Add-in module whose shortcut list is looked up on every key-down message.
      /// </summary>
      private OBDELIXAddinModule module;
      private bool disposed = false;
      /// <summary>
      /// The window handle is created right away, so messages can reach WndProc as soon as
      /// construction returns.
      /// </summary>
      public InternalMessaging(string caption, OBDELIXAddinModule module)
      {
        this.module = module;
        CreateParams cp = new CreateParams();
        cp.Caption = caption;
        CreateHandle(cp);
      }
      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Releases the window handle at most once; the finalizer calls this too, with disposing
      /// false.
      /// </summary>
      private void Dispose(bool disposing)
      {
        if (!disposed)
        {
          if (this.Handle != IntPtr.Zero)
          {
            this.ReleaseHandle();
          }
        }
        disposed = true;
      }

      ~InternalMessaging()
      {
        Dispose(false);
      }

      /// <summary>
      /// Handles key-down messages by clicking the shortcut button at the position given by WParam;
      /// exceptions are swallowed and the base WndProc always runs in the finally block.
      /// </summary>
      protected override void WndProc(ref Message m)
      {
        try
        {
          if (m.Msg == 0x100)  // (WM_KEYDOWN)
          {
            System.Int32 WParam = (m.WParam).ToInt32();
            // Shortcut list of the add-in module; its key list and WParam together select the
            // button.
            SortedList skeys = module.GetControlShortcutList();
            // The keyboard hook sends the pressed shortcut's index in this sorted list as WParam,
            // not a virtual-key code, so WParam picks the shortcut's entry by position.
            OBDELIXCommandBarButton item = skeys[skeys.GetKeyList()[WParam]] as OBDELIXCommandBarButton;
            if (item != null && item.Enabled && item._IsConnected)
            {
              // Starts true, so a button whose ShortcutText equals the list key is clicked
              // straight away.
              bool skip = true;
              // When the texts differ, the button is clicked only if its control is visible and
              // sits on an enabled, visible bar that is not a popup.
              if (!Globals.CompareOBDELIXStrings(item.ShortcutText, (string)skeys.GetKeyList()[WParam]))
              {
                skip = false;
                ICommandBarControl ctr = item.ControlObj as ICommandBarControl;
                if(ctr.Parent.Type != OBDELIXMsoBarType.obdelixMsoBarTypePopup && ctr.Parent.Enabled && ctr.Parent.Visible && ctr.Visible)
                {
                  skip = true;
                }
              }
              if (skip)
              {
                item.DoClick();
              }
            }
          }
        }
        catch {}
        finally
        {
          // Runs for every message, handled or not, so default window processing is kept.
          base.WndProc (ref m);
        }
      }
    }

    #endregion

    #region Register for the JIT
    /// <summary>
    /// For internal use only.
    /// </summary>
    /// <param name="t">The type.</param>
    /// <exception cref="T:System.ApplicationException"></exception>
    public static void OBDELIXRegister(Type t)
    {
      // Turns a bare mscoree.dll path under the type's CLSID into a full system-folder path, then
      // registers the add-in under the hosts by ProgID unless this is running inside DEVENV or
      // REGADDIN.
      RegistryKey regKeyType = null;
      RegistryKey regKeyServer = null;
      try
      {
        // "B" format produces the braced GUID form used for CLSID key names.
        regKeyType = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + t.GUID.ToString("B"), false);
        if (regKeyType != null)
        {
          regKeyServer = regKeyType.OpenSubKey(@"InprocServer32", true);
          if (regKeyServer != null)
          {
            string mscoree = (String)regKeyServer.GetValue("", string.Empty);
            // Only a value equal to "mscoree.dll" is rewritten, for example to the system folder
            // joined with mscoree.dll; values that are already full paths stay as they are.
            if (Globals.CompareOBDELIXStrings(mscoree, "mscoree.dll"))
            {
              regKeyServer.SetValue("",Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "mscoree.dll"));
            }
            regKeyServer.Close(); regKeyServer = null;
          }
          regKeyType.Close();
        }
      }
      catch
      {
        if (regKeyServer != null) regKeyServer.Close();
        if (regKeyType != null) regKeyType.Close();
      }
      
      // register only by a ProgID
      Process proc = Process.GetCurrentProcess();
      // Host registration is skipped when the process name contains DEVENV or REGADDIN.
      if (Globals.IndexOfOBDELIXString(proc.ProcessName, "DEVENV") == -1 && 
          Globals.IndexOfOBDELIXString(proc.ProcessName, "REGADDIN") == -1)
      {
        string progID = string.Empty;
        // If more than one ProgIdAttribute were present, the last one seen wins; with none, progID
        // stays empty and nothing is registered.
        foreach (Attribute att in t.GetCustomAttributes(false))
        {
          if (Globals.CompareOBDELIXStrings(att.GetType().FullName, "System.Runtime.InteropServices.ProgIdAttribute"))
          {
            ProgIdAttribute pid = (ProgIdAttribute)att;
            progID = pid.Value;
          }
        }
        if (progID != string.Empty)
        {
          OBDELIXAddinModule instance = null;
          try
          {
            instance = Activator.CreateInstance(t) as OBDELIXAddinModule;
            // A non-empty ShimProgID takes the place of the type's own ProgID.
            if (instance.ShimProgID == string.Empty)
              instance.AddinRegister(progID, t, false);
            else
              instance.AddinRegister(instance.ShimProgID, t, false);
          }
          finally
          {
            // The temporary instance is disposed even if construction of the registration fails.
            if (instance != null)
              instance.Dispose();
          }
        }
      }                
    }

    /// <summary>
    /// Deletes the add-in's key for each installed host, under the current user and, when
    /// RegisterForAllUsers is set, also under the local machine.
    /// </summary>
    internal void AddinUnregister(string pID)
    {
      RegistryKey regKey = null;
      // Doubles from 1 to 512, visiting the ten single-bit values 1, 2, 4, ..., 512 and treating
      // each as one host flag.
      for (int i=1; i<=512; i *= 2)
      {
        if (Globals.IsHostAppInstalled((OBDELIXOfficeHostApp)i))
        {
          try
          {
            // The ProgID key is first opened read-only only to check that it exists; the parent
            // key from GetRegKey with an empty ProgID is then opened writable to delete the tree.
            regKey = Registry.CurrentUser.OpenSubKey(GetRegKey((OBDELIXOfficeHostApp)i, pID), false);
            if (regKey != null)
            {
              regKey.Close();
              regKey = Registry.CurrentUser.OpenSubKey(GetRegKey((OBDELIXOfficeHostApp)i, ""), true);
              if (regKey != null)
              {            
                regKey.DeleteSubKeyTree(pID);
                regKey.Close();
              }
            }
          }
          catch
          {
            if (regKey != null)
              regKey.Close();
          }
          // The local-machine pass is attempted only when the add-in is registered for all users,
          // and its errors are swallowed separately from the current-user pass.
          if (RegisterForAllUsers)
          {
            regKey = null;
            try
            {
              regKey = Registry.LocalMachine.OpenSubKey(GetRegKey((OBDELIXOfficeHostApp)i, pID), false);
              if (regKey != null)
              {
                regKey.Close();
                regKey = Registry.LocalMachine.OpenSubKey(GetRegKey((OBDELIXOfficeHostApp)i, ""), true);
                if (regKey != null)
                {            
                  regKey.DeleteSubKeyTree(pID);
                  regKey.Close();
                }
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
    
    /// <summary>
    /// For internal use only.
    /// </summary>
    /// <param name="t">The type.</param>
    /// <exception cref="T:System.ApplicationException"></exception>
    public static void OBDELIXUnregister(Type t)
    {
      // unregister only by a ProgID
      Process proc = Process.GetCurrentProcess();
      // Mirrors OBDELIXRegister: same process-name filter, same ProgID lookup, and the same
      // ShimProgID preference.
      string progID = string.Empty;
      if (Globals.IndexOfOBDELIXString(proc.ProcessName, "DEVENV") == -1 && 
          Globals.IndexOfOBDELIXString(proc.ProcessName, "REGADDIN") == -1)
      {
        progID = string.Empty;
        foreach (Attribute att in t.GetCustomAttributes(false))
        {
          if (Globals.CompareOBDELIXStrings(att.GetType().FullName, "System.Runtime.InteropServices.ProgIdAttribute"))
          {
            ProgIdAttribute pid = (ProgIdAttribute)att;
            progID = pid.Value;
          }
        }
        if (progID != string.Empty)
        {
          OBDELIXAddinModule instance = null;
          try
          {
            instance = Activator.CreateInstance(t) as OBDELIXAddinModule;
            // Controls are uninstalled through the instance before its host registry keys are
            // deleted.
            instance.UninstallControls();
            if (instance.ShimProgID == string.Empty)
              instance.AddinUnregister(progID);
            else
              instance.AddinUnregister(instance.ShimProgID);
          }
          finally
          {
            if (instance != null)
              instance.Dispose();
          }
        }
      } 
    }

    /// <summary>
    /// For each registrable type in the assembly, rewrites the InprocServer32 default value to a
    /// full mscoree.dll path; an empty mscoreePath means the system folder.
    /// </summary>
    private void SetFullPathForMscoree(Assembly assembly, RegistrationServices regService, string mscoreePath)
    {
      Guid guid = Guid.Empty;
      string progID;
      RegistryKey regKey = null;
      Type[] types = regService.GetRegistrableTypesInAssembly(assembly);
      foreach (Type type in types)
      {
        try
        {
          guid = type.GUID;
          progID = regService.GetProgIdForType(type);
          // Types without a GUID or ProgID are skipped.
          if(guid != Guid.Empty && progID != string.Empty)
          {
            // The ProgID stored under the CLSID must equal the type's ProgID before anything is
            // written, so CLSID entries owned by another ProgID are left alone.
            regKey = Registry.ClassesRoot.OpenSubKey(@"CLSID\{" + guid.ToString() + @"}\ProgID", false);
            if(regKey != null)
            {
              string progValue = (string)regKey.GetValue("", string.Empty);
              regKey.Close();
              if(Globals.CompareOBDELIXStrings(progValue, progID))
              {
                regKey = Registry.ClassesRoot.OpenSubKey(@"CLSID\{" + guid.ToString() + @"}\InprocServer32", true);
                if(regKey != null)
                {
                  if(mscoreePath == string.Empty)
                    regKey.SetValue("",Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "mscoree.dll"));
                  else
                    regKey.SetValue("",Path.Combine(mscoreePath, "mscoree.dll"));
                  regKey.Close();
                }
              }
            }
          }
        }
        catch
        {
          if (regKey != null) regKey.Close();
        }
      }
    }

    /// <summary>
    /// Performs custom actions after the installation has completed.
    /// </summary>
    /// <param name="savedState">An <see cref="T:System.Collections.IDictionary"></see> containing the state of the computer before the installation was completed.</param>
    protected override void OnAfterInstall(IDictionary savedState)
    {
      // The "Addin" installer parameter gives the add-in assembly path; ObroVik.MSO.dll is
      // expected in the same folder.
      string addinPath = Context.Parameters["Addin"];
      if(addinPath != null && addinPath != string.Empty)
      {
        string thisPath = Path.GetDirectoryName(addinPath);
        RegistrationServices regService = new	RegistrationServices();
        Assembly thisAssembly = Assembly.LoadFrom(Path.Combine(thisPath, "ObroVik.MSO.dll"));
        // Library COM and type-library registration only run when the library is not already in
        // the global assembly cache.
        if(!GACInstall.IsInstalled(thisAssembly.FullName))
        {
          try
          {
            // Each failure step reports its own error code, 1 to 4, through DoErrorQuestion, where
            // choosing No aborts the install by throwing.
            regService.RegisterAssembly(thisAssembly, AssemblyRegistrationFlags.None);
            SetFullPathForMscoree(thisAssembly, regService, string.Empty);
            TypelibExporter exporter = new TypelibExporter();
            // A null type library skips registration.
            UCOMITypeLib typeLib = exporter.ExportAssembly(thisAssembly);
            if(typeLib != null)
              Win32.RegisterTypeLib(typeLib, exporter.TLBName, Path.GetDirectoryName(exporter.TLBName));
          }
          catch (Exception e)
          {
            DoErrorQuestion(e.Message, e.Source, 1);
          }
        }
        try
        {
          // The add-in path is passed along as the reference for the cache entry, and
          // RemoveLibrary uses that same path when removing it.
          GACInstall.AddAssemblyToCache(Path.Combine(thisPath, "ObroVik.MSO.dll"), addinPath);
        }
        catch (Exception e)
        {
          DoErrorQuestion(e.Message, e.Source, 2);
        }
        try
        {
          Assembly assembly = Assembly.LoadFrom(addinPath);
          // SetCodeBase records the add-in's file location; a false result means no registrable
          // types and is reported as error 3.
          if(regService.RegisterAssembly(assembly, AssemblyRegistrationFlags.SetCodeBase))
          {
            SetFullPathForMscoree(assembly, regService, string.Empty);
            try
            {
              // An empty marker key named after the library and the add-in records the install;
              // RemoveLibrary deletes it and checks whether any siblings remain.
              RegistryKey regKey = Registry.LocalMachine.CreateSubKey(@"Software\Pelnonia\InstalledProducts\" + thisAssembly.FullName + @"\" + assembly.FullName);
              if(regKey != null)
                regKey.Close();
            }
            catch
            {
            }
          } 
          else
            DoErrorQuestion("The assembly " + assembly.FullName + " contains no eligible types.", "Add-in Express .NET", 3);
        }
        catch (Exception e)
        {
          // A cancelled installation throws instead of asking, so the cancel is not turned into a
          // continue prompt.
          if(Globals.AddinInstallationCanceled)
            throw new ApplicationException("The registration process has been canceled.");
          DoErrorQuestion(e.Message, e.Source, 4);
        }
      }
      base.OnAfterInstall (savedState);
    }

    /// <summary>
    /// Shows the message with its code, for example "... The error code is 2." followed by a
    /// prompt; Yes returns normally and No throws an Exception carrying the message.
    /// </summary>
    private void DoErrorQuestion(string message, string source, int code)
    {
      if(MessageBox.Show(message + " The error code is " + code.ToString() + ".\r\nClick 'Yes' to continue.", source, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
        throw new	Exception(message);
    }

    /// <summary>
    /// Undoes OnAfterInstall: removes this add-in's marker key, unregisters the add-in assembly,
    /// and uses the library's cache reference count to decide whether to unregister the shared
    /// library too; errors at each step are swallowed.
    /// </summary>
    private void RemoveLibrary(string addinPath, string progIds)
    {
      bool removeFilter = false;
      if(addinPath != null && addinPath != string.Empty)
      {
        RegistryKey regKey = null;
        Assembly assemblyAddin = Assembly.LoadFrom(addinPath);
        Assembly thisAssembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(addinPath), "ObroVik.MSO.dll"));
        try
        {
          try
          {
            // Deletes only this add-in's marker under the library's key.
            regKey = Registry.LocalMachine.OpenSubKey(@"Software\Pelnonia\InstalledProducts\" + thisAssembly.FullName, true);
            if(regKey != null)
              regKey.DeleteSubKey(assemblyAddin.FullName);
          }
          finally
          {
            if(regKey != null)
              regKey.Close();
          }
          regKey = null;
          try
          {
            regKey = Registry.LocalMachine.OpenSubKey(@"Software\Pelnonia\InstalledProducts\" + thisAssembly.FullName, false);
            // No remaining subkeys means no other add-in recorded against this library, so its key
            // is deleted as well.
            if(regKey != null && regKey.GetSubKeyNames().Length == 0)
              removeFilter = true;
          }
          finally
          {
            if(regKey != null)
              regKey.Close();
          }
          regKey = null;
          if(removeFilter)
          {
            try
            {
              regKey = Registry.LocalMachine.OpenSubKey("Software\\Pelnonia\\InstalledProducts", true);
              if(regKey != null)
                regKey.DeleteSubKey(thisAssembly.FullName, false);
            }
            finally
            {
              if(regKey != null)
                regKey.Close();
            }
          }
        }
        catch
        {
        }
        RegistrationServices	regService = new	RegistrationServices();
        try
        {
          regService.UnregisterAssembly(assemblyAddin);
        }
        catch
        {}
        // Stays zero if the reference count cannot be read.
        int instanceCount = 0;
        try
        {
          instanceCount = GACInstall.GetReferenceCount(thisAssembly.FullName);
        }
        catch
        {
        }
        // Library type library, shared data folder and COM registration are removed when the count
        // is 0 or 1; for example, a count of 3 skips this and only removes this add-in's cache
        // reference.
        if(instanceCount-1 <= 0)
        {
          try
          {
            Guid typeLibGuid = Marshal.GetTypeLibGuidForAssembly( thisAssembly );
            try
            {
              Win32.UnRegisterTypeLib( ref typeLibGuid,
                (ushort)thisAssembly.GetName().Version.Major,
                (ushort)thisAssembly.GetName().Version.Minor,
                0,
                SYSKIND.SYS_WIN32
                );
            }
            catch
            {}
            // Shared data folder under Common Program Files named after the library's full name,
            // deleted recursively if present.
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            appData = Path.Combine(appData, @"Pelnonia\Add-in Express.NET\" + thisAssembly.FullName);
            if(Directory.Exists(appData))
              Directory.Delete(appData, true);
            regService.UnregisterAssembly(thisAssembly);
          }
          catch
          {
          }
        }
        // The cache reference is removed only when the count was read as positive; a count of 1
        // does both the unregistration and this removal.
        if (instanceCount>0)
        {
          try
          {
            GACInstall.RemoveAssemblyFromCache(thisAssembly.FullName, addinPath);
          }
          catch
          {
          }
        }
      }
    }
    /// <summary>
    /// Performs custom actions before uninstall of the installation.
    /// </summary>
    /// <param name="savedState">An <see cref="T:System.Collections.IDictionary"></see> containing the state of the computer before the installation was completed.</param>
    protected override void OnBeforeUninstall(IDictionary savedState)
    {
      // Errors are swallowed so the uninstall continues; the rollback override does the same.
      try
      {
        RemoveLibrary(Context.Parameters["Addin"], Context.Parameters["ProgId"]);
      }
      catch
      {
      }
      base.OnBeforeUninstall (savedState);
    }
    /// <summary>
    /// Performs custom actions before rolling back of the installation.
    /// </summary>
    /// <param name="savedState">An <see cref="T:System.Collections.IDictionary"></see> containing the state of the computer before the installation was completed.</param>
    protected override void OnBeforeRollback(IDictionary savedState)
    {
      try
      {
        RemoveLibrary(Context.Parameters["Addin"], Context.Parameters["ProgId"]);
      }
      catch
      {
      }
      base.OnBeforeRollback (savedState);
    }
    #endregion

  }
}
