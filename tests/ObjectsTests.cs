/*
 * Tests the image-buffer, overlay, collection, device and AVI-compressor objects that are built
 * from the shared control through Create<T>(). Each test opens a device with
 * ShowDeviceSettingsDialog before it touches objects that need one, and first checks that the same
 * creation fails with ICError_NO_DEVICE_OPENED while none is open. Saved BMP and JPEG files go
 * into the shared folder and are read back with System.Drawing to check sizes and pixel colours.
 */
using System.Drawing;
using System.IO;
using ICImagingControl;
using ICImagingControl.StandIn;
using Xunit;

public class ObjectsTests : ControlTestBase
{
    /// <summary>
    /// The values are in COLORREF order, with red in the low byte, so Red = 0x0000FF reads back as
    /// pixel (255, 0, 0) in the overlay test.
    /// </summary>
    private const int Red = 0x0000FF, Green = 0x00FF00, Blue = 0xFF0000;

    [Fact]
    public void ImageBufferSavesItsFrame()
    {
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, () => Create<ImageBuffer>());
        control.ShowDeviceSettingsDialog();
        string blank = Path.Combine(folder, "blank.bmp");
        Create<ImageBuffer>().SaveImage(blank);
        // The buffer is saved before LiveStart, so it holds no captured frame, and the test
        // expects pixel (100, 100) to be black.
        using (var saved = new Bitmap(blank))
            Assert.Equal(Color.FromArgb(0, 0, 0), saved.GetPixel(100, 100));

        control.LiveStart();
        control.MemorySnapImage();
        ImageBuffer buffer = Create<ImageBuffer>();
        control.MemorySnapImage();
        // The buffer is created after the first snap, and the second snap replaces the control's
        // memory image, so the two arrays are expected to differ.
        Assert.NotEqual((byte[])control.MemoryGetImageData(), (byte[])buffer.GetImageData());
        object data = buffer.GetImageData();
        buffer.ReleaseImageData(ref data);
        Assert.NotEqual(0, buffer.GetDib());

        string grey = Path.Combine(folder, "grey.bmp"), jpeg = Path.Combine(folder, "shot.jpg");
        buffer.SaveAsBitmap(grey, ICImagingControlColorformats.ICY8);
        buffer.SaveAsJpeg(jpeg, 90);
        using (var saved = new Bitmap(grey))
        {
            // Y8 saving keeps the 640x480 size, and because the output is greyscale, red and blue
            // are equal at any pixel.
            Assert.Equal(new Size(640, 480), saved.Size);
            Assert.Equal(saved.GetPixel(5, 7).R, saved.GetPixel(5, 7).B);
        }
        using (var saved = new Bitmap(jpeg))
            Assert.Equal(new Size(640, 480), saved.Size);
        // UYVY is not an accepted save format, and quality 101 is just above the JPEG range, which
        // ends at 100.
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => buffer.SaveAsBitmap(grey, ICImagingControlColorformats.ICUYVY));
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => buffer.SaveAsJpeg(jpeg, 101));
    }

    [Fact]
    public void ImageBufferKeepsItsLockCount()
    {
        control.ShowDeviceSettingsDialog();
        ImageBuffer buffer = Create<ImageBuffer>();
        buffer.Lock();
        buffer.Lock();
        buffer.Unlock();
        buffer.Unlock();
        // Two Locks need two Unlocks, so a third Unlock, with the count at zero, raises
        // ICError_INVALID_MEMBUFFER.
        Fails(ICImagingControlErrors.ICError_INVALID_MEMBUFFER, buffer.Unlock);
        buffer.Lock();
        buffer.Lock();
        // ForceUnlock clears both locks at once, so the next Unlock again finds nothing to
        // release.
        buffer.ForceUnlock();
        Fails(ICImagingControlErrors.ICError_INVALID_MEMBUFFER, buffer.Unlock);
    }

    [Fact]
    public void WhatIsDrawnOnTheOverlayShowsInLaterFrames()
    {
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, () => Create<OverlayBitmap>());
        // The handler is attached to the server before any device is open, and it paints a red
        // square from (10,10) to (50,50) on each frame update.
        ComRuntime.CreateEventProvider(server).OverlayUpdate += (overlay, start, end) => overlay.DrawSolidRect(Red, 10, 10, 50, 50);
        control.ShowDeviceSettingsDialog();
        OverlayBitmap plane = Create<OverlayBitmap>();
        plane.DrawSolidEllipse(Green, 100, 100, 140, 140);
        plane.DrawLine(Blue, 0, 200, 639, 200);
        plane.DrawText(Blue, 300, 300, "stand-in");
        int dc = plane.GetDC();
        plane.ReleaseDC(dc);
        // A device context can be released once only, so releasing the same handle a second time
        // fails.
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => plane.ReleaseDC(dc));

        control.LiveStart();
        control.MemorySnapImage();
        string bmp = Path.Combine(folder, "overlay.bmp"), jpeg = Path.Combine(folder, "overlay.jpg");
        control.MemorySaveImage(bmp);
        Create<ImageBuffer>().SaveAsJpeg(jpeg, 100);
        using (var saved = new Bitmap(bmp))
        {
            // Each probe point lies inside one shape: (20,20) in the red square, (120,120) at the
            // centre of the green ellipse, and (320,200) on the blue line.
            Assert.Equal(Color.FromArgb(255, 0, 0), saved.GetPixel(20, 20));
            Assert.Equal(Color.FromArgb(0, 255, 0), saved.GetPixel(120, 120));
            Assert.Equal(Color.FromArgb(0, 0, 255), saved.GetPixel(320, 200));
        }
        using (var saved = new Bitmap(jpeg))
            Assert.True(saved.GetPixel(30, 30).R > 230 && saved.GetPixel(30, 30).G < 30);

        // Fill(0) wipes what was drawn on the plane, so the green ellipse should be gone from the
        // next frame.
        plane.Fill(0);
        control.MemorySnapImage();
        control.MemorySaveImage(bmp);
        using (var saved = new Bitmap(bmp))
            Assert.NotEqual(Color.FromArgb(0, 255, 0), saved.GetPixel(120, 120));
    }

    [Fact]
    public void CollectionsHoldTheCameraEntries()
    {
        Assert.Equal(1, Create<Devices>().FindIndex("Stand-in Mono Camera"));
        // FindIndex and FindItem return -1 when a name is not in the collection.
        Assert.Equal(-1, Create<BSTRCollection>().FindItem("No such camera"));
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, () => Create<VideoFormats>());
        control.ShowDeviceSettingsDialog();
        Assert.Equal(3, Create<VideoFormats>().FindIndex("UYVY (640x480)"));
        Assert.Equal(1, Create<VideoNorms>().FindIndex("NTSC_M"));
        Assert.Equal(1, Create<InputChannels>().FindIndex("S-Video"));
        Assert.Equal(1, Create<DeviceFrameRates>().FindIndex(15f));
        // The test expects the name that AviCompressorNext("") returns to be at index 0 of the
        // compressor list.
        Assert.Equal(0, Create<AviCompressors>().FindIndex(control.AviCompressorNext("")));
    }

    [Fact]
    public void DeviceGivesTheOpenDevicesSerialNumber()
    {
        Device device = Create<Device>();
        string serial;
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, () => device.GetSerialNumber(out serial));
        control.ShowDeviceSettingsDialog();
        Assert.True(device.GetSerialNumber(out serial));
        Assert.Equal("SC-40001", serial);
    }

    [Fact]
    public void AviCompressorKeepsItsData()
    {
        AviCompressor compressor = Create<AviCompressor>();
        object data = new byte[] { 1, 2, 3 };
        compressor.set_CompressorData(ref data);
        // Opening the property page must leave the stored bytes unchanged.
        compressor.ShowPropertyPage();
        Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])compressor.get_CompressorData());
    }
}
