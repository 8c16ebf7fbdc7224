/*
 * Receives COM event calls from the imaging control and forwards each one to the matching delegate
 * field. The event provider creates one instance per subscription and sets a single delegate and
 * the cookie returned by Advise. It later reads both to unsubscribe. Every event method checks its
 * field for null, so calls for events this sink was not created for do nothing.
 */
namespace ICImagingControl
{

    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, with no
    /// generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IICImagingControlEvents_SinkHelper : _IICImagingControlEvents
    {

        /// <summary>
        /// Public so the provider can assign, compare and remove it directly; the provider sets at
        /// most one delegate field per sink.
        /// </summary>
        public _IICImagingControlEvents_OverlayUpdateEventHandler m_OverlayUpdateDelegate;

        public _IICImagingControlEvents_OnVScrollEventHandler m_OnVScrollDelegate;

        public _IICImagingControlEvents_OnHScrollEventHandler m_OnHScrollDelegate;

        public _IICImagingControlEvents_DeviceLostEventHandler m_DeviceLostDelegate;

        public _IICImagingControlEvents_ImageAvailableEventHandler m_ImageAvailableDelegate;

        public _IICImagingControlEvents_MouseMoveEventHandler m_MouseMoveDelegate;

        public _IICImagingControlEvents_MouseUpEventHandler m_MouseUpDelegate;

        public _IICImagingControlEvents_MouseDownEventHandler m_MouseDownDelegate;

        /// <summary>
        /// Holds the Advise cookie. It is zero until the provider assigns it, and the provider
        /// passes it back to Unadvise on removal.
        /// </summary>
        public int m_dwCookie;



        public void OverlayUpdate(OverlayBitmap overlay, double sampleStartTime, double sampleEndTime)
        {
            if ((m_OverlayUpdateDelegate != null))
            {
                m_OverlayUpdateDelegate(overlay, sampleStartTime, sampleEndTime);
            }
        }

        public void OnVScroll(int xPos, int yPos)
        {
            if ((m_OnVScrollDelegate != null))
            {
                m_OnVScrollDelegate(xPos, yPos);
            }
        }

        public void OnHScroll(int xPos, int yPos)
        {
            if ((m_OnHScrollDelegate != null))
            {
                m_OnHScrollDelegate(xPos, yPos);
            }
        }

        public void DeviceLost()
        {
            if ((m_DeviceLostDelegate != null))
            {
                m_DeviceLostDelegate();
            }
        }

        public void ImageAvailable(int bufferIndex)
        {
            if ((m_ImageAvailableDelegate != null))
            {
                m_ImageAvailableDelegate(bufferIndex);
            }
        }

        /// <summary>
        /// The button and shift ints and the short coordinates are passed through without
        /// conversion.
        /// </summary>
        public void MouseMove(int button, int shift, short xPos, short yPos)
        {
            if ((m_MouseMoveDelegate != null))
            {
                m_MouseMoveDelegate(button, shift, xPos, yPos);
            }
        }

        public void MouseUp(int button, int shift, short xPos, short yPos)
        {
            if ((m_MouseUpDelegate != null))
            {
                m_MouseUpDelegate(button, shift, xPos, yPos);
            }
        }

        public void MouseDown(int button, int shift, short xPos, short yPos)
        {
            if ((m_MouseDownDelegate != null))
            {
                m_MouseDownDelegate(button, shift, xPos, yPos);
            }
        }


        /// <summary>
        /// Internal, so only code in the same assembly creates sinks. All fields start empty, and
        /// the provider fills in the cookie and one delegate after Advise.
        /// </summary>
        internal _IICImagingControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OverlayUpdateDelegate = null;
            this.m_OnVScrollDelegate = null;
            this.m_OnHScrollDelegate = null;
            this.m_DeviceLostDelegate = null;
            this.m_ImageAvailableDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_MouseDownDelegate = null;
        }
    }
}
