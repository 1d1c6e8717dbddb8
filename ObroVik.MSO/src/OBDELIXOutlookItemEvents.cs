namespace ObroVik.MSO {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Represents an Outlook item.
    /// </summary>
    public abstract class OBDELIXOutlookItemEvents: IDisposable {
        /// <summary>
        /// This member logic class implements COM interfaces for the Outlook item events
        /// </summary>
        private OBDELIXOlItemEvents_BaseLogic sinkHelper = null;

        /// <summary>
        /// Occurs when a new attachment is added to the collection of attachments for the parent item.
		/// </summary>
        /// <param name="attachment">The new item.</param>        
        public abstract void ProcessAttachmentAdd(object attachment);

        /// <summary>
        /// Occurs when OLEObject is activated.
		/// </summary>
        /// <param name="attachment">The opened item.</param>
        public abstract void ProcessAttachmentRead(object attachment);
        
        /// <summary>
        /// Occurs before OLEObject is saved
        /// </summary>
        /// <param name="attachment">The source item.</param>
        /// <param name="e">Indicates whether the save operation should be canceled</param>
        public abstract void ProcessBeforeAttachmentSave(object attachment, OBDELIXCancelEventArgs e);
        
        /// <summary>
        /// Occurs before the CheckNames method checks the display names and known email addresses of the recipients for the current Microsoft Outlook item.
        /// </summary>
        /// <param name="e">Indicates whether the attempt to check names for the current item should be canceled.</param>
        public abstract void ProcessBeforeCheckNames(OBDELIXCancelEventArgs e);
        
        /// <summary>
        /// Occurs before an item form is closed.
        /// </summary>
        /// <param name="e">Indicates whether the close operation should be canceled</param>        
        public abstract void ProcessClose(OBDELIXCancelEventArgs e);

        /// <summary>
        /// Occurs when a user clicks a UserAction control or chooses a custom response. 
        /// </summary>
        /// <param name="action">A reference to the Microsoft Outlook item that represents the user action.</param>
        /// <param name="response">A reference to the custom response object.</param>
        /// <param name="e">Indicates whether the custom action handler should be run.</param>
        public abstract void ProcessCustomAction(object action, object response, OBDELIXCancelEventArgs e);
        
        /// <summary>
        /// Occurs when the Value property of a custom property changes.
        /// </summary>
        /// <param name="name">The Name property of the custom property that changed</param>
        public abstract void ProcessCustomPropertyChange(string name);
        
        /// <summary>
        /// Occurs when an item is forwarded.
        /// </summary>
        /// <param name="forward">The item that is being forwarded. (AxMicrosoft.Office.Interop.Outlook.DItemEvents_ForwardEvent.response) </param>
        /// <param name="e">Indicates whether the forward operation should be canceled</param>
        public abstract void ProcessForward(object forward, OBDELIXCancelEventArgs e);
        
        /// <summary>
        /// Occurs when an item is opened.
        /// </summary>
        /// <param name="e">Indicates whether the open operation should be canceled</param>        
        public abstract void ProcessOpen(OBDELIXCancelEventArgs e);
   
        /// <summary>
        /// Occurs when the value of a property of an item changes.
        /// </summary>
        /// <param name="name">The Name property of the property that changed.</param>
        public abstract void ProcessPropertyChange(string name);
        
        /// <summary>
        /// Occurs when a Microsoft Outlook item is marked as read.
        /// </summary>
        public abstract void ProcessRead();
        
        /// <summary>
        /// Occurs when a Microsoft Outlook item is replied to.
        /// </summary>
        /// <param name="response">The reply, which is in the form of an AxMicrosoft.Office.Interop.Outlook.DItemEvents_ReplyEvent.response object.</param>
        /// <param name="e">Indicates whether the reply operation should be canceled</param>
        public abstract void ProcessReply(object response, OBDELIXCancelEventArgs e);
        
        /// <summary>
        /// Occurs when the Reply All command is chosen and the item is modified before it is sent.
        /// </summary>
        /// <param name="response">The reply item. (AxMicrosoft.Office.Interop.Outlook.DItemEvents_ReplyEvent.response)</param>
        /// <param name="e">Indicates whether the reply operation should be canceled</param>
        public abstract void ProcessReplyAll(object response, OBDELIXCancelEventArgs e);
        
        /// <summary>
        /// Occurs when a message is submitted to be sent and the validity of a message needs to be determined.
        /// </summary>
        /// <param name="e">Indicates whether the send operation should be canceled</param>
        public abstract void ProcessSend(OBDELIXCancelEventArgs e);
        
        /// <summary>
        /// Occurs when changes are being made to an item and the changes need to be saved either manually or automatically.
        /// </summary>
        /// <param name="e">Indicates whether the save operation should be canceled</param>        
        public abstract void ProcessWrite(OBDELIXCancelEventArgs e);

        /// <summary>
        /// Occurs as an item is being deleted. 
        /// </summary>
        /// <param name="item">The item being deleted.</param>
        /// <param name="e">Indicates whether the operation should be canceled</param>        
        public abstract void ProcessBeforeDelete(object item, OBDELIXCancelEventArgs e);

        // If the object is disposed
        private bool disposed = false;

        // Reference to the MSO Module
        private OBDELIXAddinModule module = null;

        /// <param name="module">MSO Module reference</param>
        public OBDELIXOutlookItemEvents(OBDELIXAddinModule module) {
            // A module is required; HostType and HostVersion are read from it.
            if (module == null)
                throw new ApplicationException("The reference is not set to an instance of the OBDELIXAddinModule class.");
            this.module = module;
            // A host version that starts with "9." gets the older item-events interface, and every
            // other version gets the _10 one, which adds BeforeDelete.
            if (Globals.IndexOfOBDELIXString(module.HostVersion, "9.") == 0)

                this.sinkHelper = new OBDELIXOlItemEvents_SinkHelper(module, this);
            else
                sinkHelper = new OBDELIXOlItemEvents_10_SinkHelper(module, this);
		}

        /// <summary>
        /// The finalizer disposes the sink helper, so an item wrapper that is never disposed still
        /// unadvises when collected.
        /// </summary>
        ~OBDELIXOutlookItemEvents() {
            this.Dispose();
        }

		/// <summary>
        /// Releases all resources used by the object.
        ///</summary>
		public void Dispose() {
		    this.Free();
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// disposed is set before the helper is disposed, so a throw inside the helper still makes
		/// later calls do nothing.
		/// </summary>
		private void Free() {
			if (!disposed) {
				disposed = true;
                if (this.sinkHelper != null)
                    this.sinkHelper.Dispose();
			}
		}

        /// <summary>
        /// Gets the reference to Microsoft Outlook folder Item Object.
        /// </summary>
        public object ItemObj {
            // Null when not connected; this stays the caller's object unless ConnectTo was called
            // with own set to true.
            get {
                return this.sinkHelper.ItemObj;
            }
        }

        /// <summary>
        /// Gets a reference to the MSO Module.
        /// </summary>
        public OBDELIXAddinModule Module {
            get {
                return this.module;
            }
        }

        /// <summary>
        /// Gets a value indicating whether event handlers have been successfully associated with the Mail item.
        /// </summary>
        public bool IsConnected {
            get {
                return this.sinkHelper.IsConnected;
            }
        }
        
        /// <summary>
        /// Associates with the Microsoft Outlook item object. 
        /// </summary>
        /// <param name="olItem">The item object to bind to.</param>
        /// <param name="own"> if OBDELIXOutlookItemEvents own the specified item.</param>
        /// <returns>true, if the association was successful.
        /// false, if otherwise.</returns>
        public bool ConnectTo(object olItem, bool own) {
            // own = true hands over the item: RemoveConnection or Dispose will call
            // ReleaseComObject on it.
            return this.sinkHelper.ConnectTo(olItem, own);
        }

        /// <summary>
        /// Terminates event handlers association.
        /// </summary>
        public void RemoveConnection() {
            // Nothing happens to the item itself unless it was connected with own set to true.
            this.sinkHelper.RemoveConnection();
        }
    }
}
