/*
 * Draws a one-unit black rule along the top edge of the given rectangle, across its full width,
 * then moves the pen position down by one unit. It never asks for a new page.
 */
using System;
using System.Drawing;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Print
{
    /// <summary>
    /// Draws a horizontal line
    /// </summary>
    public class HLinePrintItem : AbstractPrintItem
    {
        public HLinePrintItem(Graphics gfx) : base(gfx)
        {

        }

        public override bool Print(RectangleF printRectangle, out float positionAfterDrawing)
        {
            if (Graphics == null)
                throw new InvalidOperationException(Resources.AbstractPrintItem_GraphicContextNotInitialized);

            positionAfterDrawing = printRectangle.Y;

            using (Pen pen = new Pen(Brushes.Black))
            {
                Graphics.DrawLine(pen,
                                  new PointF(printRectangle.X, printRectangle.Y),
                                  new PointF(printRectangle.Right, printRectangle.Y));

                // For example, a line drawn at y 300 lets the next item start at 301.
                positionAfterDrawing = positionAfterDrawing + 1f;
            }

            return false;
        }
    }
}
