namespace Dorrezo.Evlerio.Module.Imaging.Model
{
    using Dorrezo.Evlerio.Module.Patient;
    public enum AcquireService { Scanner, Folder, None }
    /// <summary>
    /// As a struct, assignment copies every field, so changing a copy leaves the original settings
    /// untouched.
    /// </summary>
    public struct AcquireSettings
    {
        /// <summary>
        ///  Defines the srvice to be used for image-aquisition
        /// </summary>
        public AcquireService Service;
        /// <summary>
        /// Defines where the imges are located if the Service FolderWatch is selected
        /// </summary>
        public string FolderPath;
        /// <summary>
        /// Defines the Filter to be used when polling the aquisition folder
        /// </summary>
        public string FolderFilter;
        /// <summary>
        ///  Defines if files should be deleted or moved when FolderImport is used
        /// </summary>
        public DeleteAfterImportOption FolderDelete;
        /// <summary>
        /// Defines an optional name used for the entry when transporting images through a terminal-srtver
        /// </summary>
        public string FolderEntryName;
        /// <summary>
        ///  Defines a description text for the images when transporting an image through a terminal-server
        /// </summary>
        public string FolderFileDescription;
        /// <summary>
        ///  Device-name of the last device used for an image-aquisition
        /// </summary>
        public string ScanLastDevice;
        /// <summary>
        /// If handed to the preview dialog, brightness must stay within -255..255, contrast within
        /// 0.1..1.9 and size within 1..100 percent, or its sliders throw.
        /// </summary>
        public int ScanImgBrightness;
        public double ScanImgConstrast;
        public int ScanImgSize;
        public bool ScanImgGrayscale;
        public bool AskMorePages;
    }
}
