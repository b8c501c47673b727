namespace FennoTro
{
    internal sealed partial class _DPrineDexEvents_EventProvider
    {
        /// <summary>
        /// Called by Dispose. Under the same lock as the add_ and remove_ methods, every sink still
        /// listed is unadvised and the connection point is released, leaving both fields null as
        /// the remove_ methods do for the last sink.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_DPrineDexEvents_SinkHelper oSink in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
