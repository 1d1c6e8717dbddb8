namespace ObroVik.MSO {
    using System;
    using System.Threading;
    using Microsoft.Win32;
    using System.Runtime.InteropServices;

#region logic class
    /// <summary>
    /// Event Sink HelperL Class for Events of OBDELIXOlItemEvents_SinkHelper
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public abstract class OBDELIXOlItemEvents_BaseLogic:IDisposable {
        /// <summary>
        /// Shared connect/disconnect logic; subclasses differ only in the events interface IID
        /// returned by GetGUID.
        /// </summary>
        UCOMIConnectionPointContainer oConnPointContainer = null;
        UCOMIConnectionPoint m_oConnectionPoint = null;
        int m_Cookie = 0;
        // reference to the Microsoft Outlook item
        object olItemObj = null;
        /// <summary>
        /// Gets a value indicating whether event handlers have been successfully associated with the Mail item.
        /// </summary>
        bool connected = false;
        /// <summary>
        /// MSO Module
        /// </summary>
        protected OBDELIXAddinModule module = null;
        /// <summary>
        /// OBDELIXOutlookItemEvents wrapper
        /// </summary>
        protected OBDELIXOutlookItemEvents wrapper = null;

        internal OBDELIXOlItemEvents_BaseLogic(OBDELIXAddinModule module, OBDELIXOutlookItemEvents wrapper) {
            this.module = module;
			this.wrapper = wrapper;
		}

		private bool disposed = false;

		public void Dispose() {
            this.Free();
			System.GC.SuppressFinalize(this);
		}

		private void Free() {
			if (!disposed) {
                this.RemoveConnection();
				disposed = true;
			}
		}

        /// <summary>
        /// Gets the reference to Microsoft Outlook Item Object.
        /// </summary>
        internal object ItemObj {
            get { return olItemObj; }
        }

        /// <summary>
        /// Gets a value indicating whether event handlers have been successfully associated with the item.
        /// </summary>
        internal bool IsConnected {
            get { return connected; }
        }

        /// <summary>
        /// Must return the IID of the events interface that the subclass implements, or Advise will
        /// not deliver its calls.
        /// </summary>
        protected abstract string GetGUID();
        bool owner4Folder = false;

        internal bool ConnectTo(object olItem, bool own) {
            if (this.module.HostType != OBDELIXOfficeHostApp.ohaOutlook)
                return false;
            
            // Drops any previous subscription before binding to a new item.
            if (m_Cookie != 0)
                this.RemoveConnection();
            
            try {
                Monitor.Enter(this);

                olItemObj = olItem;
                // A null item leaves the helper disconnected, and the method returns false.
                if (olItemObj != null) {
                    owner4Folder = own;
                    Guid IID_GUID = new Guid(GetGUID());
                    // The item must expose IConnectionPointContainer; otherwise the cast throws
                    // and the catch returns false.
                    oConnPointContainer = (UCOMIConnectionPointContainer) olItemObj;
                    oConnPointContainer.FindConnectionPoint(ref IID_GUID, out m_oConnectionPoint);
                    if (m_oConnectionPoint != null) {
                        m_oConnectionPoint.Advise(this, out m_Cookie);
                        // A cookie of zero or less counts as not connected.
                        connected = m_Cookie > 0;
                    }
                    oConnPointContainer = null;
                }
            }
            catch {}
            finally {
                Monitor.Exit(this);
            }

			return connected;
        }

        /// <summary>
        /// Terminates event handlers association.
        /// </summary>
        internal void RemoveConnection() {
            Monitor.Enter(this);
            try {
                // The item is released only when the caller passed own = true to ConnectTo.
                if (m_Cookie != 0 && m_oConnectionPoint != null) {
                    m_oConnectionPoint.Unadvise(m_Cookie);
 					Globals.ReleaseComObject(m_oConnectionPoint);
                    if (owner4Folder)
                        Globals.ReleaseComObject(olItemObj);
               }
            }
            catch {
            }
            finally {
                // State is reset even if Unadvise throws, so a later ConnectTo starts clean.
                m_Cookie = 0;
                olItemObj = null;
                connected = false;
                owner4Folder = false;
                m_oConnectionPoint = null;
                Monitor.Exit(this);
            }
		}
    }
#endregion logic class

#region IOutlookItemEvents
    /// <summary>
    /// Events Sink Helper Class for Outlook Item Events - IOutlookItemEvents
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class OBDELIXOlItemEvents_SinkHelper: OBDELIXOlItemEvents_BaseLogic, IOutlookItemEvents {
        /// <summary>
        /// Used for hosts whose version starts with "9."; it has no BeforeDelete event.
        /// </summary>
        internal OBDELIXOlItemEvents_SinkHelper(OBDELIXAddinModule module, OBDELIXOutlookItemEvents wrapper):base(module, wrapper) { }

        ~OBDELIXOlItemEvents_SinkHelper() {
            this.Dispose();
        }
        protected override string GetGUID() {
            // The IID must match the IOutlookItemEvents interface that this class implements.
            return "0006303A-0000-0000-C000-000000000046"; // IOutlookItemEvents
        }

        #region IOutlookItemEvents Members

        // Occurs when a new attachment is added to the collection of attachments for the parent item.
        void IOutlookItemEvents.AttachmentAdd(object attachment) {
            // Every handler follows the same pattern: errors go to module.DoError, and COM
            // arguments are released in finally, so handlers must not keep them.
            try {
                this.wrapper.ProcessAttachmentAdd(attachment);
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            } finally {
                Globals.ReleaseComObject(attachment);
            }
        }

        // Occurs when OLEObject is activated.
        void IOutlookItemEvents.AttachmentRead(object attachment) {
            try {
                this.wrapper.ProcessAttachmentRead(attachment);
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
             finally {
                Globals.ReleaseComObject(attachment);
            }
       }

        // Occurs before OLEObject is saved
        void IOutlookItemEvents.BeforeAttachmentSave(object attachment, ref bool cancel) {
            // cancel is written only when the handler returns normally; if the handler throws, the
            // host's original value stays.
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessBeforeAttachmentSave(attachment, e);
                cancel = e.Cancel;
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            } finally {
                Globals.ReleaseComObject(attachment);
            }
        }

        // Occurs before the CheckNames method checks the display names and known email addresses of the recipients for the current Microsoft Outlook item.
        void IOutlookItemEvents.BeforeCheckNames(ref bool cancel) {
            // Only cancel comes back from the handler; no COM object is passed in, so there is
            // nothing to release.
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessBeforeCheckNames(e);
                cancel = e.Cancel;
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs before an item form is closed.
        void IOutlookItemEvents.Close(ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessClose(e);
                cancel = e.Cancel;
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a user clicks a UserAction control or chooses a custom response. 
        void IOutlookItemEvents.CustomAction(object action, object response, ref bool cancel) {
            // Both action and response are released after the handler returns.
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessCustomAction(action, response, e);
                cancel = e.Cancel;
            } catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            } finally {
                Globals.ReleaseComObject(action);
                Globals.ReleaseComObject(response);
            }
        }

        // Occurs when the Value property of a custom property changes.
        void IOutlookItemEvents.CustomPropertyChange(string name) {
            // name is a managed string and needs no release.
            try {
                this.wrapper.ProcessCustomPropertyChange(name);
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when an item is forwarded.
        void IOutlookItemEvents.Forward(object forward, ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessForward(forward, e);
                cancel = e.Cancel;
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally {
                Globals.ReleaseComObject(forward);
            }
        }

        // Occurs when an item is opened.
        void IOutlookItemEvents.Open(ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessOpen(e);
                cancel = e.Cancel;
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when the value of a property of an item changes.
        void IOutlookItemEvents.PropertyChange(string name) {
            try {
                this.wrapper.ProcessPropertyChange(name);
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a Microsoft Outlook item is marked as read.
        void IOutlookItemEvents.Read() {
            try {
                this.wrapper.ProcessRead();
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a Microsoft Outlook item is replied to.
        void IOutlookItemEvents.Reply(object response, ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessReply(response, e);
                cancel = e.Cancel;
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally {
                Globals.ReleaseComObject(response);
            }
        }

        // Occurs when the Reply All command is chosen and the item is modified before it is sent.
        void IOutlookItemEvents.ReplyAll(object response, ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessReplyAll(response, e);
                cancel = e.Cancel;
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally {
                Globals.ReleaseComObject(response);
            }
        }

        // Occurs when a message is submitted to be sent and the validity of a message needs to be determined.
        void IOutlookItemEvents.Send(ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessSend(e);
                cancel = e.Cancel;
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when changes are being made to an item and the changes need to be saved either manually or automatically.
        void IOutlookItemEvents.Write(ref bool cancel) {
            try {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessWrite(e);
                cancel = e.Cancel;
            }
            catch (Exception eError) {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        #endregion
    }

    /// <summary>
    /// Events Sink Helper Class for Outlook Item Events - IOutlookItemEvents_10
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class OBDELIXOlItemEvents_10_SinkHelper : OBDELIXOlItemEvents_BaseLogic, IOutlookItemEvents_10
    {
        /// <summary>
        /// Used for every host version that does not start with "9."; it adds BeforeDelete to the
        /// events of the older interface.
        /// </summary>
        internal OBDELIXOlItemEvents_10_SinkHelper(OBDELIXAddinModule module, OBDELIXOutlookItemEvents wrapper) : base(module, wrapper) { }

        ~OBDELIXOlItemEvents_10_SinkHelper()
        {
            this.Dispose();
        }
        protected override string GetGUID()
        {
            // The IID must match IOutlookItemEvents_10, or the connection point will not deliver
            // these calls.
            return "0006302B-0000-0000-C000-000000000046"; // IOutlookItemEvents_10
        }

        #region IOutlookItemEvents Members

        // Occurs when a new attachment is added to the collection of attachments for the parent item.
        void IOutlookItemEvents_10.AttachmentAdd(object attachment)
        {
            // Same pattern as the older helper: handler errors are reported, not rethrown, and the
            // attachment is released afterwards.
            try
            {
                this.wrapper.ProcessAttachmentAdd(attachment);
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally {
                Globals.ReleaseComObject(attachment);
            }
        }

        // Occurs when OLEObject is activated.
        void IOutlookItemEvents_10.AttachmentRead(object attachment)
        {
            try
            {
                this.wrapper.ProcessAttachmentRead(attachment);
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally {
                Globals.ReleaseComObject(attachment);
            }
        }

        // Occurs before OLEObject is saved
        void IOutlookItemEvents_10.BeforeAttachmentSave(object attachment, ref bool cancel)
        {
            try
            {
                // cancel keeps the host's value if the handler throws before it returns.
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessBeforeAttachmentSave(attachment, e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally {
                Globals.ReleaseComObject(attachment);
            }
        }

        // Occurs before the CheckNames method checks the display names and known email addresses of the recipients for the current Microsoft Outlook item.
        void IOutlookItemEvents_10.BeforeCheckNames(ref bool cancel)
        {
            try
            {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessBeforeCheckNames(e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs before an item form is closed.
        void IOutlookItemEvents_10.Close(ref bool cancel)
        {
            try
            {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessClose(e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a user clicks a UserAction control or chooses a custom response. 
        void IOutlookItemEvents_10.CustomAction(object action, object response, ref bool cancel)
        {
            try
            {
                // Both COM arguments are released after the handler returns.
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessCustomAction(action, response, e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally
            {
                Globals.ReleaseComObject(action);
                Globals.ReleaseComObject(response);
            }
        }

        // Occurs when the Value property of a custom property changes.
        void IOutlookItemEvents_10.CustomPropertyChange(string name)
        {
            try
            {
                this.wrapper.ProcessCustomPropertyChange(name);
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when an item is forwarded.
        void IOutlookItemEvents_10.Forward(object forward, ref bool cancel)
        {
            try
            {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessForward(forward, e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally
            {
                Globals.ReleaseComObject(forward);
            }
        }

        // Occurs when an item is opened.
        void IOutlookItemEvents_10.Open(ref bool cancel)
        {
            try
            {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessOpen(e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when the value of a property of an item changes.
        void IOutlookItemEvents_10.PropertyChange(string name)
        {
            try
            {
                this.wrapper.ProcessPropertyChange(name);
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a Microsoft Outlook item is marked as read.
        void IOutlookItemEvents_10.Read()
        {
            try
            {
                this.wrapper.ProcessRead();
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when a Microsoft Outlook item is replied to.
        void IOutlookItemEvents_10.Reply(object response, ref bool cancel)
        {
            try
            {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessReply(response, e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally
            {
                Globals.ReleaseComObject(response);
            }
        }

        // Occurs when the Reply All command is chosen and the item is modified before it is sent.
        void IOutlookItemEvents_10.ReplyAll(object response, ref bool cancel)
        {
            try
            {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessReplyAll(response, e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally
            {
                Globals.ReleaseComObject(response);
            }
        }

        // Occurs when a message is submitted to be sent and the validity of a message needs to be determined.
        void IOutlookItemEvents_10.Send(ref bool cancel)
        {
            try
            {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessSend(e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        // Occurs when changes are being made to an item and the changes need to be saved either manually or automatically.
        void IOutlookItemEvents_10.Write(ref bool cancel)
        {
            try
            {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();
                this.wrapper.ProcessWrite(e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        //Occurs as an item is being deleted. 
        void IOutlookItemEvents_10.BeforeDelete(object item, ref bool cancel)
        {
            // A cancel set by the handler is passed back; the item being deleted is then released,
            // so handlers must not keep it.
            try
            {
                OBDELIXCancelEventArgs e = new OBDELIXCancelEventArgs();

                this.wrapper.ProcessBeforeDelete(item, e);
                cancel = e.Cancel;
            }
            catch (Exception eError)
            {
                this.module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally
            {
                Globals.ReleaseComObject(item);
            }
        }
        #endregion
    }
#endregion IOutlookItemEvents
}
