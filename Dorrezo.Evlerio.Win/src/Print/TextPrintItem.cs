using System;
using System.Drawing;

namespace Dorrezo.Evlerio.Win.Print
{
	/// <summary>
	/// Diese Klasse dient dem drucken eines Strings.
	/// </summary>
	public class TextPrintItem : AbstractPrintItem
	{
		/// <summary>
		/// Der Text.
		/// </summary>
		private string _Text;

		/// <summary>
		/// Stringformat, welches für den Druck benutzt wird.
		/// </summary>
		private StringFormat _Format;

		/// <summary>
		/// Der Font.
		/// </summary>
		private Font _Font;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="text">Der Text</param>
		/// <param name="gfx">Der Zeichnungskontext / kann noch mit Graphics = gfx gesetzt werden.</param>
		/// <param name="font">Font</param>
		/// <param name="format">Vorgegebenes Format</param>
		public TextPrintItem(string text, Graphics gfx, Font font, StringFormat format)
			: base(gfx)
		{
			// A font is required, but the text may be null.
			if (font == null)
				throw new ArgumentNullException("font");
			_Font = font;
			_Text = text;

			// Default format: NoClip lets glyphs extend past the rectangle edge, and Word trimming
			// cuts at a word boundary.
			if (format == null)
			{
				_Format = new StringFormat();
				_Format.FormatFlags = StringFormatFlags.NoClip;
				_Format.Trimming = StringTrimming.Word;
			}
			else
			{
				_Format = format;
			}
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="text">Der Text</param>
		/// <param name="gfx">Der Zeichnungskontext / kann noch mit Graphics = gfx gesetzt werden.</param>
		/// <param name="font">Font</param>
		public TextPrintItem(string text, Graphics gfx, Font font)
			: this(text, gfx, font, null)
		{
		}

		/// <summary>
		/// Text
		/// </summary>
		public string Text
		{
			get { return _Text; }
			set { _Text = value; }
		}

		/// <summary>
		/// Format für die Textausgabe
		/// </summary>
		public StringFormat Format
		{
			get { return _Format; }
		}

		/// <summary>
		/// Schriftart
		/// </summary>
		public Font Font
		{
			get { return _Font; }
		}

		/// <summary>
		/// Diese Methode dient dem drucken eines Strings.
		/// </summary>
		/// <param name="text">Der zu druckende Text.</param>
		/// <param name="font">Der zu verwendene Font.</param>
		/// <param name="rectangle">Das RectangleF, also das Druckrechteck / die Fläche, innerhalb welcher gedruckt werden soll / darf.</param>
		/// <param name="positonAfterDrawing">Die Position, an der das nächste PrintItems beginnen kann, sprich, nachdem das Element, geprintet bzw gezeichnet wurde.</param>
		/// <returns>True, falls der Text nicht auf die Fläche draufgepasste, ansonsten false.</returns>
		protected virtual bool DrawString(string text, Font font, RectangleF rectangle, out float positonAfterDrawing)
		{
			if (font == null)
				throw new ArgumentNullException("font");
			if (Graphics == null)
			{
				throw new InvalidOperationException(SR.AbstractPrintItem_GraphicContextNotInitialized);
			}

			if (text == null)
			{
				positonAfterDrawing = rectangle.Y;
				return false;
			}

			if (text == string.Empty)
			{
				positonAfterDrawing = rectangle.Y + font.GetHeight(Graphics);
				return false;
			}

			int charactersFittedIn, linesFilled;
			// Measures within the rectangle size using the same Format that will be used for
			// drawing, so the line count matches the drawn output.
			Graphics.MeasureString(text, font, rectangle.Size, Format, out charactersFittedIn, out linesFilled);

			positonAfterDrawing = rectangle.Y + linesFilled * font.GetHeight(Graphics);
			// Reaching exactly the bottom counts as overflow. Nothing is drawn then, and the item
			// is retried whole on the next page rather than split. Example: Y 100, height 12, 3
			// lines, bottom 130 gives 136, so true.
			if (positonAfterDrawing >= rectangle.Bottom)
				return true;

			Graphics.DrawString(text, font, System.Drawing.Brushes.Black, rectangle, Format);
			return false;
		}

		/// <summary>
		/// Diese Methode dient dem drucken eines Strings.
		/// </summary>
		/// <param name="printRectangle">Das RectangleF, also das Druckrechteck / die Fläche, innerhalb welcher gedruckt werden soll / darf.</param>
		/// <param name="positionAfterDrawing">Die Position, an der das nächste PrintItems beginnen kann, sprich, nachdem das Element, geprintet bzw gezeichnet wurde.</param>
		/// <returns>True, wenn weitere Seiten vorhanden sind, ansonsten false.</returns>
		public override bool Print(RectangleF printRectangle, out float positionAfterDrawing)
		{
			if (Graphics == null)
			{
				throw new InvalidOperationException(SR.AbstractPrintItem_GraphicContextNotInitialized);
			}

			positionAfterDrawing = printRectangle.Y;
			if (DrawString(_Text, _Font, printRectangle, out positionAfterDrawing))
			{
				return true;
			}

			return false;
		}
	}


}
