// Stand-in for the TallComponents PDF viewer control: PagesViewer shows which Document it holds
// (its size in bytes); there is no PDF renderer behind it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TallComponents.PDF.ReaderControls
{
    public enum CursorMode { Pan, Selection, Zoom }
    public enum DisplayMode { SinglePage, Continuous, TwoColumns, ContinuousTwoColumns }
    public enum PageLayout { SinglePage, OneColumn, TwoColumnLeft, TwoColumnRight }
    public enum TextSelectMode { Flow, BlockColumn }
    public enum HorizontalAlignment { Left, Center, Right }
    public enum VerticalAlignment { Top, Center, Bottom }

    public class PagesViewer : Control
    {
        private Document _Document;

        public Document Document
        {
            get { return _Document; }
            set
            {
                _Document = value;
                Invalidate();
            }
        }

        // The viewer's layout settings as the designers set them; the stand-in draws no pages, so
        // they are kept for the caller only.
        public int CurrentPage { get; set; }
        public CursorMode CursorMode { get; set; }
        public DisplayMode DisplayMode { get; set; }
        public PageLayout PageLayout { get; set; }
        public TextSelectMode TextSelectMode { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public bool HideHorizontalScrollbar { get; set; }
        public bool HideVerticalScrollbar { get; set; }
        public bool ShowOverflowMarker { get; set; }
        public int LeftMargin { get; set; }
        public int TopMargin { get; set; }
        public int RightMargin { get; set; }
        public int BottomMargin { get; set; }
        public int VerticalSpacing { get; set; }
        public int VisibleLeft { get; set; }
        public int VisibleTop { get; set; }
        public float MinZoom { get; set; }
        public float MaxZoom { get; set; }
        public float ZoomFactor { get; set; } = 1F;
        public Color PageBackColor { get; set; } = Color.White;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_Document != null)
                TextRenderer.DrawText(e.Graphics, string.Format("PDF, {0} bytes", _Document.Length), Font, ClientRectangle, ForeColor);
        }
    }
}
