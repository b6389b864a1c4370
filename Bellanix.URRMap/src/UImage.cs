/***
 * Purpose: Provides PDF rendering on a pdf-Document level wrapping the iTextSharp Class with 
 *          some extensions for the project
 */

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Bellanix.URRMap
{
    /// <summary>
    /// Wraps one loaded iTextSharp image so it can be stamped into the rectangle of a form field.
    /// </summary>
    public class UImage
    {
        private Image image;

        public UImage(string imagename)
        {
            image = Image.GetInstance(imagename);
        }

        public float Width
        {
            get { return image.Width; }
        }

        public float Height
        {
            get { return image.Height; }
        }

        public void Draw(PdfStamper context, UPane pane)
        {
            Draw(context, pane, new UPoint(0, 0), false);
        }

        public void Draw(PdfStamper context, UPane pane, UPoint point)
        {
            Draw(context, pane, point, false);
        }

        public void Draw(PdfStamper context, UPane pane, bool scaleToFit)
        {
            Draw(context, pane, new UPoint(0,0), scaleToFit);
        }

        /// <summary>
        /// Places the image's lower-left corner at the pane's lower-left corner plus the offset. It
        /// can optionally scale the image to fit the pane while keeping its proportions. It then
        /// draws the image over the existing content of the pane's page, repositioning the same
        /// image object on every call.
        /// </summary>
        public void Draw(PdfStamper context, UPane pane, UPoint point, bool scaleToFit)
        {
            image.SetAbsolutePosition(pane.Left + point.X, pane.Bottom + point.Y);
            if (scaleToFit)
            {
                image.ScaleToFit(pane.Width, pane.Height);
            }
            PdfContentByte cb = context.GetOverContent(pane.Page);
            cb.AddImage(image);
        }
    }
}
