using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MediaImport
{
    [Serializable]
    public partial class ImportDevice
    {
        public ImportDevice()
        {
        }

        public ImportDevice(long id, ImportDeviceType dtype, string name, string shortName, string comment, string iconName)
        {
            IdImportDevice = id;
            DeviceType = dtype;
            DeviceName = name;
            DeviceShort = shortName;
            Comment = comment;
            IconName = iconName;
        }

        public string Comment { get; set; }
        public string DeviceName { get; set; }
        public string DeviceShort { get; set; }
        public ImportDeviceType DeviceType { get; set; }
        public string IconName { get; set; }
        public long IdImportDevice { get; set; }
        public bool IsChanged { get; set; }
        /// <summary>
        /// Takes the id the database gave the device and marks it unchanged.
        /// </summary>
        public void Saved(long id)
        {
            IdImportDevice = id;
            IsChanged = false;
        }
    }
}
