/*
 * Lets .NET code create and call the COM class for a single AVI compressor. Every method is
 * extern, so the runtime forwards each call to the COM object. The compressor's state is read and
 * written through a get/set pair that shares one dispatch ID, and ShowPropertyPage opens the
 * compressor's own settings dialog.
 */
namespace ICImagingControl
{
    // Summary:
    //     The CoClass for the AviCompressor interface. Wraps the IAviCompressor
    //     interface.
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(
        System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E0F")]
    public class AviCompressorClass : IAviCompressor, AviCompressor
    {
        /// <summary>
        /// The state comes back as a VARIANT marshalled to object. The setter below shares DispId
        /// -521 because both methods are accessors of one property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-521)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_CompressorData();

        /// <summary>
        /// The value is marshalled to COM as a VARIANT, and the In attribute marks it as input to
        /// the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(-521)]
        public virtual extern void set_CompressorData(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            ref object Data);

        /// <summary>
        /// Calls straight through to the COM object, so any dialog is shown by that object rather
        /// than by managed code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-522)]
        public virtual extern void ShowPropertyPage();
    }
}
