using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Dorrezo.Evlerio.Module.Imaging.Manipulation
{
    /// <summary>
    /// Applies the scan preview options to a loaded image: CurrentBitmap is rebuilt from
    /// OriginalBitmap by ResizeImage, then grayscale and brightness/contrast are applied to it.
    /// </summary>
    public class ImageHandler
    {
        public Bitmap OriginalBitmap { get; set; }
        public Bitmap CurrentBitmap { get; set; }
        public string BitmapPath { get; set; }

        /// <summary>
        /// Scales the original image to the given percentage (100 keeps its size).
        /// </summary>
        public void ResizeImage(int percent)
        {
            if (OriginalBitmap == null)
                return;
            int width = Math.Max(1, OriginalBitmap.Width * percent / 100);
            int height = Math.Max(1, OriginalBitmap.Height * percent / 100);
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(OriginalBitmap, 0, 0, width, height);
            }
            Replace(result);
        }

        public void SetGrayscale()
        {
            Apply(new ColorMatrix(new float[][]
            {
                new float[] { 0.299f, 0.299f, 0.299f, 0, 0 },
                new float[] { 0.587f, 0.587f, 0.587f, 0, 0 },
                new float[] { 0.114f, 0.114f, 0.114f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            }));
        }

        /// <summary>
        /// Brightness is added to each colour channel (-255..255), contrast scales the channels
        /// around the middle grey (1 leaves them).
        /// </summary>
        public void SetImageAttributes(int brightness, double contrast)
        {
            float c = (float)contrast;
            float b = brightness / 255f + 0.5f * (1f - c);
            Apply(new ColorMatrix(new float[][]
            {
                new float[] { c, 0, 0, 0, 0 },
                new float[] { 0, c, 0, 0, 0 },
                new float[] { 0, 0, c, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { b, b, b, 0, 1 }
            }));
        }

        private void Apply(ColorMatrix matrix)
        {
            if (CurrentBitmap == null)
                return;
            Bitmap result = new Bitmap(CurrentBitmap.Width, CurrentBitmap.Height);
            using (Graphics g = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(CurrentBitmap, new Rectangle(0, 0, result.Width, result.Height),
                    0, 0, CurrentBitmap.Width, CurrentBitmap.Height, GraphicsUnit.Pixel, attributes);
            }
            Replace(result);
        }

        private void Replace(Bitmap result)
        {
            if (CurrentBitmap != null && !ReferenceEquals(CurrentBitmap, OriginalBitmap))
                CurrentBitmap.Dispose();
            CurrentBitmap = result;
        }
    }
}
