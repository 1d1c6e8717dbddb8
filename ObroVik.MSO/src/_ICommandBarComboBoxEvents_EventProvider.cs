/*
 * This class bridges a COM connection point for command bar combo box events to .NET Change
 * handlers. On the first add, Init locates the connection point. Each added delegate is wrapped in
 * a new sink helper, advised, and stored with its cookie in m_aEventSinkHelpers. Remove unadvises
 * the helper that holds an equal delegate, while Dispose and the finalizer unadvise every helper
 * left. Each path locks on the instance.
 */
namespace ObroVik.MSO
{
	using System;
	using System.Collections;
	using System.Threading;
	using System.Runtime.InteropServices;

	// Event provider class for: _ICommandBarComboBoxEvents
	internal sealed class _ICommandBarComboBoxEvents_EventProvider:
		_ICommandBarComboBoxEvents_Event, IDisposable
	{

		#region IDisposable Members

		private bool disposed = false;
		public void Dispose()
		{
			if (!disposed)
			{
				// Marking disposed before taking the lock makes any repeated call, including the
				// finalizer after Dispose, skip the loop.
				disposed = true;
				Monitor.Enter(this);
				try
				{

					if (m_ConnectionPoint != null)
					{
						// The loop unadvises each stored cookie in list order and leaves the list
						// itself in place.
						int len = m_aEventSinkHelpers.Count;
						int i = 0;
						if (i < len)
						{
							do
							{
								_ICommandBarComboBoxEvents_SinkHelper helper = 
									(_ICommandBarComboBoxEvents_SinkHelper) m_aEventSinkHelpers[i];
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								++i;
							}
							while (i < len);
						}
					}
				}
				catch (Exception)
				{
					// If Unadvise throws, Dispose returns here once the finally block has released
					// the lock.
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

		public _ICommandBarComboBoxEvents_EventProvider(Object connectionPointContainer)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer) connectionPointContainer;
		}

		~_ICommandBarComboBoxEvents_EventProvider()
		{
			Dispose();
		}

		/// <summary>
		/// Init is reached only while m_ConnectionPoint is null, on the first add or after the last
		/// remove emptied the list. It replaces the list with a new empty one.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint tmp_ConnectionPoint = null;

			byte[] tmp_Byte_Array = new byte[16]
			{
				0x54, 0x03, 0x0C, 0x00, 0x00, 0x00, 0x00, 0x00, 
				0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46
			};
			Guid tmp_Guid = new Guid(tmp_Byte_Array);
			m_ConnectionPointContainer.FindConnectionPoint(
				ref tmp_Guid, out tmp_ConnectionPoint);

			m_ConnectionPoint = tmp_ConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}


		// Event         : Change
		// Event handler : _CommandBarComboBoxEvents_ChangeEventHandler
		// Parameters    : 
		//                 ICommandBarComboBox @CommandBarControl
		public event _CommandBarComboBoxEvents_ChangeEventHandler Change
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
						Init();
					_ICommandBarComboBoxEvents_SinkHelper tmp_EventSinkHelper = new _ICommandBarComboBoxEvents_SinkHelper();
					int tmp_Cookie = 0;
					// The cookie returned by Advise is stored on the helper, because remove and
					// Dispose need it to disconnect this one helper.
					m_ConnectionPoint.Advise(tmp_EventSinkHelper, out tmp_Cookie);
					tmp_EventSinkHelper.m_dwCookie = tmp_Cookie;
					tmp_EventSinkHelper.m_ChangeDelegate = value;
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
						_ICommandBarComboBoxEvents_SinkHelper tmp_EventSinkHelper = 
							(_ICommandBarComboBoxEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Equals on a delegate matches by target and method, and only the first
						// matching helper is removed. For example, adding one handler twice needs
						// two removes to disconnect both.
						if
							(
							(tmp_EventSinkHelper.m_ChangeDelegate != null) &&
							tmp_EventSinkHelper.m_ChangeDelegate.Equals(value)
							)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmp_EventSinkHelper.m_dwCookie);
							// After the final helper is removed, the fields return to null, so the
							// next add runs Init again.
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
