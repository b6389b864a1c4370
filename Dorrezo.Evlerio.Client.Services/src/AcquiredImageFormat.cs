using System.Windows.Forms;
using System.Drawing;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Format of an acquired image or document.
    /// </summary>
    public enum AcquiredImageFormat
    {
        /// <summary>Image as bitmap.</summary>
        Bmp,

        /// <summary>Image as png.</summary>
        Png,

        /// <summary>Image as gif.</summary>
        Gif,

        /// <summary>Image as jpg/jpeg.</summary>
        Jpeg,

        /// <summary>Image as tif/tiff.</summary>
        Tiff,

        /// <summary>Document as pdf.</summary>
        Pdf
    }
}
