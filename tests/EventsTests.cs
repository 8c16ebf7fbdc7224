/*
 * Checks how the event provider that ComRuntime makes over a server turns handlers into sinks on
 * the server. The server's PressMouse, MoveMouse, ReleaseMouse and Scroll methods raise the
 * events, and seen records what each handler got, in order. In these tests SinkCount follows the
 * events that have handlers: handlers on two events give two sinks, two handlers on one event give
 * one. It drops back when an event's last handler goes or the provider is disposed.
 */
using System;
using System.Collections.Generic;
using ICImagingControl;
using ICImagingControl.StandIn;
using Xunit;

public class EventsTests
{
    private readonly StandInControl server = new StandInControl();
    private readonly _IICImagingControlEvents_Event events;
    private readonly List<string> seen = new List<string>();

    public EventsTests()
    {
        events = ComRuntime.CreateEventProvider(server);
    }

    /// <summary>
    /// The name tells apart which handler got the call, and the arguments are kept in the order
    /// they arrived.
    /// </summary>
    private _IICImagingControlEvents_MouseDownEventHandler Recorder(string name)
    {
        return (button, shift, x, y) => seen.Add(name + " " + button + " " + shift + " " + x + " " + y);
    }

    [Fact]
    public void HandlerGetsRaisedEventsUntilRemovedAndDisposeUnadvisesTheRest()
    {
        var first = Recorder("first");
        events.MouseDown += first;
        server.PressMouse(1, 4, 20, 30);
        Assert.Equal(new[] { "first 1 4 20 30" }, seen);

        events.MouseDown -= first;
        server.PressMouse(2, 0, 5, 6);
        Assert.Single(seen);
        // Removing MouseDown's only handler unadvises its sink, so the press above is not
        // recorded.
        Assert.Equal(0, server.Events.SinkCount);

        events.MouseDown += Recorder("a");
        events.OnVScroll += (x, y) => seen.Add("scroll " + x + " " + y);
        // One sink each for MouseDown and OnVScroll.
        Assert.Equal(2, server.Events.SinkCount);
        ((IDisposable)events).Dispose();
        Assert.Equal(0, server.Events.SinkCount);
        server.PressMouse(1, 0, 1, 1);
        server.ScrollVertically(3, 4);
        Assert.Single(seen);
    }

    [Fact]
    public void EachEventReachesItsOwnHandler()
    {
        events.MouseDown += Recorder("down");
        events.MouseMove += (button, shift, x, y) => seen.Add("move " + button + " " + shift + " " + x + " " + y);
        events.MouseUp += (button, shift, x, y) => seen.Add("up " + button + " " + shift + " " + x + " " + y);
        events.OnHScroll += (x, y) => seen.Add("hscroll " + x + " " + y);
        events.OnVScroll += (x, y) => seen.Add("vscroll " + x + " " + y);
        server.PressMouse(1, 0, 10, 11);
        server.MoveMouse(1, 2, 12, 13);
        server.ReleaseMouse(1, 0, 14, 15);
        server.ScrollHorizontally(16, 17);
        server.ScrollVertically(18, 19);
        Assert.Equal(new[] { "down 1 0 10 11", "move 1 2 12 13", "up 1 0 14 15", "hscroll 16 17", "vscroll 18 19" }, seen);
    }

    [Fact]
    public void RemovingOneHandlerKeepsTheConnectionPointAndRemovingTheLastReleasesIt()
    {
        var first = Recorder("first");
        var second = Recorder("second");
        // Removing a handler that was never added changes nothing and does not throw.
        events.MouseDown -= first;
        events.MouseDown += first;
        events.MouseDown += second;
        events.MouseDown -= first;
        // The sink stays while MouseDown still has a handler.
        Assert.Equal(1, server.Events.SinkCount);
        server.PressMouse(1, 0, 2, 3);
        Assert.Equal(new[] { "second 1 0 2 3" }, seen);

        events.MouseDown -= second;
        Assert.Equal(0, server.Events.SinkCount);
        // A second removal after the last handler is gone is harmless, and adding again advises a
        // new sink.
        events.MouseDown -= second;
        events.MouseDown += first;
        Assert.Equal(1, server.Events.SinkCount);
        server.PressMouse(2, 1, 4, 5);
        Assert.Equal(new[] { "second 1 0 2 3", "first 2 1 4 5" }, seen);
    }
}
