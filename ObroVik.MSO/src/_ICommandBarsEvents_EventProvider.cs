/*
 * Connects .NET handlers to a COM connection point that raises command-bar update events. Adding a
 * handler finds the connection point on the source object the first time, advises a new sink
 * helper, and keeps that helper with its cookie in a list. Removing a handler unadvises the first
 * helper holding an equal delegate, and drops the connection point and list once none remain.
 * Dispose unadvises every helper still listed. The accessors and Dispose all lock on the provider
 * instance. Each sink helper forwards OnUpdate calls to its stored delegate.
 */
namespace ObroVik.MSO {
	internal sealed class _ICommandBarsEvents_EventProvider
	: _ICommandBarsEvents_Event, System.IDisposable {
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
		private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
		private bool disposed = false;

		public _ICommandBarsEvents_EventProvider(object source) {
			m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)source;
		}
		~_ICommandBarsEvents_EventProvider() {
			Dispose();
		}
		public void Dispose() {
			if (disposed == false) {
				// The flag is set before the lock is taken, so any later call, such as one from
				// the finalizer, skips the unadvise loop.
				disposed = true;
				System.Threading.Monitor.Enter(this);
				try {
					// This is null when no handler was ever added or the last one was removed, so
					// there is nothing to unadvise.
					if (m_ConnectionPoint == null) {
						return;
					}
					int index = 0;
					int count = m_aEventSinkHelpers.Count;
					if (index >= count) {
						return;
					}
					do {
						_ICommandBarsEvents_SinkHelper helper = (_ICommandBarsEvents_SinkHelper)m_aEventSinkHelpers[index];
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						index++;
					} while (index < count);
				} catch (System.Exception) {
					// If an Unadvise call fails, the loop ends and later helpers are not
					// unadvised; the finally block still releases the lock.
					return;
				}
				finally {
					System.Threading.Monitor.Exit(this);
				}
			}
			System.GC.SuppressFinalize(this);
		}
		private void Init() {
			System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint = null;
			System.Guid interfaceId = new System.Guid(new byte[]{0x52, 0x03, 0x0c, 0x00, 0x00, 0x00, 0x00, 0x00, 0xc0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46});
			m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public event _CommandBarsEvents_OnUpdateEventHandler OnUpdate {
			add {
				System.Threading.Monitor.Enter(this);
				try {
					if (m_ConnectionPoint == null) {
						Init();
					}
					_ICommandBarsEvents_SinkHelper helper = new _ICommandBarsEvents_SinkHelper();
					int cookie = 0;
					// The cookie from Advise is stored on the helper because Unadvise needs it to
					// detach exactly this sink.
					m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_OnUpdateDelegate = value;
					m_aEventSinkHelpers.Add(helper);
				}
				finally {
					System.Threading.Monitor.Exit(this);
				}
			}
			remove {
				System.Threading.Monitor.Enter(this);
				try {
					if (m_aEventSinkHelpers == null || m_aEventSinkHelpers.Count == 0) {
						return;
					}
					for (int index = 0; index < m_aEventSinkHelpers.Count; index++) {
						_ICommandBarsEvents_SinkHelper helper = (_ICommandBarsEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Only the first helper with an equal delegate is removed, so a handler
						// that was added twice needs two removals.
						if (helper.m_OnUpdateDelegate != null && helper.m_OnUpdateDelegate.Equals(value)) {
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Clearing both fields once the list is empty makes the next add call
							// Init again.
							if (m_aEventSinkHelpers.Count == 0) {
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				} finally {
					System.Threading.Monitor.Exit(this);
				}
			}
		}
	}
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	internal sealed class _ICommandBarsEvents_SinkHelper
	: _ICommandBarsEvents {
		public int m_dwCookie;
		public _CommandBarsEvents_OnUpdateEventHandler m_OnUpdateDelegate;

		internal _ICommandBarsEvents_SinkHelper() {
			m_dwCookie = 0;
			m_OnUpdateDelegate = null;
		}
		/// <summary>
		/// This is called through the sink interface and does nothing when no delegate has been
		/// set.
		/// </summary>
		public void OnUpdate() {
			if (m_OnUpdateDelegate != null) {
				m_OnUpdateDelegate();
			}
		}
	}
}
