/*
 * Declares the .NET side of COM objects for image buffers, input channel lists, video format and
 * norm lists, overlay drawing and device property trees. Each type is only a runtime-generated
 * proxy: the classes are ComImport coclasses whose extern InternalCall methods the runtime
 * forwards to the native object named by the class Guid, and the interfaces describe the native
 * method tables. Strings cross as BSTRs and loosely typed values as VARIANTs. Collection types
 * expose DISPID_NEWENUM (-4) so a foreach over them walks the native enumeration. Property lookups
 * start from a property items collection and descend to elements and then to typed property
 * interfaces.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Collections;
namespace ICImagingControl
{
	#region ImageBuffer
	/// <com_coclass name="ImageBuffer" type="Object">
	/// </com_coclass>

	[ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DFB"), ClassInterface(ClassInterfaceType.None)]
	public class ImageBufferClass : IImageBuffer, ImageBuffer
	{
		/// <summary>
		/// Save this buffer to a file
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern void SaveImage([In][MarshalAs(UnmanagedType.BStr)] string Filename);
		/// <summary>
		/// The buffer data is returned as a VARIANT converted to object, so the caller has to
		/// inspect its runtime type before using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetImageData();
		/// <summary>
		/// The argument is passed by reference as a VARIANT, so the native side can change or clear
		/// the caller's own variable when it releases the data.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void ReleaseImageData([In][MarshalAs(UnmanagedType.Struct)] ref object Buffer);
		/// <summary>
		/// The result is a plain 32-bit int, with no handle or pointer type wrapped around it by
		/// the marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern int GetDib();
		/// <summary>
		/// Lock and Unlock are separate native calls, so every Lock needs a matching Unlock on
		/// every path, including when an exception is thrown between them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Lock();
		/// <summary>
		/// Unlocks a buffer which was locked with the lock-function.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void Unlock();
		/// <summary>
		/// Exposed as a native call separate from Unlock, with no parameters, so nothing from an
		/// earlier Lock is passed to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		public virtual extern void ForceUnlock();
		/// <summary>
		/// Create a jpeg file from the buffer data.
		/// </summary>
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveAsJpeg([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In] int qualitiy);
		/// <summary>
		/// Create a bitmap file from the buffer data.
		/// </summary>
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveAsBitmap([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In] ICImagingControlColorformats Colorformat);
	}
	#endregion
	#region ImageBuffers
	/// <com_coclass name="ImageBuffers" type="Object">
	/// </com_coclass>

	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DFD")]
	public class ImageBuffersClass : IImageBuffers, ImageBuffers, IEnumerable
	{
		/// <returns>
		/// Get the IEnumerator of this object</returns>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		public virtual extern IEnumerator GetEnumerator(); 
	}
	#endregion
	#region InputChannels
	/// <com_coclass name="InputChannels" type="Object">
	/// </com_coclass>

	[ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E0D"), ClassInterface(ClassInterfaceType.None)]
	public class InputChannelsClass : IInputChannels, InputChannels, IEnumerable
	{
		/// <summary>
		/// DISPID_NEWENUM; the custom marshaler wraps the native IEnumVARIANT as an IEnumerator,
		/// and this is what makes foreach over the collection work.
		/// </summary>
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		public virtual extern IEnumerator GetEnumerator();
		
		/// <summary>
		/// The name is sent to the native side as a BSTR, and the int it returns is exactly what
		/// the native call produced.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern int FindIndex([MarshalAs(UnmanagedType.BStr), In] string DeviceName);
	}
	#endregion

	#region IVideoFormats
	/// <com_interface guid="99B44937-BFE0-4083-ADA1-BE703F4B8E04">
	/// </com_interface>
	[ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E04"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IVideoFormats : IEnumerable
	{
		/// <summary>
		/// The new modifier hides IEnumerable.GetEnumerator, so the marshaled DISPID_NEWENUM
		/// version is the one bound to this interface.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();
		
		/// <summary>
		/// The method takes a format string and not an object, so lookup depends on an exact string
		/// match performed natively.
		/// </summary>
		[DispId(2)]
		int FindIndex([MarshalAs(UnmanagedType.BStr), In] string VideoFormatString);

	}
	#endregion
	#region IVideoNorms
	/// <com_interface guid="99B44937-BFE0-4083-ADA1-BE703F4B8E08">
	/// </com_interface>
	[ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E08"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IVideoNorms : IEnumerable
	{
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Declares the same DispId 2 lookup shape as the other collections here, taking a BSTR and
		/// returning an int.
		/// </summary>
		[DispId(2)]
		int FindIndex([MarshalAs(UnmanagedType.BStr), In] string DeviceName);
	}
	#endregion
	#region IOverlayBitmap
	/// <com_interface guid="99B44937-BFE0-4083-ADA1-BE703F4B8E14">
	/// </com_interface>
	[ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E14"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IOverlayBitmap
	{
		/// <summary>
		/// The runtime maps members of a ComImport interface to native slots in declaration order,
		/// so inserting or reordering members here changes which native method each call reaches.
		/// </summary>
		[DispId(4)]
		int GetDC();
		/// <summary>
		/// Takes an int of the same type GetDC returns, so the value goes back unchanged.
		/// </summary>
		[DispId(5)]
		void ReleaseDC([In] int DC);
		/// <summary>
		/// Colors and coordinates are passed as plain ints, and the text is marshaled as a BSTR.
		/// </summary>
		[DispId(10)]
		void DrawText([In] int TextForeColor, [In] int x, [In] int y, [In][MarshalAs(UnmanagedType.BStr)]string Text);
		[DispId(11)]
		void DrawLine([In] int Color, [In] int XStart, [In] int YStart, [In] int XEnd, [In] int YEnd);
		[DispId(12)]
		void DrawSolidRect([In] int Color, [In] int x0, [In] int y0, [In] int x1, [In] int y1);
		[DispId(13)]
		void Fill([In] int Color);
		[DispId(14)]
		void DrawFrameRect([In] int Color, [In] int x0, [In] int y0, [In] int x1, [In] int y1);
		[DispId(15)]
		void DrawSolidEllipse([In] int Color, [In] int x0, [In] int y0, [In] int x1, [In] int y1);
		[DispId(16)]
		void DrawFrameEllipse([In] int Color, [In] int x0, [In] int y0, [In] int x1, [In] int y1);
	}
	#endregion
	#region OverlayBitmap
	/// <com_coclass name="OverlayBitmap" type="Object" cimplements="IOverlayBitmap">
	/// </com_coclass>

	[ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E15"), ClassInterface(ClassInterfaceType.None)]
	public class OverlayBitmapClass : IOverlayBitmap, OverlayBitmap
	{
		/// <summary>
		/// The DispIds on these class members repeat the ones on IOverlayBitmap, which keeps
		/// late-bound and interface calls pointing at the same native method.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetDC();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void ReleaseDC([In] int DC);
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DrawText([In] int TextForeColor, [In] int x, [In] int y, [In][MarshalAs(UnmanagedType.BStr)] string Text);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		public virtual extern void DrawLine([In] int Color, [In] int XStart, [In] int YStart, [In] int XEnd, [In] int YEnd);
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DrawSolidRect([In] int Color, [In] int x0, [In] int y0, [In] int x1, [In] int y1);
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Fill([In] int Color);
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DrawFrameRect([In] int Color, [In] int x0, [In] int y0, [In] int x1, [In] int y1);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		public virtual extern void DrawSolidEllipse([In] int Color, [In] int x0, [In] int y0, [In] int x1, [In] int y1);
		[DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DrawFrameEllipse([In] int Color, [In] int x0, [In] int y0, [In] int x1, [In] int y1);
	}
	#endregion
	#region IVCDPropertyItem
	/// <com_interface guid="99B44938-BFE1-4083-ADA1-BE703F4B8E01">
	/// </com_interface>
	[ComImport, Guid("99B44938-BFE1-4083-ADA1-BE703F4B8E01"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
	public interface IVCDPropertyItem
	{
		/// <summary>
		/// This interface declares only Update, Save and Load, so anything else on a property item
		/// has to be reached through another type.
		/// </summary>
		[DispId(4)]
		void Update();
		/// <summary>
		/// The BSTR is passed by ref so the native side can write the saved string back into the
		/// caller's variable. Hidden from type library browsers by FHidden.
		/// </summary>
		[DispId(5), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void Save([MarshalAs(UnmanagedType.BStr)] ref string pXmlStr);
		/// <summary>
		/// Also hidden by FHidden. The string is passed in only, so nothing is written back to the
		/// caller.
		/// </summary>
		[DispId(6), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void Load([MarshalAs(UnmanagedType.BStr)] string dataStr);
	}
	#endregion
	#region IVCDPropertyInterface
	/// <com_interface guid="99B44938-BFE1-4083-ADA1-BE703F4B8E05">
	/// </com_interface>
	[ComImport, Guid("99B44938-BFE1-4083-ADA1-BE703F4B8E05"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("InterfaceID")]
	public interface IVCDPropertyInterface
	{
		/// <summary>
		/// DefaultMember names InterfaceID as the default member, but that member is not declared
		/// on this interface.
		/// </summary>
		[DispId(5)]
		void Update();
	}
	#endregion

	#region IVCDPropertyElement
	/// <com_interface guid="99B44938-BFE1-4083-ADA1-BE703F4B8E03">
	/// </com_interface>
	[ComImport, Guid("99B44938-BFE1-4083-ADA1-BE703F4B8E03"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IVCDPropertyElement : IEnumerable
	{
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// The result is marshaled as a COM interface pointer and typed as the VCDPropertyInterface
		/// coclass interface.
		/// </summary>
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		VCDPropertyInterface FindInterface([MarshalAs(UnmanagedType.BStr), In] string InterfaceID);
		[DispId(7)]
		void Update();
	}
	#endregion
	#region IVCDPropertyElements
	/// <com_interface guid="99B44938-BFE1-4083-ADA1-BE703F4B8E02">
	/// </com_interface>
	[ComImport, Guid("99B44938-BFE1-4083-ADA1-BE703F4B8E02"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IVCDPropertyElements : IEnumerable
	{
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();
		
		/// <summary>
		/// Lookups go one level at a time, from elements by ElementID down to interfaces by
		/// InterfaceID, each returned as a COM interface pointer.
		/// </summary>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		VCDPropertyElement FindElement([MarshalAs(UnmanagedType.BStr), In] string ElementID);
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		VCDPropertyInterface FindInterface([MarshalAs(UnmanagedType.BStr), In] string InterfacePath);
	}
	#endregion
	#region IVCDPropertyItems
	/// <com_interface guid="99B44938-BFE1-4083-ADA1-BE703F4B8E00">
	/// </com_interface>
	[ComImport, Guid("99B44938-BFE1-4083-ADA1-BE703F4B8E00"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IVCDPropertyItems : IEnumerable
	{
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Hidden from browsers; it takes a VCDPropertyItem as an in-only interface pointer.
		/// </summary>
		[DispId(2), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void Add([MarshalAs(UnmanagedType.Interface), In] VCDPropertyItem pItem);
		[DispId(3)]
		void Update();
		/// <summary>
		/// Returns the saved state as a single BSTR. Feeding that same string to Load below is the
		/// symmetric call.
		/// </summary>
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Save();
		[DispId(5)]
		void Load([MarshalAs(UnmanagedType.BStr), In] string LoadString);
		/// <summary>
		/// C# cannot declare a named property with a parameter, so the indexed Supported property
		/// getter is exposed as an ordinary method that callers invoke by this name.
		/// </summary>
		[DispId(6)]
		bool get_Supported([MarshalAs(UnmanagedType.BStr), In] string ItemName);

		/// <summary>
		/// FindItem, FindElement and FindInterface on this collection take an ID or path BSTR and
		/// return the matching COM interface.
		/// </summary>
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		VCDPropertyItem FindItem([MarshalAs(UnmanagedType.BStr), In] string ItemID);
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.Interface)]
		VCDPropertyElement FindElement([MarshalAs(UnmanagedType.BStr), In] string ElementPath);
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		VCDPropertyInterface FindInterface([MarshalAs(UnmanagedType.BStr), In] string InterfacePath);
	}
	#endregion
	#region IVCDRangeProperty
	/// <com_interface guid="99B44940-BFE1-4083-ADA1-BE703F4B8E03">
	/// </com_interface>
	[ComImport, Guid("99B44940-BFE1-4083-ADA1-BE703F4B8E03"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("InterfaceID")]
	public interface IVCDRangeProperty : IVCDPropertyInterface
	{
		/// <summary>
		/// Inherited members get no slots in a derived ComImport interface's table, so Update is
		/// redeclared here with new at DispId 5 to keep its slot.
		/// </summary>
		[DispId(5)]
		new void Update();
	}
	#endregion
	#region IVCDSwitchProperty
	/// <com_interface guid="99B44940-BFE1-4083-ADA1-BE703F4B8E04">
	/// </com_interface>
	[ComImport, Guid("99B44940-BFE1-4083-ADA1-BE703F4B8E04"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("InterfaceID")]
	public interface IVCDSwitchProperty : IVCDPropertyInterface
	{
		/// <summary>
		/// Redeclared for the same reason as on IVCDRangeProperty, with DispId 5 kept.
		/// </summary>
		[DispId(5)]
		new void Update();
	}
	#endregion
	#region IVCDAbsoluteValueProperty
	/// <com_interface guid="99B44940-BFE1-4083-ADA1-BE703F4B8E08">
	/// </com_interface>
	[ComImport, Guid("99B44940-BFE1-4083-ADA1-BE703F4B8E08"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("InterfaceID")]
	public interface IVCDAbsoluteValueProperty : IVCDPropertyInterface
	{
		[DispId(5)]
		new void Update();
	}
	#endregion
	#region IVCDButtonProperty
	/// <com_interface guid="99B44940-BFE1-4083-ADA1-BE703F4B8E05">
	/// </com_interface>
	[ComImport, Guid("99B44940-BFE1-4083-ADA1-BE703F4B8E05"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("InterfaceID")]
	public interface IVCDButtonProperty : IVCDPropertyInterface
	{
		/// <summary>
		/// Update comes before Push here, so its native slot stays ahead of the button-specific
		/// method.
		/// </summary>
		[DispId(5)]
		new void Update();
		/// <summary>
		/// Push is the only member this interface adds beyond Update.
		/// </summary>
		[DispId(11)]
		void Push();
	}
	#endregion
	#region IVCDMapStringsProperty
	/// <com_interface guid="99B44940-BFE1-4083-ADA1-BE703F4B8E06">
	/// </com_interface>
	[ComImport, Guid("99B44940-BFE1-4083-ADA1-BE703F4B8E06"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("InterfaceID")]
	public interface IVCDMapStringsProperty : IVCDRangeProperty
	{
		/// <summary>
		/// Derives from IVCDRangeProperty, not directly from IVCDPropertyInterface, and still has
		/// to redeclare Update for its own slot.
		/// </summary>
		[DispId(5)]
		new void Update();
	}
	#endregion	
	#region VCDAbsoluteValueProperty
	/// <com_coclass name="VCDAbsoluteValueProperty" type="Object" cimplements="IVCDAbsoluteValueProperty">
	/// </com_coclass>

	[ComImport, DefaultMember("InterfaceID"), Guid("99B44940-BFE0-4083-ADA1-BE703F4B8E08"), ClassInterface(ClassInterfaceType.None)]
	public class VCDAbsoluteValuePropertyClass : IVCDAbsoluteValueProperty, VCDAbsoluteValueProperty
	{
		
		/// <summary>
		/// Creating this class with new asks COM for the coclass with the Guid above. Update then
		/// forwards to that native object.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();
	}
	#endregion
	#region VCDButtonProperty
	/// <com_coclass name="VCDButtonProperty" type="Object" cimplements="IVCDButtonProperty">
	/// </com_coclass>

	[ComImport, Guid("99B44940-BFE0-4083-ADA1-BE703F4B8E05"), ClassInterface(ClassInterfaceType.None), DefaultMember("InterfaceID")]
	public class VCDButtonPropertyClass : IVCDButtonProperty, VCDButtonProperty
	{
		/// <summary>
		/// The DispIds 5 and 11 on these members match those on IVCDButtonProperty.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();
		/// <summary>
		/// Forwarded straight to the native object, with no arguments and no result.
		/// </summary>
		[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Push();
	}
	#endregion
}
