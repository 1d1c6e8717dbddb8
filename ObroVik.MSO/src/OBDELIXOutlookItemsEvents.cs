/*
 * Subscribes to the COM events of an Outlook folder's Items collection and forwards them to an
 * abstract handler class. OBDELIXOutlookItemsEvents creates one OBDELIXOlItemsEvents_SinkHelper in
 * its constructor and delegates connecting, disconnecting and state queries to it. The helper
 * reads the folder's Items property, finds a connection point on it and calls Advise with itself
 * as the sink. ItemAdd, ItemChange and ItemRemove calls therefore arrive on the helper and are
 * passed to the subclass's Process methods. RemoveConnection, Dispose and the finalizers undo the
 * subscription, and OBDELIXOutlookFoldersEvents wraps OBDELIXOlFoldersEvents_SinkHelper the same
 * way.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ObroVik.MSO
{
	// **************************************************************************
	//  OBDELIXOlItemsEvents_SinkHelper
	// **************************************************************************
	/// <summary>
	///  Use the Items class to work with a collection of all the items in a Folder.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	public sealed class OBDELIXOlItemsEvents_SinkHelper : IFolderItemsEvents, IDisposable
	{
		/// <summary>
		/// Held only while the connection point is looked up, then set back to null.
		/// </summary>
		private UCOMIConnectionPointContainer oConnPointContainer;
		private UCOMIConnectionPoint m_oConnectionPoint;
		/// <summary>
		/// Cookie returned by Advise. A nonzero value marks a live subscription: ConnectTo drops it
		/// before subscribing again, and RemoveConnection passes it to Unadvise.
		/// </summary>
		private int m_Cookie;

		private object olFolderObj;
        private OBDELIXAddinModule module;
        private OBDELIXOutlookItemsEvents wrapper;
		private bool disposed = false;
		/// <summary>
		/// Copied from the own argument. When true, RemoveConnection also releases the folder
		/// object.
		/// </summary>
		private bool owner4Folder = false;
		/// <summary>
		/// The Items collection whose events are received. It is kept for the life of the
		/// connection and released in RemoveConnection.
		/// </summary>
		private object olItems = null;
		private bool connected = false;

		internal OBDELIXOlItemsEvents_SinkHelper(OBDELIXAddinModule module, OBDELIXOutlookItemsEvents wrapper)
		{
			m_oConnectionPoint = null;
			oConnPointContainer = null;
			m_Cookie = 0;
			this.module = module;
			this.olFolderObj = null;
			this.wrapper = wrapper;
		}

		/// <summary>
		/// The finalizer runs Dispose, so an undisposed helper still disconnects when collected;
		/// the disposed flag in Free turns any later call into a no-op.
		/// </summary>
		~OBDELIXOlItemsEvents_SinkHelper()
		{
			Dispose();
		}

		public void Dispose()
		{
			Free();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// RemoveConnection resets every field in its finally block even when Unadvise fails, so
		/// disposed can be set unconditionally afterwards.
		/// </summary>
		private void Free()
		{
			if (!disposed)
			{
				RemoveConnection();
				disposed = true;
			}
		}

		internal object FolderObj
		{
			get{return this.olFolderObj;}
		}
   
		internal bool IsConnected
		{
			get{return this.connected;}
		}

		/// <summary>
		/// Returns false at once unless the host is Outlook. Every failure inside the lock is
		/// swallowed by the empty catch, so a folder without the queried interface, a missing Items
		/// property or a failed Advise all show up only as a false result.
		/// </summary>
		internal bool ConnectTo(object olFolder, bool own)
		{
			if ( module.HostType != OBDELIXOfficeHostApp.ohaOutlook)
				return false;

			IntPtr pThis = IntPtr.Zero;
			IntPtr pFolderItemsIUnk = IntPtr.Zero;
            try
            {
                // An earlier subscription is removed first, so calling ConnectTo twice replaces
                // the first subscription rather than adding a second one on the same helper.
                if (m_Cookie != 0)
                    RemoveConnection();
                lock(this)
                {
                    try
                    {
                        olFolderObj = olFolder;
                        Guid MAPIFolderGuid = new Guid("00063006-0000-0000-C000-000000000046");
                        // Both calls add a COM reference, and the finally block releases them. The
                        // folder is used further only if QueryInterface for the interface with
                        // this GUID returns a non-null pointer.
                        pThis = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(olFolderObj);
                        System.Runtime.InteropServices.Marshal.QueryInterface(pThis, ref MAPIFolderGuid, out pFolderItemsIUnk);
                        if (!pFolderItemsIUnk.Equals(IntPtr.Zero))
                        {
                            owner4Folder = own;
                            // The folder is typed as object, so Items is read through a late-bound
                            // property get.
                            olItems = olFolder.GetType().InvokeMember("Items",
                                BindingFlags.GetProperty, null, olFolder, null);
                            Guid guidItems = new Guid("00063077-0000-0000-C000-000000000046");
                            // The cast queries the Items object for IConnectionPointContainer. If
                            // that interface is not supported, an InvalidCastException lands in
                            // the empty catch and connected stays false.
                            oConnPointContainer = (UCOMIConnectionPointContainer)olItems;
                            oConnPointContainer.FindConnectionPoint(ref guidItems, out m_oConnectionPoint);
                            if (m_oConnectionPoint != null)
                            {
                                // Advise registers this helper as the sink, so Outlook calls its
                                // IFolderItemsEvents methods. connected becomes true only for a
                                // positive cookie.
                                m_oConnectionPoint.Advise(this, out m_Cookie);
                                connected = m_Cookie > 0;
                            }
                            // Only the container reference is dropped here; the Items object
                            // itself stays in olItems until disconnection.
                            oConnPointContainer = null;
                        }
                    }
                    catch 
                    {}
                }
            }
            finally
            {
                // The finally block runs on success and failure alike, so the IUnknown pointers
                // obtained above are always released once set.
                if (!pThis.Equals(IntPtr.Zero))
                {
                    System.Runtime.InteropServices.Marshal.Release(pThis);
                }
                if (!pFolderItemsIUnk.Equals(IntPtr.Zero))
                {
                    System.Runtime.InteropServices.Marshal.Release(pFolderItemsIUnk);
                }
            }
            return connected;
		}

		/// <summary>
		/// Resolves the folder through GetNamespace("MAPI"), its Session and GetDefaultFolder,
		/// passing folderType as an int. Subscribing and failure handling follow the object
		/// overload.
		/// </summary>
		internal bool ConnectTo(OBDELIXOlDefaultFolders folderType, bool own)
		{
			if ( module.HostType != OBDELIXOfficeHostApp.ohaOutlook)
				return false;

            object session = null;
            object nameSpace = null;
			try
			{
				if (m_Cookie != 0)
					RemoveConnection();
				lock(this)
				{
					try
					{
						Type t = module.HostApplication.GetType();
						nameSpace = t.InvokeMember("GetNamespace", BindingFlags.InvokeMethod,
							null, module.HostApplication, new object[] {"MAPI"});
						session = nameSpace.GetType().InvokeMember("Session",
							BindingFlags.GetProperty, null, nameSpace, null);
						olFolderObj = session.GetType().InvokeMember("GetDefaultFolder",
							BindingFlags.InvokeMethod, null, session, 
							new object[] { ((int)folderType) });
						if (olFolderObj != null)
						{
							owner4Folder = own;
							olItems = olFolderObj.GetType().InvokeMember("Items",
								BindingFlags.GetProperty, null, olFolderObj, null);
							Guid guidItems = new Guid("00063077-0000-0000-C000-000000000046");
							oConnPointContainer = (UCOMIConnectionPointContainer)olItems;
							oConnPointContainer.FindConnectionPoint(ref guidItems, out m_oConnectionPoint);
							if (m_oConnectionPoint != null)
							{
								m_oConnectionPoint.Advise(this, out m_Cookie);
								connected = m_Cookie > 0;
							}
							oConnPointContainer = null;
						}
					}
					catch 
					{}
				}
			}
			finally
			{
                // The namespace and session are temporaries released here. The folder object is
                // kept, and RemoveConnection releases it later only when own was true.
                if (session != null)
                {
                    Globals.ReleaseComObject(session);
                }
                if (nameSpace != null)
                {
                    Globals.ReleaseComObject(nameSpace);
                }
			}
            return connected;
		}

		/// <summary>
		/// Shares the lock with both ConnectTo overloads. Unadvise and the releases run only when a
		/// cookie and connection point exist, and any exception is swallowed. The finally block
		/// clears all state, so IsConnected is false afterwards and a new ConnectTo starts from
		/// scratch.
		/// </summary>
		internal void RemoveConnection()
		{
			lock(this)
			{
				try
				{
					if (m_Cookie != 0)
					{
						if (m_oConnectionPoint != null)
						{
							m_oConnectionPoint.Unadvise(m_Cookie);
							Globals.ReleaseComObject(m_oConnectionPoint);
							Globals.ReleaseComObject(olItems);
							if (owner4Folder)
								Globals.ReleaseComObject(olFolderObj);
						}
					}
				}
				catch
				{}
				finally
				{
					m_Cookie = 0;
					olItems = null;
					connected = false;
					olFolderObj = null;
					owner4Folder = false;
					m_oConnectionPoint = null;
				}
			}
		}

		/// <summary>
		/// Handler exceptions are wrapped and reported through module.DoError instead of
		/// propagating back into Outlook. item is handed to Globals.ReleaseComObject in finally
		/// whether the handler returns or throws.
		/// </summary>
		void IFolderItemsEvents.ItemAdd(object item)
		{
			try
			{
				wrapper.ProcessItemAdd(item);
			}
			catch(Exception E)
			{
                module.DoError(this, OBDELIXExternalException.Wrap(E));
			}
			finally
			{
				Globals.ReleaseComObject(item);
			}
		}

		void IFolderItemsEvents.ItemChange(object item)
		{
			try
			{
				wrapper.ProcessItemChange(item);
			}
			catch(Exception E)
			{
                module.DoError(this, OBDELIXExternalException.Wrap(E));
			}
			finally
			{
				Globals.ReleaseComObject(item);
			}
		}

		/// <summary>
		/// This event carries no item argument, so there is nothing to release here.
		/// </summary>
		void IFolderItemsEvents.ItemRemove()
		{
			try
			{
				wrapper.ProcessItemRemove();
			}
			catch(Exception E)
			{
                module.DoError(this, OBDELIXExternalException.Wrap(E));
			}
		}
	}

	// **************************************************************************
	//  OBDELIXOutlookItemsEvents
	// **************************************************************************
	/// <summary>
	///  Use the Items class to work with a collection of all the items in a Folder.
	/// </summary>
	public abstract class OBDELIXOutlookItemsEvents : IDisposable
	{
		/// <summary>
		/// Created once in the constructor and never replaced. FolderObj, IsConnected, ConnectTo
		/// and RemoveConnection all dereference it.
		/// </summary>
		private OBDELIXOlItemsEvents_SinkHelper sinkHelper = null;
		public abstract void ProcessItemAdd(object item);
		public abstract void ProcessItemChange(object item);
		public abstract void ProcessItemRemove();

		private OBDELIXAddinModule module = null;
		private bool disposed = false;

		/// <summary>
		/// A null module throws ApplicationException. The helper receives both the module and this
		/// instance, so it can report errors and call the Process methods.
		/// </summary>
		public OBDELIXOutlookItemsEvents(OBDELIXAddinModule module)
		{
			if (module == null)
				throw new System.ApplicationException("The reference is not set to an instance of the OBDELIXAddinModule class.");
			this.module = module;
			this.sinkHelper = new OBDELIXOlItemsEvents_SinkHelper(module, this);
		}

		~OBDELIXOutlookItemsEvents()
		{
			Dispose();
		}

		/// <summary>
		/// Releases the resources used by the items class.
		/// </summary>
		public void Dispose()
		{
			Free();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// disposed is set before the helper is disposed, so a repeated call through the finalizer
		/// or Dispose does nothing.
		/// </summary>
		private void Free()
		{
			if (!disposed)
			{
				disposed = true;
				if (this.sinkHelper != null)
					this.sinkHelper.Dispose();
			}
		}

		/// <summary>
		/// Gets the Outlook folder object associated with this OBDELIXOutlookItemsEvents object.
		/// </summary>
		public object FolderObj
		{
			get{return this.sinkHelper.FolderObj;}
		}

		/// <summary>
		/// Gets a reference to the OBDELIXAddinModule object associated with this OBDELIXOutlookItemsEvents object.
		/// </summary>
		public OBDELIXAddinModule Module
		{
			get{return module;}
		}

		/// <summary>
		/// Indicates the status of the COM interface connection.
		/// </summary>
		public bool IsConnected
		{
			get{return this.sinkHelper.IsConnected;}
		}

		/// <summary>
		/// Connects this OBDELIXOutlookItemsEvents object to the events of a specified Outlook folder.
		/// </summary>
		/// <param name="olFolder">An Outlook folder object.</param>
		/// <param name="own">Specifies whether you want to release the olFolder object automatically upon disconnection.</param>
		public bool ConnectTo(object olFolder, bool own)
		{
			return this.sinkHelper.ConnectTo(olFolder, own);
		}

		/// <summary>
		/// Connects this OBDELIXOutlookItemsEvents object to the events of an Outlook default folder.
		/// </summary>
		/// <param name="folderType">An Outlook default folder.</param>
		/// <param name="own">Specifies whether you want to release the default folder object automatically upon disconnection.</param>
		public bool ConnectTo(OBDELIXOlDefaultFolders folderType, bool own)
		{
			return this.sinkHelper.ConnectTo(folderType, own);
		}

		/// <summary>
		/// Breaks the connection between a Outlook folder and this OBDELIXOutlookItemsEvents object.
		/// </summary>
		public void RemoveConnection()
		{
			this.sinkHelper.RemoveConnection();
		}
	}

	// **************************************************************************
	//  OBDELIXOutlookFoldersEvents
	// **************************************************************************
	/// <summary>
	///  Use the Items class to work with a collection of all the folders in a Folder.
	/// </summary>
	public abstract class OBDELIXOutlookFoldersEvents : IDisposable
	{
		/// <summary>
		/// Same pattern as the items class, delegating to OBDELIXOlFoldersEvents_SinkHelper with
		/// ProcessFolderAdd, ProcessFolderChange and ProcessFolderRemove as the handlers.
		/// </summary>
		private OBDELIXOlFoldersEvents_SinkHelper sinkHelper = null;
		public abstract void ProcessFolderAdd(object item);
		public abstract void ProcessFolderChange(object item);
		public abstract void ProcessFolderRemove();

		private OBDELIXAddinModule module = null;
		private bool disposed = false;

		/// <summary>
		/// A null module throws ApplicationException before the helper is created.
		/// </summary>
		public OBDELIXOutlookFoldersEvents(OBDELIXAddinModule module)
		{
			if (module == null)
				throw new System.ApplicationException("The reference is not set to an instance of the OBDELIXAddinModule class.");
			this.module = module;
			this.sinkHelper = new OBDELIXOlFoldersEvents_SinkHelper(module, this);
		}

		~OBDELIXOutlookFoldersEvents()
		{
			Dispose();
		}

		public void Dispose()
		{
			Free();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The flag is set before disposing the helper, so a second Free does nothing.
		/// </summary>
		private void Free()
		{
			if (!disposed)
			{
				disposed = true;
				if (this.sinkHelper != null)
					this.sinkHelper.Dispose();
			}
		}

		public object FolderObj
		{
			get{return this.sinkHelper.FolderObj;}
		}

		public OBDELIXAddinModule Module
		{
			get{return module;}
		}

		public bool IsConnected
		{
			get{return this.sinkHelper.IsConnected;}
		}

		/// <summary>
		/// Only the folder-object overload is offered here; no default-folder overload delegates to
		/// this helper.
		/// </summary>
		public bool ConnectTo(object olFolder, bool own)
		{
			return this.sinkHelper.ConnectTo(olFolder, own);
		}

		public void RemoveConnection()
		{
			this.sinkHelper.RemoveConnection();
		}

	}
}
