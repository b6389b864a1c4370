using System;
using System.Drawing;

namespace Dorrezo.Evlerio.Win.Print
{
	/// <summary>
	/// Diese Klasse druckt eine Linie auf der Breite der definieren druckfläche.
	/// </summary>
	public class HLinePrintItem : AbstractPrintItem
	{
		public HLinePrintItem(Graphics gfx)
			: base(gfx)
		{
		}

		/// <summary>
		/// Diese Methode zeichnet an die Y- Stelle der Aufruf-Rectangle eine Linie, die der angegebene Breite entspricht.
		/// </summary>
		/// <param name="printRectangle">Der gegebene Bereich, zur Positionierung.</param>
		/// <param name="positionAfterDrawing">
		/// Die Position, an der das nächste PrintItems beginnen kann, sprich, nachdem das Element, geprintet bzw. gezeichnet wurde.
		/// </param>
		/// <returns>Falsch, da keine Seitenumbrüche anfallen.</returns>
		public override bool Print(RectangleF printRectangle, out float positionAfterDrawing)
		{
			if (Graphics == null)
			{
				throw new InvalidOperationException(SR.AbstractPrintItem_GraphicContextNotInitialized);
			}

			// The line advances the position by 1 unit. Since the bottom is never checked, it
			// never causes a page break, even at the page end.
			positionAfterDrawing = printRectangle.Y;

			// The pen lives only for this one line.
			using (Pen zeichnen = new Pen(Brushes.Black))
			{
				Graphics.DrawLine(zeichnen, new PointF(printRectangle.X, printRectangle.Y), new PointF(printRectangle.Right, printRectangle.Y));
				positionAfterDrawing += 1;
			}

			return false;
		}
	}


}
