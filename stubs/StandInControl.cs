// Stand-in for the IC Imaging Control COM server (the ActiveX control, Windows-only, not available here)
// and its camera: the object behind the project's ICImagingControlClass.
using System;
using System.Runtime.InteropServices;

namespace ICImagingControl.StandIn
{
    public class StandInControl : UCOMIConnectionPointContainer
    {
        private readonly ConnectionPoint events;

        public StandInControl()
        {
            events = new ConnectionPoint(this);
        }

        // The control's connection point for _IICImagingControlEvents.
        public ConnectionPoint Events
        {
            get { return events; }
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(_IICImagingControlEvents).GUID)
                throw new COMException("No connection point for " + riid, ConnectionPoint.CONNECT_E_NOCONNECTION);
            ppCP = (UCOMIConnectionPoint)ComRuntime.Wrap(events, typeof(ConnectionPointObject));
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        // What a person does in the display window.
        public void PressMouse(int button, int shift, short x, short y)
        {
            events.Raise(sink => sink.MouseDown(button, shift, x, y));
        }

        public void MoveMouse(int button, int shift, short x, short y)
        {
            events.Raise(sink => sink.MouseMove(button, shift, x, y));
        }

        public void ReleaseMouse(int button, int shift, short x, short y)
        {
            events.Raise(sink => sink.MouseUp(button, shift, x, y));
        }

        public void ScrollHorizontally(int x, int y)
        {
            events.Raise(sink => sink.OnHScroll(x, y));
        }

        public void ScrollVertically(int x, int y)
        {
            events.Raise(sink => sink.OnVScroll(x, y));
        }
    }
}
