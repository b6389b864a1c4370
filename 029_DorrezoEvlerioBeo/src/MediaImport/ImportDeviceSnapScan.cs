using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MediaImport
{
    [Serializable]
    public partial class ImportDeviceSnapScan : ImportDevice
    {
        public ImportDeviceSnapScan()
        {
        }

        public ImportDeviceSnapScan(ImportDevice derivedFromIDevice, string filePath, string fileFilter, byte deleteOption, int interval,
            bool includeSubdirectories, string entryType, string entryText, string fileDescription, bool isPolling)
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
            FilePath = filePath;
            FileFilter = fileFilter;
            DeleteOption = deleteOption;
            Interval = interval;
            IncludeSubdirectories = includeSubdirectories;
            EntryType = entryType;
            EntryText = entryText;
            FileDescription = fileDescription;
            IsPolling = isPolling;
        }

        /// <summary>What is done with the imported files: a DeleteAfterImportOption (089, 049).</summary>
        public int DeleteOption { get; set; }
        public string EntryText { get; set; }
        public string EntryType { get; set; }
        public string FileDescription { get; set; }
        public string FileFilter { get; set; }
        public string FilePath { get; set; }
        public bool IncludeSubdirectories { get; set; }
        public int Interval { get; set; }
        public bool IsPolling { get; set; }
    }
}
