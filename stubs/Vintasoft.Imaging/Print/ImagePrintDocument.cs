// Stand-in for Vintasoft.Imaging: ImagePrintDocument, a PrintDocument that asks its PrintImage
// handlers for one image a page and prints it, scaled by PrintScaleMode. A page without a bitmap
// (content neither raster image nor PDF) is printed as a framed line naming its size; PdfPrintDocument
// takes a PDF's first image before the pages (TakeImage) to hand the PDF to the spooler.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Vintasoft.Imaging.Print
{
    public enum PrintScaleMode
    {
        /// <summary>At the image's own size.</summary>
        None,
        /// <summary>At the image's own size.</summary>
        Original,
        /// <summary>Fitted into the printable area, keeping the aspect ratio.</summary>
        Best,
        /// <summary>Fitted into the printable area, keeping the aspect ratio.</summary>
        BestFit
    }

    public class PrintImageEventArgs : EventArgs
    {
        public VintasoftImage Image { get; set; }

        public bool HasMoreImages { get; set; }
    }

    public class ImagePrintDocument : PrintDocument
    {
        public PrintScaleMode PrintScaleMode { get; set; }

        /// <summary>Whether the image is centred in the printable area (else top left).</summary>
        public bool Center { get; set; }

        public int DistanceBetweenImages { get; set; }

        public event EventHandler<PrintImageEventArgs> PrintImage;

        public event EventHandler<PrintImageEventArgs> ImagePrinted;

        public event EventHandler<ExceptionEventArgs> PrintingException;

        private PrintImageEventArgs _Next;

        /// <summary>The next image of the PrintImage handlers; the next page prints the one taken here.</summary>
        protected PrintImageEventArgs TakeImage()
        {
            if (_Next == null)
            {
                _Next = new PrintImageEventArgs();
                PrintImage?.Invoke(this, _Next);
            }
            return _Next;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            PrintImageEventArgs args = null;
            try
            {
                args = TakeImage();
                if (args.Image != null)
                {
                    Draw(e.Graphics, e.MarginBounds, args.Image);
                }
                ImagePrinted?.Invoke(this, args);
            }
            catch (Exception ex)
            {
                if (PrintingException == null) throw;
                PrintingException(this, new ExceptionEventArgs(ex));
                args = null;
            }
            finally
            {
                _Next = null;
            }
            e.HasMorePages = args != null && args.HasMoreImages;
        }

        private void Draw(Graphics g, Rectangle area, VintasoftImage image)
        {
            if (image.Bitmap == null)
            {
                g.DrawRectangle(Pens.Black, area);
                TextRenderer.DrawText(g, string.Format("{0} bytes", image.SourceData.Length), SystemFonts.DefaultFont,
                    area, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }

            // sizes in hundredths of an inch, the unit of the print graphics
            float width = image.Width * 100f / image.Resolution.Horizontal;
            float height = image.Height * 100f / image.Resolution.Vertical;
            if (PrintScaleMode == PrintScaleMode.Best || PrintScaleMode == PrintScaleMode.BestFit)
            {
                float scale = Math.Min(area.Width / width, area.Height / height);
                width *= scale;
                height *= scale;
            }
            float x = area.Left;
            float y = area.Top;
            if (Center)
            {
                x += (area.Width - width) / 2;
                y += (area.Height - height) / 2;
            }
            g.DrawImage(image.Bitmap, x, y, width, height);
        }
    }
}
