using System; 
using System.Runtime.InteropServices;

namespace Access { 
	internal sealed partial class _FormEvents_EventProvider {
		/// <summary>
		/// Tears the connection down under the same lock as the accessors: every listed sink is
		/// unadvised, the connection point is released and both fields are cleared, so a later
		/// add starts again through Init.
		/// </summary>
		public void Finalize () {
			lock (this) {
				if (m_ConnectionPoint != null) {
					foreach (_FormEvents_SinkHelper EventSink in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
		}
	}
}
