// Stand-in for Vintasoft.Imaging.UI: ImageViewer, a Windows Forms control that shows the focused
// page of its Images, turned by ImageRotationAngle (a multiple of 90 degrees) and scaled by
// SizeMode: fitted (SelectionZoom, FitIntoViewPort; FitIfBigger only shrinks), at its own size
// (CenterIfSmaller centred, NormalNoScrollbars at the top left) or at Zoom percent (Zoom,
// CustomZoom), scrolling where it is larger than the control. A page without a bitmap (content
// neither raster image nor PDF) is shown as a line naming its size. Display modes
// are kept but all show that one page. ImagePainted is raised after the page was drawn.
using System;
using System.Drawing;
using System.Windows.Forms;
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
        SelectionZoom,
        FitIntoViewPort,
        FitIfBigger,
        CenterIfSmaller,
        NormalNoScrollbars,
        Zoom,
        CustomZoom
    }

    public class ImageViewer : ImageViewerBase
    {
        private int _ImageRotationAngle;
        private ImageSizeMode _SizeMode;
        private int _Zoom = 100;

        public ImageViewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.AppWorkspace;
            Images.Changed += (s, e) => UpdateScrollArea();
        }

        public event EventHandler<ImageLoadedEventArgs> ImagePainted;

        public WinFormsSystemClipboard Clipboard { get; set; }

        public ImageViewerDisplayMode DisplayMode { get; set; }

        public ImageViewerMultipageDisplayMode MultipageDisplayMode { get; set; }

        public int MaxThreadsForRendering { get; set; }

        public Shortcut ShortcutCopy { get; set; }

        public Shortcut ShortcutCut { get; set; }

        public Shortcut ShortcutDelete { get; set; }

        public Shortcut ShortcutInsert { get; set; }

        public Shortcut ShortcutSelectAll { get; set; }

        public ImageSizeMode SizeMode
        {
            get { return _SizeMode; }
            set
            {
                _SizeMode = value;
                UpdateScrollArea();
            }
        }

        /// <summary>The scale in percent; in the fitting size modes the scale the page is shown at.</summary>
        public int Zoom
        {
            get { return (int)Math.Round(GetScale() * 100); }
            set
            {
                if (value <= 0) throw new ArgumentOutOfRangeException("value");
                _Zoom = value;
                UpdateScrollArea();
            }
        }

        public int ImageRotationAngle
        {
            get { return _ImageRotationAngle; }
            set
            {
                if (value % 90 != 0) throw new ArgumentOutOfRangeException("value", "The angle must be a multiple of 90 degrees.");
                _ImageRotationAngle = value;
                UpdateScrollArea();
            }
        }

        protected override void OnFocusedImageChanged()
        {
            UpdateScrollArea();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollArea();
        }

        private bool IsTurnedSideways
        {
            get { return ((_ImageRotationAngle % 180) + 180) % 180 == 90; }
        }

        private Size PageSize
        {
            get
            {
                VintasoftImage page = Image;
                if (page == null || page.Bitmap == null) return Size.Empty;
                return IsTurnedSideways ? new Size(page.Height, page.Width) : new Size(page.Width, page.Height);
            }
        }

        private float GetScale()
        {
            Size page = PageSize;
            if (page.IsEmpty) return _Zoom / 100f;
            float fit = Math.Min((float)ClientSize.Width / page.Width, (float)ClientSize.Height / page.Height);
            switch (_SizeMode)
            {
                case ImageSizeMode.SelectionZoom:
                case ImageSizeMode.FitIntoViewPort:
                    return fit;
                case ImageSizeMode.FitIfBigger:
                    return Math.Min(fit, 1f);
                case ImageSizeMode.Zoom:
                case ImageSizeMode.CustomZoom:
                    return _Zoom / 100f;
                default:
                    return 1f;
            }
        }

        private void UpdateScrollArea()
        {
            Size page = PageSize;
            float scale = GetScale();
            bool scrolls = _SizeMode != ImageSizeMode.NormalNoScrollbars && !page.IsEmpty;
            AutoScrollMinSize = scrolls ? new Size((int)(page.Width * scale), (int)(page.Height * scale)) : Size.Empty;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            VintasoftImage page = Image;
            if (page == null) return;

            if (page.Bitmap == null)
            {
                TextRenderer.DrawText(e.Graphics, string.Format("{0} bytes", page.SourceData.Length), Font,
                    ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            else
            {
                using (Bitmap turned = (Bitmap)page.Bitmap.Clone())
                {
                    switch (((_ImageRotationAngle % 360) + 360) % 360)
                    {
                        case 90: turned.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                        case 180: turned.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                        case 270: turned.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
                    }
                    float scale = GetScale();
                    if (scale <= 0) return;
                    int width = (int)(turned.Width * scale);
                    int height = (int)(turned.Height * scale);
                    // centred where smaller than the control, except at the top left mode
                    int x = _SizeMode == ImageSizeMode.NormalNoScrollbars ? 0 : Math.Max(0, (ClientSize.Width - width) / 2);
                    int y = _SizeMode == ImageSizeMode.NormalNoScrollbars ? 0 : Math.Max(0, (ClientSize.Height - height) / 2);
                    e.Graphics.DrawImage(turned, x + AutoScrollPosition.X, y + AutoScrollPosition.Y, width, height);
                }
            }
            ImagePainted?.Invoke(this, new ImageLoadedEventArgs(page, FocusedIndex));
        }
    }
}
