using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ICImagingControl;
using ICImagingControl.StandIn;
using Xunit;
using ImagingControl = ICImagingControl.ICImagingControl;

public class ControlTests : ControlTestBase
{
    /// <summary>
    /// Walks one of the control's Next enumerators: "" asks for the first entry, each entry asks
    /// for the one after it, and "" ends the list. For DeviceNext that gives the colour camera,
    /// then the mono camera, then "".
    /// </summary>
    private static List<string> All(Func<string, string> next)
    {
        var entries = new List<string>();
        for (string entry = next(""); entry != ""; entry = next(entry))
            entries.Add(entry);
        return entries;
    }

    private void OpenLive()
    {
        control.ShowDeviceSettingsDialog();
        control.LiveStart();
    }

    [Fact]
    public void ListsTheDevicesAndTheOpenDevicesEntries()
    {
        Assert.Equal(new[] { "Stand-in Colour Camera", "Stand-in Mono Camera" }, All(control.DeviceNext));
        // Before a device is open, the per-device lists and the property dialog fail instead of
        // returning empty.
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, () => control.VideoFormatNext(""));
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, control.ShowPropertyDialog);

        control.ShowDeviceSettingsDialog();
        control.ShowPropertyDialog();
        Assert.Equal(4, All(control.VideoFormatNext).Count);
        Assert.Equal(new[] { "PAL_B", "NTSC_M" }, All(control.VideoNormNext));
        Assert.Equal(new[] { "Composite", "S-Video" }, All(control.InputChannelNext));
        Assert.Equal(3, All(control.AviCompressorNext).Count);
        // A name that is not in the list is an error, not the end of the list.
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => control.DeviceNext("No such camera"));
    }

    [Fact]
    public void DeviceStateReopensTheDeviceWithItsSettings()
    {
        // With true the state opens the device it names; with false it is applied to the device
        // already open.
        control.LoadDeviceState("<devicestate device='Stand-in Mono Camera' videoformat='Y800 (1280x960)' videonorm='' inputchannel='Default'/>", true);
        string file = Path.Combine(folder, "state.xml");
        control.SaveDeviceStateToFile(file);

        // A second control over a fresh server shows that the saved file alone is enough to reopen
        // the same device and format.
        var other = ComRuntime.CreateInstance<ImagingControl>(new StandInControl());
        other.LoadDeviceStateFromFile(file, true);
        Assert.Equal(control.SaveDeviceState(), other.SaveDeviceState());
        Assert.Contains("Y800 (1280x960)", other.SaveDeviceState());
    }

    [Fact]
    public void DeviceStateErrors()
    {
        string colour = "<devicestate device='Stand-in Colour Camera' videoformat='RGB24 (640x480)' videonorm='PAL_B' inputchannel='Composite'/>";
        // Malformed XML, an unknown device and a format the device lacks are each rejected, before
        // any device is open.
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => control.LoadDeviceState("<devicestate device=", true));
        Fails(ICImagingControlErrors.ICError_DEVICE_NOT_FOUND, () => control.LoadDeviceState(colour.Replace("Colour", "Infrared"), true));
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => control.LoadDeviceState(colour.Replace("640x480", "1x1"), true));
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, () => control.LoadDeviceState(colour, false));
        OpenLive();
        // Reopening a device is refused in live mode. After LiveStop, the open colour camera
        // rejects a Mono state and accepts its own state with another video norm.
        Fails(ICImagingControlErrors.ICError_FUNC_NOT_AVAIL_IN_LIVEMODE, () => control.LoadDeviceState(colour, true));
        control.LiveStop();
        Fails(ICImagingControlErrors.ICError_ITEM_DOES_NOT_FIT_TO_DEV, () => control.LoadDeviceState(colour.Replace("Colour", "Mono"), false));
        control.LoadDeviceState(colour.Replace("PAL_B", "NTSC_M"), false);
        Assert.Contains("NTSC_M", control.SaveDeviceState());
    }

    [Fact]
    public void LiveVideoNeedsAnOpenDevice()
    {
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, control.LiveStart);
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, () => control.GetGrabberPtr());
        OpenLive();
        // Once a device is open, the grabber pointer is nonzero.
        Assert.NotEqual(0, control.GetGrabberPtr());
        control.Display();
        control.DisplayImageBuffer(Create<ImageBuffer>());
        // DisplayImageBuffer accepts a created buffer but fails on null.
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => control.DisplayImageBuffer(null));
        control.LiveStop();
        // Snapping needs live mode, not just an open device.
        Fails(ICImagingControlErrors.ICError_FUNC_ONLY_AVAIL_IN_LIVEMODE, control.MemorySnapImage);
    }

    [Fact]
    public void SnapsRaiseEventsAndSaveTheOpenFormat()
    {
        var seen = new List<string>();
        // The provider is made over the same server as the control, so it receives the events of
        // the control's snaps.
        _IICImagingControlEvents_Event events = ComRuntime.CreateEventProvider(server);
        events.OverlayUpdate += (overlay, start, end) => seen.Add("overlay");
        events.ImageAvailable += index => seen.Add("image " + index);
        // Saving fails with INVALID_MEMBUFFER while nothing has been snapped yet.
        Fails(ICImagingControlErrors.ICError_INVALID_MEMBUFFER, () => control.MemorySaveImage(Path.Combine(folder, "none.bmp")));
        OpenLive();

        control.MemorySnapImage();
        var first = (byte[])control.MemoryGetImageData();
        control.MemorySnapImageSequence(2);
        object second = control.MemoryGetImageData();
        // Every snap raises OverlayUpdate before ImageAvailable. The buffer index keeps counting
        // across calls: 0 for the single snap, then 1 and 2 for the sequence of two.
        Assert.Equal(new[] { "overlay", "image 0", "overlay", "image 1", "overlay", "image 2" }, seen);
        // 640 * 480 * 3 = 921600 bytes, one 640x480 frame at three bytes per pixel.
        Assert.Equal(640 * 480 * 3, first.Length);
        Assert.NotEqual(first, (byte[])second);
        control.MemoryReleaseImageData(ref second);
        object notImageData = "pixels";
        // Releasing anything but the byte array that image data comes as is rejected.
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => control.MemoryReleaseImageData(ref notImageData));
        Assert.NotEqual(0, control.MemoryGetDib());

        string file = Path.Combine(folder, "shot.bmp");
        control.MemorySaveImage(file);
        using (var saved = new Bitmap(file))
            Assert.Equal(new Size(640, 480), saved.Size);
        // Sequence files take their number before the extension: shot.bmp becomes shot1.bmp and
        // shot2.bmp.
        control.MemorySaveImageSequence(2, file);
        Assert.True(File.Exists(Path.Combine(folder, "shot1.bmp")) && File.Exists(Path.Combine(folder, "shot2.bmp")));
    }

    [Fact]
    public void AviCaptureWritesTheFramesSnappedMeanwhile()
    {
        string file = Path.Combine(folder, "clip.avi");
        OpenLive();
        // An unknown codec name is refused. Starting a second capture while one runs fails with
        // AVI_MODE_RUNNING, even with a valid codec.
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => control.AviStartCapture(file, "No such codec"));
        control.AviStartCapture(file, control.AviCompressorNext(""));
        Fails(ICImagingControlErrors.ICError_AVI_MODE_RUNNING, () => control.AviStartCapture(file, control.AviCompressorNext("")));
        control.MemorySnapImageSequence(3);
        control.AviStopCapture();
        // This snap comes after AviStopCapture, so it must not reach the file, and the frame count
        // below stays 3.
        control.MemorySnapImage();

        byte[] avi = File.ReadAllBytes(file);
        Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(avi, 0, 4));
        // In the AVI layout, the RIFF size excludes its 8-byte header. The avih data starts at 32,
        // so total frames sits at 48 and width at 64. The movi list's size sits at 216: 4 + 3 * (8
        // + 921600) = 2764828.
        Assert.Equal(avi.Length - 8, BitConverter.ToInt32(avi, 4));
        Assert.Equal(3, BitConverter.ToInt32(avi, 48));
        Assert.Equal(640, BitConverter.ToInt32(avi, 64));
        Assert.Equal("movi", System.Text.Encoding.ASCII.GetString(avi, 220, 4));
        Assert.Equal(4 + 3 * (8 + 640 * 480 * 3), BitConverter.ToInt32(avi, 216));
    }

    [Fact]
    public void UnpluggingTheOpenDeviceClosesItAndRaisesDeviceLost()
    {
        bool lost = false;
        ComRuntime.CreateEventProvider(server).DeviceLost += () => lost = true;
        OpenLive();
        // Unplugging closes the open colour camera and raises DeviceLost at once. DeviceNext keeps
        // listing both cameras until Refresh reads the list again.
        server.UnplugDevice();
        Assert.True(lost);
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, control.MemorySnapImage);
        Assert.Equal(2, All(control.DeviceNext).Count);
        control.Refresh();
        Assert.Equal(new[] { "Stand-in Mono Camera" }, All(control.DeviceNext));
    }
}
