/*
 * Prints a check mark as an X across its rectangle when checked, and nothing otherwise.
 */
using System.Drawing.Printing;
using System.Drawing;

namespace Dorrezo.FormDesigner.FormElements.Printing
{
    public class CheckedPrintElement : AbstractPrintElement
    {
        private float _CheckedLineWidth;
        private bool _IsChecked;

        public CheckedPrintElement(RectangleF rect, bool isChecked, float checkedLineWidth)
            : base(rect)
        {
            _IsChecked = isChecked;
            _CheckedLineWidth = checkedLineWidth;
        }

        protected override void PrintContent(Graphics gfx)
        {
            if (_IsChecked)
            {
                using (Pen p = new Pen(Color.Black, _CheckedLineWidth))
                {
                    // Draws two diagonals from corner to corner with a black pen of the given
                    // width; for a rectangle at 10,20 sized 30x40, they run from 10,20 to 40,60
                    // and from 10,60 to 40,20.
                    gfx.DrawLine(p, new PointF(this.Rectangle.Left, this.Rectangle.Top), new PointF(this.Rectangle.Right, this.Rectangle.Bottom));
                    gfx.DrawLine(p, new PointF(this.Rectangle.Left, this.Rectangle.Bottom), new PointF(this.Rectangle.Right, this.Rectangle.Top));
                }
            }
        }
    }
}
