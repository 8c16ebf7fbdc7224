/*
 * Declares managed wrappers for COM classes and an event-sink interface, so .NET code can call an
 * imaging control's property tree, video formats and norms. Each class is a ComImport coclass
 * whose methods are extern with InternalCall, so they have no managed body and the runtime
 * forwards every call to the COM object. Collection classes expose DispId -4, the standard
 * new-enum ID, through a custom marshaler that wraps the COM enumerator as an IEnumerator, which
 * lets foreach work. The delegates have the same parameter lists as the methods of the dispatch
 * event interface at the end.
 */
namespace ICImagingControl {
	/// <summary>
	/// ComImport ties this class to the registered COM class with the GUID below.
	/// ClassInterfaceType.None stops a class interface being generated, so callers reach the object
	/// only through the interfaces it lists. DefaultMember names InterfaceID as the member
	/// late-bound callers use when they give no name.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMemberAttribute("InterfaceID")]
	[System.Runtime.InteropServices.GuidAttribute("99B44940-BFE0-4083-ADA1-BE703F4B8E06")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class VCDMapStringsPropertyClass : IVCDMapStringsProperty, VCDMapStringsProperty {
		/// <summary>
		/// DispIds are scoped to each interface, so the value 5 here does not clash with the same
		/// ID on the other classes. Changing it would send the call to a different COM member.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void Update();
	}
	/// <summary>
	/// Same coclass pattern as the class above. This one adds enumeration, so it also implements
	/// IEnumerable alongside its two COM interfaces.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("99B44938-BFE0-4083-ADA1-BE703F4B8E03")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class VCDPropertyElementClass : IVCDPropertyElement, VCDPropertyElement, System.Collections.IEnumerable {
		/// <summary>
		/// DispId -4 is the COM new-enum ID. The custom marshaler converts the returned COM
		/// enumerator into a managed IEnumerator, so foreach over this object walks the COM
		/// collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// The string crosses to COM as a BSTR, and the result is marshaled back as a COM interface
		/// pointer typed as VCDPropertyInterface. What comes back for an unknown ID is decided by
		/// the COM side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern VCDPropertyInterface FindInterface([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InterfaceID);
		/// <summary>
		/// On this class Update sits at DispId 7, not the 5 used elsewhere. Each interface numbers
		/// its own members, so the IDs must match this coclass's type information exactly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		public virtual extern void Update();
	}
	/// <summary>
	/// Enumerable coclass wrapper that carries two lookups: one returns an element, the other
	/// returns an interface.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("99B44938-BFE0-4083-ADA1-BE703F4B8E02")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class VCDPropertyElementsClass : IVCDPropertyElements, VCDPropertyElements, System.Collections.IEnumerable {
		/// <summary>
		/// Same new-enum pattern as above: COM's enumerator is wrapped so managed code can iterate
		/// with foreach.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// The ID string is passed in as a BSTR, and the element comes back as a COM interface
		/// pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern VCDPropertyElement FindElement([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ElementID);
		/// <summary>
		/// The parameter here is named InterfacePath, while the element-level lookup names its
		/// parameter InterfaceID. Both are passed as BSTR input only.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern VCDPropertyInterface FindInterface([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InterfacePath);
	}
	/// <summary>
	/// Non-enumerable coclass wrapper. Like the first class, its default member for late binding is
	/// InterfaceID.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMemberAttribute("InterfaceID")]
	[System.Runtime.InteropServices.GuidAttribute("99B44938-BFE0-4083-ADA1-BE703F4B8E05")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class VCDPropertyInterfaceClass : IVCDPropertyInterface, VCDPropertyInterface {
		/// <summary>
		/// Extern forwarder at DispId 5. The runtime dispatches it to the COM object, and this
		/// class has no managed logic.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void Update();
	}
	/// <summary>
	/// Coclass wrapper whose default member is Name, unlike the wrappers that default to
	/// InterfaceID. It carries hidden string-based Save and Load members.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMemberAttribute("Name")]
	[System.Runtime.InteropServices.GuidAttribute("99B44938-BFE0-4083-ADA1-BE703F4B8E01")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class VCDPropertyItemClass : IVCDPropertyItem, VCDPropertyItem {
		/// <summary>
		/// DispId 4 is specific to this class's interface. Update does not share the ID 5 used by
		/// Update on the other wrappers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void Update();
		/// <summary>
		/// FHidden marks this member as hidden in type-library browsers. The string is passed by
		/// reference as a BSTR, so the COM side can write a new string back into the caller's
		/// variable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		public virtual extern void Save([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pXmlStr);
		/// <summary>
		/// Takes the string in by value as a BSTR. It is the input counterpart of the ref-parameter
		/// Save above and is also hidden from browsers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		public virtual extern void Load([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dataStr);
	}
	/// <summary>
	/// Enumerable coclass wrapper that holds items. It offers add, update, save and load, a
	/// per-name support query, and lookups that return an item, an element or an interface.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("99B44938-BFE0-4083-ADA1-BE703F4B8E00")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class VCDPropertyItemsClass : IVCDPropertyItems, VCDPropertyItems, System.Collections.IEnumerable {
		/// <summary>
		/// New-enum entry point wrapped as an IEnumerator, so foreach walks the items held by the
		/// COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// Hidden member that passes an item in as a COM interface pointer. Any object passed must
		/// be castable to the VCDPropertyItem interface for marshaling to succeed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern void Add([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] VCDPropertyItem pItem);
		/// <summary>
		/// Extern forwarder at DispId 3, dispatched to the COM object with no managed logic.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void Update();
		/// <summary>
		/// Unlike the item-level Save, this one returns its string as a BSTR return value rather
		/// than writing into a ref parameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string Save();
		/// <summary>
		/// Input-only BSTR. All handling of the string's content happens on the COM side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void Load([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LoadString);
		/// <summary>
		/// SpecialName plus the get_ prefix make this the getter of a parameterized property. The
		/// item name goes in as a BSTR, and the COM result is converted to a managed bool.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		public virtual extern bool get_Supported([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ItemName);
		/// <summary>
		/// Looks up a single item by ID string. The result is marshaled as a COM interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern VCDPropertyItem FindItem([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ItemID);
		/// <summary>
		/// The parameter here is named ElementPath. The lookup on the elements collection names it
		/// ElementID instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern VCDPropertyElement FindElement([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ElementPath);
		/// <summary>
		/// Same shape as the FindInterface on the elements class, but dispatched through DispId 9
		/// of this class's interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern VCDPropertyInterface FindInterface([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InterfacePath);
	}
	/// <summary>
	/// Non-enumerable coclass wrapper that defaults to InterfaceID for late binding. The attribute
	/// order differs from the earlier classes, but attribute order has no effect.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("99B44940-BFE0-4083-ADA1-BE703F4B8E03")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Reflection.DefaultMemberAttribute("InterfaceID")]
	public class VCDRangePropertyClass : IVCDRangeProperty, VCDRangeProperty {
		/// <summary>
		/// Extern forwarder at DispId 5, dispatched to the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void Update();
	}
	/// <summary>
	/// Same shape as the class above, bound to its own GUID and interfaces.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("99B44940-BFE0-4083-ADA1-BE703F4B8E04")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Reflection.DefaultMemberAttribute("InterfaceID")]
	public class VCDSwitchPropertyClass : IVCDSwitchProperty, VCDSwitchProperty {
		/// <summary>
		/// Extern forwarder at DispId 5, dispatched to the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void Update();
	}
	/// <summary>
	/// Enumerable coclass wrapper with a string-to-index lookup.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("99B44937-BFE0-4083-ADA1-BE703F4B8E05")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class VideoFormatsClass : IVideoFormats, VideoFormats, System.Collections.IEnumerable {
		/// <summary>
		/// New-enum entry point wrapped as a managed IEnumerator for foreach.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// The string goes in as a BSTR, and the COM result is returned as a plain int. What the
		/// index means for a string that does not match is set by the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern int FindIndex([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VideoFormatString);
	}
	/// <summary>
	/// Same shape as the class above: enumeration plus a string-to-index lookup.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("99B44937-BFE0-4083-ADA1-BE703F4B8E09")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class VideoNormsClass : IVideoNorms, VideoNorms, System.Collections.IEnumerable {
		/// <summary>
		/// New-enum entry point wrapped as a managed IEnumerator for foreach.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// The parameter is named DeviceName. It is passed as an input BSTR, and the result comes
		/// back as an int.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern int FindIndex([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DeviceName);
	}
	/// <summary>
	/// ComVisible(false) keeps these delegate types out of what COM can see. Each delegate's
	/// parameters match the event interface method of the same event name, so a handler receives
	/// exactly the values COM sends.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IICImagingControlEvents_DeviceLostEventHandler();
	/// <summary>
	/// The single int argument matches ImageAvailable's BufferIndex parameter.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IICImagingControlEvents_ImageAvailableEventHandler([System.Runtime.InteropServices.In] int BufferIndex);
	/// <summary>
	/// Mouse delegates take 16-bit short coordinates, matching the event interface. Widening them
	/// to int would no longer match the COM signature.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IICImagingControlEvents_MouseDownEventHandler([System.Runtime.InteropServices.In] int Button, [System.Runtime.InteropServices.In] int Shift, [System.Runtime.InteropServices.In] short XPos, [System.Runtime.InteropServices.In] short YPos);
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IICImagingControlEvents_MouseMoveEventHandler([System.Runtime.InteropServices.In] int Button, [System.Runtime.InteropServices.In] int Shift, [System.Runtime.InteropServices.In] short XPos, [System.Runtime.InteropServices.In] short YPos);
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IICImagingControlEvents_MouseUpEventHandler([System.Runtime.InteropServices.In] int Button, [System.Runtime.InteropServices.In] int Shift, [System.Runtime.InteropServices.In] short XPos, [System.Runtime.InteropServices.In] short YPos);
	/// <summary>
	/// Scroll delegates take int positions rather than short, matching OnHScroll and OnVScroll
	/// below.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IICImagingControlEvents_OnHScrollEventHandler([System.Runtime.InteropServices.In] int XPos, [System.Runtime.InteropServices.In] int YPos);
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IICImagingControlEvents_OnVScrollEventHandler([System.Runtime.InteropServices.In] int XPos, [System.Runtime.InteropServices.In] int YPos);
	/// <summary>
	/// The overlay arrives as a COM interface pointer, followed by two doubles for the sample start
	/// and end times.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public delegate void _IICImagingControlEvents_OverlayUpdateEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OverlayBitmap Overlay, [System.Runtime.InteropServices.In] double SampleStartTime, [System.Runtime.InteropServices.In] double SampleEndTime);
	/// <summary>
	/// InterfaceIsIDispatch means COM raises these events through IDispatch::Invoke by DispId, not
	/// through vtable slots. So the order of declaration does not matter, but the DispIds must
	/// match the source's type information.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.GuidAttribute("99B44937-BFE0-4083-ADA1-BE703F4B8DE9")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IICImagingControlEvents {
		/// <summary>
		/// The three mouse events take DispIds 1 to 3 and share one parameter shape: two ints
		/// followed by two shorts.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void MouseDown(
			[System.Runtime.InteropServices.In] int Button, 
			[System.Runtime.InteropServices.In] int Shift, 
			[System.Runtime.InteropServices.In] short XPos, 
			[System.Runtime.InteropServices.In] short YPos);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		void MouseUp(
			[System.Runtime.InteropServices.In] int Button, 
			[System.Runtime.InteropServices.In] int Shift, 
			[System.Runtime.InteropServices.In] short XPos, 
			[System.Runtime.InteropServices.In] short YPos);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void MouseMove(
			[System.Runtime.InteropServices.In] int Button, 
			[System.Runtime.InteropServices.In] int Shift, 
			[System.Runtime.InteropServices.In] short XPos, 
			[System.Runtime.InteropServices.In] short YPos);
		/// <summary>
		/// Receives a single int buffer index at DispId 4.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void ImageAvailable([System.Runtime.InteropServices.In] int BufferIndex);
		/// <summary>
		/// Takes no arguments and sits at DispId 5.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void DeviceLost();
		/// <summary>
		/// Declared after DispId 5 but numbered 7. The scroll events take 7 and 8, leaving 6 to the
		/// overlay event declared last.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		void OnHScroll(
			[System.Runtime.InteropServices.In] int XPos, 
			[System.Runtime.InteropServices.In] int YPos);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		void OnVScroll(
			[System.Runtime.InteropServices.In] int XPos, 
			[System.Runtime.InteropServices.In] int YPos);
		/// <summary>
		/// DispId 6 sits between the IDs of DeviceLost and OnHScroll even though this method is
		/// declared last. Dispatch matches by ID, so moving the declaration is harmless, but
		/// renumbering it would misroute the event.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		void OverlayUpdate(
			[System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] OverlayBitmap Overlay, 
			[System.Runtime.InteropServices.In] double SampleStartTime, 
			[System.Runtime.InteropServices.In] double SampleEndTime);
	}
}
