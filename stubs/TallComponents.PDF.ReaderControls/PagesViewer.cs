// Stand-in for the TallComponents PDF viewer control: PagesViewer shows which Document it holds
// (its size in bytes); there is no PDF renderer behind it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TallComponents.PDF.ReaderControls
{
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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_Document != null)
                TextRenderer.DrawText(e.Graphics, string.Format("PDF, {0} bytes", _Document.Length), Font, ClientRectangle, ForeColor);
        }
    }
}
