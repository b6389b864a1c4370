using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dorrezo.Evlerio.Win.Print
{
	/// <summary>
	/// Diese Klasse ist für Text-Paare definiert, bei denen ein und nur ein Text auf der linken und ein Text auf der rechten Seite stehen, zB bei Bezeichnung -
	/// Inhalt.
	/// </summary>
	public class SimplePairTextPrintItem : TextPrintItem
	{
		/// <summary>
		/// Der Text, der an der rechten Seite gedruckt werden soll.
		/// </summary>
		private string _AdditionalString;

		/// <summary>
		/// Eventuell kann der zweite String anders formatiert werden.
		/// </summary>
		private StringFormat _FormatSecondString;

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="textPair">Der Text-Paar mit Key und Value, welcher beide gedruckt werden.</param>
		/// <param name="gfx">Der Zeichnungskontext / kann noch mit Graphics = gfx gesetzt werden.</param>
		/// <param name="font">Font</param>
		public SimplePairTextPrintItem(KeyValuePair<string, string> textPair, Graphics gfx, Font font)
			: this(textPair, gfx, font, null)
		{
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="textPair">Text-Paar</param>
		/// <param name="gfx">Der Zeichnungskontext / kann noch mit Graphics = gfx gesetzt werden.</param>
		/// <param name="font">Font</param>
		/// <param name="formatForBothStrings">Hier wird das gleiche format für beide Strings im Text-Paar vorausgesetzt</param>
		public SimplePairTextPrintItem(KeyValuePair<string, string> textPair, Graphics gfx, Font font, StringFormat formatForBothStrings)
			: base(textPair.Key, gfx, font, formatForBothStrings)
		{
			// The key becomes the base Text, printed on the left, and the value becomes the right
			// text.
			_AdditionalString = textPair.Value;
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="textPair">Text-Paar</param>
		/// <param name="gfx">Der Zeichnungskontext / kann noch mit Graphics = gfx gesetzt werden.</param>
		/// <param name="font">Font</param>
		/// <param name="formatFirstString">Hier wird ein explizites Format </param>
		/// <param name="formatSecondString">für den ersten und mit diesem Format für den zweiten Textstring des Textpaares vorausgesetzt</param>
		public SimplePairTextPrintItem(KeyValuePair<string, string> textPair, Graphics gfx, Font font, StringFormat formatFirstString, StringFormat formatSecondString)
			: this(textPair, gfx, font, formatFirstString)
		{
			// Only this constructor sets a second format. The others leave it null.
			if (formatSecondString == null)
				throw new ArgumentNullException("formatSecondString");

			_FormatSecondString = formatSecondString;
		}

		/// <summary>
		/// Welches Format hat der zweite String im text-Paar.
		/// </summary>
		public StringFormat FormatSecondString
		{
			get { return _FormatSecondString; }
			set { _FormatSecondString = value; }
		}

		/// <summary>
		/// Der zweite String im Text-Paar.
		/// </summary>
		public string AdditionalString
		{
			get { return _AdditionalString; }
			set { _AdditionalString = value; }
		}

		/// <summary>
		/// Diese Methode dient dem Druck der Strings.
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

			// den ersten Text-Druck anstoßen
			if (DrawString(Text, Font, printRectangle, out positionAfterDrawing))
			{
				return true;
			}

			// den anderen Text drucken, falls vorhanden ist :-)
			if (!string.IsNullOrEmpty(_AdditionalString))
			{
				// hier muss pos nicht verschoben werden, da dies bereit von der Def. durchgeführt wird.
				Graphics.DrawString(_AdditionalString, Font, System.Drawing.Brushes.Black, new PointF(printRectangle.X + 2 * printRectangle.Width / 3, printRectangle.Y), _FormatSecondString ?? Format);
			}
			// The returned position comes from the left text alone.
			return false;
		}

	}


}
