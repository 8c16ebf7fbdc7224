namespace ICImagingControl
{
    // Summary:
    //     Collection of the available video compressors.
    [System.Runtime.InteropServices.TypeLibType(
        System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable |
        System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E10")]
    [System.Runtime.InteropServices.ComImport]
    public interface IAviCompressors : System.Collections.IEnumerable
    {
        /// <summary>
        /// Used by For Each constructs to enumerate elements in this collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [
            return:
            System.Runtime.InteropServices.MarshalAs(
                System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=
                "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")
        ]
        [System.Runtime.InteropServices.DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();

        // Summary:
        //     Find a certain compressor in the collection.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        int FindIndex(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.In()]
            string DeviceName);
    }
}
