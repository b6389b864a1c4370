// Stand-in for Vintasoft.Imaging.UI: ImageViewer, a Windows Forms control that shows the first
// page of its Images, scaled to fit its client area and turned by ImageRotationAngle (a multiple of
// 90 degrees). A page without a bitmap (content this stand-in cannot render, such as a PDF) is
// shown as a line naming its size. Display modes are kept but all show that one fitted page.
using System;
using System.Drawing;
using System.Windows.Forms;
using Vintasoft.Imaging.Codecs.Decoders;
using Vintasoft.Imaging.Utils;

namespace Vintasoft.Imaging.UI
{
    public enum ImageViewerDisplayMode
    {
        SelectionZoom
    }

    public enum ImageViewerMultipageDisplayMode
    {
        Auto
    }

    public enum ImageSizeMode
    {
        SelectionZoom
    }

    public class ImageViewer : Control
    {
        private readonly ImageCollection _Images = new ImageCollection();
        private int _ImageRotationAngle;

        public ImageViewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.AppWorkspace;
            ImageRenderingSettings = new RenderingSettings();
            _Images.Changed += (s, e) => Invalidate();
        }

        public ImageCollection Images
        {
            get { return _Images; }
        }

        public WinFormsSystemClipboard Clipboard { get; set; }

        public ImageViewerDisplayMode DisplayMode { get; set; }

        public ImageViewerMultipageDisplayMode MultipageDisplayMode { get; set; }

        public ImageSizeMode SizeMode { get; set; }

        public RenderingSettings ImageRenderingSettings { get; set; }

        public int ImageRotationAngle
        {
            get { return _ImageRotationAngle; }
            set
            {
                if (value % 90 != 0) throw new ArgumentOutOfRangeException("value", "The angle must be a multiple of 90 degrees.");
                _ImageRotationAngle = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_Images.Count == 0) return;

            VintasoftImage page = _Images[0];
            if (page.Bitmap == null)
            {
                TextRenderer.DrawText(e.Graphics, string.Format("{0} bytes", page.SourceData.Length), Font,
                    ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }

            using (Bitmap turned = (Bitmap)page.Bitmap.Clone())
            {
                switch (((_ImageRotationAngle % 360) + 360) % 360)
                {
                    case 90: turned.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                    case 180: turned.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                    case 270: turned.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
                }
                float scale = Math.Min((float)ClientSize.Width / turned.Width, (float)ClientSize.Height / turned.Height);
                if (scale <= 0) return;
                int width = (int)(turned.Width * scale);
                int height = (int)(turned.Height * scale);
                e.Graphics.DrawImage(turned, (ClientSize.Width - width) / 2, (ClientSize.Height - height) / 2, width, height);
            }
        }
    }
}
