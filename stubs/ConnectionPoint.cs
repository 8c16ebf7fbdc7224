// Stand-in for the connection point of the IC Imaging Control COM server (Windows-only, not available here):
// it keeps the advised event sinks by cookie and raises the control's events on each of them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ICImagingControl.StandIn
{
    // Empty COM class: the connection point is handed out as a COM object of this class, which the event provider
    // can release with Marshal.ReleaseComObject (a managed object handed out as itself can't be).
    [ComImport, Guid("0C8E5F2A-6B1D-4E2F-9A3C-7D4B2E1F0A61")]
    internal class ConnectionPointObject
    {
    }

    public sealed class ConnectionPoint : UCOMIConnectionPoint
    {
        internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly UCOMIConnectionPointContainer container;
        private readonly Dictionary<int, _IICImagingControlEvents> sinks = new Dictionary<int, _IICImagingControlEvents>();
        private int lastCookie;

        internal ConnectionPoint(UCOMIConnectionPointContainer container)
        {
            this.container = container;
        }

        public int SinkCount
        {
            get { lock (sinks) return sinks.Count; }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(_IICImagingControlEvents).GUID;
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
        {
            ppCPC = container;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                // A sink without _IICImagingControlEvents fails the cast here with
                // InvalidCastException; IConnectionPoint.Advise returns CONNECT_E_CANNOTCONNECT
                // instead.
                sinks.Add(pdwCookie, (_IICImagingControlEvents)pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
            {
                if (!sinks.Remove(dwCookie))
                    throw new COMException("No sink is advised with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        // Calls one event on every advised sink.
        internal void Raise(Action<_IICImagingControlEvents> raise)
        {
            List<_IICImagingControlEvents> advised;
            lock (sinks) advised = new List<_IICImagingControlEvents>(sinks.Values);
            foreach (_IICImagingControlEvents sink in advised)
                raise(sink);
        }
    }
}
