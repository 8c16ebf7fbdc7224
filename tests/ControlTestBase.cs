/*
 * Each test class instance gets its own StandInControl server and creates its control through
 * ComRuntime over that server, so camera state never carries over between tests, since xUnit
 * builds a new instance per test. Fails checks that a call throws a COMException whose ErrorCode
 * is the given error.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ICImagingControl;
using ICImagingControl.StandIn;
using Xunit;
using ImagingControl = ICImagingControl.ICImagingControl;

// A control activated over a new stand-in camera, and a folder for the files it writes.
public abstract class ControlTestBase
{
    protected readonly StandInControl server = new StandInControl();
    protected readonly ImagingControl control;
    /// <summary>
    /// A GUID name gives every test instance a temporary folder of its own for the files it writes.
    /// </summary>
    protected readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

    protected ControlTestBase()
    {
        control = Create<ImagingControl>();
        Directory.CreateDirectory(folder);
    }

    protected T Create<T>() where T : class
    {
        return ComRuntime.CreateInstance<T>(server);
    }

    /// <summary>
    /// The enum value is compared as an int, so a COMException carrying any other HRESULT fails the
    /// assertion.
    /// </summary>
    protected static void Fails(ICImagingControlErrors error, Action call)
    {
        Assert.Equal((int)error, Assert.Throws<COMException>(call).ErrorCode);
    }
}
