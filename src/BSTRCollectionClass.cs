/*
 * Lets .NET code create the COM string collection class, enumerate its strings with foreach and
 * find an item's position. Both members are extern and are forwarded to the COM object by the
 * runtime.
 */
namespace ICImagingControl
{
    // Summary:
    //     Wraps the BSTRCollection CoClass.
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("99B44939-BFE0-4083-ADA1-BE703F4B8E00")]
    [System.Runtime.InteropServices.ClassInterface(
        System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BSTRCollectionClass :
        IBSTRCollection, BSTRCollection, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the COM new-enum member. The custom marshaler adapts the COM enumerator
        /// to IEnumerator for foreach.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [
            return:
            System.Runtime.InteropServices.MarshalAs(
                System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType=
                "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")
        ]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Passes the string to search for as a BSTR and returns the int position chosen by the COM
        /// object; no matching happens in managed code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern int FindItem(
            [System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(
                System.Runtime.InteropServices.UnmanagedType.BStr)]
            string Item);
    }
}
