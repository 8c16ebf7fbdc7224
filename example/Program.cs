// Starts the imaging control over the stand-in camera in stubs/ (the real COM server is Windows-only):
// lists the devices and the open device's video formats, snaps an image and saves it as a .bmp.
using System;
using ICImagingControl;
using ICImagingControl.StandIn;
using ImagingControl = ICImagingControl.ICImagingControl;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: mono Example.exe <image.bmp>");
            return 2;
        }
        var server = new StandInControl();
        ImagingControl control = ComRuntime.CreateInstance<ImagingControl>(server);
        _IICImagingControlEvents_Event events = ComRuntime.CreateEventProvider(server);
        events.ImageAvailable += bufferIndex => Console.WriteLine("ImageAvailable: buffer " + bufferIndex);

        for (string device = control.DeviceNext(""); device != ""; device = control.DeviceNext(device))
            Console.WriteLine("Device: " + device);
        control.ShowDeviceSettingsDialog();
        Console.WriteLine("Opened the first device: " + control.SaveDeviceState());
        for (string format = control.VideoFormatNext(""); format != ""; format = control.VideoFormatNext(format))
            Console.WriteLine("Video format: " + format);

        control.LiveStart();
        Console.WriteLine("Live video started");
        control.MemorySnapImage();
        Console.WriteLine("Snapped an image of " + ((byte[])control.MemoryGetImageData()).Length + " bytes");
        control.MemorySaveImage(args[0]);
        Console.WriteLine("Saved it to " + args[0]);
        control.LiveStop();
        Console.WriteLine("Live video stopped");
        ((IDisposable)events).Dispose();
        return 0;
    }
}
