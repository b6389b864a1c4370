/*
 * Draws a grid text cell whose value holds two texts joined by the delimiter: the first in bold at
 * the top, the second in the grid's font along the bottom edge.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
    class MyTextBoxCell : DataGridViewTextBoxCell
    {
        public const char Delimiter = '°';

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Empty values let the base paint background, borders and selection without its own
            // text, which would overlap.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, string.Empty, string.Empty, errorText, cellStyle, advancedBorderStyle, paintParts);

            string[] parts = (formattedValue as string).Split(Delimiter);
            // Values with no delimiter, or more than one as in "a°b°c", leave the cell blank.
            if(parts.Length == 2)
            {
                // Dropping line breaks keeps the second text on one line, matching its measured
                // height.
                parts[1] = parts[1].Replace(Environment.NewLine, string.Empty);
                Brush brush = null;

                // Selected cells get white text to show against the selection background.
                if ((cellState & DataGridViewElementStates.Selected) > 0)
                {
                    brush = Brushes.White;
                }
                else
                {
                    brush = Brushes.Black;
                }

                Font parentFont = new Font(this.DataGridView.Font, FontStyle.Bold);
                SizeF layout = graphics.MeasureString(parts[1], this.DataGridView.Font);

                graphics.DrawString(parts[0], parentFont, brush,
                                                new RectangleF(cellBounds.Left + cellStyle.Padding.Left,
                                                cellBounds.Top, cellBounds.Width, cellBounds.Height));


                // A 40px cell with 15px text places this text 25px below the top.
                graphics.DrawString(parts[1], this.DataGridView.Font, brush,
                                                new RectangleF(cellBounds.Left + cellStyle.Padding.Left,
                                                cellBounds.Top + (cellBounds.Height - layout.Height), cellBounds.Width, cellBounds.Height));
                // The bold font is created on every paint, so it is released here.
                parentFont.Dispose();

            }
        }


    }
}
