/*
 * Bridges .NET event subscriptions on the imaging control to its COM connection point. Each add_
 * method takes the lock on the instance and looks up the connection point through Init on first
 * use. It then creates one _IICImagingControlEvents_SinkHelper holding only the new handler,
 * advises it and keeps it in a shared list. Each remove_ method finds the first sink holding an
 * equal handler, unadvises it by its cookie and drops it. When the list held just one sink, the
 * connection point is released and both fields are cleared, so the next add_ calls Init again.
 */
namespace ICImagingControl
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;

    sealed internal partial class _IICImagingControlEvents_EventProvider : _IICImagingControlEvents_Event, System.IDisposable
    {

        /// <summary>
        /// Set only by the constructor and kept for the provider's lifetime; Init asks it for the
        /// connection point each time the provider is brought back up.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink per subscription across all eight event kinds, so its count decides when
        /// the connection point is torn down. It is null before the first add_ and again after the
        /// last remove_.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not initialised. Every add_ tests this to decide whether Init must run, and
        /// each remove_ that empties the list sets it back to null.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;


        /// <summary>
        /// Runs only under the lock held by an add_ method, and only while the connection point is
        /// null. At those times the sink list is also null, so replacing it with an empty list
        /// loses no live sink.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint aConnectionPoint = null;
            // The event interface's GUID selects which of the container's connection points to
            // use. FindConnectionPoint takes it by ref, hence the local copy.
            Guid tmpGuid = typeof(_IICImagingControlEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out aConnectionPoint);
            // Stored only after the lookup returns. If FindConnectionPoint throws, the field stays
            // null and the next add_ retries Init.
            m_ConnectionPoint = aConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one OverlayUpdate handler. Each call makes its own sink and cookie, even for
        /// a handler already added, so adding the same handler twice gives two COM subscriptions
        /// that need two remove_OverlayUpdate calls.
        /// </summary>
        public void add_OverlayUpdate(_IICImagingControlEvents_OverlayUpdateEventHandler handler)
        {
            // Locks on the provider instance, which serialises all add_ and remove_ methods
            // against each other and against any other code that locks the same object.
            Monitor.Enter(this);
            try
            {
                // Covers both the very first subscription and resubscription after the last
                // remove_ tore the provider down.
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IICImagingControlEvents_SinkHelper aSink = new _IICImagingControlEvents_SinkHelper();
                int aCookie = 0;
                // Advise runs before the delegate is assigned, so an event arriving in between
                // reaches a sink whose delegate is still null and is dropped. If Advise throws,
                // the sink never enters the list and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(aSink, out aCookie);
                // The cookie is the only key Unadvise accepts, so it must be stored on the sink
                // that remove_ will later find.
                aSink.m_dwCookie = aCookie;
                // Combining with the still-null field yields just the handler itself. The sink
                // therefore holds exactly one handler, which remove_ can match with Equals.
                aSink.m_OverlayUpdateDelegate = ((_IICImagingControlEvents_OverlayUpdateEventHandler)(System.Delegate.Combine(aSink.m_OverlayUpdateDelegate, handler)));
                // Added last, so remove_ only ever sees fully advised sinks.
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                // Exit in finally releases the lock even when Init or Advise throws.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the earliest-added sink whose OverlayUpdate handler equals the given one. A
        /// handler that was never added, or a provider with no sinks, leaves everything unchanged.
        /// </summary>
        public void remove_OverlayUpdate(_IICImagingControlEvents_OverlayUpdateEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The count is read once. A null list means nothing is subscribed and gives zero
                // iterations. The count spans sinks for all event kinds, not only OverlayUpdate.
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                for (int index = 0; ((index < count)); index = (index + 1))
                {
                    _IICImagingControlEvents_SinkHelper tmpSink =
                        ((_IICImagingControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    // Sinks created for other events have a null OverlayUpdate delegate and are
                    // skipped by the first test.
                    if (((tmpSink.m_OverlayUpdateDelegate != null) && tmpSink.m_OverlayUpdateDelegate.Equals(handler)))
                    {
                        // It is ok to subtract the handler, remove the entity from our list and unadvice the connectionpoint:
                        tmpSink.m_OverlayUpdateDelegate = ((_IICImagingControlEvents_OverlayUpdateEventHandler)(System.Delegate.Remove(tmpSink.m_OverlayUpdateDelegate, handler)));
                        // Entries after this index shift down by one, but the loop always breaks
                        // right after this step, so the shifted indices are never read.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvising with the stored cookie stops COM from calling this sink;
                        // Delegate.Remove above has already left its delegate null.
                        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                        // count is the size before RemoveAt. For example, with two sinks for
                        // ImageAvailable and OverlayUpdate, removing OverlayUpdate sees 2 and
                        // keeps the connection point. Removing ImageAvailable afterwards sees 1
                        // and tears it down.
                        if ((count >1))
                        {
                            // We still have subscribers, so we need to leave the loop here
                            break;
                        }
                        else
                        {
                            // Release the dispatch interface, and "de-initialize" the provider:
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // With the field null, the next add_ for any event calls Init and
                            // looks the connection point up again from the container.
                            m_ConnectionPoint = null;
                            // Nulling the list also means a later remove_ with no add_ in between
                            // sees a count of zero.
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one OnVScroll handler with the same steps as add_OverlayUpdate. The sink it
        /// creates also counts toward the shared list that decides teardown.
        /// </summary>
        public void add_OnVScroll(_IICImagingControlEvents_OnVScrollEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // A connection point left over from subscriptions to other events is reused, so
                // Init runs at most once per teardown cycle.
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IICImagingControlEvents_SinkHelper aSink = new _IICImagingControlEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSink, out aCookie);
                aSink.m_dwCookie = aCookie;
                // COM calls every event method on this sink, but only OnVScroll reaches a handler
                // because the sink's other delegate fields stay null.
                aSink.m_OnVScrollDelegate = ((_IICImagingControlEvents_OnVScrollEventHandler)(System.Delegate.Combine(aSink.m_OnVScrollDelegate, handler)));
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one OnVScroll handler. Matching uses delegate equality, so a new delegate
        /// built from the same method and target still finds the sink.
        /// </summary>
        public void remove_OnVScroll(_IICImagingControlEvents_OnVScrollEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // With no sinks, for example after the last handler of any event was removed, the
                // loop does not run and the call simply returns.
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                for (int index = 0; ((index < count)); index = (index + 1))
                {
                    _IICImagingControlEvents_SinkHelper tmpSink =
                        ((_IICImagingControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((tmpSink.m_OnVScrollDelegate != null) && tmpSink.m_OnVScrollDelegate.Equals(handler)))
                    {
                        // It is ok to subtract the handler, remove the entity from our list and unadvice the connectionpoint:
                        tmpSink.m_OnVScrollDelegate = ((_IICImagingControlEvents_OnVScrollEventHandler)(System.Delegate.Remove(tmpSink.m_OnVScrollDelegate, handler)));
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                        // A surviving sink for any event keeps the connection point alive; only
                        // removing the last sink overall releases it.
                        if ((count >1))
                        {
                            // We still have subscribers, so we need to leave the loop here
                            break;
                        }
                        else
                        {
                            // Release the dispatch interface, and "de-initialize" the provider:
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Clearing the field returns the provider to its state before the
                            // first subscription.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one OnHScroll handler; the sink forwards the two int arguments unchanged.
        /// </summary>
        public void add_OnHScroll(_IICImagingControlEvents_OnHScrollEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IICImagingControlEvents_SinkHelper aSink = new _IICImagingControlEvents_SinkHelper();
                int aCookie = 0;
                // Every Advise is a separate COM subscription. Three OnHScroll handlers mean three
                // sinks, three cookies and three calls from the source per event.
                this.m_ConnectionPoint.Advise(aSink, out aCookie);
                aSink.m_dwCookie = aCookie;
                aSink.m_OnHScrollDelegate = ((_IICImagingControlEvents_OnHScrollEventHandler)(System.Delegate.Combine(aSink.m_OnHScrollDelegate, handler)));
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the earliest-added sink holding an equal OnHScroll handler; later
        /// duplicates stay subscribed until further calls remove them.
        /// </summary>
        public void remove_OnHScroll(_IICImagingControlEvents_OnHScrollEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                for (int index = 0; ((index < count)); index = (index + 1))
                {
                    _IICImagingControlEvents_SinkHelper tmpSink =
                        ((_IICImagingControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    // Sinks made for other events carry a null OnHScroll delegate and fail the
                    // first test.
                    if (((tmpSink.m_OnHScrollDelegate != null) && tmpSink.m_OnHScrollDelegate.Equals(handler)))
                    {
                        // It is ok to subtract the handler, remove the entity from our list and unadvice the connectionpoint:
                        tmpSink.m_OnHScrollDelegate = ((_IICImagingControlEvents_OnHScrollEventHandler)(System.Delegate.Remove(tmpSink.m_OnHScrollDelegate, handler)));
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise happens after the sink leaves the list and under the same lock,
                        // so no other add_ or remove_ can see the half-removed state.
                        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                        if ((count >1))
                        {
                            // We still have subscribers, so we need to leave the loop here
                            break;
                        }
                        else
                        {
                            // Release the dispatch interface, and "de-initialize" the provider:
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Releasing the connection point once the last sink is unadvised drops
                            // the runtime's COM reference now rather than at garbage collection.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one DeviceLost handler, which takes no arguments.
        /// </summary>
        public void add_DeviceLost(_IICImagingControlEvents_DeviceLostEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IICImagingControlEvents_SinkHelper aSink = new _IICImagingControlEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSink, out aCookie);
                aSink.m_dwCookie = aCookie;
                // The sink's m_DeviceLostDelegate now holds just this handler, which the sink's
                // DeviceLost method calls with no arguments.
                aSink.m_DeviceLostDelegate = ((_IICImagingControlEvents_DeviceLostEventHandler)(System.Delegate.Combine(aSink.m_DeviceLostDelegate, handler)));
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one DeviceLost handler. A null handler matches nothing, because Equals with
        /// null is false for any stored delegate, so such a call changes nothing.
        /// </summary>
        public void remove_DeviceLost(_IICImagingControlEvents_DeviceLostEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                for (int index = 0; ((index < count)); index = (index + 1))
                {
                    _IICImagingControlEvents_SinkHelper tmpSink =
                        ((_IICImagingControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((tmpSink.m_DeviceLostDelegate != null) && tmpSink.m_DeviceLostDelegate.Equals(handler)))
                    {
                        // It is ok to subtract the handler, remove the entity from our list and unadvice the connectionpoint:
                        tmpSink.m_DeviceLostDelegate = ((_IICImagingControlEvents_DeviceLostEventHandler)(System.Delegate.Remove(tmpSink.m_DeviceLostDelegate, handler)));
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                        // For example, with DeviceLost subscribed once and nothing else, count is
                        // 1, so this branch tears the provider down after unadvising.
                        if ((count >1))
                        {
                            // We still have subscribers, so we need to leave the loop here
                            break;
                        }
                        else
                        {
                            // Release the dispatch interface, and "de-initialize" the provider:
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one ImageAvailable handler; the sink passes it the int buffer index from the
        /// COM event.
        /// </summary>
        public void add_ImageAvailable(_IICImagingControlEvents_ImageAvailableEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IICImagingControlEvents_SinkHelper aSink = new _IICImagingControlEvents_SinkHelper();
                int aCookie = 0;
                // The cookie written by Advise replaces the zero that the sink was constructed
                // with.
                this.m_ConnectionPoint.Advise(aSink, out aCookie);
                aSink.m_dwCookie = aCookie;
                aSink.m_ImageAvailableDelegate = ((_IICImagingControlEvents_ImageAvailableEventHandler)(System.Delegate.Combine(aSink.m_ImageAvailableDelegate, handler)));
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one ImageAvailable handler, following the same steps as
        /// remove_OverlayUpdate.
        /// </summary>
        public void remove_ImageAvailable(_IICImagingControlEvents_ImageAvailableEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                for (int index = 0; ((index < count)); index = (index + 1))
                {
                    _IICImagingControlEvents_SinkHelper tmpSink =
                        ((_IICImagingControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((tmpSink.m_ImageAvailableDelegate != null) && tmpSink.m_ImageAvailableDelegate.Equals(handler)))
                    {
                        // It is ok to subtract the handler, remove the entity from our list and unadvice the connectionpoint:
                        tmpSink.m_ImageAvailableDelegate = ((_IICImagingControlEvents_ImageAvailableEventHandler)(System.Delegate.Remove(tmpSink.m_ImageAvailableDelegate, handler)));
                        // Later entries shift down by one after RemoveAt; the loop never reads
                        // them because it always breaks below.
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                        if ((count >1))
                        {
                            // We still have subscribers, so we need to leave the loop here
                            break;
                        }
                        else
                        {
                            // Release the dispatch interface, and "de-initialize" the provider:
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // The list is nulled just after this, and Init builds a fresh one on
                            // the next add_.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one MouseMove handler. Button and shift arrive as int and the coordinates as
        /// short.
        /// </summary>
        public void add_MouseMove(_IICImagingControlEvents_MouseMoveEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IICImagingControlEvents_SinkHelper aSink = new _IICImagingControlEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSink, out aCookie);
                aSink.m_dwCookie = aCookie;
                aSink.m_MouseMoveDelegate = ((_IICImagingControlEvents_MouseMoveEventHandler)(System.Delegate.Combine(aSink.m_MouseMoveDelegate, handler)));
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one MouseMove handler. MouseUp and MouseDown handlers are stored in
        /// separate fields of other delegate types, so they never match here.
        /// </summary>
        public void remove_MouseMove(_IICImagingControlEvents_MouseMoveEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                for (int index = 0; ((index < count)); index = (index + 1))
                {
                    _IICImagingControlEvents_SinkHelper tmpSink =
                        ((_IICImagingControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((tmpSink.m_MouseMoveDelegate != null) && tmpSink.m_MouseMoveDelegate.Equals(handler)))
                    {
                        // It is ok to subtract the handler, remove the entity from our list and unadvice the connectionpoint:
                        tmpSink.m_MouseMoveDelegate = ((_IICImagingControlEvents_MouseMoveEventHandler)(System.Delegate.Remove(tmpSink.m_MouseMoveDelegate, handler)));
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                        if ((count >1))
                        {
                            // We still have subscribers, so we need to leave the loop here
                            break;
                        }
                        else
                        {
                            // Release the dispatch interface, and "de-initialize" the provider:
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one MouseUp handler, using the same order as the other add_ methods: advise
        /// first, then assign the delegate.
        /// </summary>
        public void add_MouseUp(_IICImagingControlEvents_MouseUpEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IICImagingControlEvents_SinkHelper aSink = new _IICImagingControlEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSink, out aCookie);
                aSink.m_dwCookie = aCookie;
                aSink.m_MouseUpDelegate = ((_IICImagingControlEvents_MouseUpEventHandler)(System.Delegate.Combine(aSink.m_MouseUpDelegate, handler)));
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one MouseUp handler; the loop stops at the first match.
        /// </summary>
        public void remove_MouseUp(_IICImagingControlEvents_MouseUpEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                for (int index = 0; ((index < count)); index = (index + 1))
                {
                    _IICImagingControlEvents_SinkHelper tmpSink =
                        ((_IICImagingControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((tmpSink.m_MouseUpDelegate != null) && tmpSink.m_MouseUpDelegate.Equals(handler)))
                    {
                        // It is ok to subtract the handler, remove the entity from our list and unadvice the connectionpoint:
                        tmpSink.m_MouseUpDelegate = ((_IICImagingControlEvents_MouseUpEventHandler)(System.Delegate.Remove(tmpSink.m_MouseUpDelegate, handler)));
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                        if ((count >1))
                        {
                            // We still have subscribers, so we need to leave the loop here
                            break;
                        }
                        else
                        {
                            // Release the dispatch interface, and "de-initialize" the provider:
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes one MouseDown handler. Like every add_ method, it holds the lock across Init,
        /// Advise and the list update.
        /// </summary>
        public void add_MouseDown(_IICImagingControlEvents_MouseDownEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IICImagingControlEvents_SinkHelper aSink = new _IICImagingControlEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSink, out aCookie);
                aSink.m_dwCookie = aCookie;
                aSink.m_MouseDownDelegate = ((_IICImagingControlEvents_MouseDownEventHandler)(System.Delegate.Combine(aSink.m_MouseDownDelegate, handler)));
                m_aEventSinkHelpers.Add(aSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one MouseDown handler and, if its sink was the last one for any event,
        /// releases the connection point.
        /// </summary>
        public void remove_MouseDown(_IICImagingControlEvents_MouseDownEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                int count = ((m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count);
                for (int index = 0; ((index < count)); index = (index + 1))
                {
                    _IICImagingControlEvents_SinkHelper tmpSink =
                        ((_IICImagingControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((tmpSink.m_MouseDownDelegate != null) && tmpSink.m_MouseDownDelegate.Equals(handler)))
                    {
                        // It is ok to subtract the handler, remove the entity from our list and unadvice the connectionpoint:
                        tmpSink.m_MouseDownDelegate = ((_IICImagingControlEvents_MouseDownEventHandler)(System.Delegate.Remove(tmpSink.m_MouseDownDelegate, handler)));
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(tmpSink.m_dwCookie);
                        if ((count >1))
                        {
                            // We still have subscribers, so we need to leave the loop here
                            break;
                        }
                        else
                        {
                            // Release the dispatch interface, and "de-initialize" the provider:
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }



        /// <summary>
        /// Only stores the container. The cast throws InvalidCastException if the object does not
        /// implement UCOMIConnectionPointContainer, and no connection point is looked up until the
        /// first add_.
        /// </summary>
        public _IICImagingControlEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            // Runs Finalize directly; SuppressFinalize then stops the GC from running it again
            // later.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }



    }
}
