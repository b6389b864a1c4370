using System;
using System.Collections.Generic;
using System.Drawing;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Print
{
    /// <summary>
    /// Prints two strings in one line starting at the given coordinates
    /// </summary>
    public class SimplePairTextPrintItem : TextPrintItem
    {
        private string _AdditionalString;
        private StringFormat _FormatSecondString;

        public SimplePairTextPrintItem(KeyValuePair<string, string> textPair, Graphics gfx, Font font)
            : this(textPair, gfx, font, null)
        {

        }

        public SimplePairTextPrintItem(KeyValuePair<string, string> textPair,
                                       Graphics gfx, Font font, StringFormat formatForBothStrings)
            : base(textPair.Key, gfx, font, formatForBothStrings)
        { 
            // The value string is stored separately. The key is printed as the base text in the
            // first column.
            _AdditionalString = textPair.Value;        
        }

        public SimplePairTextPrintItem(KeyValuePair<string, string> textPair,
                                        Graphics gfx, Font font, StringFormat formatFirstString, StringFormat formatSecondString)
            : this(textPair, gfx, font, formatFirstString)
        {

            if (formatSecondString == null)
                throw new ArgumentNullException("formatSecondString");

            _FormatSecondString = formatSecondString;

        }

        /// <summary>
        /// Gets or sets the <see cref="StringFormat"/> of the second string
        /// </summary>
        public StringFormat FormatSecondString
        {
            get { return _FormatSecondString; }
            set { _FormatSecondString = value; }
        }

        public string AdditionalString
        {
            get { return _AdditionalString; }
            set { _AdditionalString = value; }
        }

        public override bool Print(RectangleF printRectangle, out float positionAfterDrawing)
        {
            if (Graphics == null)
                throw new InvalidOperationException(Resources.AbstractPrintItem_GraphicContextNotInitialized);

            positionAfterDrawing = printRectangle.Y;

            // A key without a value, such as a photo description, prints as a plain text, which
            // is split over pages when it is taller than one.
            if (string.IsNullOrEmpty(_AdditionalString))
                return base.Print(printRectangle, out positionAfterDrawing);

            // If the key doesn't fit, neither string is printed and the item is retried on the
            // next page.
            if (DrawString(Text, Font, printRectangle, out positionAfterDrawing))
                return true;

            // The value is drawn at two-thirds of the width, measured from the rectangle's
            // left margin. It uses FormatSecondString when set, otherwise the first
            // string's Format.
            Graphics.DrawString(_AdditionalString,
                                Font,
                                Brushes.Black,
                                new PointF(printRectangle.X + (2 * printRectangle.Width) / 3, printRectangle.Y),
                                _FormatSecondString ?? Format);

            // The returned position comes from the key text only. A value that wraps further down
            // is not counted.
            return false;
        }
    }
}
