using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MediaImport
{
    [Serializable]
    public partial class ImportDevice
    {
        public object Comment { get; set; }
        public string DeviceName { get; set; }
        public string DeviceShort { get; set; }
        public object DeviceType { get; set; }
        public string IconName { get; set; }
        public long IdImportDevice { get; set; }
        public bool IsChanged { get; set; }
        public void Saved() { throw new NotImplementedException(); }
    }
}
