namespace Dorrezo.Evlerio.Beo.MediaImport
{
    /// <summary>
    /// Art eines Import-Geräts
    /// </summary>
    public enum ImportDeviceType
    {
        /// <summary>
        /// None is 0 and is the default for a device configuration whose type is not set.
        /// </summary>
        None = 0,
        SnapScan = 1,
        VideoCapture = 2
    }
}
