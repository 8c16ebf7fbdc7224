/*
 * Declares the coclass interfaces of the imaging control's COM type library. Each one is an empty
 * interface that inherits a single base interface and carries two attributes. Guid gives the
 * interface identifier the runtime uses when it queries the COM object. CoClass names the class
 * that C# instantiates when code writes new on the interface, so callers can use the interface
 * name as if it were a creatable class. None of them adds members; everything a caller invokes
 * comes from the base interface.
 */
namespace ICImagingControl
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unlike the other interfaces, this one also inherits the event interface, so a single
    /// reference exposes both the control's methods and its events such as ImageAvailable.
    /// </summary>
    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DE8"), CoClass(typeof(ICImagingControlClass))]
    public interface ICImagingControl : IICImagingControl, _IICImagingControlEvents_Event
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DFA"), CoClass(typeof(ImageBufferClass))]
    public interface ImageBuffer : IImageBuffer
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DFC"), CoClass(typeof(ImageBuffersClass))]
    public interface ImageBuffers : IImageBuffers
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E0C"), CoClass(typeof(InputChannelsClass))]
    public interface InputChannels : IInputChannels
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E14"), CoClass(typeof(OverlayBitmapClass))]
    public interface OverlayBitmap : IOverlayBitmap
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E04"), CoClass(typeof(VideoFormatsClass))]
    public interface VideoFormats : IVideoFormats
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E08"), CoClass(typeof(VideoNormsClass))]
    public interface VideoNorms : IVideoNorms
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E0E"), CoClass(typeof(AviCompressorClass))]
    public interface AviCompressor : IAviCompressor
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E10"), CoClass(typeof(AviCompressorsClass))]
    public interface AviCompressors : IAviCompressors
    {
    }

    /// <summary>
    /// This GUID differs from its neighbours in the first groups as well as the last, so copy each
    /// identifier exactly rather than deriving it from another entry. A wrong value makes the cast
    /// to the interface fail at runtime.
    /// </summary>
    [ComImport, Guid("99B44939-BFE1-4083-ADA1-BE703F4B8E00"), CoClass(typeof(BSTRCollectionClass))]
    public interface BSTRCollection : IBSTRCollection
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8DFE"), CoClass(typeof(DeviceClass))]
    public interface Device : IDevice
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E00"), CoClass(typeof(DevicesClass))]
    public interface Devices : IDevices
    {
    }

    [ComImport, Guid("99B44937-BFE0-4083-ADA1-BE703F4B8E12"), CoClass(typeof(DeviceFrameRatesClass))]
    public interface DeviceFrameRates : IDeviceFrameRates
    {
    }

    /// <summary>
    /// The VCD property interfaces use leading groups of their own. VCDPropertyItems and Devices
    /// end in the same last group and are told apart only by the first groups.
    /// </summary>
    [ComImport, Guid("99B44938-BFE1-4083-ADA1-BE703F4B8E01"), CoClass(typeof(VCDPropertyItemClass))]
    public interface VCDPropertyItem : IVCDPropertyItem
    {
    }

    [ComImport, Guid("99B44938-BFE1-4083-ADA1-BE703F4B8E00"), CoClass(typeof(VCDPropertyItemsClass))]
    public interface VCDPropertyItems : IVCDPropertyItems
    {
    }

    [ComImport, Guid("99B44938-BFE1-4083-ADA1-BE703F4B8E03"), CoClass(typeof(VCDPropertyElementClass))]
    public interface VCDPropertyElement : IVCDPropertyElement
    {
    }

    [ComImport, Guid("99B44938-BFE1-4083-ADA1-BE703F4B8E02"), CoClass(typeof(VCDPropertyElementsClass))]
    public interface VCDPropertyElements : IVCDPropertyElements
    {
    }

    [ComImport, Guid("99B44938-BFE1-4083-ADA1-BE703F4B8E05"), CoClass(typeof(VCDPropertyInterfaceClass))]
    public interface VCDPropertyInterface : IVCDPropertyInterface
    {
    }

    [ComImport, Guid("99B44940-BFE1-4083-ADA1-BE703F4B8E03"), CoClass(typeof(VCDRangePropertyClass))]
    public interface VCDRangeProperty : IVCDRangeProperty
    {
    }

    [ComImport, Guid("99B44940-BFE1-4083-ADA1-BE703F4B8E04"), CoClass(typeof(VCDSwitchPropertyClass))]
    public interface VCDSwitchProperty : IVCDSwitchProperty
    {
    }

    [ComImport, Guid("99B44940-BFE1-4083-ADA1-BE703F4B8E08"), CoClass(typeof(VCDAbsoluteValuePropertyClass))]
    public interface VCDAbsoluteValueProperty : IVCDAbsoluteValueProperty
    {
    }

    [ComImport, Guid("99B44940-BFE1-4083-ADA1-BE703F4B8E05"), CoClass(typeof(VCDButtonPropertyClass))]
    public interface VCDButtonProperty : IVCDButtonProperty
    {
    }

    [ComImport, Guid("99B44940-BFE1-4083-ADA1-BE703F4B8E06"), CoClass(typeof(VCDMapStringsPropertyClass))]
    public interface VCDMapStringsProperty : IVCDMapStringsProperty
    {
    }
}
