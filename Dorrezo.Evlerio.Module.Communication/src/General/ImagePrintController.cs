using System.Drawing;
using System.Drawing.Printing;

namespace Dorrezo.Evlerio.Module.Communication.General
{
    /// <summary>
    /// PrintController for Bitmap printing
    /// </summary>
    public class ImagePrintController : System.Drawing.Printing.PrintController
    {
        /// <summary>
        /// Holds only the bitmap of the latest page; each new page disposes and replaces the
        /// previous one, so callers must take Image before the next page starts.
        /// </summary>
        Image _Image = null;
        Rectangle _Rect;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImagePrintController"/> class.
        /// </summary>
        /// <param name="rect">The rectangle.</param>
        public ImagePrintController(Rectangle rect)
        {
            _Rect = rect;
        }

        /// <summary>
        /// Gets the image.
        /// </summary>
        /// <value>The image.</value>
        public Image Image
        {
            get { return _Image; }
        }

        /// <summary>
        /// Called when [start page].
        /// </summary>
        /// <param name="document">The document.</param>
        /// <param name="e">The <see cref="System.Drawing.Printing.PrintPageEventArgs"/> instance containing the event data.</param>
        /// <returns></returns>
        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            if (_Image != null)
                _Image.Dispose();
            // Only the rectangle's width and height are used, its position is ignored; a zero or
            // negative size makes the Bitmap constructor throw.
            _Image = new Bitmap(_Rect.Width, _Rect.Height);

            // The returned Graphics belongs to the caller, while the bitmap stays owned by this
            // controller.
            return Graphics.FromImage(_Image);
        }
    }
}
