// Stand-in for the parts of the COM runtime that Mono lacks on Linux:
// activation of the project's coclasses over stand-in objects, and the event provider of the control.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ICImagingControl.StandIn
{
    public static class ComRuntime
    {
        internal const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        // What CoCreateInstance does: the project's own COM object of the coclass that the coclass interface T
        // (such as ICImagingControl) names, over a stand-in object bound to the server, the one stand-in control.
        public static T CreateInstance<T>(StandInControl server) where T : class
        {
            var coClass = (CoClassAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(CoClassAttribute));
            if (coClass == null)
                throw new COMException("Not a coclass interface: " + typeof(T), REGDB_E_CLASSNOTREG);
            // Every activation of ICImagingControl gives this same server object, whereas
            // CoCreateInstance creates a new instance on each call.
            return (T)Wrap(server.Create(typeof(T)), coClass.CoClass);
        }

        // What the runtime does for the control's events: create the provider that ComEventInterface names,
        // with the server as its connection point container.
        public static _IICImagingControlEvents_Event CreateEventProvider(object server)
        {
            var eventInterface = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(
                typeof(_IICImagingControlEvents_Event), typeof(ComEventInterfaceAttribute));
            return (_IICImagingControlEvents_Event)Activator.CreateInstance(eventInterface.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { server }, null);
        }

        // The COM object of class comClass over a managed stand-in object.
        internal static object Wrap(object standIn, Type comClass)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(standIn);
            try
            {
                return Marshal.GetTypedObjectForIUnknown(unknown, comClass);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }
    }
}
