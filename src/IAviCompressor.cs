/*
 * Declares the dual COM interface of one video compressor. It has a property that carries the
 * compressor's state as a VARIANT, split into get_ and set_ methods, and a call that opens the
 * compressor's own settings dialog. AviCompressorClass implements it, and the runtime forwards
 * each call to the COM object.
 */
namespace ICImagingControl
{
    // Summary:
    //     Provides access to a suitable video compressor.
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E0E")]
    [System.Runtime.InteropServices.TypeLibType(
        System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable |
        System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IAviCompressor
    {
        // Summary:
        //     Invokes the compressors configuration GUI, if present.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-522)]
        void ShowPropertyPage();

        //
        // Summary:
        //     Gets or sets the current compressors called state.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispId(-521)]
        [System.Runtime.CompilerServices.SpecialName]
        object get_CompressorData();

        /// <summary>
        /// Setter half of the CompressorData property. SpecialName and the shared DispId -521 pair
        /// it with get_CompressorData so the two act as one property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-521)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_CompressorData(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]ref object Data);
    }
}
