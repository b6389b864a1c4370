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
        VideoCapture = 2,
        /// <summary>
        /// A workstation's default device that a foot switch starts, importing into the selected
        /// patient's record (089).
        /// </summary>
        DigitalWorkflow = 3
    }
}
