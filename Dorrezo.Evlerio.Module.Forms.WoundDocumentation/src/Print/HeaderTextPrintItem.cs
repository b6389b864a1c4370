/*
 * Prints a text as a section header with one font height of space above and below it. Print shifts
 * the rectangle down by that gap and calls the overridden DrawString. DrawString draws the whole
 * text or nothing, and it also refuses when fewer than two lines of space would remain beneath the
 * text.
 */
using System;
using System.Drawing;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Print
{
    public class HeaderTextPrintItem : TextPrintItem
    {
        public HeaderTextPrintItem(string text, Graphics gfx, Font font)
            : this(text, gfx, font, null)
        {

        }

        public HeaderTextPrintItem(string text, Graphics gfx, Font font, StringFormat format)
            : base(text, gfx, font, format)
        {

        }

        protected override bool DrawString(string text, Font font, RectangleF rectangle, out float positonAfterDrawing)
        {
            if (font == null)
                throw new ArgumentNullException("font");

            if (Graphics == null)
                throw new InvalidOperationException(Resources.AbstractPrintItem_GraphicContextNotInitialized);

            // Null text draws nothing and uses no space, while empty text uses one line height.
            if (text == null)
            {
                positonAfterDrawing = rectangle.Y;
                return false; // we don't need more space
            }
            
            if (text == String.Empty)
            {
                positonAfterDrawing = rectangle.Y + font.GetHeight(Graphics);
                return false; // we don't need more space
            }

            int linesFilled;
            int nbrOfCharactersFilled;

            Graphics.MeasureString(text, font, rectangle.Size, Format, out nbrOfCharactersFilled, out linesFilled);

            // positon after drawing is the last y-pos of the text-block:
            positonAfterDrawing = rectangle.Y + (linesFilled * font.GetHeight(Graphics));

            if (positonAfterDrawing >= rectangle.Bottom)
                return true; // we need more space

            // Keeps a header from ending a page without its following lines. With the work
            // rectangle at y 120 and a bottom of 200, two lines of height 20 end at 160, and 160 +
            // 40 = 200 still fits. A bottom of 190 instead requests a new page.
            if (positonAfterDrawing + font.GetHeight(Graphics) * 2 > rectangle.Bottom)
                return true; // we need more space
            
            // ok print it
            Graphics.DrawString(text, font, Brushes.Black, rectangle, Format);

            return false; // we are ready
        }

        public override bool Print(RectangleF printRectangle, out float positionAfterPrinting)
        {

            if (Graphics == null)
                throw new InvalidOperationException(Resources.AbstractPrintItem_GraphicContextNotInitialized);

            positionAfterPrinting = printRectangle.Y;

            float headerSize = Font.GetHeight(Graphics);

            RectangleF workRectangle =
                new RectangleF(printRectangle.X, printRectangle.Y + headerSize, printRectangle.Width,
                               printRectangle.Height - headerSize);
            

            if (DrawString(Text, Font, workRectangle, out positionAfterPrinting))
                return true;

            // Adds the trailing gap: text running from 120 to 160 with a line height of 20 reports
            // 180 as the next item's start.
            positionAfterPrinting = positionAfterPrinting + headerSize;
            return false;
        }
    }
}
