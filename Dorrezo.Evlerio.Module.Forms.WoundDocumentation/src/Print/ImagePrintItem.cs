using System;
using System.Drawing;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Print
{
    /// <summary>
    /// Prints an image scaled to the printRectangle width.
    /// </summary>
    public class ImagePrintItem : AbstractPrintItem
    {
        private Image _Image;
    
        public ImagePrintItem(Image image, Graphics gfx) : base(gfx)
        {
            if (image == null)
                throw new ArgumentNullException("image");

            _Image = image;
        }

        /// <summary>
        /// Prints the Image. If the Image is too large the image is resized to fit into the printRectangle.
        /// </summary>
        public override bool Print(RectangleF printRectangle, out float positionAfterDrawing)
        {
            if (Graphics == null)
                throw new InvalidOperationException(Resources.AbstractPrintItem_GraphicContextNotInitialized);

            positionAfterDrawing = printRectangle.Y;

            float imageWidth = printRectangle.Width;
            // The height keeps the image's aspect ratio at full width. For example, a 400×300
            // image in a 600-wide area is drawn 450 high.
            float imageHeight = (imageWidth / _Image.Width) * _Image.Height;

            if (positionAfterDrawing + imageHeight > printRectangle.Bottom)
            {
                // Shrinks the width in steps of 10 until the image fits. If it can't fit at a
                // positive width, nothing is drawn and a new page is requested.
                while (positionAfterDrawing + imageHeight > printRectangle.Bottom)
                {
                    imageWidth = imageWidth - 10;
                    if (imageWidth <= 0)
                        return true;
                    imageHeight = (imageWidth / _Image.Width) * _Image.Height;
                }
            }

            Graphics.DrawImage(_Image, printRectangle.X, printRectangle.Y, imageWidth, imageHeight);

            positionAfterDrawing = positionAfterDrawing + imageHeight;

            return false;
        }

        public Image Image
        {
            get { return _Image; }
        }
    }
}
