// Stand-in for the IC Imaging Control COM server (the ActiveX control, Windows-only, not available here)
// and its camera: the object behind the project's ICImagingControlClass. Plain, no more than the control's jobs need:
// - the devices, their formats, norms, channels and frame rates, and the compressor names are in DeviceInfo.cs;
//   the device list is read when the control starts and by Refresh;
// - frames are computed (Frame.cs) and kept in a ring of five image buffers; ImageAvailable names the ring index;
// - a device state is the text <devicestate device="..." videoformat="..." videonorm="..." inputchannel="..."/>;
// - MemorySaveImage and SaveImage write 24-bit .bmp files; MemorySaveImageSequence numbers them from 1
//   before the extension (shot.bmp: shot1.bmp, shot2.bmp, ...);
// - AVI capture writes an uncompressed AVI (AviCapture.cs) when it stops;
// - with no window here, ShowDeviceSettingsDialog stands for the user choosing the first device with its first
//   format, norm and channel, ShowPropertyDialog changes nothing, and Display and DisplayImageBuffer paint nothing.
// What a person or the camera does and the surface can't is offered by PressMouse, MoveMouse, ReleaseMouse,
// ScrollHorizontally, ScrollVertically and UnplugDevice.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;

namespace ICImagingControl.StandIn
{
    public class StandInControl : IICImagingControl, UCOMIConnectionPointContainer
    {
        private readonly ConnectionPoint events;
        private readonly List<DeviceInfo> pluggedIn = DeviceInfo.Catalogue();
        private readonly StandInImageBuffer[] ring = new StandInImageBuffer[5];
        private List<DeviceInfo> deviceList;
        private DeviceInfo device;
        private string videoFormat, videoNorm, inputChannel;
        private int grabber;
        private bool live;
        private long frameCount;
        private int lastBuffer = -1;
        private AviCapture avi;
        private StandInOverlay overlay;

        public StandInControl()
        {
            events = new ConnectionPoint(this);
            Refresh();
        }

        // The control's connection point for _IICImagingControlEvents.
        public ConnectionPoint Events
        {
            get { return events; }
        }

        internal static COMException Error(ICImagingControlErrors code, string text)
        {
            return new COMException(text, (int)code);
        }

        internal DeviceInfo OpenDevice()
        {
            if (device == null)
                throw Error(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, "No device is open");
            return device;
        }

        internal StandInImageBuffer LastBuffer
        {
            get
            {
                if (lastBuffer < 0)
                    throw Error(ICImagingControlErrors.ICError_INVALID_MEMBUFFER, "No image was snapped");
                return ring[lastBuffer];
            }
        }

        // The stand-in object for an activated coclass interface (see ComRuntime.CreateInstance).
        internal object Create(Type coClassInterface)
        {
            switch (coClassInterface.Name)
            {
                case "ICImagingControl":
                    return this;
                case "ImageBuffer":
                    if (lastBuffer >= 0)
                        return new StandInImageBuffer(ring[lastBuffer].Frame);
                    OpenDevice();
                    return new StandInImageBuffer(Frame.Blank(videoFormat));
                case "ImageBuffers":
                    return new StandInCollection(ring.Where(buffer => buffer != null).Select(buffer => ComRuntime.Wrap(buffer, typeof(ImageBufferClass))));
                case "OverlayBitmap":
                    OpenDevice();
                    return overlay;
                case "Devices":
                case "BSTRCollection":
                    return new StandInCollection(deviceList.Select(d => d.Name));
                case "VideoFormats":
                    return new StandInCollection(OpenDevice().VideoFormats);
                case "VideoNorms":
                    return new StandInCollection(OpenDevice().VideoNorms);
                case "InputChannels":
                    return new StandInCollection(OpenDevice().InputChannels);
                case "DeviceFrameRates":
                    return new StandInCollection(OpenDevice().FrameRates);
                case "AviCompressors":
                    return new StandInCollection(DeviceInfo.Compressors);
                case "Device":
                    return new StandInDevice(this);
                case "AviCompressor":
                    return new StandInAviCompressor();
                case "VCDPropertyItems":
                    return new VcdItems(this, OpenDevice());
                case "VCDPropertyElements":
                    return new VcdElements(new VcdItems(this, OpenDevice()).First);
            }
            throw new COMException("No stand-in for " + coClassInterface, ComRuntime.REGDB_E_CLASSNOTREG);
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(_IICImagingControlEvents).GUID)
                throw new COMException("No connection point for " + riid, ConnectionPoint.CONNECT_E_NOCONNECTION);
            ppCP = (UCOMIConnectionPoint)ComRuntime.Wrap(events, typeof(ConnectionPointObject));
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void Refresh()
        {
            // Nothing here plugs a device back in, so a device removed by UnplugDevice never comes
            // back, not even after Refresh.
            deviceList = new List<DeviceInfo>(pluggedIn);
        }

        // The entry after `current` ("" for the first; "" after the last).
        private static string Next(IList<string> entries, string current)
        {
            int index = string.IsNullOrEmpty(current) ? -1 : entries.IndexOf(current);
            if (index < 0 && !string.IsNullOrEmpty(current))
                throw Error(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, "Unknown entry: " + current);
            return index + 1 < entries.Count ? entries[index + 1] : "";
        }

        public string DeviceNext(string CurrentValue)
        {
            return Next(deviceList.Select(d => d.Name).ToList(), CurrentValue);
        }

        public string VideoFormatNext(string CurrentValue)
        {
            return Next(OpenDevice().VideoFormats, CurrentValue);
        }

        public string VideoNormNext(string CurrentValue)
        {
            return Next(OpenDevice().VideoNorms, CurrentValue);
        }

        public string InputChannelNext(string CurrentValue)
        {
            return Next(OpenDevice().InputChannels, CurrentValue);
        }

        public string AviCompressorNext(string CurrentValue)
        {
            OpenDevice();
            return Next(DeviceInfo.Compressors, CurrentValue);
        }

        private static string Known(string[] entries, string name)
        {
            if (!entries.Contains(name) && !(entries.Length == 0 && string.IsNullOrEmpty(name)))
                throw Error(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, "Unknown entry: " + name);
            return name ?? "";
        }

        private void Open(string name, string format, string norm, string channel)
        {
            DeviceInfo found = deviceList.FirstOrDefault(d => d.Name == name && pluggedIn.Contains(d));
            if (found == null)
                throw Error(ICImagingControlErrors.ICError_DEVICE_NOT_FOUND, "No device named " + name);
            videoFormat = Known(found.VideoFormats, format);
            videoNorm = Known(found.VideoNorms, norm);
            inputChannel = Known(found.InputChannels, channel);
            Close();
            device = found;
            grabber = Handles.Open(device);
            overlay = new StandInOverlay(Frame.Blank(videoFormat));
        }

        private void Close()
        {
            live = false;
            device = null;
            Handles.Close(grabber);
        }

        public void ShowDeviceSettingsDialog()
        {
            if (deviceList.Count == 0)
                throw Error(ICImagingControlErrors.ICError_NO_VIDEO_HARDWARE_FOUND, "No device is plugged in");
            DeviceInfo first = deviceList[0];
            Open(first.Name, first.VideoFormats[0], first.VideoNorms.FirstOrDefault() ?? "", first.InputChannels[0]);
        }

        public void ShowPropertyDialog()
        {
            OpenDevice();
        }

        public string SaveDeviceState()
        {
            return new XElement("devicestate", new XAttribute("device", OpenDevice().Name), new XAttribute("videoformat", videoFormat),
                new XAttribute("videonorm", videoNorm), new XAttribute("inputchannel", inputChannel)).ToString();
        }

        // The root element of an XML text, which must be named `root`.
        internal static XElement Parse(string text, string root)
        {
            try
            {
                XElement parsed = XElement.Parse(text);
                if (parsed.Name == root)
                    return parsed;
            }
            catch (XmlException)
            {
            }
            throw Error(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, "Not a " + root + " text");
        }

        public void LoadDeviceState(string String, bool OpenDev)
        {
            if (live)
                throw Error(ICImagingControlErrors.ICError_FUNC_NOT_AVAIL_IN_LIVEMODE, "Stop live video first");
            XElement state = Parse(String, "devicestate");
            string name = (string)state.Attribute("device");
            if (!OpenDev && OpenDevice().Name != name)
                throw Error(ICImagingControlErrors.ICError_ITEM_DOES_NOT_FIT_TO_DEV, "The state is of another device: " + name);
            Open(name, (string)state.Attribute("videoformat"), (string)state.Attribute("videonorm"), (string)state.Attribute("inputchannel"));
        }

        public void SaveDeviceStateToFile(string Filename)
        {
            File.WriteAllText(Filename, SaveDeviceState());
        }

        public void LoadDeviceStateFromFile(string Filename, bool OpenDev)
        {
            LoadDeviceState(File.ReadAllText(Filename), OpenDev);
        }

        public void LiveStart()
        {
            OpenDevice();
            // Live mode here only lets the snap methods run: no frames arrive until one is called,
            // whereas a live camera delivers frames continuously.
            live = true;
        }

        public void LiveStop()
        {
            live = false;
        }

        public void Display()
        {
        }

        public void DisplayImageBuffer(ImageBuffer ImageBufferToDisplay)
        {
            if (!(ImageBufferToDisplay is StandInImageBuffer))
                throw Error(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, "Not an image buffer");
        }

        public int GetGrabberPtr()
        {
            OpenDevice();
            return grabber;
        }

        // Takes the next `count` frames into the ring of buffers, raising OverlayUpdate, then ImageAvailable, for each.
        private List<StandInImageBuffer> Snap(int count)
        {
            float rate = OpenDevice().FrameRates[0];
            if (!live)
                throw Error(ICImagingControlErrors.ICError_FUNC_ONLY_AVAIL_IN_LIVEMODE, "Start live video first");
            if (count < 1)
                throw Error(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, "No images to snap: " + count);
            var snapped = new List<StandInImageBuffer>();
            var overlayBitmap = (OverlayBitmap)ComRuntime.Wrap(overlay, typeof(OverlayBitmapClass));
            for (int i = 0; i < count; i++, frameCount++)
            {
                // The frames are made at once when snapped, and their times come from the frame
                // counter rather than a clock: at 30 fps, frame 2 runs from 2/30 s to 3/30 s.
                double start = frameCount / rate;
                events.Raise(sink => sink.OverlayUpdate(overlayBitmap, start, start + 1 / rate));
                int index = lastBuffer = (lastBuffer + 1) % ring.Length;
                snapped.Add(ring[index] = new StandInImageBuffer(Frame.Render(videoFormat, frameCount, overlay, device.Values)));
                if (avi != null)
                    avi.Add(ring[index].Frame);
                events.Raise(sink => sink.ImageAvailable(index));
            }
            return snapped;
        }

        public void MemorySnapImage()
        {
            Snap(1);
        }

        public void MemorySnapImageSequence(int ImageCount)
        {
            Snap(ImageCount);
        }

        public void MemorySaveImage(string Filename)
        {
            LastBuffer.SaveImage(Filename);
        }

        public void MemorySaveImageSequence(int SequenceLength, string Filename)
        {
            List<StandInImageBuffer> snapped = Snap(SequenceLength);
            for (int i = 0; i < snapped.Count; i++)
                snapped[i].SaveImage(Path.Combine(Path.GetDirectoryName(Filename),
                    Path.GetFileNameWithoutExtension(Filename) + (i + 1) + Path.GetExtension(Filename)));
        }

        public object MemoryGetImageData()
        {
            return LastBuffer.GetImageData();
        }

        public void MemoryReleaseImageData(ref object Buffer)
        {
            LastBuffer.ReleaseImageData(ref Buffer);
        }

        public int MemoryGetDib()
        {
            return LastBuffer.GetDib();
        }

        public void AviStartCapture(string Filename, string Compressor)
        {
            float rate = OpenDevice().FrameRates[0];
            if (avi != null)
                throw Error(ICImagingControlErrors.ICError_AVI_MODE_RUNNING, "An AVI capture is running");
            Known(DeviceInfo.Compressors, Compressor);
            avi = new AviCapture(Filename, Frame.Blank(videoFormat), rate);
        }

        public void AviStopCapture()
        {
            if (avi != null)
                avi.Write();
            avi = null;
        }

        // What a person does in the display window.
        public void PressMouse(int button, int shift, short x, short y)
        {
            events.Raise(sink => sink.MouseDown(button, shift, x, y));
        }

        public void MoveMouse(int button, int shift, short x, short y)
        {
            events.Raise(sink => sink.MouseMove(button, shift, x, y));
        }

        public void ReleaseMouse(int button, int shift, short x, short y)
        {
            events.Raise(sink => sink.MouseUp(button, shift, x, y));
        }

        public void ScrollHorizontally(int x, int y)
        {
            events.Raise(sink => sink.OnHScroll(x, y));
        }

        public void ScrollVertically(int x, int y)
        {
            events.Raise(sink => sink.OnVScroll(x, y));
        }

        // The open device is unplugged: it is closed and DeviceLost is raised.
        public void UnplugDevice()
        {
            pluggedIn.Remove(OpenDevice());
            Close();
            events.Raise(sink => sink.DeviceLost());
        }
    }
}
