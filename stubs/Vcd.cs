// Stand-in for the camera (VCD) properties of the IC Imaging Control COM server (Windows-only, not available here):
// the objects behind the project's VCDPropertyItemsClass, VCDPropertyItemClass, VCDPropertyElementsClass,
// VCDPropertyElementClass and the VCD interface classes. The IDs are the stand-in's own plain names:
//   items       Brightness, Exposure, WhiteBalance (the colour device only)
//   elements    Value, Auto, OnePush, Red, Blue, Preset
//   interfaces  Range, AbsoluteValue, Switch, Button, MapStrings
// VcdItems.Template says which item has which elements, with which interfaces. A path joins IDs with ':':
// "Exposure:Auto" names an element, "Exposure:Auto:Switch" one of its interfaces; a path within a
// VCDPropertyElements starts at the element ("Auto:Switch").
// The values live in the camera (DeviceInfo.Values) and the frames follow brightness, exposure and the white
// balance's red and blue; each tree keeps the values it last read, and Update reads them again.
// Save gives <vcdproperties><item id="..."><element id="..." value="..."/>...</item>...</vcdproperties>
// (VCDPropertyItem.Save one <item>), and Load sets the values that such a text names.
// Pushing WhiteBalance:OnePush:Button sets Red and Blue so that the last frame's red and blue match its green.
// An activated VCDPropertyElements holds the elements of the first item of the open device's tree. Under Mono,
// what the Find methods return arrives as these stand-in objects themselves (see the README).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ICImagingControl.StandIn
{
    public sealed class VcdItems : VCDPropertyItems
    {
        // Item, element, its interfaces and its value when the camera starts ("" for a button, which has none).
        internal static readonly string[][] Template =
        {
            new[] { "Brightness", "Value", "Range AbsoluteValue", "0" },
            new[] { "Exposure", "Value", "Range AbsoluteValue", "100" },
            new[] { "Exposure", "Auto", "Switch", "0" },
            new[] { "WhiteBalance", "Auto", "Switch", "0" },
            new[] { "WhiteBalance", "OnePush", "Button", "" },
            new[] { "WhiteBalance", "Red", "Range", "100" },
            new[] { "WhiteBalance", "Blue", "Range", "100" },
            new[] { "WhiteBalance", "Preset", "MapStrings", "0" },
        };

        private readonly List<VcdItem> items;

        internal VcdItems(StandInControl control, DeviceInfo device)
        {
            items = device.Properties.GroupBy(row => row[0]).Select(rows => new VcdItem(control, device, rows.Key, rows)).ToList();
        }

        internal VcdItem First
        {
            get { return items[0]; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Add(VCDPropertyItem pItem)
        {
            items.Add((VcdItem)pItem);
        }

        public void Update()
        {
            items.ForEach(item => item.Update());
        }

        public string Save()
        {
            return new XElement("vcdproperties", items.Select(item => item.ToXml())).ToString();
        }

        public void Load(string LoadString)
        {
            foreach (XElement item in StandInControl.Parse(LoadString, "vcdproperties").Elements("item"))
                (FindItem((string)item.Attribute("id")) as VcdItem ?? throw VcdItem.NotOfThisDevice(item)).Load(item);
        }

        public bool get_Supported(string ItemName)
        {
            return FindItem(ItemName) != null;
        }

        public VCDPropertyItem FindItem(string ItemID)
        {
            return items.FirstOrDefault(item => item.Id == ItemID);
        }

        public VCDPropertyElement FindElement(string ElementPath)
        {
            string[] ids = ElementPath.Split(':');
            return ids.Length == 2 ? ((VcdItem)FindItem(ids[0]))?.Find(ids[1]) : null;
        }

        public VCDPropertyInterface FindInterface(string InterfacePath)
        {
            string[] ids = InterfacePath.Split(':');
            return ids.Length == 3 ? ((VcdItem)FindItem(ids[0]))?.Find(ids[1])?.Find(ids[2]) : null;
        }
    }

    public sealed class VcdItem : VCDPropertyItem
    {
        internal readonly StandInControl Control;
        internal readonly DeviceInfo Device;
        internal readonly string Id;
        internal readonly List<VcdElement> Elements;

        internal VcdItem(StandInControl control, DeviceInfo device, string id, IEnumerable<string[]> rows)
        {
            Control = control;
            Device = device;
            Id = id;
            Elements = rows.Select(row => new VcdElement(this, row)).ToList();
        }

        internal static System.Exception NotOfThisDevice(XElement item)
        {
            return StandInControl.Error(ICImagingControlErrors.ICError_ITEM_DOES_NOT_FIT_TO_DEV, "Not a property of this device: " + item);
        }

        internal VcdElement Find(string id)
        {
            return Elements.FirstOrDefault(element => element.Id == id);
        }

        public void Update()
        {
            Elements.ForEach(element => element.Update());
        }

        internal XElement ToXml()
        {
            return new XElement("item", new XAttribute("id", Id), Elements.Where(element => element.HasValue)
                .Select(element => new XElement("element", new XAttribute("id", element.Id), new XAttribute("value", element.Value))));
        }

        public void Save(ref string pXmlStr)
        {
            pXmlStr = ToXml().ToString();
        }

        public void Load(string dataStr)
        {
            Load(StandInControl.Parse(dataStr, "item"));
        }

        internal void Load(XElement item)
        {
            if ((string)item.Attribute("id") != Id)
                throw NotOfThisDevice(item);
            foreach (XElement setting in item.Elements("element"))
            {
                VcdElement element = Find((string)setting.Attribute("id"));
                int value;
                if (element == null || !element.HasValue)
                    throw NotOfThisDevice(setting);
                if (!int.TryParse((string)setting.Attribute("value"), out value))
                    throw StandInControl.Error(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, "Not a value: " + setting);
                element.Set(value);
            }
        }
    }

    public sealed class VcdElements : VCDPropertyElements
    {
        private readonly VcdItem item;

        internal VcdElements(VcdItem item)
        {
            this.item = item;
        }

        public IEnumerator GetEnumerator()
        {
            return item.Elements.GetEnumerator();
        }

        public VCDPropertyElement FindElement(string ElementID)
        {
            return item.Find(ElementID);
        }

        public VCDPropertyInterface FindInterface(string InterfacePath)
        {
            string[] ids = InterfacePath.Split(':');
            return ids.Length == 2 ? item.Find(ids[0])?.Find(ids[1]) : null;
        }
    }

    public sealed class VcdElement : VCDPropertyElement
    {
        internal readonly VcdItem Item;
        internal readonly string Id;
        private readonly string key;
        private readonly List<VcdInterface> interfaces;
        internal readonly bool HasValue;
        internal int Value;

        internal VcdElement(VcdItem item, string[] row)
        {
            Item = item;
            Id = row[1];
            key = row[0] + ":" + row[1];
            HasValue = row[3] != "";
            interfaces = row[2].Split(' ').Select(id => VcdInterface.Create(this, id)).ToList();
            Update();
        }

        internal void Set(int value)
        {
            Item.Device.Values[key] = Value = value;
        }

        internal VcdInterface Find(string id)
        {
            return interfaces.FirstOrDefault(found => found.Id == id);
        }

        public IEnumerator GetEnumerator()
        {
            return interfaces.GetEnumerator();
        }

        public VCDPropertyInterface FindInterface(string InterfaceID)
        {
            return Find(InterfaceID);
        }

        public void Update()
        {
            Item.Device.Values.TryGetValue(key, out Value);
        }
    }

    public class VcdInterface : VCDPropertyInterface
    {
        internal VcdElement Element;
        internal string Id;

        internal static VcdInterface Create(VcdElement element, string id)
        {
            VcdInterface created = id == "Range" ? new VcdRange() : id == "AbsoluteValue" ? new VcdAbsoluteValue()
                : id == "Switch" ? new VcdSwitch() : id == "Button" ? new VcdButton() : (VcdInterface)new VcdMapStrings();
            created.Element = element;
            created.Id = id;
            return created;
        }

        public void Update()
        {
            Element.Update();
        }
    }

    public class VcdRange : VcdInterface, VCDRangeProperty
    {
    }

    public sealed class VcdMapStrings : VcdRange, VCDMapStringsProperty
    {
    }

    public sealed class VcdAbsoluteValue : VcdInterface, VCDAbsoluteValueProperty
    {
    }

    public sealed class VcdSwitch : VcdInterface, VCDSwitchProperty
    {
    }

    public sealed class VcdButton : VcdInterface, VCDButtonProperty
    {
        // The one-push white balance, from the colours of the control's last frame.
        public void Push()
        {
            long red = 1, green = 1, blue = 1;
            foreach (int pixel in Element.Item.Control.LastBuffer.Frame.Pixels)
            {
                red += pixel >> 16;
                green += pixel >> 8 & 0xFF;
                blue += pixel & 0xFF;
            }
            Dictionary<string, int> values = Element.Item.Device.Values;
            values["WhiteBalance:Red"] = (int)(values["WhiteBalance:Red"] * green / red);
            values["WhiteBalance:Blue"] = (int)(values["WhiteBalance:Blue"] * green / blue);
            Element.Item.Update();
        }
    }
}
