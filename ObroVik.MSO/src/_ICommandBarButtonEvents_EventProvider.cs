/*
 * This class bridges a COM connection point for command bar button events to .NET Click handlers.
 * The first add runs Init to find the connection point. Each added delegate then gets its own sink
 * helper, which is advised and kept in m_aEventSinkHelpers together with its cookie. Remove
 * unadvises the matching helper, and Dispose or the finalizer unadvises every helper still listed.
 * Each of these paths locks on the instance.
 */
namespace ObroVik.MSO
{
	using System;
	using System.Collections;
	using System.Threading;
	using System.Runtime.InteropServices;

	// Event provider class for: _ICommandBarButtonEvents
	internal sealed class _ICommandBarButtonEvents_EventProvider:
		_ICommandBarButtonEvents_Event, IDisposable
	{

		#region IDisposable Members

		private bool disposed = false;

		public void Dispose()
		{
			if (!disposed)
			{
				// The flag is set before locking, so a later call, such as the finalizer after an
				// explicit Dispose, skips the unadvise loop.
				disposed = true;
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint != null)
					{
						// The list is only walked, not cleared, and each remaining helper's cookie
						// is unadvised in order.
						int len = m_aEventSinkHelpers.Count;
						int i = 0;
						if (i < len)
						{
							do
							{
								_ICommandBarButtonEvents_SinkHelper helper = 
									(_ICommandBarButtonEvents_SinkHelper) m_aEventSinkHelpers[i];
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								++i;
							}
							while (i < len);
						}
					}
				}
				catch (Exception)
				{
					// An exception from Unadvise ends Dispose here, after the finally block has
					// released the lock.
					return;
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			GC.SuppressFinalize(this);
		}

		#endregion


		UCOMIConnectionPointContainer m_ConnectionPointContainer;
		UCOMIConnectionPoint m_ConnectionPoint;
		ArrayList m_aEventSinkHelpers;

		public _ICommandBarButtonEvents_EventProvider(Object connectionPointContainer)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer) connectionPointContainer;
		}

		~_ICommandBarButtonEvents_EventProvider()
		{
			Dispose();
		}

		/// <summary>
		/// Init runs only while m_ConnectionPoint is null, which means on the first add or after
		/// the last handler was removed. It also starts a fresh, empty helper list.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint tmp_ConnectionPoint = null;

			byte[] tmp_Byte_Array = new byte[16]
			{0x51, 0x03, 0x0C, 0x00, 0x00, 0x00, 0x00, 0x00, 
				0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46};
			Guid tmp_Guid = new Guid(tmp_Byte_Array);
			m_ConnectionPointContainer.FindConnectionPoint(
				ref tmp_Guid, out tmp_ConnectionPoint);

			m_ConnectionPoint = tmp_ConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}


		// Event         : Click
		// Event handler : _CommandBarButtonEvents_ClickEventHandler
		// Parameters    : 
		//                 ICommandBarButton @CommandBarButton, 
		//                 ref Boolean @Cancel
		public event _CommandBarButtonEvents_ClickEventHandler Click
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
						Init();
					_ICommandBarButtonEvents_SinkHelper tmp_EventSinkHelper = new _ICommandBarButtonEvents_SinkHelper();
					int tmp_Cookie = 0;
					// The cookie is kept on the helper so that remove and Dispose can unadvise
					// exactly this connection.
					m_ConnectionPoint.Advise(tmp_EventSinkHelper, out tmp_Cookie);
					tmp_EventSinkHelper.m_dwCookie = tmp_Cookie;
					tmp_EventSinkHelper.m_ClickDelegate = value;
					m_aEventSinkHelpers.Add(tmp_EventSinkHelper);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers == null || m_aEventSinkHelpers.Count == 0)
						return;
					for (int i=0; i < m_aEventSinkHelpers.Count; ++i)
					{
						_ICommandBarButtonEvents_SinkHelper tmp_EventSinkHelper = 
							(_ICommandBarButtonEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, and the loop stops at the
						// first match. So one remove undoes one add, even when the same handler
						// was added twice.
						if
							(
							(tmp_EventSinkHelper.m_ClickDelegate != null) &&
							tmp_EventSinkHelper.m_ClickDelegate.Equals(value)
							)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp_EventSinkHelper.m_dwCookie);
							// Once the last helper is gone, both fields are reset to null so the
							// next add calls Init again.
							if (m_aEventSinkHelpers.Count != 0)
								break;
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}
	}
}
