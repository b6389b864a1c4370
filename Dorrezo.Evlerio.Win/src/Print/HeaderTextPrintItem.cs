using System;
using System.Drawing;

namespace Dorrezo.Evlerio.Win.Print
{
	/// <summary>
	/// Erbt von der TetPrintItem-Methode und wird als Header-Element verwendet. Dass bedeutet,
	/// wird so implementiert, dass es sich bei umbrüchen der Seite erneut drucken lässt
	/// und nicht wie von der Basisklasse dies jeweils der Seite prüft, ob es noch passt und es dann positioniert.
	/// </summary>
	public class HeaderTextPrintItem : TextPrintItem
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="text">Der Text</param>
		/// <param name="gfx">Der Zeichnungskontext / kann noch mit Graphics = gfx gesetzt werden.</param>
		/// <param name="font">Font</param>
		public HeaderTextPrintItem(string text, Graphics gfx, Font font)
			: base(text, gfx, font)
		{
		}
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="text">Der Text</param>
		/// <param name="gfx">Der Zeichnungskontext / kann noch mit Graphics = gfx gesetzt werden.</param>
		/// <param name="font">Font</param>
		/// <param name="format">Vorgegebenes Format</param>
		public HeaderTextPrintItem(string text, Graphics gfx, Font font, StringFormat format)
			: base(text, gfx, font, format)
		{
		}

		/// <summary>
		/// Diese Methode stellt sicher, dass der gegebene Text immer vollständig ausgedruckt wird.
		/// </summary>
		/// <param name="text">Auszudruckender Text</param>
		/// <param name="font">Schriftart, in der gedruckt werden soll.</param>
		/// <param name="rectangle">Rechteck, bzw fläche, auf dem gedruckt werden soll.</param>
		/// <param name="positonAfterDrawing">Position Y-Wert nach dem Zeichnen auf dem Druckkontext.</param>
		/// <returns>True, wenn der String nicht auf die gegebene Fläche gepasst hat (also die Fläche nicht ausreichte), ansonsten falsch.</returns>
		protected override bool DrawString(string text, Font font, RectangleF rectangle, out float positonAfterDrawing)
		{
			if (font == null)
				throw new ArgumentNullException("font");
			if (Graphics == null)
			{
				throw new InvalidOperationException(SR.AbstractPrintItem_GraphicContextNotInitialized);
			}

			if (text == null)
			{
				// Null text draws nothing and uses no space.
				positonAfterDrawing = rectangle.Y;
				return false;
			}

			if (text == string.Empty)
			{
				// Empty text uses one blank line of font height.
				positonAfterDrawing = rectangle.Y + font.GetHeight(Graphics);
				return false;
			}

			int charactersFittedIn, linesFilled;
			Graphics.MeasureString(text, font, rectangle.Size, Format, out charactersFittedIn, out linesFilled);

			// Example: Y 100, font height 12, 3 lines gives 136.
			positonAfterDrawing = rectangle.Y + linesFilled * font.GetHeight(Graphics);
			if (positonAfterDrawing >= rectangle.Bottom)
				return true;
			// Stricter than TextPrintItem: the header also counts as overflowing unless two more
			// font heights fit below it. Example: end 140, height 12, bottom 160 gives 164 > 160,
			// so true.
			if (positonAfterDrawing + font.GetHeight(Graphics) * 2 > rectangle.Bottom)
				return true;

			Graphics.DrawString(text, font, System.Drawing.Brushes.Black, rectangle, Format);
			return false;
		}

		public override bool Print(RectangleF printRectangle, out float positionAfterPrinting)
		{
			if (Graphics == null)
			{
				throw new InvalidOperationException(SR.AbstractPrintItem_GraphicContextNotInitialized);
			}

			positionAfterPrinting = printRectangle.Y;

			float s = Font.GetHeight(Graphics);
			// Measured and drawn one font height lower, in a rectangle shortened by the same
			// amount, so its bottom stays the page limit.
			RectangleF dick = new RectangleF(printRectangle.X, printRectangle.Y + s, printRectangle.Width, printRectangle.Height - s);

			// bei mehrzeilen strings, wird das printrect ausgedehnt, das in der basisklasse geprüft wird. 
			// wenn der string ´mehrzeilig ist wird der y wert in fonthötze verschoben, sprich 
			// die berechnung kann nicht passen. deshallb um die Schrifthöhe beim übergabeparameter verändert
			if (DrawString(Text, Font, dick, out positionAfterPrinting))
			{
				// On overflow nothing has been drawn, and the document resets _Y anyway.
				return true;
			}

			// DrawString already included the first offset. Adding s again leaves one font height
			// free above and below. Example: Y 100, height 12, 2 lines gives 148.
			positionAfterPrinting = positionAfterPrinting + s;

			return false;
		}
	}

}
