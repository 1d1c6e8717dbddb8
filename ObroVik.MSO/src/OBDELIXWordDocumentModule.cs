/*
 * Exposes one open word-processor document as a designer component by making late-bound calls on a
 * held COM object. ConnectTo stores the document reference, links the embedded form controls it
 * finds among the inline shapes through DoReconnectControls, and raises Connect. RemoveConnection
 * unlinks those controls, releases the reference and clears the field; Dispose and the IsConnected
 * failure path both reach it. Every wrapped property and method runs the IsConnected probe before
 * its own call. The internal Do* methods let other code raise New, Open, Close and Sync to
 * subscribers. The Document property keeps a bare file name, which GetDocumentName returns.
 */
namespace ObroVik.MSO
{


    /// <summary>
    /// Designer-hosted wrapper around one open word-processor document, reached only through late
    /// binding. Every member probes IsConnected first. When not connected it returns a neutral
    /// default (null, empty string, false, 0 or a fixed enum member), and COM failures are reported
    /// through MainModule.DoError instead of being thrown.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Designer(typeof(MSFormsWordDesigner), typeof(System.ComponentModel.Design.IRootDesigner))]
    public class OBDELIXWordDocumentModule : OBDELIXDocumentModule
    {
        /// <summary>
        /// Backing delegates for the custom event accessors below. The Do* methods read them and
        /// invoke them directly.
        /// </summary>
        private System.EventHandler connectHandler;
        private System.EventHandler newHandler;
        private System.EventHandler openHandler;
        private System.EventHandler closeHandler;
        /// <summary>
        /// The Sync backing field has its own delegate type because DoSync calls it with three
        /// arguments: the sender, the live document object and the event type. The other four
        /// fields carry only a sender and EventArgs.
        /// </summary>
        private OBDELIXWordDocumentSync_EventHandler syncHandler;

        /// <summary>
        /// Guards the release work in Dispose so a second Dispose(true) does not try to drop the
        /// COM connection again.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Ties the document connection to the component's lifetime. Disposing the module, directly
        /// or through the container that the first constructor registers it with, ends the
        /// connection through RemoveConnection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The COM reference is released only on an explicit Dispose. The base class is still
            // called on both paths.
            if (disposing)
            {
                // disposed is set only on the disposing path. A call with disposing false
                // therefore leaves the flag clear, and a later Dispose(true) still releases the
                // document.
                if (!disposed)
                {
                    disposed = true;
                    // With no document attached there is nothing to release. RemoveConnection
                    // would only hit a null argument.
                    if (documentObj != null)
                    {
                        // Besides releasing the document, RemoveConnection clears ControlObj on
                        // each control wrapper, so after Dispose no wrapper still points at a
                        // control from this document.
                        RemoveConnection();
                    }
                }
            }
            // The base call comes after the release, so base-class cleanup runs on a module that
            // already holds no document reference.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Empty setup hook that both constructors call. Anything placed here runs on either
        /// construction path.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Registers with the designer container before initialization so the component takes part
        /// in the container's disposal.
        /// </summary>
        public OBDELIXWordDocumentModule(System.ComponentModel.IContainer container)
        {
            // Registering first means the container disposes this module, and with it the document
            // connection, when the container itself is disposed. A null container throws here
            // before any setup runs.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Used outside a designer container. With no container registration, the document is
        /// released only by an explicit Dispose or by another path that calls RemoveConnection.
        /// </summary>
        public OBDELIXWordDocumentModule() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers run inside ConnectTo, before it hands back its result. A property read from a
        /// handler runs the probe against the document just stored, or against null after a failed
        /// or null-target call.
        /// </summary>
        [System.ComponentModel.Description(""), System.ComponentModel.Category("Module")]
        public event System.EventHandler Connect
        {
            // Synchronized accessors lock on this instance, so concurrent subscribe and
            // unsubscribe calls cannot lose a handler while the delegate chain is rebuilt.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine treats a null chain as empty. The first subscriber therefore
                // needs no special case.
                connectHandler = (System.EventHandler)System.Delegate.Combine(connectHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing a handler that was never added leaves the chain unchanged. Removing the
                // last one makes the field null, which the Do* methods test for.
                connectHandler = (System.EventHandler)System.Delegate.Remove(connectHandler, value);
            }
        }

        [System.ComponentModel.Description(""), System.ComponentModel.Category("Document")]
        public event System.EventHandler New
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Combine appends to the end of the chain, so handlers run in subscription order.
                // Adding the same handler twice makes it run twice per raise.
                newHandler = (System.EventHandler)System.Delegate.Combine(newHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove takes out the last matching entry. After a handler was added
                // twice, one remove leaves a single call in the chain.
                newHandler = (System.EventHandler)System.Delegate.Remove(newHandler, value);
            }
        }

        /// <summary>
        /// Raised through DoOpen with EventArgs.Empty. Handlers get the module as sender and reach
        /// the document through DocumentObj or the wrapped properties, each of which runs the
        /// probe.
        /// </summary>
        [System.ComponentModel.Description(""), System.ComponentModel.Category("Document")]
        public event System.EventHandler Open
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                openHandler = (System.EventHandler)System.Delegate.Combine(openHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                openHandler = (System.EventHandler)System.Delegate.Remove(openHandler, value);
            }
        }

        /// <summary>
        /// Raised through DoClose. A handler that reads properties at that moment goes through the
        /// probe. If the document no longer answers, the read returns a default and the connection
        /// is dropped.
        /// </summary>
        [System.ComponentModel.Description(""), System.ComponentModel.Category("Document")]
        public event System.EventHandler Close
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                closeHandler = (System.EventHandler)System.Delegate.Combine(closeHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                closeHandler = (System.EventHandler)System.Delegate.Remove(closeHandler, value);
            }
        }

        /// <summary>
        /// Sync handlers also receive the live document object and the sync event type, not just
        /// the sender.
        /// </summary>
        [System.ComponentModel.Description(""), System.ComponentModel.Category("Document")]
        public event OBDELIXWordDocumentSync_EventHandler Sync
        {
            // The cast is needed because Delegate.Combine and Delegate.Remove return the base
            // Delegate type. Every accessor in this class uses the same pattern.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                syncHandler = (OBDELIXWordDocumentSync_EventHandler)System.Delegate.Combine(syncHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                syncHandler = (OBDELIXWordDocumentSync_EventHandler)System.Delegate.Remove(syncHandler, value);
            }
        }

        /// <summary>
        /// Holds only a file name, never a path. GetDocumentName reports this value.
        /// </summary>
        private string document = "";
        /// <summary>
        /// These attributes make Document a design-time property. The named editor and converter
        /// control how it is picked and shown in the property grid, Repaint redraws the grid after
        /// a change, and the empty-string default is the value the designer does not serialize.
        /// </summary>
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint), System.ComponentModel.Description(""), System.ComponentModel.DefaultValue(""), System.ComponentModel.Category("Design"), System.ComponentModel.DesignOnly(true), System.ComponentModel.TypeConverter(typeof(OBDELIXForCheckingPurposesConverter)), System.ComponentModel.Editor(typeof(OBDELIXWordDocumentNameEditor), typeof(System.Drawing.Design.UITypeEditor)), System.ComponentModel.Browsable(true)]
        public string Document
        {
            get
            {
                // Returns the stored name as it was set. It is empty for a new module and null
                // only if null was assigned.
                return document;
            }
            set
            {
                // Strips any directory part, so "C:\docs\report.docx" is stored as "report.docx".
                // A null value passes through as null.
                document = System.IO.Path.GetFileName(value);
            }
        }


        // object
        private object documentObj;
        /// <summary>
        /// The getter hands out the field's own reference, not a copy, so the caller shares an
        /// object that RemoveConnection may release later. Browsable(false) keeps it out of the
        /// property grid.
        /// </summary>
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object DocumentObj
        {
            get
            {
                // Reading this property runs the full connection probe, so a dead document yields
                // null and also clears the cached reference.
                if (IsConnected)
                    return documentObj;
                else
                    return null;
            }
        }


        /// <summary>
        /// Every wrapped member calls this first, so a property read while connected costs three
        /// late-bound calls: the probe's read, its write-back and the real read. A setter also
        /// costs three, with the real write last.
        /// </summary>
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public override bool IsConnected
        {
            get
            {
                // At design time no document exists, so the component always reports itself as
                // disconnected and never touches COM.
                if (!this.DesignMode)
                    try
                    {
                        // The probe reads a harmless numeric document property and writes the same
                        // value straight back. The read shows the document is still alive; a
                        // document protected against edits refuses the write and is still alive.
                        int n = System.Convert.ToInt32(documentObj.GetType().InvokeMember("ConsecutiveHyphensLimit", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                        // Writing the unchanged value back leaves the document's settings as they
                        // were.
                        try
                        {
                            documentObj.GetType().InvokeMember("ConsecutiveHyphensLimit", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { n });
                        }
                        catch {}
                        return true;
                    }
                    catch
                    {
                        // Any failure, including a null documentObj, drops the connection. Every
                        // later call then gets the disconnected defaults until ConnectTo runs
                        // again.
                        RemoveConnection();
                        // When documentObj is null, whether never connected or already dropped,
                        // every probe ends here. RemoveConnection then runs on each wrapped member
                        // call and clears every control wrapper's ControlObj each time.
                        return false;
                    }
                else
                    return false;
            }
        }


        // string
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string CodeName2
        {
            get
            {
                // Same pattern as every wrapped property: probe first, then marshal the value
                // through Convert. An automation error is logged and mapped to the same default
                // used when disconnected.
                if (IsConnected)
                    try
                    {
                        // Convert.ToString maps a null COM result to an empty string, so callers
                        // never see null here.
                        return System.Convert.ToString(documentObj.GetType().InvokeMember("_CodeName", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        // DoError gets the raw exception with this module as the source. Control
                        // then returns here, whatever DoError does with it.
                        MainModule.DoError(this, err);
                        // This failure value is also the disconnected value and a possible real
                        // result, so a caller cannot tell the three apart from the string alone.
                        return string.Empty;
                    }
                else
                    return string.Empty;
            }
            set
            {
                // Setters silently do nothing while disconnected. Only failures while connected
                // are reported.
                if (IsConnected)
                    try
                    {
                        // Writes through the underscored member name the getter reads, not the
                        // CodeName member that the read-only property further down uses. A null
                        // value goes into the argument array unchanged.
                        documentObj.GetType().InvokeMember("_CodeName", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        // A failed write is logged and the setter returns normally. Reading the
                        // property back is the only way for a caller to confirm that the new value
                        // took effect.
                        MainModule.DoError(this, err);
                    }
            }
        }


        // string readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string ActiveTheme
        {
            // Read-only wrapper. With no setter, this class offers no direct write for the value.
            get
            {
                if (IsConnected)
                    try
                    {
                        // Convert.ToString formats a non-string result with the current culture
                        // instead of failing, so an unexpected numeric result comes back as text.
                        return System.Convert.ToString(documentObj.GetType().InvokeMember("ActiveTheme", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return string.Empty;
                    }
                else
                    return string.Empty;
            }
        }


        // string readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string ActiveThemeDisplayName
        {
            // Read-only like ActiveTheme and with the same empty-string fallbacks. An empty result
            // alone does not show whether a value is set or the read failed.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToString(documentObj.GetType().InvokeMember("ActiveThemeDisplayName", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return string.Empty;
                    }
                else
                    return string.Empty;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object ActiveWindow
        {
            // Returns null in three cases: disconnected, a failed call, or a null answer from the
            // document. Only the failed call is reported through DoError.
            get
            {
                if (IsConnected)
                    try
                    {
                        // The result is returned unwrapped and untyped. This module keeps no
                        // reference to it, unlike documentObj, which RemoveConnection releases.
                        return documentObj.GetType().InvokeMember("ActiveWindow", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object AttachedTemplate
        {
            // One of four object-typed properties in this class with a setter; the others are
            // Background, ClickAndTypeParagraphStyle and PageSetup.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("AttachedTemplate", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // value goes over unchanged and untyped, so nothing here checks what kind
                        // of object or value the document expects. A mismatch shows up only as a
                        // logged failure.
                        documentObj.GetType().InvokeMember("AttachedTemplate", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool AutoHyphenation
        {
            get
            {
                if (IsConnected)
                    try
                    {
                        // Convert.ToBoolean maps a null result to false and any nonzero number to
                        // true, so -1 and 1 both read as true. A string other than True or False
                        // throws, and the catch logs it.
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("AutoHyphenation", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        // false is also the failure value, so a failed read looks the same as a
                        // real false.
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // The bool is boxed as it is. The setter does no conversion, so the
                        // document receives exactly a managed bool.
                        documentObj.GetType().InvokeMember("AutoHyphenation", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Background
        {
            // Getter and setter each run the probe. Copying Background from one module to another
            // therefore costs six late-bound calls: three for the read and three for the write.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Background", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // A null value is forwarded as null. How the document treats it is decided
                        // on the automation side, and a refusal is only logged.
                        documentObj.GetType().InvokeMember("Background", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Bookmarks
        {
            // Like every collection getter here, each access repeats the probe and the read.
            // Keeping the result in a local avoids that cost inside loops.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Bookmarks", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object BuiltInDocumentProperties
        {
            // The result has no typed interface here, so callers reach its items through further
            // late binding, such as InvokeMember or dynamic.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("BuiltInDocumentProperties", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Characters
        {
            // A loop that reads Characters on each pass pays for the probe every time. Over 100
            // passes that is 300 late-bound calls, against 3 if it is read once before the loop.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Characters", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object ClickAndTypeParagraphStyle
        {
            // Readable and writable object property. Reads and writes follow the same probe and
            // fallback rules as the other object properties.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("ClickAndTypeParagraphStyle", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // The setter passes value in a one-element argument array, the form
                        // InvokeMember uses for property writes.
                        documentObj.GetType().InvokeMember("ClickAndTypeParagraphStyle", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // string readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string CodeName
        {
            // Read-only here, and it reads the CodeName member, while CodeName2 above reads and
            // writes the underscored member.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToString(documentObj.GetType().InvokeMember("CodeName", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return string.Empty;
                    }
                else
                    return string.Empty;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object CommandBarsObj
        {
            // The .NET property is named CommandBarsObj, but the automation member it reads is
            // CommandBars.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("CommandBars", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Comments
        {
            // Returned as it comes back. The module neither caches nor releases this collection.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Comments", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // int
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public int ConsecutiveHyphensLimit
        {
            // The probe in IsConnected reads and writes this same member. A read here therefore
            // reads it twice and writes it once, counting the returned read.
            get
            {
                if (IsConnected)
                    try
                    {
                        // Convert.ToInt32 accepts whatever numeric variant type the automation
                        // layer returns, for example a short or a double such as 2.0 becoming 2.
                        return System.Convert.ToInt32(documentObj.GetType().InvokeMember("ConsecutiveHyphensLimit", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        // 0 is both the disconnected and the failure value, and it may also be a
                        // value the document really reports.
                        return 0;
                    }
                else
                    return 0;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // The probe writes back the old value first, so a set is a read, a
                        // rewrite, then the new write. With a stored 2 and a new 4, the document
                        // sees 2 read, 2 written, then 4 written.
                        documentObj.GetType().InvokeMember("ConsecutiveHyphensLimit", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object ContainerObj
        {
            // The .NET name ContainerObj maps to the automation member Container.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Container", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Content
        {
            // Fetched fresh from the document through the probe on each access. No earlier result
            // is reused.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Content", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // int readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public int Creator
        {
            // Read-only integer with 0 as the fallback for disconnection and failure.
            get
            {
                if (IsConnected)
                    try
                    {
                        // Convert.ToInt32 rounds a double to the nearest even integer, so 2.5
                        // becomes 2 and 3.5 becomes 4. A result outside the Int32 range throws
                        // OverflowException, which is logged and turned into 0.
                        return System.Convert.ToInt32(documentObj.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return 0;
                    }
                else
                    return 0;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object CustomDocumentProperties
        {
            // Like BuiltInDocumentProperties, returned as an untyped object whose items need
            // further late binding.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("CustomDocumentProperties", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // double
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public double DefaultTabStop
        {
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToDouble(documentObj.GetType().InvokeMember("DefaultTabStop", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        // 0 is the fallback for both failure and disconnection, and it is also a
                        // number the document could really report.
                        return 0;
                    }
                else
                    return 0;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // The double is boxed unchanged. The document decides whether the number
                        // is in range, and a refusal only reaches DoError.
                        documentObj.GetType().InvokeMember("DefaultTabStop", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Email
        {
            // Read-only object. Null stands for disconnection, for a failed read and for a null
            // answer alike.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Email", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool EmbedTrueTypeFonts
        {
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("EmbedTrueTypeFonts", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("EmbedTrueTypeFonts", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Endnotes
        {
            // Returned as an untyped object. Nothing in this class releases it.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Endnotes", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Envelope
        {
            // Any exception from this read, whatever its cause, is logged and turned into the same
            // null a disconnected module returns.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Envelope", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // enumFarEastLineBreakLanguageID
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public OBDELIXFarEastLineBreakLanguageID FarEastLineBreakLanguage
        {
            get
            {
                if (IsConnected)
                    try
                    {
                        // The automation value is cast straight to the enum without range
                        // checking, so an unknown number passes through as an undeclared enum
                        // value.
                        return (OBDELIXFarEastLineBreakLanguageID)(System.Convert.ToInt32(documentObj.GetType().InvokeMember("FarEastLineBreakLanguage", System.Reflection.BindingFlags.GetProperty, null, documentObj, null)));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        // The zero value is used as the fallback for both failure and
                        // disconnection.
                        return (OBDELIXFarEastLineBreakLanguageID)(0);
                    }
                else
                    return (OBDELIXFarEastLineBreakLanguageID)(0);
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // The enum is boxed as its own type. The getter above reads back through
                        // an integer, so the two directions agree on the enum's numeric values,
                        // not on its names.
                        documentObj.GetType().InvokeMember("FarEastLineBreakLanguage", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }
        

        // enumFarEastLineBreakLevel
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public OBDELIXFarEastLineBreakLevel FarEastLineBreakLevel
        {
            get
            {
                if (IsConnected)
                    try
                    {
                        // A successful read passes through whatever number the document reports,
                        // declared member or not. Only failure and disconnection produce the
                        // Normal member.
                        return (OBDELIXFarEastLineBreakLevel)(System.Convert.ToInt32(documentObj.GetType().InvokeMember("FarEastLineBreakLevel", System.Reflection.BindingFlags.GetProperty, null, documentObj, null)));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        // This property falls back to the Normal member rather than zero, unlike
                        // the language enum above.
                        return OBDELIXFarEastLineBreakLevel.ellFarEastLineBreakLevelNormal;
                    }
                else
                    return OBDELIXFarEastLineBreakLevel.ellFarEastLineBreakLevelNormal;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("FarEastLineBreakLevel", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }
        
        
        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Fields
        {
            // Collection handed over untyped. Each access repeats the probe before the read.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Fields", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Footnotes
        {
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Footnotes", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object FormFields
        {
            // This collection plays no part in linking form controls. DoReconnectControls finds
            // them by walking InlineShapes.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("FormFields", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // bool readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool FormsDesign
        {
            // Read-only bool. false covers disconnection and failure as well as a real false.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("FormsDesign", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Frames
        {
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Frames", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Frameset
        {
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Frameset", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // string readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string FullName
        {
            // Read live from the document. It can differ from the Document property, which keeps
            // only a file name set at design time.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToString(documentObj.GetType().InvokeMember("FullName", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return string.Empty;
                    }
                else
                    return string.Empty;
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool GrammarChecked
        {
            // Read-write bool with the false fallback. Setting it while disconnected does nothing
            // and reports nothing.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("GrammarChecked", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("GrammarChecked", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object GrammaticalErrors
        {
            // Collection object handed over untyped. The module keeps no reference to it after
            // returning.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("GrammaticalErrors", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // double
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public double GridDistanceHorizontal
        {
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToDouble(documentObj.GetType().InvokeMember("GridDistanceHorizontal", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return 0;
                    }
                else
                    return 0;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("GridDistanceHorizontal", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // double
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public double GridDistanceVertical
        {
            // Same shape as GridDistanceHorizontal, reading and writing the member named
            // GridDistanceVertical.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToDouble(documentObj.GetType().InvokeMember("GridDistanceVertical", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return 0;
                    }
                else
                    return 0;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("GridDistanceVertical", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool GridOriginFromMargin
        {
            // Read-write bool. The getter and the setter each run their own probe, so a toggle
            // that reads and then writes costs six late-bound calls.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("GridOriginFromMargin", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("GridOriginFromMargin", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // double
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public double GridOriginHorizontal
        {
            // Double property with a 0 fallback. A real 0 and a failure return the same number.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToDouble(documentObj.GetType().InvokeMember("GridOriginHorizontal", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return 0;
                    }
                else
                    return 0;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("GridOriginHorizontal", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // double
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public double GridOriginVertical
        {
            // Same pattern as GridOriginHorizontal for the member named GridOriginVertical.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToDouble(documentObj.GetType().InvokeMember("GridOriginVertical", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return 0;
                    }
                else
                    return 0;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("GridOriginVertical", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // int
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public int GridSpaceBetweenHorizontalLines
        {
            // Integer read through Convert.ToInt32. A fractional result is rounded to even, and an
            // out-of-range one is logged as a failure and returns 0.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToInt32(documentObj.GetType().InvokeMember("GridSpaceBetweenHorizontalLines", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return 0;
                    }
                else
                    return 0;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // The int is boxed unchanged. No range check happens before the write.
                        documentObj.GetType().InvokeMember("GridSpaceBetweenHorizontalLines", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // int
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public int GridSpaceBetweenVerticalLines
        {
            // Same integer pattern as GridSpaceBetweenHorizontalLines, against the member named
            // GridSpaceBetweenVerticalLines.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToInt32(documentObj.GetType().InvokeMember("GridSpaceBetweenVerticalLines", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return 0;
                    }
                else
                    return 0;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("GridSpaceBetweenVerticalLines", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool HasMailer
        {
            // Read-write bool. Failed writes are logged, and the caller is not told.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("HasMailer", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("HasMailer", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool HasPassword
        {
            // Read-only. The Password property further down can only be written, and this class
            // never reads that value back.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("HasPassword", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool HasRoutingSlip
        {
            // Read-write bool with false as the fallback for disconnection and failure.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("HasRoutingSlip", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("HasRoutingSlip", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object HTMLProject
        {
            // Untyped object read. Null when disconnected or when the call fails.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("HTMLProject", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Hyperlinks
        {
            // Collection returned untyped. Callers iterate it through further late binding.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Hyperlinks", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool HyphenateCaps
        {
            // Read-write bool following the same probe, conversion and logging rules as
            // AutoHyphenation.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("HyphenateCaps", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("HyphenateCaps", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // int
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public int HyphenationZone
        {
            // Integer property. Convert.ToInt32 turns a null result into 0 and rounds fractions to
            // even.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToInt32(documentObj.GetType().InvokeMember("HyphenationZone", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return 0;
                    }
                else
                    return 0;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("HyphenationZone", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Indexes
        {
            // Collection handed over untyped, fetched again on every access.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Indexes", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object InlineShapes
        {
            // The same collection DoReconnectControls walks, but read here through the probe. That
            // method reads documentObj directly and releases what it takes; the object returned
            // here is not released by this module.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("InlineShapes", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // bool readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool IsMasterDocument
        {
            // Read-only bool. false is also returned when disconnected or after a logged failure.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("IsMasterDocument", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
        }


        // bool readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool IsSubdocument
        {
            // Read-only bool with the same false fallback as IsMasterDocument.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("IsSubdocument", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
        }


        // enumJustificationMode
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public OBDELIXJustificationMode JustificationMode
        {
            // Falls back to jmJustificationModeExpand on failure or disconnection, so that value
            // alone does not prove the document really uses it.
            get
            {
                if (IsConnected)
                    try
                    {
                        // The integer from the document is cast without a range check, so an
                        // undeclared number passes through as an undeclared enum value.
                        return (OBDELIXJustificationMode)(System.Convert.ToInt32(documentObj.GetType().InvokeMember("JustificationMode", System.Reflection.BindingFlags.GetProperty, null, documentObj, null)));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return OBDELIXJustificationMode.jmJustificationModeExpand;
                    }
                else
                    return OBDELIXJustificationMode.jmJustificationModeExpand;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("JustificationMode", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool KerningByAlgorithm
        {
            // Read-write bool. The setter sends a boxed bool without conversion.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("KerningByAlgorithm", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("KerningByAlgorithm", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // enumDocumentKind
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public OBDELIXDocumentKind Kind
        {
            // Falls back to dkDocumentNotSpecified, which is also a value a connected document can
            // report.
            get
            {
                if (IsConnected)
                    try
                    {
                        return (OBDELIXDocumentKind)(System.Convert.ToInt32(documentObj.GetType().InvokeMember("Kind", System.Reflection.BindingFlags.GetProperty, null, documentObj, null)));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return OBDELIXDocumentKind.dkDocumentNotSpecified;
                    }
                else
                    return OBDELIXDocumentKind.dkDocumentNotSpecified;
            }
            // The boxed enum goes to the document as given. A value it does not accept surfaces
            // only through DoError.
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("Kind", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool LanguageDetected
        {
            // Read-write bool. A read that fails is logged and gives false.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("LanguageDetected", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("LanguageDetected", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object ListParagraphs
        {
            // Collection returned untyped, or null when disconnected or failed.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("ListParagraphs", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Lists
        {
            // Untyped collection read with the probe first.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Lists", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object ListTemplates
        {
            // Collection handed over untyped. This module does not cache it.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("ListTemplates", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Mailer
        {
            // Untyped object read. Any exception is logged and turned into null.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Mailer", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object MailMerge
        {
            // Untyped object read through the probe. The module keeps no reference to the result.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("MailMerge", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // string readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string Name
        {
            // Read from the document at run time and independent of the Document property and
            // GetDocumentName, which return the stored design-time name.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToString(documentObj.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return string.Empty;
                    }
                else
                    return string.Empty;
            }
        }


        // string
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string NoLineBreakAfter
        {
            // Read-write string. The getter never returns null, because Convert.ToString maps a
            // null result to an empty string.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToString(documentObj.GetType().InvokeMember("NoLineBreakAfter", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return string.Empty;
                    }
                else
                    return string.Empty;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // A null string is forwarded as null, not turned into an empty string, so
                        // a null written here can read back as empty.
                        documentObj.GetType().InvokeMember("NoLineBreakAfter", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // string
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string NoLineBreakBefore
        {
            // Same read-write string pattern as NoLineBreakAfter, against the member named
            // NoLineBreakBefore.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToString(documentObj.GetType().InvokeMember("NoLineBreakBefore", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return string.Empty;
                    }
                else
                    return string.Empty;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("NoLineBreakBefore", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }
        
        
        // OBDELIXEncoding readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public OBDELIXEncoding OpenEncoding
        {
            // Read-only. Failure and disconnection both yield the enum's zero value, whether or
            // not zero is a declared member.
            get
            {
                if (IsConnected)
                    try
                    {
                        return (OBDELIXEncoding)(System.Convert.ToInt32(documentObj.GetType().InvokeMember("OpenEncoding", System.Reflection.BindingFlags.GetProperty, null, documentObj, null)));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return (OBDELIXEncoding)(0);
                    }
                else
                    return (OBDELIXEncoding)(0);
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool OptimizeForWord97
        {
            // Read-write bool with false as the fallback.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("OptimizeForWord97", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("OptimizeForWord97", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object PageSetup
        {
            // One of the four object properties with a setter. The getter and the setter each run
            // the probe.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("PageSetup", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // An object taken from another document is passed on without checks.
                        // Whether the document accepts it is decided on the automation side.
                        documentObj.GetType().InvokeMember("PageSetup", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Paragraphs
        {
            // Collection handed over untyped. Each read repeats the probe.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Paragraphs", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Parent
        {
            // Untyped object read. Null when disconnected or failed.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // string writeonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string Password
        {
            // Write-only by design; there is no getter, so the value can never be read back
            // through this wrapper.
            set
            {
                // Runs the probe before writing, so setting a password on a disconnected module is
                // dropped without any report.
                if (IsConnected)
                    try
                    {
                        // The string is forwarded unchanged, including null or empty. This wrapper
                        // keeps no copy of it.
                        documentObj.GetType().InvokeMember("Password", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // string readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string Path
        {
            // Read live from the document. Unlike the Document setter, nothing here strips or
            // combines path parts.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToString(documentObj.GetType().InvokeMember("Path", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return string.Empty;
                    }
                else
                    return string.Empty;
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool PrintFormsData
        {
            // Read-write bool. A failed read logs and gives false.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("PrintFormsData", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("PrintFormsData", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool PrintFractionalWidths
        {
            // Read-write bool following the same probe and fallback rules.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("PrintFractionalWidths", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("PrintFractionalWidths", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool PrintPostScriptOverText
        {
            // Read-write bool. Writes are boxed bools with no conversion.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("PrintPostScriptOverText", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("PrintPostScriptOverText", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool PrintRevisions
        {
            // Read-write bool with false as the fallback for disconnection and failure.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("PrintRevisions", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("PrintRevisions", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // enumProtectionType readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public OBDELIXProtectionType ProtectionType
        {
            // ptNoProtection is both the fallback and a real state, so a failed or disconnected
            // read looks the same as an unprotected document.
            get
            {
                if (IsConnected)
                    try
                    {
                        return (OBDELIXProtectionType)(System.Convert.ToInt32(documentObj.GetType().InvokeMember("ProtectionType", System.Reflection.BindingFlags.GetProperty, null, documentObj, null)));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return OBDELIXProtectionType.ptNoProtection;
                    }
                else
                    return OBDELIXProtectionType.ptNoProtection;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object ReadabilityStatistics
        {
            // Untyped object. Any exception from the read is logged and turned into null.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("ReadabilityStatistics", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // bool readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool ReadOnly
        {
            // Read-only bool. A disconnected module reports false here, the same as a writable
            // document.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("ReadOnly", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool ReadOnlyRecommended
        {
            // Read-write bool. Failed writes are logged without telling the caller.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("ReadOnlyRecommended", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("ReadOnlyRecommended", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Revisions
        {
            // Collection returned untyped. Callers walk it through further late binding.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Revisions", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // bool readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool Routed
        {
            // Read-only bool with the false fallback.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("Routed", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object RoutingSlip
        {
            // Untyped object read with the probe first.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("RoutingSlip", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool Saved
        {
            // A failed or disconnected read returns false, the same as a document with unsaved
            // changes. A caller that saves whenever this is false would also try after a failure,
            // and Save then does nothing while disconnected.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // OBDELIXEncoding
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public OBDELIXEncoding SaveEncoding
        {
            // Read-write enum. Failure and disconnection yield the zero value, the same fallback
            // as OpenEncoding.
            get
            {
                if (IsConnected)
                    try
                    {
                        return (OBDELIXEncoding)(System.Convert.ToInt32(documentObj.GetType().InvokeMember("SaveEncoding", System.Reflection.BindingFlags.GetProperty, null, documentObj, null)));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return (OBDELIXEncoding)(0);
                    }
                else
                    return (OBDELIXEncoding)(0);
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // The enum is boxed as its own type. The read side turns an integer back
                        // into the enum without a range check.
                        documentObj.GetType().InvokeMember("SaveEncoding", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // int readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public int SaveFormat
        {
            // The number is returned as a plain int. It is not mapped to any enum here, and 0 is
            // the fallback.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToInt32(documentObj.GetType().InvokeMember("SaveFormat", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return 0;
                    }
                else
                    return 0;
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool SaveFormsData
        {
            // Read-write bool with false as the fallback.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("SaveFormsData", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("SaveFormsData", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool SaveSubsetFonts
        {
            // Read-write bool. Writes go out as a boxed bool.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("SaveSubsetFonts", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("SaveSubsetFonts", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Scripts
        {
            // Untyped object read. Null when disconnected or failed.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Scripts", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Sections
        {
            // Collection returned untyped and fetched again on every access.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Sections", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Sentences
        {
            // Collection handed over untyped. This module neither caches nor releases it.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Sentences", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Shapes
        {
            // A different member from InlineShapes. DoReconnectControls looks only at InlineShapes
            // when it links controls.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Shapes", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool ShowGrammaticalErrors
        {
            // Read-write bool with false as the fallback for disconnection and failure.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("ShowGrammaticalErrors", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("ShowGrammaticalErrors", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool ShowRevisions
        {
            // Read-write bool. A failed write is logged and the setter returns normally.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("ShowRevisions", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("ShowRevisions", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool ShowSpellingErrors
        {
            // Read-write bool following the same probe and fallback rules.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("ShowSpellingErrors", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("ShowSpellingErrors", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool ShowSummary
        {
            // Read-write bool. Each get or set runs its own probe.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("ShowSummary", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("ShowSummary", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool SnapToGrid
        {
            // Read-write bool with false as the fallback.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("SnapToGrid", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("SnapToGrid", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool SnapToShapes
        {
            // Read-write bool. Writes are sent as a boxed bool without conversion.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("SnapToShapes", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("SnapToShapes", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool SpellingChecked
        {
            // Read-write bool. A false result may be real, disconnected or a logged failure.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("SpellingChecked", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("SpellingChecked", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object SpellingErrors
        {
            // Collection handed over untyped, or null when disconnected or failed.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("SpellingErrors", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object StoryRanges
        {
            // Untyped collection read. Each access repeats the probe.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("StoryRanges", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Styles
        {
            // Collection returned untyped. The module keeps no reference to it.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Styles", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Subdocuments
        {
            // Untyped collection read with the probe first.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Subdocuments", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // int
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public int SummaryLength
        {
            // Integer property. Convert.ToInt32 rounds a fractional result to even and maps null
            // to 0.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToInt32(documentObj.GetType().InvokeMember("SummaryLength", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return 0;
                    }
                else
                    return 0;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("SummaryLength", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // enumSummaryMode
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public OBDELIXSummaryMode SummaryViewMode
        {
            // Falls back to smSummaryModeHighlight, which is also a value a connected document can
            // really report.
            get
            {
                if (IsConnected)
                    try
                    {
                        return (OBDELIXSummaryMode)(System.Convert.ToInt32(documentObj.GetType().InvokeMember("SummaryViewMode", System.Reflection.BindingFlags.GetProperty, null, documentObj, null)));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return OBDELIXSummaryMode.smSummaryModeHighlight;
                    }
                else
                    return OBDELIXSummaryMode.smSummaryModeHighlight;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        // The boxed enum goes over as given. The document decides whether it is
                        // acceptable, and a refusal only reaches DoError.
                        documentObj.GetType().InvokeMember("SummaryViewMode", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Tables
        {
            // Collection returned untyped. Keeping it in a local avoids repeating the probe for
            // every table access.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Tables", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object TablesOfAuthorities
        {
            // Untyped collection read. Null when disconnected or failed.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("TablesOfAuthorities", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object TablesOfAuthoritiesCategories
        {
            // Collection handed over untyped through the probe.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("TablesOfAuthoritiesCategories", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object TablesOfContents
        {
            // Untyped collection read. The module does not cache it.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("TablesOfContents", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object TablesOfFigures
        {
            // Collection returned untyped, fetched again on every access.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("TablesOfFigures", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool TrackRevisions
        {
            // Read-write bool. Setting it while disconnected is dropped without a report.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("TrackRevisions", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("TrackRevisions", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // OBDELIXDocumentType
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public OBDELIXDocumentType Type
        {
            // Falls back to dtTypeDocument on failure or disconnection. This member stands beside
            // the inherited GetType method, which the late-bound calls here still use.
            get
            {
                if (IsConnected)
                    try
                    {
                        return (OBDELIXDocumentType)(System.Convert.ToInt32(documentObj.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, documentObj, null)));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return OBDELIXDocumentType.dtTypeDocument;
                    }
                else
                    return OBDELIXDocumentType.dtTypeDocument;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("Type", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool UpdateStylesOnOpen
        {
            // Read-write bool with false as the fallback.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("UpdateStylesOnOpen", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("UpdateStylesOnOpen", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool UserControl
        {
            // Read-write bool. Failed reads and writes are both logged through DoError.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("UserControl", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("UserControl", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Variables
        {
            // Collection handed over untyped. Callers read its items through further late binding.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Variables", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // bool readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool VBASigned
        {
            // Read-only bool. false also stands for disconnection and failure.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("VBASigned", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object VBProject
        {
            // Untyped object read. Null when disconnected or failed.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("VBProject", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Versions
        {
            // Collection returned untyped through the probe.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Versions", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object WebOptions
        {
            // Untyped object read. The module keeps no reference to it.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("WebOptions", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Windows
        {
            // Collection returned untyped, fetched again on every access.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Windows", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // object readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public object Words
        {
            // Collection handed over untyped. Reading it inside a loop repeats the probe on each
            // pass.
            get
            {
                if (IsConnected)
                    try
                    {
                        return documentObj.GetType().InvokeMember("Words", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return null;
                    }
                else
                    return null;
            }
        }


        // string writeonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public string WritePassword
        {
            // Write-only like Password. The value is forwarded unchanged, this class never reads
            // it back, and it is dropped without a report while disconnected.
            set
            {
                if (IsConnected)
                    try
                    {
                        documentObj.GetType().InvokeMember("WritePassword", System.Reflection.BindingFlags.SetProperty, null, documentObj, new object[] { value });
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                    }
            }
        }


        // bool readonly
        [System.ComponentModel.Description(""), System.ComponentModel.Browsable(false)]
        public bool WriteReserved
        {
            // Read-only bool with the false fallback.
            get
            {
                if (IsConnected)
                    try
                    {
                        return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("WriteReserved", System.Reflection.BindingFlags.GetProperty, null, documentObj, null));
                    }
                    catch (System.Exception err)
                    {
                        MainModule.DoError(this, err);
                        return false;
                    }
                else
                    return false;
            }
        }


        // void
        public void AcceptAllRevisions()
        {
            try
            {
                // The probe sits inside the try, so a failure during the connection test is still
                // logged by the catch below.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("AcceptAllRevisions", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                // Method failures are logged and swallowed. The caller gets no sign that the call
                // did not take place.
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Activate()
        {
            try
            {
                // A null argument array invokes the member with no arguments.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Activate", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void AddToFavorites()
        {
            try
            {
                // No-argument method call. While disconnected, nothing is invoked and nothing is
                // reported.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("AddToFavorites", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void ApplyTheme(string name)
        {
            try
            {
                // name is forwarded unchecked in a one-element array. An empty or null name
                // reaches the document as given, and any refusal only reaches DoError.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("ApplyTheme", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { name });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void AutoFormat()
        {
            try
            {
                // Invoked with no arguments. Any exception from the document is logged, not
                // thrown.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("AutoFormat", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // object
        public object AutoSummarize(object length, object mode, object updateProperties)
        {
            try
            {
                // The three arguments are passed by position in the declared order.
                // System.Type.Missing leaves one out, while null is sent as an empty value. The
                // result is untyped, or null when disconnected or failed.
                if (IsConnected)
                    return documentObj.GetType().InvokeMember("AutoSummarize", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, new object[] { length, mode, updateProperties });
                else
                    return null;
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
                return null;
            }
        }


        // void
        public void CheckConsistency()
        {
            try
            {
                // No-argument call. The probe runs first, so a dead document is dropped before the
                // call is tried.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("CheckConsistency", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void CheckGrammar()
        {
            try
            {
                // Invoked with no arguments. Failures reach DoError only.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("CheckGrammar", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void CheckSpelling(object customDictionary, object ignoreUppercase, object alwaysSuggest, object customDictionary2, object customDictionary3, object customDictionary4, object customDictionary5, object customDictionary6, object customDictionary7, object customDictionary8, object customDictionary9, object customDictionary10)
        {
            try
            {
                // All twelve parameters are forwarded by position, so their order must match the
                // automation method. System.Type.Missing leaves a slot out, while null is sent as
                // a real empty value.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("CheckSpelling", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { customDictionary, ignoreUppercase, alwaysSuggest, customDictionary2, customDictionary3, customDictionary4, customDictionary5, customDictionary6, customDictionary7, customDictionary8, customDictionary9, customDictionary10 });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void CloseDocument(object saveChanges, object originalFormat, object routeDocument)
        {
            // This method does not call RemoveConnection. The module keeps documentObj until a
            // later probe fails or ConnectTo or Dispose runs.
            try
            {
                // Named CloseDocument because Close is already taken by the event. It invokes the
                // automation method "Close".
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { saveChanges, originalFormat, routeDocument });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void ClosePrintPreview()
        {
            try
            {
                // No-argument call. While disconnected, nothing is invoked.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("ClosePrintPreview", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Compare(string name)
        {
            try
            {
                // name is forwarded as given in a one-element array. Nothing here checks that it
                // names an existing file.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Compare", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { name });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // int
        public int ComputeStatistics(OBDELIXStatistic statistic, object includeFootnotesAndEndnotes)
        {
            try
            {
                // A disconnected module reports 0, which callers cannot tell apart from a real
                // zero count.
                if (IsConnected)
                    return System.Convert.ToInt32(documentObj.GetType().InvokeMember("ComputeStatistics", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, new object[] { statistic, includeFootnotesAndEndnotes }));
                else
                    return 0;
            }
            catch (System.Exception err)
            {
                // A failure is logged and gives 0, the same number as disconnection and a real
                // zero count.
                MainModule.DoError(this, err);
                return 0;
            }
        }


        // void
        public void ConvertNumbersToText(object numberType)
        {
            try
            {
                // numberType is passed through untyped, so System.Type.Missing or a number both
                // reach the document unchanged.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("ConvertNumbersToText", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { numberType });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void CopyStylesFromTemplate(string template)
        {
            try
            {
                // template is forwarded unchanged. A failure for an unusable name only reaches
                // DoError.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("CopyStylesFromTemplate", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { template });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // int
        public int CountNumberedItems(object numberType, object level)
        {
            try
            {
                // Convert.ToInt32 accepts whatever numeric type comes back. 0 covers
                // disconnection, failure and a real zero count.
                if (IsConnected)
                    return System.Convert.ToInt32(documentObj.GetType().InvokeMember("CountNumberedItems", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { numberType, level }));
                else
                    return 0;
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
                return 0;
            }
        }


        // object
        public object CreateLetterContent(string dateFormat, bool includeHeaderFooter, string pageDesign, OBDELIXLetterStyle letterStyle, bool letterhead, OBDELIXLetterheadLocation letterheadLocation, float letterheadSize, string recipientName, string recipientAddress, string salutation, OBDELIXSalutationType salutationType, string recipientReference, string mailingInstructions, string attentionLine, string subject, string ccList, string returnAddress, string senderName, string closing, string senderCompany, string senderJobTitle, string senderInitials, int enclosureNumber, object infoBlock, object recipientCode, object recipientGender, object returnAddressShortForm, object senderCity, object senderCode, object senderGender, object senderReference)
        {
            try
            {
                // All 31 arguments go over by position in declaration order: the 23 typed ones
                // first, then the 8 object ones, which can be System.Type.Missing to leave them
                // out. letterheadSize is boxed as a single, and the enums are boxed as their own
                // types.
                if (IsConnected)
                    return documentObj.GetType().InvokeMember("CreateLetterContent", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { dateFormat, includeHeaderFooter, pageDesign, letterStyle, letterhead, letterheadLocation, letterheadSize, recipientName, recipientAddress, salutation, salutationType, recipientReference, mailingInstructions, attentionLine, subject, ccList, returnAddress, senderName, closing, senderCompany, senderJobTitle, senderInitials, enclosureNumber, infoBlock, recipientCode, recipientGender, returnAddressShortForm, senderCity, senderCode, senderGender, senderReference });
                else
                    return null;
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
                return null;
            }
        }


        // void
        public void DataForm()
        {
            try
            {
                // No-argument call. Failures are logged and swallowed.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("DataForm", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void DetectLanguage()
        {
            try
            {
                // Invoked with no arguments. While disconnected, nothing happens and nothing is
                // reported.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("DetectLanguage", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void EditionOptions(OBDELIXEditionType type, OBDELIXEditionOption option, string name, object format)
        {
            try
            {
                // The two enums are boxed as their own types, and name and format follow in that
                // order. Four arguments in all, passed by position.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("EditionOptions", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { type, option, name, format });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void FitToPages()
        {
            try
            {
                // No-argument call through the probe.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("FitToPages", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void FollowHyperlink(object address, object subAddress, object newWindow, object addHistory, object extraInfo, object method, object headerInfo)
        {
            try
            {
                // Seven arguments forwarded by position. Any left out should be
                // System.Type.Missing rather than null, which goes over as an empty value.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("FollowHyperlink", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { address, subAddress, newWindow, addHistory, extraInfo, method, headerInfo });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void ForwardMailer()
        {
            try
            {
                // No-argument call. Failures reach DoError only.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("ForwardMailer", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // object
        public object GetCrossReferenceItems(object referenceType)
        {
            try
            {
                // The result is untyped and returned as it comes. Null stands for disconnection,
                // failure or a null answer.
                if (IsConnected)
                    return documentObj.GetType().InvokeMember("GetCrossReferenceItems", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, new object[] { referenceType });
                else
                    return null;
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
                return null;
            }
        }


        // object
        public object GetLetterContent()
        {
            try
            {
                // No-argument method returning an untyped object. The module keeps no reference to
                // the result.
                if (IsConnected)
                    return documentObj.GetType().InvokeMember("GetLetterContent", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
                else
                    return null;
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
                return null;
            }
        }


        // object
        public object GoTo(object what, object which, object count, object name)
        {
            try
            {
                if (IsConnected)
                    return documentObj.GetType().InvokeMember("GoTo", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { what, which, count, name });
                // Reached only when disconnected, since the connected branch returns above. With
                // no else, the fall-through gives the disconnected null.
                return null;
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
                return null;
            }
        }


        // void
        public void MakeCompatibilityDefault()
        {
            try
            {
                // No-argument call. While disconnected, nothing is invoked.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("MakeCompatibilityDefault", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void ManualHyphenation()
        {
            try
            {
                // Invoked with no arguments. Failures are logged, not thrown.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("ManualHyphenation", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Merge(string fileName)
        {
            try
            {
                // fileName is forwarded unchanged in a one-element array.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Merge", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { fileName });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Post()
        {
            try
            {
                // No-argument call through the probe.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Post", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void PresentIt()
        {
            try
            {
                // Invoked with no arguments. Failures reach DoError only.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("PresentIt", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void PrintOut(object background, object append, object range, object outputFileName, object from, object to, object item, object copies, object pages, object pageType, object printToFile, object collate, object activePrinterMacGX, object manualDuplexPrint, object printZoomColumn, object printZoomRow, object printZoomPaperWidth, object printZoomPaperHeight)
        {
            try
            {
                // Eighteen arguments forwarded by position in declaration order.
                // System.Type.Missing leaves one out, while null is sent as an empty value.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("PrintOut", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { background, append, range, outputFileName, from, to, item, copies, pages, pageType, printToFile, collate, activePrinterMacGX, manualDuplexPrint, printZoomColumn, printZoomRow, printZoomPaperWidth, printZoomPaperHeight });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void PrintOutOld(object background, object append, object range, object outputFileName, object from, object to, object item, object copies, object pages, object pageType, object printToFile, object collate, object activePrinterMacGX, object manualDuplexPrint)
        {
            try
            {
                // Fourteen arguments, the same first fourteen as PrintOut, forwarded by position
                // to the member named PrintOutOld.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("PrintOutOld", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { background, append, range, outputFileName, from, to, item, copies, pages, pageType, printToFile, collate, activePrinterMacGX, manualDuplexPrint });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void PrintPreview()
        {
            try
            {
                // No-argument call. While disconnected, nothing is invoked.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("PrintPreview", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Protect(OBDELIXProtectionType type, object noReset, object password)
        {
            try
            {
                // type is boxed as its enum, and noReset and password follow in that order. The
                // password is forwarded as given, and this wrapper keeps no copy of it.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Protect", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { type, noReset, password });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // object
        public object Range(object start, object end)
        {
            try
            {
                // start and end are forwarded as objects, so ints, null or System.Type.Missing all
                // pass through. The returned object is untyped and not tracked by this module.
                if (IsConnected)
                    return documentObj.GetType().InvokeMember("Range", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, new object[] { start, end });
                else
                    return null;
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
                return null;
            }
        }


        // bool
        public bool Redo(object times)
        {
            try
            {
                // Convert.ToBoolean maps the result. false is also what disconnection and failure
                // return.
                if (IsConnected)
                    return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("Redo", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, new object[] { times }));
                else
                    return false;
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
                return false;
            }
        }


        // void
        public void RejectAllRevisions()
        {
            try
            {
                // No-argument call. Failures are logged and swallowed.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("RejectAllRevisions", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Reload()
        {
            try
            {
                // Invoked with no arguments through the probe.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Reload", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void ReloadAs(OBDELIXEncoding encoding)
        {
            try
            {
                // The encoding enum is boxed as its own type, with no range check before the call.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("ReloadAs", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { encoding });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void RemoveNumbers(object numberType)
        {
            try
            {
                // numberType is forwarded untyped in a one-element array.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("RemoveNumbers", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { numberType });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void RemoveTheme()
        {
            try
            {
                // No-argument call. While disconnected, nothing is invoked.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("RemoveTheme", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Repaginate()
        {
            try
            {
                // Invoked with no arguments. Failures reach DoError only.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Repaginate", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Reply()
        {
            try
            {
                // No-argument call through the probe.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Reply", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void ReplyAll()
        {
            try
            {
                // Invoked with no arguments. Failures are logged, not thrown.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("ReplyAll", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Route()
        {
            try
            {
                // No-argument call. While disconnected, it does nothing and reports nothing.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Route", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void RunAutoMacro(OBDELIXAutoMacros which)
        {
            try
            {
                // which is boxed as its enum type and forwarded without a range check.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("RunAutoMacro", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { which });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void RunLetterWizard(object letterContent, object wizardMode)
        {
            try
            {
                // Both arguments are forwarded untyped by position.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("RunLetterWizard", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { letterContent, wizardMode });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Save()
        {
            try
            {
                // No-argument call. A failed save is only logged, so callers that need to know can
                // read Saved afterwards.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void SaveAs(object fileName, object fileFormat, object lockComments, object password, object addToRecentFiles, object writePassword, object readOnlyRecommended, object embedTrueTypeFonts, object saveNativePictureFormat, object saveFormsData, object saveAsAOCELetter)
        {
            try
            {
                // Eleven arguments forwarded by position in declaration order. Slots left out
                // should be System.Type.Missing, because null goes over as an empty value.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { fileName, fileFormat, lockComments, password, addToRecentFiles, writePassword, readOnlyRecommended, embedTrueTypeFonts, saveNativePictureFormat, saveFormsData, saveAsAOCELetter });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Sblt(string s)
        {
            try
            {
                // The wrapper name is capitalized, while the invoked member name is passed in
                // lower case exactly as written. s goes in a one-element array.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("sblt", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { s });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Select()
        {
            try
            {
                // No-argument call through the probe.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void SendFax(string address, object subject)
        {
            try
            {
                // address and subject are forwarded by position. subject is untyped, so
                // System.Type.Missing can leave it out.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("SendFax", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { address, subject });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void SendMail()
        {
            try
            {
                // Invoked with no arguments. Failures reach DoError only.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("SendMail", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void SendMailer(object fileFormat, object priority)
        {
            try
            {
                // Both arguments are forwarded untyped by position.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("SendMailer", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { fileFormat, priority });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void SetLetterContent(object letterContent)
        {
            try
            {
                // letterContent is forwarded untyped in a one-element array.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("SetLetterContent", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { letterContent });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void ToggleFormsDesign()
        {
            try
            {
                // No-argument call. While disconnected, nothing is invoked.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("ToggleFormsDesign", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // bool
        public bool Undo(object times)
        {
            try
            {
                // Convert.ToBoolean maps the result. false is shared by a real false,
                // disconnection and failure.
                if (IsConnected)
                    return System.Convert.ToBoolean(documentObj.GetType().InvokeMember("Undo", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, new object[] { times }));
                else
                    return false;
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
                return false;
            }
        }


        // void
        public void UndoClear()
        {
            try
            {
                // No-argument call. Failures are logged and swallowed.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("UndoClear", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void Unprotect(object password)
        {
            try
            {
                // password is forwarded untyped, and this wrapper keeps no copy of it.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("Unprotect", System.Reflection.BindingFlags.InvokeMethod, null, documentObj, new object[] { password });
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void UpdateStyles()
        {
            try
            {
                // Invoked with no arguments through the probe.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("UpdateStyles", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void UpdateSummaryProperties()
        {
            try
            {
                // No-argument call. Failures reach DoError only.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("UpdateSummaryProperties", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void ViewCode()
        {
            try
            {
                // Invoked with no arguments. While disconnected, nothing happens.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("ViewCode", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void ViewPropertyBrowser()
        {
            try
            {
                // No-argument call through the probe.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("ViewPropertyBrowser", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // void
        public void WebPagePreview()
        {
            try
            {
                // Invoked with no arguments. Failures are logged, not thrown.
                if (IsConnected)
                    documentObj.GetType().InvokeMember("WebPagePreview", System.Reflection.BindingFlags.InvokeMethod, null, this.documentObj, null);
            }
            catch (System.Exception err)
            {
                MainModule.DoError(this, err);
            }
        }


        // methods internal
        internal override bool ConnectTo(object target)
        {
            // Connecting always drops any previous document first, so at most one COM reference is
            // held at a time.
            try
            {
                // A failed reconnect therefore leaves the module disconnected rather than still
                // pointing at the old document.
                if (documentObj != null)
                    RemoveConnection();
                // A null target is a valid way to disconnect. It still returns true and still
                // raises Connect.
                if (target != null)
                {
                    // Passing through IUnknown yields a runtime callable wrapper obtained here,
                    // which RemoveConnection can later release on its own.
                    System.IntPtr punk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(target);
                    try
                    {
                        // GetObjectForIUnknown takes its own reference for the wrapper it returns,
                        // so the pointer can be released right after.
                        documentObj = System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(punk);
                    }
                    finally
                    {
                        // Balances the extra reference that GetIUnknownForObject added. It runs in
                        // finally so the reference is dropped even if the wrapper lookup throws.
                        System.Runtime.InteropServices.Marshal.Release(punk);
                    }
                    // Form controls are relinked only after documentObj is set, because
                    // DoReconnectControls reads it. An exception there makes ConnectTo return
                    // false.
                    DoReconnectControls();
                }
                return true;
            }
            catch
            {
                // The exception is swallowed without logging, unlike the wrapped members, so false
                // carries no detail. If DoReconnectControls threw, documentObj has already been
                // assigned, and false alone does not mean the module is disconnected.
                return false;
            }
            finally
            {
                // Runs in finally, so subscribers hear Connect after success, failure and
                // disconnection alike. They should check IsConnected themselves.
                if (connectHandler != null)
                {
                    try
                    {
                        connectHandler(this, System.EventArgs.Empty);
                    }
                    catch (System.Exception err)
                    {
                        // Subscriber exceptions are wrapped and logged, so they never change
                        // ConnectTo's return value.
                        MainModule.DoError(this, OBDELIXExternalException.Wrap(err));
                    }
                }
            }
        }


        // methods internal
        internal void RemoveConnection()
        {
            // Reached from Dispose, ConnectTo and the probe's failure path. It needs no connected
            // document, so it can run any number of times.
            try
            {
                // Controls are unlinked before the document is released, so no control keeps an
                // object from a document that is going away.
                for (int i = 0; i < MSFControlsCount; i++)
                    MSFControls(i).ControlObj = null;
                // Errors here, including a null documentObj, are swallowed on purpose.
                // Disconnecting must always succeed.
                Globals.ReleaseComObject(documentObj);
            }
            catch { }
            finally
            {
                // Cleared in finally so IsConnected fails fast afterwards, even if the release
                // threw.
                documentObj = null;
            }
        }


        // methods internal
        internal void DoNew()
        {
            // New, Open and Close are raised only when someone has subscribed. Handler exceptions
            // are wrapped and logged rather than propagated back to the caller.
            if (newHandler != null)
            {
                // Handlers run synchronously in subscription order on the calling thread. If one
                // throws, the rest of the chain is skipped and only that exception is logged.
                try
                {
                    newHandler(this, System.EventArgs.Empty);
                }
                catch (System.Exception err)
                {
                    // Handler errors pass through OBDELIXExternalException.Wrap before DoError,
                    // while the wrapped members hand COM failures to DoError unwrapped.
                    MainModule.DoError(this, OBDELIXExternalException.Wrap(err));
                }
            }
        }


        // methods internal
        internal void DoOpen()
        {
            // Unlike the wrapped members, this raise does not check the connection, so handlers
            // may run while the module is disconnected.
            if (openHandler != null)
            {
                try
                {
                    openHandler(this, System.EventArgs.Empty);
                }
                catch (System.Exception err)
                {
                    MainModule.DoError(this, OBDELIXExternalException.Wrap(err));
                }
            }
        }


        // methods internal
        internal void DoClose()
        {
            // Raised without touching the document. Handlers that read properties run the probe
            // themselves.
            if (closeHandler != null)
            {
                try
                {
                    closeHandler(this, System.EventArgs.Empty);
                }
                catch (System.Exception err)
                {
                    MainModule.DoError(this, OBDELIXExternalException.Wrap(err));
                }
            }
        }


        // methods internal
        internal void DoSync(OBDELIXSyncEventType syncEventType)
        {
            // syncEventType goes to the handlers unchanged; this method neither checks nor maps
            // it.
            if (syncHandler != null)
            {
                try
                {
                    // DocumentObj re-runs the connection probe. Handlers may therefore receive
                    // null if the document died before this event.
                    syncHandler(this, DocumentObj, syncEventType);
                }
                catch (System.Exception err)
                {
                    // Wrapped and logged like the other raise helpers. The event type is not part
                    // of what DoError receives.
                    MainModule.DoError(this, OBDELIXExternalException.Wrap(err));
                }
            }
        }


        // methods internal
        internal void DoReconnectControls()
        {
            // Walks every inline shape and hands each embedded form control to the wrapper whose
            // name matches. COM references it does not give away are released in the finally
            // blocks.
            object InlineShapes = null;
            try
            {
                // Reads documentObj directly, not through the probe, because ConnectTo calls this
                // right after assigning it. A null documentObj throws here, and the exception
                // leaves after the outer finally.
                InlineShapes = documentObj.GetType().InvokeMember("InlineShapes", System.Reflection.BindingFlags.GetProperty, null, documentObj, null);
                // Automation collections are 1-based, so the loop runs from 1 to Count inclusive.
                // For example, Count 3 visits items 1, 2 and 3.
                int i, n = System.Convert.ToInt32(InlineShapes.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, InlineShapes, null));
                // When Count is 0 the loop body never runs, and only InlineShapes is released.
                for (i = 1; i <= n; i++)
                {
                    // The per-shape locals are declared inside the loop, so the finally below
                    // releases only objects taken for the current shape.
                    object Item = null;
                    object OLEFormat = null;
                    string Name;

                    // ProgID starts empty, so a shape whose lookup throws partway is treated as
                    // having no embedded object.
                    string ProgID = string.Empty;
                    try
                    {
                        // Shapes that are not OLE objects throw here. The empty catch skips them,
                        // leaving ProgID empty.
                        try
                        {
                            // Item is called as a method with the 1-based index.
                            Item = InlineShapes.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, InlineShapes, new object[] { i });
                            // If Item succeeds but OLEFormat throws, Item is already set and the
                            // finally still releases it.
                            OLEFormat = Item.GetType().InvokeMember("OLEFormat", System.Reflection.BindingFlags.GetProperty, null, Item, null);
                            // Convert.ToString turns a null ProgID into an empty string, so the
                            // check below also covers that case.
                            ProgID = System.Convert.ToString(OLEFormat.GetType().InvokeMember("ProgID", System.Reflection.BindingFlags.GetProperty, null, OLEFormat, null));
                        }
                        catch
                        { }

                        // An empty ProgID marks a shape with no embedded object, so no control
                        // lookup is made.
                        if ((ProgID != null) && (ProgID != string.Empty))
                        {
                            object Object = null;
                            try
                            {
                                // Object holds the control itself. The finally releases it unless
                                // a wrapper takes it over.
                                Object = OLEFormat.GetType().InvokeMember("Object", System.Reflection.BindingFlags.GetProperty, null, OLEFormat, null);
                                // If reading Name or the lookup throws, the exception leaves this
                                // method after the finally blocks release the current objects.
                                // Later shapes are not visited, and ConnectTo then returns false.
                                Name = System.Convert.ToString(Object.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, Object, null));
                                // Matching is by the control's Name. A name with no matching
                                // wrapper leaves the object to be released below.
                                ADXMSFormsControl msfControl = MSFControlByName(Name);
                                // A null result means no wrapper has that name, so the control
                                // object stays in the local and is released.
                                if (msfControl != null)
                                {
                                    // Ownership moves to the control wrapper. Nulling the local
                                    // stops the finally block from releasing a reference the
                                    // control still uses.
                                    msfControl.ControlObj = Object;
                                    Object = null;
                                }
                            }
                            finally
                            {
                                // Reached for unmatched names and whenever reading Name or the
                                // lookup throws.
                                if (Object != null)
                                    Globals.ReleaseComObject(Object);
                            }
                        }
                    }
                    finally
                    {
                        // The per-shape intermediates are always released, even when the lookup
                        // throws. Otherwise each shape would keep a COM reference alive.
                        if (OLEFormat != null)
                            Globals.ReleaseComObject(OLEFormat);
                        // Item is released after OLEFormat, the reverse of the order in which they
                        // were obtained.
                        if (Item != null)
                            Globals.ReleaseComObject(Item);
                    }
                }
            }
            finally
            {
                // Released last, after all items taken from it have been released.
                if (InlineShapes != null)
                    Globals.ReleaseComObject(InlineShapes);
            }
        }


        // internal
        internal override string GetDocumentName()
        {
            // Returns the stored design-time file name, not the live document's Name or FullName.
            // It is empty until Document is set.
            return document;
        }

        internal override void SetMainModule(OBDELIXAddinModule module)
        {
            base.SetMainModule(module);
        }


    }

}
