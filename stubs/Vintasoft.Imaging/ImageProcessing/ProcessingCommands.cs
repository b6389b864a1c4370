// Stand-in for Vintasoft.Imaging: the image processing commands 049's archive viewer runs on a
// page's bitmap (brightness, rotation), through System.Drawing. ExecuteInPlace works synchronously
// and raises Finished when done.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Vintasoft.Imaging.ImageProcessing
{
    public class ImageProcessedEventArgs : EventArgs
    {
        public ImageProcessedEventArgs(VintasoftImage image)
        {
            Image = image;
        }

        public VintasoftImage Image { get; }
    }

    public class ImageProcessingException : Exception
    {
        public ImageProcessingException(string message) : base(message)
        {
        }
    }

    public abstract class ProcessingCommandBase
    {
        public event EventHandler<ImageProcessedEventArgs> Finished;

        public void ExecuteInPlace(VintasoftImage image)
        {
            if (image == null || image.Bitmap == null)
                throw new ImageProcessingException("There is no raster image to process.");
            image.SetBitmap(Process(image.Bitmap));
            Finished?.Invoke(this, new ImageProcessedEventArgs(image));
        }

        /// <summary>Returns the processed bitmap (a new one, or the given one changed).</summary>
        protected abstract Bitmap Process(Bitmap source);
    }
}

namespace Vintasoft.Imaging.ImageProcessing.Color
{
    /// <summary>Adds value percent of full brightness to each colour channel (-100 to 100).</summary>
    public class ChangeBrightnessCommand : ProcessingCommandBase
    {
        public ChangeBrightnessCommand(double value)
        {
            Value = value;
        }

        public double Value { get; }

        protected override Bitmap Process(Bitmap source)
        {
            float shift = (float)(Value / 100.0);
            ColorMatrix matrix = new ColorMatrix();
            matrix.Matrix40 = shift;
            matrix.Matrix41 = shift;
            matrix.Matrix42 = shift;
            Bitmap result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            result.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            using (ImageAttributes attributes = new ImageAttributes())
            using (Graphics g = Graphics.FromImage(result))
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}

namespace Vintasoft.Imaging.ImageProcessing.Transforms
{
    /// <summary>Turns the image clockwise by Angle degrees; the canvas grows to hold the result.</summary>
    public class RotateCommand : ProcessingCommandBase
    {
        public RotateCommand(double angle)
        {
            Angle = angle;
        }

        public double Angle { get; }

        protected override Bitmap Process(Bitmap source)
        {
            double angle = ((Angle % 360) + 360) % 360;
            Bitmap result;
            if (angle % 90 == 0)
            {
                result = (Bitmap)source.Clone();
                switch ((int)angle)
                {
                    case 90: result.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                    case 180: result.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                    case 270: result.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
                }
                return result;
            }

            double radians = angle * Math.PI / 180;
            double cos = Math.Abs(Math.Cos(radians));
            double sin = Math.Abs(Math.Sin(radians));
            int width = (int)Math.Ceiling(source.Width * cos + source.Height * sin);
            int height = (int)Math.Ceiling(source.Width * sin + source.Height * cos);
            result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            result.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(System.Drawing.Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.TranslateTransform(width / 2f, height / 2f);
                g.RotateTransform((float)angle);
                g.DrawImage(source, -source.Width / 2f, -source.Height / 2f, source.Width, source.Height);
            }
            return result;
        }
    }
}
