// Stand-in for the video devices of the IC Imaging Control COM server (Windows-only, not available here):
// a colour and a monochrome device, each with its serial number, video formats ("<colour format> (<width>x<height>)"),
// video norms, input channels, frame rates and camera (VCD) properties with their values.
using System.Collections.Generic;
using System.Linq;

namespace ICImagingControl.StandIn
{
    internal sealed class DeviceInfo
    {
        // The stand-in's AVI compressor names; it has no codecs (see StandInControl).
        internal static readonly string[] Compressors = { "Uncompressed DIB", "Stand-in MJPEG", "Stand-in Y800" };

        internal readonly string Name;
        internal readonly string SerialNumber;
        internal readonly string[] VideoFormats;
        internal readonly string[] VideoNorms;
        internal readonly string[] InputChannels;
        internal readonly float[] FrameRates;
        // The rows of VcdItems.Template that the device has, and their values by "item:element"; the frames follow them.
        internal readonly string[][] Properties;
        internal readonly Dictionary<string, int> Values = new Dictionary<string, int>();

        private DeviceInfo(string name, string serialNumber, string[] videoFormats, string[] videoNorms,
            string[] inputChannels, float[] frameRates, bool colour)
        {
            Name = name;
            SerialNumber = serialNumber;
            VideoFormats = videoFormats;
            VideoNorms = videoNorms;
            InputChannels = inputChannels;
            FrameRates = frameRates;
            Properties = VcdItems.Template.Where(row => colour || row[0] != "WhiteBalance").ToArray();
            foreach (string[] row in Properties.Where(row => row[3] != ""))
                Values[row[0] + ":" + row[1]] = int.Parse(row[3]);
        }

        // The devices plugged in when a control starts.
        internal static List<DeviceInfo> Catalogue()
        {
            // The devices are a fixed list here, where the control lists the video devices
            // actually attached to the machine.
            return new List<DeviceInfo>
            {
                new DeviceInfo("Stand-in Colour Camera", "SC-40001",
                    new[] { "RGB24 (640x480)", "RGB32 (320x240)", "RGB565 (320x240)", "UYVY (640x480)" },
                    new[] { "PAL_B", "NTSC_M" }, new[] { "Composite", "S-Video" }, new[] { 30f, 15f }, true),
                new DeviceInfo("Stand-in Mono Camera", "SM-40002",
                    new[] { "Y800 (640x480)", "Y800 (1280x960)" },
                    new string[0], new[] { "Default" }, new[] { 60f, 30f }, false),
            };
        }
    }
}
