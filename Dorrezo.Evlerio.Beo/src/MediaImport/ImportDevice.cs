using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.MediaImport
{
    /// <summary>
    /// An import device profile (089): its general data. Setting a value marks it changed, which
    /// the data access (103) saves as an update; a device never stored has a negative id and is
    /// inserted.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ImportDeviceSnapScan))]
    [XmlInclude(typeof(ImportDeviceVideoCapture))]
    public partial class ImportDevice : DataContainer
    {
        public ImportDevice()
        {
            IdImportDevice = -1;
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

        private string _Comment;
        public string Comment { get { return _Comment; } set { _Comment = value; Changed(); } }
        private string _DeviceName;
        public string DeviceName { get { return _DeviceName; } set { _DeviceName = value; Changed(); } }
        private string _DeviceShort;
        public string DeviceShort { get { return _DeviceShort; } set { _DeviceShort = value; Changed(); } }
        private ImportDeviceType _DeviceType;
        public ImportDeviceType DeviceType { get { return _DeviceType; } set { _DeviceType = value; Changed(); } }
        private string _IconName;
        public string IconName { get { return _IconName; } set { _IconName = value; Changed(); } }
        public long IdImportDevice { get; set; }
        /// <summary>
        /// Takes the id the database gave the device and marks it unchanged.
        /// </summary>
        public override void Saved(long id)
        {
            IdImportDevice = id;
            base.Saved(id);
        }
    }
}
