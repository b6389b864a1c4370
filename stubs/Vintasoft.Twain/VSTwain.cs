// Stand-in for Vintasoft.Twain: VSTwain, the TWAIN device manager 075 scans through. No TWAIN
// driver is reachable here, so the started device reports no sources, selecting a source fails,
// an acquisition yields no image and there is no current image. The settings are kept as given.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VintaSoft.Twain
{
    public enum TransferMode
    {
        TWSX_NATIVE,
        TWSX_FILE,
        TWSX_MEMORY
    }

    public enum UnitOfMeasure
    {
        TWUN_INCHES,
        TWUN_CENTIMETERS
    }

    public enum PixelType
    {
        TWPT_BW,
        TWPT_GRAY,
        TWPT_RGB
    }

    public enum FileFormat
    {
        BMP,
        JPEG,
        PNG,
        TIFF
    }

    public class VSTwain : IDisposable
    {
        private bool _Started;
        private int _SourceIndex;

        public string appProductName { get; set; }

        public int maxImages { get; set; }

        public bool showUI { get; set; }

        public bool modalUI { get; set; }

        public bool autoCleanBuffer { get; set; }

        public TransferMode transferMode { get; set; }

        public bool disableAfterAcquire { get; set; }

        public UnitOfMeasure unitOfMeasure { get; set; }

        public float brightness { get; set; }

        public bool autoBright { get; set; }

        public float contrast { get; set; }

        public PixelType pixelType { get; set; }

        public FileFormat fileFormat { get; set; }

        public Form parent { get; set; }

        /// <summary>Registration of the component; recorded only, nothing is checked.</summary>
        public string RegistrationCode { get; private set; }

        public void Register(string user, string email, string registrationCode)
        {
            RegistrationCode = registrationCode;
        }

        /// <summary>Opens the TWAIN data source manager; here no data source is found.</summary>
        public void StartDevice()
        {
            _Started = true;
        }

        /// <summary>Number of data sources the started device found (none here).</summary>
        public int sourcesCount
        {
            get
            {
                if (!_Started) throw new InvalidOperationException("The device is not started.");
                return 0;
            }
        }

        public int sourceIndex
        {
            get { return _SourceIndex; }
            set
            {
                if (value < 0 || value >= sourcesCount) throw new ArgumentOutOfRangeException("value", "No such TWAIN source.");
                _SourceIndex = value;
            }
        }

        public string GetSourceProductName(int index)
        {
            if (index < 0 || index >= sourcesCount) throw new ArgumentOutOfRangeException("index", "No such TWAIN source.");
            return null;
        }

        /// <summary>Acquires one image from the selected source; false when none was acquired.</summary>
        public bool AcquireModal()
        {
            return false;
        }

        public Image GetCurrentImage()
        {
            throw new InvalidOperationException("No image has been acquired.");
        }

        public void Dispose()
        {
            _Started = false;
        }
    }
}
