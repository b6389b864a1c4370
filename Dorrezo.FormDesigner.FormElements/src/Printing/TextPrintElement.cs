/*
 * A serializable print element that draws a string in its rectangle with a chosen font and color.
 * Font name and size can be changed separately, and each change builds a new Font.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;

namespace Dorrezo.FormDesigner.FormElements.Printing
{
    [Serializable]
    public sealed class TextPrintElement : AbstractPrintElement
    {
        private String _Text;
        private Color _Color;
        /// <summary>
        /// Starts with the shared element font, so an element made with the parameterless
        /// constructor already has a font.
        /// </summary>
        private Font _Font = FormElements.FormElementShared.Font;

        public TextPrintElement()
            : base()
        { }

        public TextPrintElement(string text, Font font, Color color, RectangleF rect)
            : base(rect)
        {
            if (text == null)
                throw new ArgumentNullException("text");

            _Text = text;
            _Font = font;
            _Color = color;
        }

        public String Text { get { return _Text; } set { _Text = value; } }
        /// <summary>
        /// new Font(name, size) uses regular style, so any style of the previous font is not
        /// carried over; the same holds for FontName.
        /// </summary>
        public float FontSize { get { return _Font.Size; } set { _Font = new Font(_Font.Name, value); } }
        public String FontName { get { return _Font.Name; } set { _Font = new Font(value, _Font.Size); } }
        public Color Color { get { return _Color; } set { _Color = value; } }

        protected override void PrintContent(Graphics gfx)
        {
            if (gfx == null)
                throw new ArgumentNullException("gfx");

            using (StringFormat format = new StringFormat())
            {
                // NoClip lets text spill past the rectangle, and Word trimming cuts overflowing
                // text at a word boundary.
                format.FormatFlags = StringFormatFlags.NoClip;
                format.Trimming = StringTrimming.Word;
                using (Brush brush = new SolidBrush(_Color))
                {
                    gfx.DrawString(_Text, _Font, brush, Rectangle, format);
                }
            }
        }
    }
}
