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
            DeviceType = ImportDeviceType.VideoCapture;
        }

        /// <summary>Takes over the general data of derivedFromIDevice and adds the capture data.</summary>
        public ImportDeviceVideoCapture(ImportDevice derivedFromIDevice, int sourceId, int sourceInput, VideoResolution sourceRes,
            string entryType, string entryText, string fileDescription)
            : this()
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

        private int _VideoSourceID;
        public int VideoSourceID { get { return _VideoSourceID; } set { _VideoSourceID = value; Changed(); } }
        private int _VideoInput;
        /// <summary>The input of the source; -1 when the source has none to choose.</summary>
        public int VideoInput { get { return _VideoInput; } set { _VideoInput = value; Changed(); } }
        private VideoResolution _Resolution;
        /// <summary>0 x 0 takes the source's own resolution.</summary>
        public VideoResolution Resolution { get { return _Resolution; } set { _Resolution = value; Changed(); } }
        private string _EntryType;
        public string EntryType { get { return _EntryType; } set { _EntryType = value; Changed(); } }
        private string _EntryText;
        public string EntryText { get { return _EntryText; } set { _EntryText = value; Changed(); } }
        private string _FileDescription;
        public string FileDescription { get { return _FileDescription; } set { _FileDescription = value; Changed(); } }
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
