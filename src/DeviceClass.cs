/*
 * Binds the COM device class, whose only member asks the device for its serial number.
 */
namespace ICImagingControl
{
    // Summary:
    //     Wraps the Device CoClass.
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(
        System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DFF")]
    public class DeviceClass : IDevice, Device
    {
        /// <summary>
        /// Returns a bool from the COM call and passes the serial number back through an out string
        /// marshalled as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-523)]
        public virtual extern bool GetSerialNumber(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            out string SerialNumber);
    }
}
