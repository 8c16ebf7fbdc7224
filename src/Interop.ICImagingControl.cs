/*
 * Declares the managed COM interop surface for a native imaging control. It covers a creatable
 * coclass wrapper, the dual interface it implements, collection and image-buffer interfaces, and
 * enums for colour formats and error codes. Calls on ICImagingControlClass carry no managed body:
 * the runtime forwards each one to the COM object, marshalling strings as BSTRs and objects as
 * VARIANTs. By default a failing HRESULT from any of these interfaces is raised as a COMException,
 * whose int HResult can be cast to ICImagingControlErrors for comparison. Subscribing to the
 * class's events makes the runtime connect a sink to the source interface named on the class.
 */
namespace ICImagingControl
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes `new ICImagingControlClass()` create the COM object rather
    /// than a managed instance. ClassInterfaceType.None means no class interface is generated, so
    /// callers reach the object only through the interfaces it implements.
    /// </summary>
    [ComImport, Guid("F3571A23-3781-4A83-903B-30B9ABD49AC6"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ICImagingControl._IICImagingControlEvents"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ICImagingControlClass : IICImagingControl, ICImagingControl, _IICImagingControlEvents_Event
    {
        /// <summary>
        /// Each extern InternalCall method here has no managed body and is dispatched by the
        /// runtime to the COM object. Its DispId matches its counterpart in IICImagingControl, so
        /// changing one side without the other makes late-bound and early-bound calls disagree.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Refresh();
        /// <summary>
        /// The argument and the result both cross as BSTRs. The marshaler allocates the outgoing
        /// string and frees the returned one, so the caller only ever sees a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string DeviceNext([In, MarshalAs(UnmanagedType.BStr)] string CurrentValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void LiveStart();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void LiveStop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VideoFormatNext([In, MarshalAs(UnmanagedType.BStr)] string CurrentValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VideoNormNext([In, MarshalAs(UnmanagedType.BStr)] string CurrentValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string InputChannelNext([In, MarshalAs(UnmanagedType.BStr)] string CurrentValue);
        /// <summary>
        /// The file name is passed through unchanged as a BSTR. Any path validation happens in the
        /// COM object, and a failure comes back as a COMException.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x16)]
        public virtual extern void MemorySaveImage([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        /// <summary>
        /// SequenceLength crosses as a plain 32-bit int with no managed range check, so zero or
        /// negative values reach the COM object as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x17)]
        public virtual extern void MemorySaveImageSequence([In] int SequenceLength, [In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x18)]
        public virtual extern void MemorySnapImage();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x19)]
        public virtual extern void MemorySnapImageSequence([In] int ImageCount);
        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT. The boxed managed type the
        /// caller receives depends on the VARIANT type the COM object fills in, so inspect it
        /// before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object MemoryGetImageData();
        /// <summary>
        /// The VARIANT is passed by reference in both directions. The call can replace the caller's
        /// variable, and other references to the old value are not updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1b)]
        public virtual extern void MemoryReleaseImageData([In, MarshalAs(UnmanagedType.Struct)] ref object Buffer);
        /// <summary>
        /// The result is a bare 32-bit int. Nothing on the managed side wraps it, tracks it or
        /// releases what it refers to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1c)]
        public virtual extern int MemoryGetDib();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string AviCompressorNext([In, MarshalAs(UnmanagedType.BStr)] string CurrentValue);
        /// <summary>
        /// Both strings are sent as separate BSTRs in the order given, file name first and
        /// compressor second. Swapping them still compiles, because both parameters have the same
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void AviStartCapture([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, MarshalAs(UnmanagedType.BStr)] string Compressor);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1f)]
        public virtual extern void AviStopCapture();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x8b)]
        public virtual extern void Display();
        /// <summary>
        /// UnmanagedType.Interface passes the argument as a COM interface pointer. The COM object
        /// receives a reference to the same buffer, not a copy of its pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(140)]
        public virtual extern void DisplayImageBuffer([In, MarshalAs(UnmanagedType.Interface)] ImageBuffer ImageBufferToDisplay);
        /// <summary>
        /// FHidden only hides this method from type-library browsers. It stays callable through the
        /// vtable and through IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xb7), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int GetGrabberPtr();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xb8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveDeviceState();
        /// <summary>
        /// In a COM interface a bool parameter marshals as VARIANT_BOOL by default, so true arrives
        /// as -1 and false as 0. The parameter named String is legal because the C# keyword is
        /// lowercase.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xb9)]
        public virtual extern void LoadDeviceState([In, MarshalAs(UnmanagedType.BStr)] string String, [In] bool OpenDev);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xba)]
        public virtual extern void SaveDeviceStateToFile([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xbb)]
        public virtual extern void LoadDeviceStateFromFile([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] bool OpenDev);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0xbd)]
        public virtual extern void ShowPropertyDialog();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(190)]
        public virtual extern void ShowDeviceSettingsDialog();
        /// <summary>
        /// These events are extern, so add and remove have no managed body. The runtime wires them
        /// to the COM object's event source, and the first subscription is what establishes the
        /// connection.
        /// </summary>
        public virtual extern event _IICImagingControlEvents_MouseDownEventHandler MouseDown;
        public virtual extern event _IICImagingControlEvents_MouseUpEventHandler MouseUp;
        public virtual extern event _IICImagingControlEvents_MouseMoveEventHandler MouseMove;
        public virtual extern event _IICImagingControlEvents_ImageAvailableEventHandler ImageAvailable;
        public virtual extern event _IICImagingControlEvents_DeviceLostEventHandler DeviceLost;
        public virtual extern event _IICImagingControlEvents_OverlayUpdateEventHandler OverlayUpdate;
        public virtual extern event _IICImagingControlEvents_OnHScrollEventHandler OnHScroll;
        public virtual extern event _IICImagingControlEvents_OnVScrollEventHandler OnVScroll;
    }

    /// <summary>
    /// Numbering starts at 1, so default(ICImagingControlColorformats), which is 0, is not a named
    /// member. It would still marshal as the int 0 if passed uninitialised.
    /// </summary>
    public enum ICImagingControlColorformats
    {
        ICRGB32 = 1,
        ICRGB24 = 2,
        ICRGB565 = 3,
        ICRGB555 = 4,
        ICY8 = 5,
        ICUYVY = 6
    }

    /// <summary>
    /// The members are not sorted by value. All of them are negative except ICError_NOERROR, so for
    /// example ICError_UNKNOWN is -2146828287 and ICError_DSHOWLIB_EXCEPTION is one above it at
    /// -2146828286.
    /// </summary>
    public enum ICImagingControlErrors
    {
        ICError_AUTOMATION_ENABLED = -2146828280,
        ICError_AUTOMATION_NOT_AVAILABLE = -2146828272,
        ICError_AVI_MODE_RUNNING = -2146828187,
        ICError_COMPONENT_NOT_FOUND = -2146828258,
        ICError_DEVICE_INVALID = -2146828275,
        ICError_DEVICE_NOT_FOUND = -2146828271,
        ICError_DRIVER_INSTALLATION = -2146828274,
        ICError_DSHOWLIB_EXCEPTION = -2146828286,
        ICError_FUNC_NOT_AVAIL_IN_LIVEMODE = -2146828269,
        ICError_FUNC_ONLY_AVAIL_IN_LIVEMODE = -2146828268,
        ICError_INCOMPATIBLE_VERSION = -2146828256,
        ICError_INCOMPLETE = -2146828254,
        ICError_INVALID_MEMBUFFER = -2146828278,
        ICError_INVALID_PARAM_VAL = -2146828281,
        ICError_ITEM_DOES_NOT_FIT_TO_DEV = -2146828270,
        ICError_MODE_ALREADY_ACTIVE = -2146828277,
        ICError_NO_CODECS_FOUND = -2146828257,
        ICError_NO_CURRENT_VALUE = -2146828279,
        ICError_NO_DEVICE_OPENED = -2146828276,
        ICError_NO_EXTERNALTRANSPORT_AVAILABLE = -2146828262,
        ICError_NO_FRAMEGRABBER_SINK = -2146828266,
        ICError_NO_VIDEO_HARDWARE_FOUND = -2146828282,
        /// <summary>
        /// This is the only positive member, 0xa0000 or 655360. A check such as `value &lt; 0`
        /// therefore separates it from every other member.
        /// </summary>
        ICError_NOERROR = 0xa0000,
        ICError_NOT_AVALILABLE_WITH_CURRENT_DEVICE = -2146828273,
        ICError_NOT_INITIALIZED = -2146828267,
        ICError_OPTION_NOT_AVAILABLE = -2146828259,
        ICError_OUT_OF_MEMORY = -2146828284,
        ICError_PASSED_DATA_DOES_NOT_FIT_TO_COMPRESSOR = -2146828260,
        ICError_READ_ERROR = -2146828255,
        ICError_SERIALNUMBER_INVALID = -2146828265,
        ICError_TIMEOUT_PREMATURLY_ELAPSED = -2146828261,
        ICError_UNEXPECTED_DSHOWLIB_BEHAVIOUR = -2146828285,
        ICError_UNEXPECTED_SINKFORMAT_CHANGE = -2146828263,
        ICError_UNKNOWN = -2146828287,
        ICError_VIDEOFORMAT_INVALID = -2146828264,
        ICError_WRITE_ERROR = -2146828283
    }

    /// <summary>
    /// FDual together with FDispatchable means the interface is reachable both by vtable and by
    /// IDispatch. Early-bound calls use declaration order as slot order, so inserting or reordering
    /// members shifts every later slot.
    /// </summary>
    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DFE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDevice
    {
        /// <summary>
        /// PreserveSig is not set, so the bool is the method's final retval and not an HRESULT, and
        /// a failing HRESULT throws instead. The out BSTR is converted to a managed string and
        /// freed by the marshaler.
        /// </summary>
        [DispId(-523)]
        bool GetSerialNumber([MarshalAs(UnmanagedType.BStr)] out string SerialNumber);
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E12"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDeviceFrameRates : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so that foreach works, and `new` hides
        /// IEnumerable.GetEnumerator so this slot is the one used.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The value crosses as a 4-byte single. A double such as 29.97 narrows to the nearest
        /// float before the comparison happens.
        /// </summary>
        [DispId(2)]
        int FindIndex([In] float ValueToFind);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E00")]
    public interface IDevices : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The name is sent as a BSTR. Matching rules and the result for a name that is not found
        /// are decided by the COM object.
        /// </summary>
        [DispId(2)]
        int FindIndex([In, MarshalAs(UnmanagedType.BStr)] string DeviceName);
    }

    /// <summary>
    /// Slot order here is the binding contract for early-bound calls. ICImagingControlClass repeats
    /// these members with identical DispIds.
    /// </summary>
    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DE8"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IICImagingControl
    {
        [DispId(1)]
        void Refresh();
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DeviceNext([In, MarshalAs(UnmanagedType.BStr)] string CurrentValue);
        [DispId(8)]
        void LiveStart();
        [DispId(9)]
        void LiveStop();
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string VideoFormatNext([In, MarshalAs(UnmanagedType.BStr)] string CurrentValue);
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string VideoNormNext([In, MarshalAs(UnmanagedType.BStr)] string CurrentValue);
        [DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string InputChannelNext([In, MarshalAs(UnmanagedType.BStr)] string CurrentValue);
        [DispId(0x16)]
        void MemorySaveImage([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(0x17)]
        void MemorySaveImageSequence([In] int SequenceLength, [In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(0x18)]
        void MemorySnapImage();
        [DispId(0x19)]
        void MemorySnapImageSequence([In] int ImageCount);
        [DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object MemoryGetImageData();
        [DispId(0x1b)]
        void MemoryReleaseImageData([In, MarshalAs(UnmanagedType.Struct)] ref object Buffer);
        [DispId(0x1c)]
        int MemoryGetDib();
        [DispId(0x1d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AviCompressorNext([In, MarshalAs(UnmanagedType.BStr)] string CurrentValue);
        [DispId(30)]
        void AviStartCapture([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, MarshalAs(UnmanagedType.BStr)] string Compressor);
        [DispId(0x1f)]
        void AviStopCapture();
        [DispId(0x8b)]
        void Display();
        [DispId(140)]
        void DisplayImageBuffer([In, MarshalAs(UnmanagedType.Interface)] ImageBuffer ImageBufferToDisplay);
        [DispId(0xb7), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int GetGrabberPtr();
        [DispId(0xb8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveDeviceState();
        [DispId(0xb9)]
        void LoadDeviceState([In, MarshalAs(UnmanagedType.BStr)] string String, [In] bool OpenDev);
        [DispId(0xba)]
        void SaveDeviceStateToFile([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(0xbb)]
        void LoadDeviceStateFromFile([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] bool OpenDev);
        [DispId(0xbd)]
        void ShowPropertyDialog();
        [DispId(190)]
        void ShowDeviceSettingsDialog();
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DFA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IImageBuffer
    {
        /// <summary>
        /// Every string parameter in this interface is marshalled as a BSTR. Errors surface as
        /// COMException.
        /// </summary>
        [DispId(2)]
        void SaveImage([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetImageData();
        [DispId(4)]
        void ReleaseImageData([In, MarshalAs(UnmanagedType.Struct)] ref object Buffer);
        [DispId(5)]
        int GetDib();
        /// <summary>
        /// Lock, Unlock and ForceUnlock take no arguments. The managed side counts nothing and
        /// enforces no pairing between them.
        /// </summary>
        [DispId(7)]
        void Lock();
        [DispId(8)]
        void Unlock();
        [DispId(9)]
        void ForceUnlock();
        /// <summary>
        /// The quality value, spelled `qualitiy` as declared, passes as an int with no managed
        /// range check.
        /// </summary>
        [DispId(13)]
        void SaveAsJpeg([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] int qualitiy);
        /// <summary>
        /// The enum marshals as its underlying int. Passing an unnamed value such as 0 or 7
        /// compiles and reaches the COM object unchanged.
        /// </summary>
        [DispId(14)]
        void SaveAsBitmap([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In] ICImagingControlColorformats Colorformat);
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DFC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IImageBuffers : System.Collections.IEnumerable
    {
        /// <summary>
        /// This collection exposes only enumeration, with no FindIndex. Locating a buffer means
        /// iterating it.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E0C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IInputChannels : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The parameter is named DeviceName here too, but this lookup belongs to the input-channel
        /// collection and takes its string as a BSTR.
        /// </summary>
        [DispId(2)]
        int FindIndex([In, MarshalAs(UnmanagedType.BStr)] string DeviceName);
    }
}
