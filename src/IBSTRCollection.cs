namespace ICImagingControl
{
    // Summary:
    //     Collection of strings.
    [System.Runtime.InteropServices.TypeLibType(
        System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable |
        System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.Guid("99B44939-BFE1-4083-ADA1-BE703F4B8E00")]
    [System.Runtime.InteropServices.ComImport]
    public interface IBSTRCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Used by For Each constructs to enumerate elements in this collection.
        /// </summary>
        [
            return:
            System.Runtime.InteropServices.MarshalAs(
                System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=
                "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")
        ]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        new System.Collections.IEnumerator GetEnumerator();

        // Summary:
        //     Find a certain item in the collection.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        int FindItem(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.In()]
            string Item);
    }
}
