/*
 * Tests the VCD property tree for an opened device: finding items, elements and interfaces by
 * colon-separated paths, loading and saving settings as XML, and re-reading values. Several
 * VCDPropertyItems objects on one device keep separate views. A change made through one tree shows
 * in another only after Update is called on that other tree.
 */
using System.Linq;
using ICImagingControl;
using ICImagingControl.StandIn;
using Xunit;

public class VcdTests : ControlTestBase
{
    /// <summary>
    /// A device state that switches to the mono camera with a Y800 format.
    /// </summary>
    private const string Mono = "<devicestate device='Stand-in Mono Camera' videoformat='Y800 (640x480)' videonorm='' inputchannel='Default'/>";

    private VCDPropertyItems OpenTree()
    {
        // The device must be opened before Create, or creating the tree fails with
        // ICError_NO_DEVICE_OPENED.
        control.ShowDeviceSettingsDialog();
        return Create<VCDPropertyItems>();
    }

    private static string Brightness(int value)
    {
        // Input uses single quotes. Save writes double quotes and " />", so the Contains checks
        // match that output form.
        return "<vcdproperties><item id='Brightness'><element id='Value' value='" + value + "'/></item></vcdproperties>";
    }

    [Fact]
    public void FindsItemsElementsAndInterfaces()
    {
        Fails(ICImagingControlErrors.ICError_NO_DEVICE_OPENED, () => Create<VCDPropertyItems>());
        VCDPropertyItems tree = OpenTree();
        Assert.NotNull(tree.FindItem("Exposure"));
        Assert.IsAssignableFrom<VCDSwitchProperty>(tree.FindElement("Exposure:Auto").FindInterface("Switch"));
        Assert.IsAssignableFrom<VCDButtonProperty>(tree.FindInterface("WhiteBalance:OnePush:Button"));
        Assert.IsAssignableFrom<VCDMapStringsProperty>(tree.FindInterface("WhiteBalance:Preset:MapStrings"));
        Assert.True(tree.get_Supported("WhiteBalance"));
        VCDPropertyElements elements = Create<VCDPropertyElements>();
        Assert.NotNull(elements.FindElement("Value"));
        Assert.IsAssignableFrom<VCDAbsoluteValueProperty>(elements.FindInterface("Value:AbsoluteValue"));

        Assert.Null(tree.FindItem("Zoom"));
        Assert.Null(tree.FindElement("Exposure:Zoom"));
        // A path with one part names an item, not an element, so FindElement gives null.
        Assert.Null(tree.FindElement("Exposure"));
        Assert.Null(tree.FindInterface("Exposure:Auto:Range"));
        Assert.Null(tree.FindInterface("Zoom:Value:Range"));
        Assert.Null(elements.FindElement("Auto"));
        Assert.Null(elements.FindInterface("Value:Switch"));
        Assert.False(tree.get_Supported("Zoom"));
    }

    [Fact]
    public void SettingsTextSetsTheCameraAndItsFrames()
    {
        VCDPropertyItems tree = OpenTree();
        control.LiveStart();
        control.MemorySnapImage();
        double before = ((byte[])control.MemoryGetImageData()).Average(level => level);
        tree.Load(Brightness(40));
        control.MemorySnapImage();
        // Brightness starts at 0 on a fresh tree, as the update test reads, so raising it to 40 is
        // expected to raise the mean pixel level by 30 to 41.
        Assert.InRange(((byte[])control.MemoryGetImageData()).Average(level => level) - before, 30, 41);
        Assert.Contains("<element id=\"Value\" value=\"40\" />", tree.Save());

        VCDPropertyItem brightness = tree.FindItem("Brightness");
        string text = null;
        brightness.Save(ref text);
        Assert.StartsWith("<item id=\"Brightness\">", text);
        // Loading a saved item back with the value changed shows that item-level Load accepts a
        // negative brightness.
        brightness.Load(text.Replace("40", "-10"));
        Assert.Contains("value=\"-10\"", tree.Save());
    }

    [Fact]
    public void MalformedOrForeignSettingsFail()
    {
        VCDPropertyItems tree = OpenTree();
        VCDPropertyItem exposure = tree.FindItem("Exposure");
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => tree.Load("<vcdproperties><item"));
        // Through the tree, the root must be vcdproperties, and a value must be numeric. Unknown
        // item ids or element ids give ICError_ITEM_DOES_NOT_FIT_TO_DEV instead.
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => tree.Load("<item id='Brightness'/>"));
        Fails(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, () => tree.Load(Brightness(40).Replace("40", "bright")));
        Fails(ICImagingControlErrors.ICError_ITEM_DOES_NOT_FIT_TO_DEV, () => tree.Load(Brightness(40).Replace("Brightness", "Zoom")));
        // An item accepts only XML for its own id, so loading a Brightness item into Exposure is a
        // fit error rather than a parse error.
        Fails(ICImagingControlErrors.ICError_ITEM_DOES_NOT_FIT_TO_DEV, () => exposure.Load("<item id='Brightness'/>"));
        Fails(ICImagingControlErrors.ICError_ITEM_DOES_NOT_FIT_TO_DEV, () => exposure.Load("<item id='Exposure'><element id='Zoom' value='1'/></item>"));
    }

    [Fact]
    public void UpdateRereadsTheCameraAndPushBalancesWhite()
    {
        VCDPropertyItems tree = OpenTree(), other = Create<VCDPropertyItems>();
        other.Load(Brightness(25));
        // The camera now holds 25 through the other tree, but this tree still reports its cached 0
        // until Update re-reads the device.
        Assert.Contains("value=\"0\"", SaveItem(tree, "Brightness"));
        tree.FindInterface("Brightness:Value:Range").Update();
        Assert.Contains("value=\"25\"", SaveItem(tree, "Brightness"));

        control.LiveStart();
        control.MemorySnapImage();
        ((VCDButtonProperty)tree.FindInterface("WhiteBalance:OnePush:Button")).Push();
        // The one-push result refreshes the pushing tree, while the other tree still shows its old
        // Red value of 100 until its own Update.
        Assert.DoesNotContain("value=\"100\"", SaveItem(tree, "WhiteBalance"));
        Assert.Contains("<element id=\"Red\" value=\"100\" />", other.Save());
        other.Update();
        Assert.Equal(tree.Save(), other.Save());
    }

    private static string SaveItem(VCDPropertyItems tree, string id)
    {
        string text = null;
        tree.FindItem(id).Save(ref text);
        return text;
    }

    [Fact]
    public void AddedItemIsFound()
    {
        VCDPropertyItem whiteBalance = OpenTree().FindItem("WhiteBalance");
        control.LoadDeviceState(Mono, true);
        VCDPropertyItems mono = Create<VCDPropertyItems>();
        // The mono device lacks white balance, so the item taken from the earlier colour-device
        // tree is added by hand and then found through its interface path.
        Assert.False(mono.get_Supported("WhiteBalance"));
        mono.Add(whiteBalance);
        Assert.NotNull(mono.FindInterface("WhiteBalance:OnePush:Button"));
    }
}
