using System;

namespace Dorrezo.Evlerio.Beo.MediaImport
{
    /// <summary>An import device that grabs images from a video source (source, input, resolution).</summary>
    [Serializable]
    public class ImportDeviceVideoCapture : ImportDevice
    {
        public ImportDeviceVideoCapture()
        {
        }

        /// <summary>Takes the general data of the given device and adds the video capture settings.</summary>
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
                IsChanged = derivedFromIDevice.IsChanged;
            }
            VideoSourceID = sourceId;
            VideoInput = sourceInput;
            Resolution = sourceRes;
            EntryType = entryType;
            EntryText = entryText;
            FileDescription = fileDescription;
        }

        public int VideoSourceID { get; set; }
        public int VideoInput { get; set; }
        public VideoResolution Resolution { get; set; }
        public string EntryType { get; set; }
        public string EntryText { get; set; }
        public string FileDescription { get; set; }
    }

    /// <summary>The width and height of a video source in pixels.</summary>
    [Serializable]
    public class VideoResolution
    {
        public VideoResolution()
        {
        }

        public VideoResolution(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; set; }
        public int Height { get; set; }
    }
}
