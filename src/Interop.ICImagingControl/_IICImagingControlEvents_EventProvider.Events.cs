/*
 * Implements the event interface on the provider class. Each event's add and remove accessor
 * passes the handler on to this class's matching add_ or remove_ method, so subscribing through
 * the interface and calling those methods directly take the same path. Teardown disconnects every
 * registered sink from the COM connection point and then releases the connection point. It runs
 * under a lock on this instance, so it cannot run at the same time as other code that locks the
 * same object.
 */
namespace ICImagingControl
{
    using System.Runtime.InteropServices;
    using System.Threading;

    sealed internal partial class _IICImagingControlEvents_EventProvider
    {

        /// <summary>
        /// These are explicit interface implementations, so each event can be reached only through
        /// a reference of the interface type, as the example program does, and not through the
        /// provider class itself.
        /// </summary>
        event _IICImagingControlEvents_MouseDownEventHandler _IICImagingControlEvents_Event.MouseDown
        {
            add
            {
                this.add_MouseDown(value);
            }
            remove
            {
                this.remove_MouseDown(value);
            }
        }

        event _IICImagingControlEvents_MouseUpEventHandler _IICImagingControlEvents_Event.MouseUp
        {
            add
            {
                this.add_MouseUp(value);
            }
            remove
            {
                this.remove_MouseUp(value);
            }
        }

        event _IICImagingControlEvents_MouseMoveEventHandler _IICImagingControlEvents_Event.MouseMove
        {
            add
            {
                this.add_MouseMove(value);
            }
            remove
            {
                this.remove_MouseMove(value);
            }
        }

        event _IICImagingControlEvents_ImageAvailableEventHandler _IICImagingControlEvents_Event.ImageAvailable
        {
            add
            {
                this.add_ImageAvailable(value);
            }
            remove
            {
                this.remove_ImageAvailable(value);
            }
        }

        event _IICImagingControlEvents_DeviceLostEventHandler _IICImagingControlEvents_Event.DeviceLost
        {
            add
            {
                this.add_DeviceLost(value);
            }
            remove
            {
                this.remove_DeviceLost(value);
            }
        }

        event _IICImagingControlEvents_OverlayUpdateEventHandler _IICImagingControlEvents_Event.OverlayUpdate
        {
            add
            {
                this.add_OverlayUpdate(value);
            }
            remove
            {
                this.remove_OverlayUpdate(value);
            }
        }

        event _IICImagingControlEvents_OnHScrollEventHandler _IICImagingControlEvents_Event.OnHScroll
        {
            add
            {
                this.add_OnHScroll(value);
            }
            remove
            {
                this.remove_OnHScroll(value);
            }
        }

        event _IICImagingControlEvents_OnVScrollEventHandler _IICImagingControlEvents_Event.OnVScroll
        {
            add
            {
                this.add_OnVScroll(value);
            }
            remove
            {
                this.remove_OnVScroll(value);
            }
        }

        // Reached from Dispose(): unadvise every sink still advised and release the connection point.
        private void Finalize()
        {
            // Pairing Enter with Exit in the finally block keeps the lock released even if
            // Unadvise or ReleaseComObject throws.
            Monitor.Enter(this);
            try
            {
                // Both fields are cleared at the end of this block, so a second call finds the
                // connection point null and does nothing.
                if ((m_ConnectionPoint != null))
                {
                    foreach (_IICImagingControlEvents_SinkHelper aSink in m_aEventSinkHelpers)
                    {
                        // The cookie identifies this sink's registration to the connection point;
                        // when no sinks are registered, the loop does nothing.
                        m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
                    }
                    // Releasing the runtime wrapper's reference before dropping the field means
                    // the connection point object is not held until garbage collection.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
