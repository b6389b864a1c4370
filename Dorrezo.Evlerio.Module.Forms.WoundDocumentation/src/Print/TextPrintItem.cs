using System;
using System.Drawing;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Print
{
    /// <summary>
    /// Prints a single string 
    /// </summary>
    public class TextPrintItem : AbstractPrintItem
    {
        private string _Text;
        private StringFormat _Format;
        private Font _Font;
        private bool _MovedToNextPage;
        private int _PrintedCharacters;

        /// <summary>
        /// Instantiates a new <see cref="TextPrintItem"/>
        /// </summary>
        public TextPrintItem(string text, Graphics gfx, Font font, StringFormat format) : base(gfx)
        {
            if (font == null)
                throw new ArgumentNullException("font");

            _Font = font;
            _Text = text;

            if (format == null)
            {
                // When no format is given, text is not clipped and trimming happens at word
                // boundaries.
                _Format = new StringFormat();
                _Format.FormatFlags = StringFormatFlags.NoClip;
                _Format.Trimming = StringTrimming.Word;
            }
            else
            {
                _Format = format;
            }
        }

        public TextPrintItem(string text, Graphics gfx, Font font) : this(text, gfx, font, null)
        {
        }

        protected virtual bool DrawString(string text, Font font, RectangleF rectangle, out float positonAfterDrawing)
        {
            if (font == null)
                throw new ArgumentNullException("font");

            if (Graphics == null)
                throw new InvalidOperationException(Resources.AbstractPrintItem_GraphicContextNotInitialized);

            // Null text takes no space. Empty text still takes one line of height.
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

            // Measures how many lines fit within the rectangle. The font height times that count
            // gives the bottom of the text block.
            Graphics.MeasureString(text, font, rectangle.Size, Format, out nbrOfCharactersFilled, out linesFilled);

            // positon after drawing is the last y-pos of the text-block:
            positonAfterDrawing = rectangle.Y + (linesFilled * font.GetHeight(Graphics));

            // Text that reaches the bottom is not split. The whole item moves to the next page,
            // and text that still does not fit there is split across pages by Print.
            if (positonAfterDrawing >= rectangle.Bottom)
                return true; // we need more space

            Graphics.DrawString(text, font, Brushes.Black, rectangle, Format);

            return false; // we are ready
        }

        public override bool Print(RectangleF printRectangle, out float positionAfterDrawing)
        {

            if (Graphics == null)
                throw new InvalidOperationException(Resources.AbstractPrintItem_GraphicContextNotInitialized);

            positionAfterDrawing = printRectangle.Y;

            string text = _Text == null ? null : _Text.Substring(_PrintedCharacters);

            if (DrawString(text, _Font, printRectangle, out positionAfterDrawing))
            {
                if (!_MovedToNextPage)
                {
                    _MovedToNextPage = true;
                    return true;
                }

                // Already moved to a new page and still too tall: print the part that fits.
                int charactersFitted;
                int linesFitted;
                Graphics.MeasureString(text, _Font, printRectangle.Size, Format, out charactersFitted, out linesFitted);
                if (charactersFitted > 0)
                {
                    Graphics.DrawString(text.Substring(0, charactersFitted), _Font, Brushes.Black, printRectangle, Format);
                    _PrintedCharacters += charactersFitted;
                }
                positionAfterDrawing = printRectangle.Bottom;
                return true;
            }

            _MovedToNextPage = false;
            _PrintedCharacters = 0;
            return false;
        }

        /// <summary>
        /// Gets or sets the text to be printed
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        /// <summary>
        /// Gets the <see cref="StringFormat"/> used for this instance
        /// </summary>
        public StringFormat Format
        {
            get { return _Format; }
        }

        /// <summary>
        /// Gets the <see cref="Font"/> used for this instance
        /// </summary>
        public Font Font
        {
            get { return _Font; }
        }
    }
}
