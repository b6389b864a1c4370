using System;

namespace Dorrezo.Evlerio.Beo.MediaImport
{
    /// <summary>
    /// A video capture profile: the general import device data plus the capture source, its input
    /// and resolution, and the entry the snapshots are filed under.
    /// </summary>
    [Serializable]
    public class ImportDeviceVideoCapture : ImportDevice
    {
        public ImportDeviceVideoCapture()
        {
        }

        /// <summary>Takes over the general data of derivedFromIDevice and adds the capture data.</summary>
        public ImportDeviceVideoCapture(ImportDevice derivedFromIDevice, int sourceId, int sourceInput, VideoResolution sourceRes,
            string entryType, string entryText, string fileDescription)
        {
            if (derivedFromIDevice != null)
            {
                Comment = derivedFromIDevice.Comment;
                DeviceName = derivedFromIDevice.DeviceName;
                DeviceShort = derivedFromIDevice.DeviceShort;
                DeviceType = derivedFromIDevice.DeviceType;
                IconName = derivedFromIDevice.IconName;
                IdImportDevice = derivedFromIDevice.IdImportDevice;
            }
            VideoSourceID = sourceId;
            VideoInput = sourceInput;
            Resolution = sourceRes;
            EntryType = entryType;
            EntryText = entryText;
            FileDescription = fileDescription;
        }

        public int VideoSourceID { get; set; }
        /// <summary>The input of the source; -1 when the source has none to choose.</summary>
        public int VideoInput { get; set; }
        /// <summary>0 x 0 takes the source's own resolution.</summary>
        public VideoResolution Resolution { get; set; }
        public string EntryType { get; set; }
        public string EntryText { get; set; }
        public string FileDescription { get; set; }
    }

    [Serializable]
    public struct VideoResolution
    {
        public VideoResolution(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; set; }
        public int Height { get; set; }
    }
}
