namespace Dorrezo.Evlerio.Beo.MediaImport
{
    /// <summary>
    /// Konfiguration/Grundinformationen für ein Import-Gerät
    /// </summary>
    public interface IImportDeviceConfiguration
    {
        /// <summary>
        /// Primary-Schlüssel
        /// </summary>
        long IdImportDevice { get; set; }

        /// <summary>
        /// Bezeichnung des Geräte
        /// </summary>
        string DeviceName { get; set; }

        /// <summary>
        /// Kurzform der Bezeichnung des Geräts
        /// </summary>
        string DeviceShort { get; set; }

        /// <summary>
        /// Importtype
        /// </summary>
        ImportDeviceType DeviceType { get; set; }
    }
}
