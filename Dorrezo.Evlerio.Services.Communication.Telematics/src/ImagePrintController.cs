using System.Drawing;
using System.Drawing.Printing;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// To create an in-memory image of a print job
    /// </summary>
    public class ImagePrintController : PrintController
    {
        #region members
        Image _Image;
        Rectangle _Rect;
        #endregion

        public ImagePrintController(Rectangle rect)
        {

            _Rect = rect;
        }

        /// <summary>
        /// Returns created image
        /// </summary>
        public Image Image
        {
            get
            {
                return _Image;
            }
        }

        /// <summary>
        /// Initialise writing page
        /// </summary>
        /// <param name="document">PrintDocument object to write</param>
        /// <param name="e">Parameters to print page</param>
        /// <returns></returns>
        public override Graphics OnStartPage(System.Drawing.Printing.PrintDocument document, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (_Image != null)
            {
                _Image.Dispose();
            }

            // A fresh bitmap of the given size for each page; only the last page's image stays
            // available through Image.
            _Image = new Bitmap(_Rect.Width, _Rect.Height);
            return Graphics.FromImage(_Image);
        }
    }
}
