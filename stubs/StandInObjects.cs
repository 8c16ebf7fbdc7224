// Stand-ins for the collections, the device and the AVI compressor of the IC Imaging Control COM server
// (Windows-only, not available here): the objects behind the project's DevicesClass, VideoFormatsClass,
// VideoNormsClass, InputChannelsClass, DeviceFrameRatesClass, AviCompressorsClass, BSTRCollectionClass,
// ImageBuffersClass, DeviceClass and AviCompressorClass.
using System;
using System.Collections;
using System.Linq;

namespace ICImagingControl.StandIn
{
    // The entries of the camera that a collection holds when it is activated.
    public sealed class StandInCollection : Devices, VideoFormats, VideoNorms, InputChannels, DeviceFrameRates,
        AviCompressors, BSTRCollection, ImageBuffers
    {
        private readonly object[] entries;

        internal StandInCollection(IEnumerable entries)
        {
            this.entries = entries.Cast<object>().ToArray();
        }

        public IEnumerator GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        public int FindIndex(string DeviceName)
        {
            return Array.IndexOf(entries, DeviceName);
        }

        public int FindIndex(float ValueToFind)
        {
            return Array.IndexOf(entries, ValueToFind);
        }

        public int FindItem(string Item)
        {
            return Array.IndexOf(entries, Item);
        }
    }

    // The control's open device.
    public sealed class StandInDevice : Device
    {
        private readonly StandInControl control;

        internal StandInDevice(StandInControl control)
        {
            this.control = control;
        }

        public bool GetSerialNumber(out string SerialNumber)
        {
            SerialNumber = control.OpenDevice().SerialNumber;
            return true;
        }
    }

    // The first compressor that AviCompressorNext lists; it has no settings of its own to show.
    public sealed class StandInAviCompressor : AviCompressor
    {
        private object compressorData;

        public object get_CompressorData()
        {
            return compressorData;
        }

        public void set_CompressorData(ref object Data)
        {
            compressorData = Data;
        }

        public void ShowPropertyPage()
        {
        }
    }
}
