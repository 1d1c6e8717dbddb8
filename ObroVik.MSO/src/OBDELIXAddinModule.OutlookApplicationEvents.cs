/*
 * Bridges COM connection-point events from Word and Outlook objects to a managed handler object
 * through sink classes that implement the event interfaces and forward each call. A sink
 * subscribes in ConnectTo: it finds the connection point on the source through
 * UCOMIConnectionPointContainer, calls Advise and keeps the returned cookie. RemoveConnection
 * calls Unadvise and clears the cookie, so the same sink can connect again. Most event methods
 * check the stored handler for null, call its matching Do method, and then pass each COM argument
 * to Globals.ReleaseComObject, whether or not a handler was set. The Outlook application sinks
 * share OlApplicationEvents_BaseLogic, which owns a reminders sink, adds an options page and saves
 * inspector command bars when an item is sent. Dispose and the finalizers pass the stored
 * references to Globals.ReleaseComObject once, guarded by a disposed flag.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Configuration.Install;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
using System.ComponentModel.Design;

namespace ObroVik.MSO
{
	public partial class OBDELIXAddinModule : Installer, Extensibility.IDTExtensibility2, UCOMIConnectionPointContainer, UCOMIEnumConnectionPoints
	{
        public partial class WordApplicationEvents3_SinkHelper : WordApplicationEvents_BaseLogic, IWordApplicationEvents3
        {
            #region WordApplicationEvents3 Members

            /// <summary>
            /// The handler may set cancel, and the value it leaves goes back to the caller through
            /// the ref parameter. The selection is passed to Globals.ReleaseComObject afterwards
            /// even when no handler is set, so it is handed over on every call.
            /// </summary>
            void IWordApplicationEvents3.WindowBeforeRightClick(object sel,
                ref bool cancel)
            {
                if (this.events != null)
                {
                    this.events.DoWindowBeforeRightClick(sel, ref cancel);
                }
                Globals.ReleaseComObject(sel);
            }

            /// <summary>
            /// Both the document and the window are forwarded together. Each is then passed to
            /// Globals.ReleaseComObject, document first, after the handler has returned.
            /// </summary>
            void IWordApplicationEvents3.WindowDeactivate(object doc, 
                object wn)
            {
                if (this.events != null)
                {
                    this.events.DoWindowDeactivate(doc, wn);
                }
                Globals.ReleaseComObject(doc);
                Globals.ReleaseComObject(wn);
            }

            /// <summary>
            /// Only the selection arrives with this event. It is released after the null check on
            /// the handler, whatever the outcome of that check.
            /// </summary>
            void IWordApplicationEvents3.WindowSelectionChange(object sel)
            {
                if (this.events != null)
                {
                    this.events.DoWindowSelectionChange(sel);
                }
                Globals.ReleaseComObject(sel);
            }

            /// <summary>
            /// The document is forwarded if a handler exists and is then released unconditionally.
            /// EPostageInsert below follows the same pattern.
            /// </summary>
            void IWordApplicationEvents3.EPostagePropertyDialog(object document)
            {
                if (this.events != null)
                {
                    this.events.DoEPostagePropertyDialog(document);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents3.EPostageInsert(object document)
            {
                if (this.events != null)
                {
                    this.events.DoEPostageInsert(document);
                }
                Globals.ReleaseComObject(document);
            }

            /// <summary>
            /// Two objects arrive here: the source document and the merge result. Each one is
            /// passed to Globals.ReleaseComObject once the handler has run.
            /// </summary>
            void IWordApplicationEvents3.MailMergeAfterMerge(object document,
                object documentResult)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeAfterMerge(document, documentResult);
                }
                Globals.ReleaseComObject(document);
                Globals.ReleaseComObject(documentResult);
            }

            void IWordApplicationEvents3.MailMergeAfterRecordMerge(object document)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeAfterRecordMerge(document);
                }
                Globals.ReleaseComObject(document);
            }

            /// <summary>
            /// startRecord and endRecord are passed by value, so cancel is the only value the
            /// handler can change and return to the caller.
            /// </summary>
            void IWordApplicationEvents3.MailMergeBeforeMerge(object document,
                long startRecord, long endRecord, ref bool cancel)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeBeforeMerge(document, startRecord, endRecord, ref cancel);
                }
                Globals.ReleaseComObject(document);
            }

            /// <summary>
            /// cancel is a ref parameter, so the handler can stop the merge of a single record. The
            /// document is released after that.
            /// </summary>
            void IWordApplicationEvents3.MailMergeBeforeRecordMerge(
                object document, ref bool cancel)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeBeforeRecordMerge(document, ref cancel);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents3.MailMergeDataSourceLoad(
                object document)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeDataSourceLoad(document);
                }
                Globals.ReleaseComObject(document);
            }

            /// <summary>
            /// handled is a ref flag that the handler can set; its final value returns to the
            /// caller after the document is released.
            /// </summary>
            void IWordApplicationEvents3.MailMergeDataSourceValidate(
                object document, ref bool handled)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeDataSourceValidate(document, ref handled);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents3.MailMergeWizardSendToCustom(
                object document)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeWizardSendToCustom(document);
                }
                Globals.ReleaseComObject(document);
            }

            /// <summary>
            /// fromState and toState are also ref parameters, so the handler may rewrite both
            /// wizard states as well as handled before they go back to the caller.
            /// </summary>
            void IWordApplicationEvents3.MailMergeWizardStateChange(
                object document, ref int fromState, ref int toState, ref bool handled)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeWizardStateChange(document, ref fromState, ref toState, 
                        ref handled);
                }
                Globals.ReleaseComObject(document);
            }

            /// <summary>
            /// Same release order as WindowDeactivate: the document first, then the window.
            /// </summary>
            void IWordApplicationEvents3.WindowSize(object document,
                object window)
            {
                if (this.events != null)
                {
                    this.events.DoWindowSize(document, window);
                }
                Globals.ReleaseComObject(document);
                Globals.ReleaseComObject(window);
            }

            #endregion
        }

        /// <summary>
        /// Word application event sink for the fourth event interface. Connection bookkeeping and
        /// the stored handler come from WordApplicationEvents_BaseLogic, and several events go
        /// through base-class Do methods instead of straight to the handler.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public class WordApplicationEvents4_SinkHelper : WordApplicationEvents_BaseLogic, IWordApplicationEvents4
        {
            public WordApplicationEvents4_SinkHelper(OBDELIXAddinModule owner)
                : base(owner)
            { }

            /// <summary>
            /// The finalizer calls the inherited Dispose when the sink was never disposed
            /// explicitly.
            /// </summary>
            ~WordApplicationEvents4_SinkHelper()
            {
                Dispose();
            }

            /// <summary>
            /// Overrides the base class's abstract GetGUID with the interface id string for this
            /// event interface.
            /// </summary>
            protected override string GetGUID()
            {
                return "00020A01-0000-0000-C000-000000000046";
            }

            #region WordApplicationEvents4 Members

            /// <summary>
            /// Unlike most events here, DocumentBeforeClose is passed with the document and the
            /// cancel flag to the base class's DoDocumentBeforeClose. This method itself checks no
            /// handler and releases nothing.
            /// </summary>
            void IWordApplicationEvents4.DocumentBeforeClose(object doc,
                ref bool cancel)
            {
                this.DoDocumentBeforeClose(doc, ref cancel);
            }

            /// <summary>
            /// The handler may cancel printing through the ref flag. The document is released
            /// afterwards.
            /// </summary>
            void IWordApplicationEvents4.DocumentBeforePrint(object doc,
                ref bool cancel)
            {
                if (this.events != null)
                {
                    this.events.DoDocumentBeforePrint(doc, ref cancel);
                }
                Globals.ReleaseComObject(doc);
            }

            /// <summary>
            /// Both saveAsUI and cancel are ref parameters, so the handler can change either one
            /// before they return to the caller.
            /// </summary>
            void IWordApplicationEvents4.DocumentBeforeSave(object doc,
                ref bool saveAsUI, ref bool cancel)
            {
                if (this.events != null)
                {
                    this.events.DoDocumentBeforeSave(doc, ref saveAsUI, ref cancel);
                }
                Globals.ReleaseComObject(doc);
            }

            /// <summary>
            /// DocumentChange, DocumentOpen, NewDocument, WindowActivate and DocumentSync all
            /// delegate to base-class Do methods. These forwarding methods neither test the handler
            /// for null nor release any argument.
            /// </summary>
            void IWordApplicationEvents4.DocumentChange()
            {
                this.DoDocumentChange();
            }

            void IWordApplicationEvents4.DocumentOpen(object doc)
            {
                this.DoDocumentOpen(doc);
            }

            void IWordApplicationEvents4.NewDocument(object doc)
            {
                this.DoNewDocument(doc);
            }

            /// <summary>
            /// Quit and Startup carry no COM arguments, so nothing is released. They only reach the
            /// handler when one is set.
            /// </summary>
            void IWordApplicationEvents4.Quit()
            {
                if (this.events != null)
                {
                    this.events.DoQuit();
                }
            }

            void IWordApplicationEvents4.Startup()
            {
                if (this.events != null)
                {
                    this.events.DoStartup();
                }
            }

            void IWordApplicationEvents4.WindowActivate(object doc,
                object wn)
            {
                this.DoWindowActivate(doc, wn);
            }

            /// <summary>
            /// Same shape as WindowBeforeRightClick: the handler may set cancel, and the selection
            /// is released after the call.
            /// </summary>
            void IWordApplicationEvents4.WindowBeforeDoubleClick(
                object sel, ref bool cancel)
            {
                if (this.events != null)
                {
                    this.events.DoWindowBeforeDoubleClick(sel, ref cancel);
                }
                Globals.ReleaseComObject(sel);
            }

            void IWordApplicationEvents4.WindowBeforeRightClick(
                object sel, ref bool cancel)
            {
                if (this.events != null)
                {
                    this.events.DoWindowBeforeRightClick(sel, ref cancel);
                }
                Globals.ReleaseComObject(sel);
            }

            /// <summary>
            /// The document and the window are both released after forwarding, in the same order as
            /// the other window events.
            /// </summary>
            void IWordApplicationEvents4.WindowDeactivate(object doc,
                object wn)
            {
                if (this.events != null)
                {
                    this.events.DoWindowDeactivate(doc, wn);
                }
                Globals.ReleaseComObject(doc);
                Globals.ReleaseComObject(wn);
            }

            void IWordApplicationEvents4.WindowSelectionChange(object sel)
            {
                if (this.events != null)
                {
                    this.events.DoWindowSelectionChange(sel);
                }
                Globals.ReleaseComObject(sel);
            }

            void IWordApplicationEvents4.EPostagePropertyDialog(object document)
            {
                if (this.events != null)
                {
                    this.events.DoEPostagePropertyDialog(document);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents4.EPostageInsert(object document)
            {
                if (this.events != null)
                {
                    this.events.DoEPostageInsert(document);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents4.MailMergeAfterMerge(object document,
                object documentResult)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeAfterMerge(document, documentResult);
                }
                Globals.ReleaseComObject(document);
                Globals.ReleaseComObject(documentResult);
            }

            void IWordApplicationEvents4.MailMergeAfterRecordMerge(
                object document)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeAfterRecordMerge(document);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents4.MailMergeBeforeMerge(
                object document, long startRecord, long endRecord, ref bool cancel)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeBeforeMerge(document, startRecord, endRecord, ref cancel);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents4.MailMergeBeforeRecordMerge(
                object document, ref bool cancel)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeBeforeRecordMerge(document, ref cancel);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents4.MailMergeDataSourceLoad(
                 object document)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeDataSourceLoad(document);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents4.MailMergeDataSourceValidate(
                object document, ref bool handled)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeDataSourceValidate(document, ref handled);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents4.MailMergeWizardSendToCustom(
                object document)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeWizardSendToCustom(document);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents4.MailMergeWizardStateChange(
                object document, ref int fromState, ref int toState, ref bool handled)
            {
                if (this.events != null)
                {
                    this.events.DoMailMergeWizardStateChange(document, ref fromState, 
                        ref toState, ref handled);
                }
                Globals.ReleaseComObject(document);
            }

            void IWordApplicationEvents4.WindowSize(object document,
                object window)
            {
                if (this.events != null)
                {
                    this.events.DoWindowSize(document, window);
                }
                Globals.ReleaseComObject(document);
                Globals.ReleaseComObject(window);
            }

            /// <summary>
            /// reason is a ref long that the handler may change. All three objects are then passed
            /// to Globals.ReleaseComObject with no null check of their own.
            /// </summary>
            void IWordApplicationEvents4.XMLSelectionChange(object selection,
                object oldXMLNode, object newXMLNode, ref long reason)
            {
                if (this.events != null)
                {
                    this.events.DoXMLSelectionChange(selection, oldXMLNode, newXMLNode,
                        ref reason);
                }
                Globals.ReleaseComObject(selection);
                Globals.ReleaseComObject(oldXMLNode);
                Globals.ReleaseComObject(newXMLNode);
            }

            /// <summary>
            /// The single node argument is released after the handler has seen it.
            /// </summary>
            void IWordApplicationEvents4.XMLValidationError(object xmlNode)
            {
                if (this.events != null)
                {
                    this.events.DoXMLValidationError(xmlNode);
                }
                Globals.ReleaseComObject(xmlNode);
            }

            /// <summary>
            /// The sync event type is an enum passed by value. The document goes to the base
            /// class's DoDocumentSync, and nothing is released here.
            /// </summary>
            void IWordApplicationEvents4.DocumentSync(object document,
                OBDELIXSyncEventType syncEventType)
            {
                this.DoDocumentSync(document, syncEventType);
            }

            /// <summary>
            /// Every argument except the document and fCancel is an int, a string or a bool passed
            /// by value. Only fCancel can return to the caller, and only the document is passed to
            /// Globals.ReleaseComObject.
            /// </summary>
            void IWordApplicationEvents4.EPostageInsertEx(object document,
                int cpDeliveryAddrStart, int cpDeliveryAddrEnd, int cpReturnAddrStart, 
                int cpReturnAddrEnd, int xaWidth, int yaHeight, string bstrPrinterName, 
                string bstrPaperFeed, bool fPrint, ref bool fCancel)
            {
                if (this.events != null)
                {
                    this.events.DoEPostageInsertEx(document, cpDeliveryAddrStart, 
                        cpDeliveryAddrEnd, cpReturnAddrStart, cpReturnAddrEnd, xaWidth, 
                        yaHeight, bstrPrinterName, bstrPaperFeed, fPrint, ref fCancel);
                }
                Globals.ReleaseComObject(document);
            }
            #endregion
        }

        /// <summary>
        /// Listens for the CommandBars OnUpdate event through a connection point. The event reaches
        /// the handler only when ConnectTo was given an OBDELIXOutlookAppEvents instance.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public class CommandBarsEvents_SinkHelper : ICommandBarsEvents, IDisposable
        {
            /// <summary>
            /// Connection point found on the command bars object. It is kept so that
            /// RemoveConnection can call Unadvise and Dispose can release it.
            /// </summary>
            private UCOMIConnectionPoint m_oConnectionPoint;
            /// <summary>
            /// Cookie returned by Advise. Zero means not connected, and ConnectTo refuses to run
            /// while it is non-zero.
            /// </summary>
            private int m_Cookie;
            private OBDELIXAddinModule module;
            /// <summary>
            /// Makes Dispose pass the connection point to Globals.ReleaseComObject at most once,
            /// even when both Dispose and the finalizer run.
            /// </summary>
            private bool disposed = false;
            /// <summary>
            /// Target for OnUpdate. It stays null until ConnectTo receives an instance of the right
            /// type, and while it is null, OnUpdate does nothing.
            /// </summary>
            private OBDELIXOutlookAppEvents events = null;

            public CommandBarsEvents_SinkHelper(OBDELIXAddinModule module)
            {
                m_oConnectionPoint = null;
                m_Cookie = 0;
                this.module = module;
            }

            /// <summary>
            /// The finalizer reuses Dispose. The disposed flag keeps a second pass from releasing
            /// the connection point again.
            /// </summary>
            ~CommandBarsEvents_SinkHelper()
            {
                Dispose();
            }

            #region IDisposable Members
            /// <summary>
            /// Only the connection point is released here. Unadvise happens solely in
            /// RemoveConnection, so Dispose alone leaves m_Cookie unchanged. GC.SuppressFinalize
            /// runs on every call, including repeated ones.
            /// </summary>
            public void Dispose()
            {
                if (!this.disposed)
                {
                    this.disposed = true;
                    if (this.m_oConnectionPoint != null)
                    {
                        Globals.ReleaseComObject(this.m_oConnectionPoint);
                    }
                }
                GC.SuppressFinalize(this);
            }
            #endregion

            /// <summary>
            /// True once Advise has produced a positive cookie. RemoveConnection sets it back to
            /// false by zeroing the cookie.
            /// </summary>
            public bool IsConnected
            {
                get
                {
                    return m_Cookie > 0;
                }
            }

            /// <summary>
            /// Returns false at once if a cookie is already held, and also returns false if any COM
            /// call throws. Otherwise it reports whether Advise produced a positive cookie. A null
            /// commandBars, or one that is not a connection-point container, skips subscribing and
            /// yields false. Example: the first call on a valid container returns true; a second
            /// call returns false without touching the connection point.
            /// </summary>
            internal bool ConnectTo(Object commandBars, object events)
            {
                if (m_Cookie != 0)
                {
                    return false;
                }

                // Only an OBDELIXOutlookAppEvents instance replaces the stored handler target. Any
                // other value leaves the previous target in place.
                if (events is OBDELIXOutlookAppEvents)
                {
                    this.events = events as OBDELIXOutlookAppEvents;
                }
                // The lock serialises subscribing with RemoveConnection, which locks the same
                // object. The cookie test above runs before the lock is taken.
                lock (this)
                {
                    try
                    {
                        if(commandBars != null)
                        {
                            // This Guid tells FindConnectionPoint which outgoing interface the
                            // requested connection point serves.
                            Guid connectionPointGUID = new Guid("000C0352-0000-0000-C000-000000000046");
                            // The as-cast gives null instead of throwing, so a source that is not
                            // a container falls through to a false result.
                            UCOMIConnectionPointContainer container = 
                                    commandBars as UCOMIConnectionPointContainer;
                            if (container != null)
                            {
                                container.FindConnectionPoint(ref connectionPointGUID, 
                                    out m_oConnectionPoint);
                                if (m_oConnectionPoint != null)
                                {
                                    // Advise registers this object as the sink and writes the
                                    // cookie straight into m_Cookie, which IsConnected and the
                                    // return value then read.
                                    m_oConnectionPoint.Advise(this, out m_Cookie);
                                }
                                container = null;
                            }
                        }
                    }
                    catch
                    {
                        // A failure in FindConnectionPoint or Advise ends the call with false.
                        return false;
                    }
                }
                return m_Cookie > 0;
            }

            /// <summary>
            /// Unsubscribes with the stored cookie and releases the connection point, with errors
            /// swallowed. The finally block resets both fields, so even a failed Unadvise leaves
            /// the sink ready for a new ConnectTo.
            /// </summary>
            internal void RemoveConnection()
            {
                lock (this)
                {
                    try
                    {
                        if (m_Cookie != 0 && m_oConnectionPoint != null)
                        {
                            m_oConnectionPoint.Unadvise(m_Cookie);
                            Globals.ReleaseComObject(m_oConnectionPoint);
                        }
                    }
                    catch { }
                    finally
                    {
                        m_Cookie = 0;
                        m_oConnectionPoint = null;
                    }
                }
            }

            #region Implementation of ICommandBarsEvents
            /// <summary>
            /// This event has no arguments, so after the optional forward there is nothing to
            /// release.
            /// </summary>
            void ICommandBarsEvents.OnUpdate()
            {
                if (this.events != null)
                {
                    this.events.DoCommandBarsUpdate();
                }
            }
            #endregion
        }

        [ClassInterface(ClassInterfaceType.None)]
        public class RemindersEvents_SinkHelper : IRemindersEvents, IDisposable
        {
            /// <summary>
            /// Connection point on the reminders collection. It is used by RemoveConnection for
            /// Unadvise and released there or in Dispose.
            /// </summary>
            private UCOMIConnectionPoint m_oConnectionPoint;
            private int m_Cookie;
            private OBDELIXAddinModule owner;
            private bool disposed = false;
            /// <summary>
            /// Reminders object received by ConnectTo. It is held until RemoveConnection, while
            /// connected, or Dispose passes it to Globals.ReleaseComObject.
            /// </summary>
            private object remindersObj = null;
            /// <summary>
            /// Handler target. Only an OBDELIXOutlookAppEvents value passed to ConnectTo replaces
            /// it; any other value keeps the previous one.
            /// </summary>
            private OBDELIXOutlookAppEvents events = null;

            public RemindersEvents_SinkHelper(OBDELIXAddinModule owner)
            {
                m_oConnectionPoint = null;
                m_Cookie = 0;
                this.owner = owner;
            }

            ~RemindersEvents_SinkHelper()
            {
                Dispose();
            }

            #region IDisposable Members
            /// <summary>
            /// Releases the reminders object before the connection point, once only, and suppresses
            /// finalization on every call.
            /// </summary>
            public void Dispose()
            {
                if (!this.disposed)
                {
                    this.disposed = true;
                    if (this.remindersObj != null)
                    {
                        Globals.ReleaseComObject(this.remindersObj);
                    }
                    if (this.m_oConnectionPoint != null)
                    {
                        Globals.ReleaseComObject(this.m_oConnectionPoint);
                    }
                }
                GC.SuppressFinalize(this);
            }
            #endregion

            public bool IsConnected
            {
                get
                {
                    return m_Cookie > 0;
                }
            }

            /// <summary>
            /// Follows the same flow as the command bars sink, with one difference: the reminders
            /// argument is stored in remindersObj before any check, so a null or non-container
            /// value still replaces what was held.
            /// </summary>
            internal bool ConnectTo(Object reminders, object events)
            {
                if (m_Cookie != 0)
                {
                    return false;
                }

                if (events is OBDELIXOutlookAppEvents)
                {
                    this.events = events as OBDELIXOutlookAppEvents;
                }

                lock (this)
                {
                    try
                    {
                        // The reminders object is stored inside the try block, so it stays set for
                        // Dispose even when FindConnectionPoint or Advise throws.
                        this.remindersObj = reminders;
                        if(this.remindersObj != null)
                        {
                            // This Guid tells FindConnectionPoint which outgoing interface the
                            // requested connection point serves on the reminders collection.
                            Guid connectionPointGUID = new Guid("000630B2-0000-0000-C000-000000000046");
                            UCOMIConnectionPointContainer container = 
                                    this.remindersObj as UCOMIConnectionPointContainer;
                            if (container != null)
                            {
                                container.FindConnectionPoint(ref connectionPointGUID, 
                                    out m_oConnectionPoint);
                                if (m_oConnectionPoint != null)
                                {
                                    m_oConnectionPoint.Advise(this, out m_Cookie);
                                }
                                container = null;
                            }
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                return m_Cookie > 0;
            }

            /// <summary>
            /// The connection point and the reminders object are passed to Globals.ReleaseComObject
            /// only when a cookie is held. The finally block then clears the cookie, the reminders
            /// object and the connection point regardless, and any error is swallowed.
            /// </summary>
            internal void RemoveConnection()
            {
                lock (this)
                {
                    try
                    {
                        if (m_Cookie != 0 && m_oConnectionPoint != null)
                        {
                            m_oConnectionPoint.Unadvise(m_Cookie);
                            Globals.ReleaseComObject(m_oConnectionPoint);
                            Globals.ReleaseComObject(this.remindersObj);
                        }
                    }
                    catch { }
                    finally
                    {
                        m_Cookie = 0;
                        remindersObj = null;
                        m_oConnectionPoint = null;
                    }
                }
            }

            #region Implementation of IRemindersEvents
            /// <summary>
            /// cancel is a ref parameter that lets the handler stop the reminder from being shown.
            /// No COM object arrives with this event, so nothing is released.
            /// </summary>
            void IRemindersEvents.BeforeReminderShow(ref bool cancel)
            {
                if (this.events != null)
                {
                    this.events.DoBeforeReminderShow(ref cancel);
                }
            }

            /// <summary>
            /// Each reminder event that carries a reminder object releases it after the optional
            /// handler call, whether or not a handler is set.
            /// </summary>
            void IRemindersEvents.ReminderAdd(object reminderObj)
            {
                if (this.events != null)
                {
                    this.events.DoReminderAdd(reminderObj);
                }
                Globals.ReleaseComObject(reminderObj);
            }

            void IRemindersEvents.ReminderChange(object reminderObj)
            {
                if (this.events != null)
                {
                    this.events.DoReminderChange(reminderObj);
                }
                Globals.ReleaseComObject(reminderObj);
            }

            void IRemindersEvents.ReminderFire(object reminderObj)
            {
                if (this.events != null)
                {
                    this.events.DoReminderFire(reminderObj);
                }
                Globals.ReleaseComObject(reminderObj);
            }

            /// <summary>
            /// ReminderRemove carries no argument, so the only work is the handler call.
            /// </summary>
            void IRemindersEvents.ReminderRemove()
            {
                if (this.events != null)
                {
                    this.events.DoReminderRemove();
                }
            }

            void IRemindersEvents.Snooze(object reminderObj)
            {
                if (this.events != null)
                {
                    this.events.DoSnooze(reminderObj);
                }
                Globals.ReleaseComObject(reminderObj);
            }
            #endregion
        }

        /// <summary>
        /// Shared subscription and event logic for the Outlook application sinks. Subclasses supply
        /// the interface id through GetGUID and implement the matching event interface, whose
        /// methods call back into DoItemSend and DoOptionsPagesAdd.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public abstract class OlApplicationEvents_BaseLogic : IDisposable
        {
            private UCOMIConnectionPoint m_oConnectionPoint;
            /// <summary>
            /// Advise cookie. A non-zero value blocks a second ConnectTo, and RemoveConnection
            /// resets it to zero.
            /// </summary>
            private int m_Cookie;
            private OBDELIXAddinModule owner;
            private string hostVersion;
            /// <summary>
            /// Subclasses return the connection-point interface id as a string. ConnectTo turns it
            /// into a Guid inside its try block, so a malformed string makes ConnectTo return
            /// false.
            /// </summary>
            protected abstract string GetGUID();
            private bool disposed = false;
            /// <summary>
            /// Handler target shared with the subclasses, which check it for null before each
            /// forward.
            /// </summary>
            protected OBDELIXOutlookAppEvents events = null;
            /// <summary>
            /// Reminders sink created in the constructor with the same owner. It is connected later
            /// by DoConnectToReminders and disconnected first in RemoveConnection.
            /// </summary>
            private RemindersEvents_SinkHelper remindersCollection = null;

            public OlApplicationEvents_BaseLogic(OBDELIXAddinModule owner, string hostVersion)
            {
                m_oConnectionPoint = null;
                m_Cookie = 0;
                this.owner = owner;
                this.remindersCollection = new RemindersEvents_SinkHelper(this.owner);
                this.hostVersion = hostVersion;
            }

            #region IDisposable Members
            /// <summary>
            /// Disposes the reminders sink before this sink's own connection point is released. The
            /// disposed flag keeps both steps to a single run.
            /// </summary>
            public void Dispose()
            {
                if (!this.disposed)
                {
                    this.disposed = true;
                    this.remindersCollection.Dispose();
                    if (this.m_oConnectionPoint != null)
                    {
                        Globals.ReleaseComObject(this.m_oConnectionPoint);
                    }
                }
                GC.SuppressFinalize(this);
            }
            #endregion

            /// <summary>
            /// Unlike the other sinks, app is cast directly. A null or non-container app therefore
            /// throws inside the try block and the method returns false. After a positive cookie
            /// the handler's DoStartup is raised here; the subclasses' Startup event methods do not
            /// forward.
            /// </summary>
            internal virtual bool ConnectTo(Object app, Object events)
            {
                if (m_Cookie != 0)
                {
                    return false;
                }

                if (events is OBDELIXOutlookAppEvents)
                {
                    this.events = events as OBDELIXOutlookAppEvents;
                }

                lock (this)
                {
                    try
                    {
                        Guid connectionPointGUID;
                        connectionPointGUID = new Guid(this.GetGUID());
                        UCOMIConnectionPointContainer container;
                        // A direct cast rather than as: a wrong type throws InvalidCastException,
                        // which the catch turns into a false return.
                        container = ((UCOMIConnectionPointContainer)(app));
                        container.FindConnectionPoint(ref connectionPointGUID, 
                            out m_oConnectionPoint);
                        if (m_oConnectionPoint != null)
                        {
                            m_oConnectionPoint.Advise(this, out m_Cookie);
                        }
                        container = null;
                    }
                    catch
                    {
                        return false;
                    }
                }
                // DoStartup runs outside the lock and only when there is both a positive cookie
                // and a handler. Example: connecting with events null returns true but raises
                // nothing.
                if (m_Cookie > 0 && this.events != null)
                {
                    this.events.DoStartup();
                }
                return m_Cookie > 0;
            }

            /// <summary>
            /// The reminders sink is disconnected first, outside this sink's lock. This sink then
            /// unsubscribes and clears its cookie and connection point in finally, with errors
            /// swallowed.
            /// </summary>
            internal void RemoveConnection()
            {
                this.remindersCollection.RemoveConnection();
                lock (this)
                {
                    try
                    {
                        if (m_Cookie != 0 && m_oConnectionPoint != null)
                        {
                            m_oConnectionPoint.Unadvise(m_Cookie);
                            Globals.ReleaseComObject(m_oConnectionPoint);
                        }
                    }
                    catch { }
                    finally
                    {
                        m_Cookie = 0;
                        m_oConnectionPoint = null;
                    }
                }
            }
        
            /// <summary>
            /// The handler runs first and may set cancel. When the send goes ahead, the item's
            /// class and its inspector's command bars are read by late binding and given to the
            /// owner's SaveInspCommandBars. The item is released in the outer finally even if the
            /// handler throws.
            /// </summary>
            internal void DoItemSend(object item, ref bool cancel)
            { 
                int olItemType = 0;
                IOlInspector insp = null;
                ICommandBars commandBars = null;
                try
                {
                    if (this.events != null)
                    {
                        this.events.DoItemSend(item, ref cancel);
                    }
                    // When the handler cancelled the send, command bars are neither read nor
                    // saved, but the item and any command bars object are still released by the
                    // outer finally.
                    if (!cancel)
                    {
                        try
                        {
                            // Class and GetInspector are read as properties through reflection on
                            // the item's runtime type. A failure is swallowed and leaves the
                            // values as far as reading got. Example: if Class succeeds and
                            // GetInspector throws, SaveInspCommandBars receives null together with
                            // the class value that was read.
                            olItemType = Convert.ToInt32(item.GetType().InvokeMember("Class",
                                BindingFlags.GetProperty, null, item, null));
                            insp = item.GetType().InvokeMember("GetInspector",
                                BindingFlags.GetProperty, null, item, null) as IOlInspector;
                            // commandBars is taken from the inspector but used after the inner
                            // finally releases insp, so it is released separately in the outer
                            // finally.
                            commandBars = insp.CommandBars as ICommandBars;
                        }
                        catch { }
                        finally
                        {
                            if (insp != null)
                            {
                                Globals.ReleaseComObject(insp);
                            }
                        }
                        // Called whenever the send is not cancelled, even if every read above
                        // failed, so the owner may receive a null command bars object and a type
                        // of 0.
                        this.owner.SaveInspCommandBars(commandBars, olItemType);
                    }
                }
                finally
                {
                    if (commandBars != null)
                    {
                        Globals.ReleaseComObject(commandBars);
                    }
                    Globals.ReleaseComObject(item);
                }
            }

            /// <summary>
            /// Adds at most one options page built from the owner's settings, then forwards the
            /// pages collection to the handler and releases it.
            /// </summary>
            internal void DoOptionsPagesAdd(object pages)
            {
                // No page is added when pages is null or PageProgID is empty, but the handler is
                // still called in either case.
                if (pages != null && this.owner.PageProgID != String.Empty)
                {
                    try
                    {
                        // Default title, used when the owner's PageTitle is empty.
                        string title = "New Page";
                        if (this.owner.PageTitle != String.Empty)
                        {
                            title = this.owner.PageTitle;
                        }
                        // Add is invoked late-bound, with the program id and the title as its two
                        // arguments in that order.
                        pages.GetType().InvokeMember("Add",
                            BindingFlags.InvokeMethod, null, pages, 
                            new object[] {this.owner.PageProgID, title});
                    }
                    catch (Exception ex)
                    {
                        // A failure to add the page goes to the owner's DoError with this sink as
                        // the sender, and execution goes on to the handler call.
                        this.owner.DoError(this, ex);
                    }
                }
                if (this.events != null)
                {
                    this.events.DoOptionPagesAdd(pages);
                }
                Globals.ReleaseComObject(pages);
            }

            /// <summary>
            /// Reads Reminders late-bound from the application object. If that read throws, null is
            /// passed on, and the reminders sink's ConnectTo then stores null and returns false
            /// without subscribing.
            /// </summary>
            internal void DoConnectToReminders(Object app, object events)
            {
                Object remindersObj = null;
                try
                {
                    remindersObj = app.GetType().InvokeMember("Reminders",
                        BindingFlags.GetProperty, null, app, null);
                }
                catch { }
                this.remindersCollection.ConnectTo(remindersObj, this.events);
            }
        }

        /// <summary>
        /// Sink for IOutlookApplicationEvents. Unlike the _10 and _11 sinks, it keeps the base
        /// ConnectTo, so connecting it never subscribes to reminders.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        public class OlApplicationEvents_SinkHelper : OlApplicationEvents_BaseLogic, 
        IOutlookApplicationEvents
        {
            public OlApplicationEvents_SinkHelper(OBDELIXAddinModule owner,
                string hostVersion)
                : base(owner, hostVersion)
            { }

            /// <summary>
            /// The finalizer calls the inherited Dispose, which runs its release steps only once.
            /// </summary>
            ~OlApplicationEvents_SinkHelper()
            {
                this.Dispose();
            }

            /// <summary>
            /// Interface id string that the base ConnectTo converts to a Guid for
            /// FindConnectionPoint.
            /// </summary>
            protected override string GetGUID()
            {
                return "0006304E-0000-0000-C000-000000000046";
            }

            #region IOutlookApplicationEvents implementation
            /// <summary>
            /// Goes through the base DoItemSend, so a send that is not cancelled also saves the
            /// inspector command bars.
            /// </summary>
            void IOutlookApplicationEvents.ItemSend(object item, ref bool cancel)
            {
                this.DoItemSend(item, ref cancel);
            }

            void IOutlookApplicationEvents.NewMail()
            {
                if (this.events != null)
                {
                    this.events.DoNewMail();
                }
            }

            /// <summary>
            /// The item is released after the handler has seen it, or directly when no handler is
            /// set.
            /// </summary>
            void IOutlookApplicationEvents.Reminder(object item)
            {
                if (this.events != null)
                {
                    this.events.DoReminder(item);
                }
                Globals.ReleaseComObject(item);
            }

            void IOutlookApplicationEvents.OptionsPagesAdd(object pages)
            {
                this.DoOptionsPagesAdd(pages);
            }

            /// <summary>
            /// Left empty; for this sink the handler's DoStartup is raised by the base ConnectTo
            /// after Advise succeeds.
            /// </summary>
            void IOutlookApplicationEvents.Startup()
            { }

            void IOutlookApplicationEvents.Quit()
            {
                if (this.events != null)
                {
                    this.events.DoQuit();
                }
            }
            #endregion
        }

        [ClassInterface(ClassInterfaceType.None)]
        public class OlApplicationEvents_10_SinkHelper : OlApplicationEvents_BaseLogic,
        IOutlookApplicationEvents_10
        {
            /// <summary>
            /// Same construction as the other Outlook sinks: the base creates the reminders sink
            /// and stores the host version.
            /// </summary>
            public OlApplicationEvents_10_SinkHelper(OBDELIXAddinModule owner, 
                string hostVersion)
                : base(owner, hostVersion)
            { }

            ~OlApplicationEvents_10_SinkHelper()
            {
                this.Dispose();
            }

            /// <summary>
            /// Interface id string that the base ConnectTo converts to a Guid for
            /// FindConnectionPoint.
            /// </summary>
            protected override string GetGUID()
            {
                return "0006300E-0000-0000-C000-000000000046";
            }

            /// <summary>
            /// Reminders are connected only after the application subscription succeeds. A failed
            /// base ConnectTo returns false without touching the reminders sink. The result of the
            /// reminders connection does not change the value returned.
            /// </summary>
            internal override bool ConnectTo(Object app, object events)
            {
                bool result = base.ConnectTo(app, events);
                if (result)
                {
                    this.DoConnectToReminders(app, events);
                }
                return result;
            }

            #region IOutlookApplicationEvents_10 implementation
            /// <summary>
            /// The _10 interface declares int returns for most events. Each of these methods does
            /// the same work as its void counterpart in OlApplicationEvents_SinkHelper and returns
            /// 0.
            /// </summary>
            int IOutlookApplicationEvents_10.ItemSend(object item, ref bool cancel)
            {
                this.DoItemSend(item, ref cancel);
                return 0;
            }

            int IOutlookApplicationEvents_10.NewMail()
            {
                if (this.events != null)
                {
                    this.events.DoNewMail();
                }
                return 0;
            }

            int IOutlookApplicationEvents_10.Reminder(object item)
            {
                if (this.events != null)
                {
                    this.events.DoReminder(item);
                }
                Globals.ReleaseComObject(item);
                return 0;
            }

            int IOutlookApplicationEvents_10.OptionsPagesAdd(object pages)
            {
                this.DoOptionsPagesAdd(pages);
                return 0;
            }

            /// <summary>
            /// Returns 0 without forwarding, because the handler's DoStartup comes from ConnectTo.
            /// </summary>
            int IOutlookApplicationEvents_10.Startup()
            {
                return 0;
            }

            int IOutlookApplicationEvents_10.Quit()
            {
                if (this.events != null)
                {
                    this.events.DoQuit();
                }
                return 0;
            }

            /// <summary>
            /// AdvancedSearchComplete and AdvancedSearchStopped return void on this interface. The
            /// search object is released after the optional handler call.
            /// </summary>
            void IOutlookApplicationEvents_10.AdvancedSearchComplete(object searchObject)
            {
                if (this.events != null)
                {
                    this.events.DoAdvancedSearchComplete(searchObject);
                }
                Globals.ReleaseComObject(searchObject);
            }

            void IOutlookApplicationEvents_10.AdvancedSearchStopped(object searchObject)
            {
                if (this.events != null)
                {
                    this.events.DoAdvancedSearchStopped(searchObject);
                }
                Globals.ReleaseComObject(searchObject);
            }

            /// <summary>
            /// No arguments arrive with this event, so nothing is released.
            /// </summary>
            void IOutlookApplicationEvents_10.MAPILogonComplete()
            {
                if (this.events != null)
                {
                    this.events.DoMAPILogonComplete();
                }
            }
            #endregion
        }

        [ClassInterface(ClassInterfaceType.None)]
        public class OlApplicationEvents_11_SinkHelper : OlApplicationEvents_BaseLogic,
        IOutlookApplicationEvents_11
        {
            public OlApplicationEvents_11_SinkHelper(OBDELIXAddinModule owner,
                string hostVersion)
                : base(owner, hostVersion)
            { }

            ~OlApplicationEvents_11_SinkHelper()
            {
                this.Dispose();
            }

            /// <summary>
            /// Interface id string that the base ConnectTo converts to a Guid for
            /// FindConnectionPoint.
            /// </summary>
            protected override string GetGUID()
            {
                return "0006302C-0000-0000-C000-000000000046";
            }

            /// <summary>
            /// Same as the _10 sink: the reminders subscription follows only a successful
            /// application subscription, and the base result is returned unchanged.
            /// </summary>
            internal override bool ConnectTo(Object app, object events)
            {
                bool result = base.ConnectTo(app, events);
                if (result)
                {
                    this.DoConnectToReminders(app, events);
                }
                return result;
            }

            #region IOutlookApplicationEvents_11 implementation

            /// <summary>
            /// On the _11 interface every method shown returns int 0 except NewMailEx. The work
            /// done matches the _10 sink.
            /// </summary>
            int IOutlookApplicationEvents_11.ItemSend(object item, ref bool cancel)
            {
                this.DoItemSend(item, ref cancel);
                return 0;
            }

            int IOutlookApplicationEvents_11.NewMail()
            {
                if (this.events != null)
                {
                    this.events.DoNewMail();
                }
                return 0;
            }

            int IOutlookApplicationEvents_11.Reminder(object item)
            {
                if (this.events != null)
                {
                    this.events.DoReminder(item);
                }
                Globals.ReleaseComObject(item);
                return 0;
            }

            int IOutlookApplicationEvents_11.OptionsPagesAdd(object pages)
            {
                this.DoOptionsPagesAdd(pages);
                return 0;
            }

            int IOutlookApplicationEvents_11.Startup()
            {
                return 0;
            }

            int IOutlookApplicationEvents_11.Quit()
            {
                if (this.events != null)
                {
                    this.events.DoQuit();
                }
                return 0;
            }

            /// <summary>
            /// Unlike on the _10 interface, the search events here return int; the release of the
            /// search object is unchanged.
            /// </summary>
            int IOutlookApplicationEvents_11.AdvancedSearchComplete(object searchObject)
            {
                if (this.events != null)
                {
                    this.events.DoAdvancedSearchComplete(searchObject);
                }
                Globals.ReleaseComObject(searchObject);
                return 0;
            }

            int IOutlookApplicationEvents_11.AdvancedSearchStopped(object searchObject)
            {
                if (this.events != null)
                {
                    this.events.DoAdvancedSearchStopped(searchObject);
                }
                Globals.ReleaseComObject(searchObject);
                return 0;
            }

            int IOutlookApplicationEvents_11.MAPILogonComplete()
            {
                if (this.events != null)
                {
                    this.events.DoMAPILogonComplete();
                }
                return 0;
            }

            /// <summary>
            /// entryIDCollection is a plain string, so nothing is released after forwarding.
            /// </summary>
            void IOutlookApplicationEvents_11.NewMailEx(string entryIDCollection)
            {
                if (this.events != null)
                {
                    this.events.DoNewMailEx(entryIDCollection);
                }
            }
            #endregion
        }        

        [ClassInterface(ClassInterfaceType.None)]
        public partial class OlExplorersEvents_SinkHelper : IExplorersEvents, IDisposable
        {
            /// <summary>
            /// Connection point and cookie follow the same pattern as the other sinks in this file.
            /// </summary>
            private UCOMIConnectionPoint m_oConnectionPoint;
            private int m_Cookie;
            private OBDELIXAddinModule module;
            private bool disposed = false;
            /// <summary>
            /// Explorers object held by this sink. Dispose passes it to Globals.ReleaseComObject
            /// when it is set.
            /// </summary>
            private object explorersObj = null;
            private OBDELIXOutlookAppEvents events = null;

            public OlExplorersEvents_SinkHelper(OBDELIXAddinModule module)
            {
                m_oConnectionPoint = null;
                m_Cookie = 0;
                this.module = module;
            }

            ~OlExplorersEvents_SinkHelper()
            {
                Dispose();
            }

            #region IDisposable Members
            /// <summary>
            /// Releases the explorers object before the connection point, at most once.
            /// GC.SuppressFinalize runs on every call.
            /// </summary>
            public void Dispose()
            {
                if (!this.disposed)
                {
                    this.disposed = true;
                    if (this.explorersObj != null)
                    {
                        Globals.ReleaseComObject(this.explorersObj);
                    }
                    if (this.m_oConnectionPoint != null)
                    {
                        Globals.ReleaseComObject(this.m_oConnectionPoint);
                    }
                }
                GC.SuppressFinalize(this);
            }
            #endregion
        }
	}
}
