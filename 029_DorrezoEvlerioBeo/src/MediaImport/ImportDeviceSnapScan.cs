using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MediaImport
{
    [Serializable]
    public partial class ImportDeviceSnapScan
    {
        public object DeleteOption { get; set; }
        public string DeviceName { get; set; }
        public string DeviceShort { get; set; }
        public string EntryText { get; set; }
        public string EntryType { get; set; }
        public string FileDescription { get; set; }
        public string FileFilter { get; set; }
        public string FilePath { get; set; }
        public object IconName { get; set; }
        public long IdImportDevice { get; set; }
        public bool IncludeSubdirectories { get; set; }
        public int Interval { get; set; }
        public bool IsPolling { get; set; }
    }
}
