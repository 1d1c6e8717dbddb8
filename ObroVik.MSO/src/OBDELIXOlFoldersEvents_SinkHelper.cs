namespace ObroVik.MSO {
    using System;
    using System.Threading;
    using Microsoft.Win32;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Events Sink Helper Class for Microsoft Outlook Folders Events 
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class OBDELIXOlFoldersEvents_SinkHelper: IFoldersEvents, IDisposable {
        /// <summary>
        /// Connection point found on the Folders collection; held only between ConnectTo and
        /// RemoveConnection, then reset to null.
        /// </summary>
        UCOMIConnectionPointContainer oConnPointContainer = null;
        UCOMIConnectionPoint m_oConnectionPoint = null;
        /// <summary>
        /// Advise cookie; zero means no live subscription, and RemoveConnection unadvises only when
        /// it is non-zero.
        /// </summary>
        int m_Cookie = 0;
        // Microsoft Outlook Folders
        object olFolders = null;
        // Microsoft Outlook Folder
        object olFolderObj = null;
        // If is connected to Microsoft Outlook Folders
        bool connected = false;
        // If is connected to Microsoft Outlook Folder
        bool owner4Folder = false;
        // Reference to the MSO Module
        private OBDELIXAddinModule module;
        // Reference to Wrapper
        private OBDELIXOutlookFoldersEvents wrapper;

        internal OBDELIXOlFoldersEvents_SinkHelper(OBDELIXAddinModule module, OBDELIXOutlookFoldersEvents wrapper) {
            this.module = module;
			this.wrapper = wrapper;
		}

        /// <summary>
        /// The finalizer runs the same cleanup as Dispose, so an undisposed helper still unadvises
        /// when collected.
        /// </summary>
        ~OBDELIXOlFoldersEvents_SinkHelper() {
            this.Dispose();
        }

		private bool disposed = false;

		/// <summary>
		/// Safe to call more than once: Free acts only on the first call.
		/// </summary>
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
        /// Gets the reference to Microsoft Outlook Folder Object.
        /// </summary>
        internal object FolderObj {
            get { return olFolderObj; }
        }
        
        /// <summary>
        /// Gets a value indicating whether event handlers have been successfully associated with the folders.
        /// </summary>
        internal bool IsConnected {
            get { return connected; }
        }

        /// <summary>
        /// Associates with the folders object. 
        /// </summary>
        /// <param name="olFolder">The folder object to bind to.</param>
        /// <param name="own"> if OBDELIXOlFoldersEvents_SinkHelper own the specified folder. </param>
        /// <returns>true, if the association was successful.
        /// false, if otherwise.</returns>
        internal bool ConnectTo(object olFolder, bool own) {
            IntPtr pUnk = IntPtr.Zero;
            IntPtr dispObj = IntPtr.Zero;

            if (this.module.HostType != OBDELIXOfficeHostApp.ohaOutlook)
                return false;
            
            // Any earlier subscription is dropped first, so one helper never holds two cookies at
            // once.
            this.RemoveConnection();
            Monitor.Enter(this);

            try {
                try {
                        olFolderObj = olFolder;
                        // Only an object that answers QueryInterface for this IID goes on to
                        // subscribe; other objects leave connected false.
                        Guid olApp_IID = new Guid("00063006-0000-0000-C000-000000000046");
                        // GetIUnknownForObject and QueryInterface each add a reference; the
                        // finally block below releases both.
                        pUnk = Marshal.GetIUnknownForObject(olFolderObj);
                        Marshal.QueryInterface(pUnk, ref olApp_IID, out dispObj);

                        if (dispObj != IntPtr.Zero) {
                            owner4Folder = own;
                            // The events come from the folder's Folders collection, not from the
                            // folder itself, so that collection is fetched late-bound and kept for
                            // release.
                            olFolders = olFolderObj.GetType().InvokeMember("Folders", BindingFlags.GetProperty, null, olFolderObj, null);
                            Guid IID_IFoldersEvents = new Guid("00063076-0000-0000-C000-000000000046");
                            oConnPointContainer = (UCOMIConnectionPointContainer) olFolders;
                            oConnPointContainer.FindConnectionPoint(ref IID_IFoldersEvents, out m_oConnectionPoint);
                            if (m_oConnectionPoint != null) {
                                m_oConnectionPoint.Advise(this, out m_Cookie);
                                // A cookie of zero or less counts as not connected.
                                connected = m_Cookie > 0;
                            }
                            // The container is the same object as olFolders, which is still held
                            // and released in RemoveConnection, so only this field is cleared.
                            oConnPointContainer = null;
                        }
                }
                catch {}
                finally {
                    if (pUnk != IntPtr.Zero)
                        Marshal.Release(pUnk);
                    if (dispObj != IntPtr.Zero)
                        Marshal.Release(dispObj);
                }
            }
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
                // With no cookie nothing was advised, so nothing is released; the folder is
                // released only when this helper was told it owns it.
                if (m_Cookie != 0 && m_oConnectionPoint != null) {
                    m_oConnectionPoint.Unadvise(m_Cookie);
                    Globals.ReleaseComObject(m_oConnectionPoint);
                    Globals.ReleaseComObject(olFolders);
                    if (owner4Folder)
                        Globals.ReleaseComObject(olFolderObj);
                }
            }
            catch {}
            finally {
                // State is reset even if Unadvise or a release throws, so a later ConnectTo starts
                // from a clean state.
                m_Cookie = 0;
                olFolders = null;
                connected = false;
                olFolderObj = null;
                owner4Folder = false;
                m_oConnectionPoint = null;
                Monitor.Exit(this);
            }
		}

        #region IFoldersEvents Members

        // Occurs when a new item is added to the collection
        void IFoldersEvents.FolderAdd(object folder) {
            // Handler errors go to the module instead of back into the host, and the event
            // argument is released whether or not the handler succeeds.
            try {
                wrapper.ProcessFolderAdd(folder);
            }
            catch (Exception eError) {
                module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally{
                // The folder passed in is released after the handler returns, so handlers must not
                // keep it past the call.
                Globals.ReleaseComObject(folder);
            }
        }

        // Occurs when an item has been changed
        void IFoldersEvents.FolderChange(object folder) {
            try {
                wrapper.ProcessFolderChange(folder);
            }
            catch (Exception eError)
            {
                module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
            finally{
                Globals.ReleaseComObject(folder);
            }
        }
        
        // Occurs when an item has been removed from the collection
        void IFoldersEvents.FolderRemove() {
            // No COM argument comes with this event, so there is nothing to release.
            try {
                wrapper.ProcessFolderRemove();
            }
            catch (Exception eError)
            {
                module.DoError(this, OBDELIXExternalException.Wrap(eError));
            }
        }

        #endregion
    }
}
