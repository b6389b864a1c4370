using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MediaImport
{
    [Serializable]
    public partial class ImportDeviceSnapScan : ImportDevice
    {
        public ImportDeviceSnapScan()
        {
            DeviceType = ImportDeviceType.SnapScan;
        }

        public ImportDeviceSnapScan(ImportDevice derivedFromIDevice, string filePath, string fileFilter, byte deleteOption, int interval,
            bool includeSubdirectories, string entryType, string entryText, string fileDescription, bool isPolling)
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

        private int _DeleteOption;
        /// <summary>What is done with the imported files: a DeleteAfterImportOption (089, 049).</summary>
        public int DeleteOption { get { return _DeleteOption; } set { _DeleteOption = value; Changed(); } }
        private string _EntryText;
        public string EntryText { get { return _EntryText; } set { _EntryText = value; Changed(); } }
        private string _EntryType;
        public string EntryType { get { return _EntryType; } set { _EntryType = value; Changed(); } }
        private string _FileDescription;
        public string FileDescription { get { return _FileDescription; } set { _FileDescription = value; Changed(); } }
        private string _FileFilter;
        public string FileFilter { get { return _FileFilter; } set { _FileFilter = value; Changed(); } }
        private string _FilePath;
        public string FilePath { get { return _FilePath; } set { _FilePath = value; Changed(); } }
        private bool _IncludeSubdirectories;
        public bool IncludeSubdirectories { get { return _IncludeSubdirectories; } set { _IncludeSubdirectories = value; Changed(); } }
        private int _Interval;
        public int Interval { get { return _Interval; } set { _Interval = value; Changed(); } }
        private bool _IsPolling;
        public bool IsPolling { get { return _IsPolling; } set { _IsPolling = value; Changed(); } }
    }
}
