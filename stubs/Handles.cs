// Stand-in for the handles that the IC Imaging Control COM server (Windows-only, not available here) hands out
// (grabber, DIBs, device contexts): opaque nonzero numbers, each naming what it was handed out for.
using System.Collections.Generic;

namespace ICImagingControl.StandIn
{
    internal static class Handles
    {
        private static readonly Dictionary<int, object> open = new Dictionary<int, object>();
        private static int last;

        internal static int Open(object target)
        {
            lock (open)
            {
                open.Add(++last, target);
                return last;
            }
        }

        // False for a handle that isn't open.
        internal static bool Close(int handle)
        {
            lock (open)
                return open.Remove(handle);
        }
    }
}
