/*
 * Declares the .NET event view of the control's COM event source, with one event per notification,
 * each typed by its own handler delegate.
 */
namespace ICImagingControl
{

    /// <summary>
    /// ComEventInterface ties these events to the source interface and to the provider class that
    /// implements them; ComVisible(false) keeps this view hidden from COM.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_IICImagingControlEvents), typeof(_IICImagingControlEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _IICImagingControlEvents_Event
    {

        event _IICImagingControlEvents_MouseDownEventHandler MouseDown;

        event _IICImagingControlEvents_MouseUpEventHandler MouseUp;

        event _IICImagingControlEvents_MouseMoveEventHandler MouseMove;

        event _IICImagingControlEvents_ImageAvailableEventHandler ImageAvailable;

        event _IICImagingControlEvents_DeviceLostEventHandler DeviceLost;

        event _IICImagingControlEvents_OverlayUpdateEventHandler OverlayUpdate;

        event _IICImagingControlEvents_OnHScrollEventHandler OnHScroll;

        event _IICImagingControlEvents_OnVScrollEventHandler OnVScroll;
    }
}
