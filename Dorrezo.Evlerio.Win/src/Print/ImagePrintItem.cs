using System;
using System.Drawing;

namespace Dorrezo.Evlerio.Win.Print
{
	/// <summary>
	/// Diese Klasse zeichnet ein Bild auf den Druckkontext. Jedoch nur im Rahmen des Print-Systems.
	/// </summary>
	public class ImagePrintItem : AbstractPrintItem
	{
		/// <summary>
		/// Hier wird das Bild gehalten.
		/// </summary>
		private Image _Image;

		#region ctor
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="image">Das zu verwendene Bild als objekt.</param>
		/// <param name="gfx">Graphics kontext</param>
		public ImagePrintItem(Image image, Graphics gfx)
			: base(gfx)
		{
			if (image == null)
				throw new ArgumentNullException("image");
			_Image = image;
		}
		#endregion

		public Image Image
		{
			get { return _Image; }
		}

		/// <summary>
		/// Diese Methode sorgt dafür dass das Bild an der gegebenen Position gedruckt wird. Es passt auf die Seite. Nicht mehr und nicht weniger :-).
		/// Sprich es wird entsprechend der gegebenen breite angepasst.
		/// </summary>
		/// <param name="printRectangle">Der Bereich/ das Rectangle auf der der Druck durchgeführt werden soll.</param>
		/// <param name="positionAfterDrawing">
		/// Die Position, an der das nächste PrintItems beginnen kann, sprich, nachdem das Element, geprintet bzw. gezeichnet wurde.
		/// </param>
		/// <returns>False, da keine Seitenumbrüche anfallen.</returns>
		public override bool Print(RectangleF printRectangle, out float positionAfterDrawing)
		{
			if (Graphics == null)
			{
				throw new InvalidOperationException(SR.AbstractPrintItem_GraphicContextNotInitialized);
			}

			positionAfterDrawing = printRectangle.Y;

			#region Größe anhand der gegebenen PrintRectangle anpassen
			float freeWidth = printRectangle.Width;
			// Height follows from the width, keeping the aspect ratio. Example: image 400 x 300 in
			// width 700 gives 525.
			float freeHeight = (freeWidth / _Image.Width) * _Image.Height;

			//falls die Bildhöhe über die print oder folge seiten heraus rutscht verkleinern, beim breite beibehaltenes seitenverhältnis
			if (positionAfterDrawing + freeHeight > printRectangle.Bottom)
			{
				// Shrinks in steps of 10 until the image fits, instead of moving it to the next
				// page. Example: 200 free, image 400 x 300 ends at width 260, height 195.
				while (positionAfterDrawing + freeHeight > printRectangle.Bottom)
				{
					freeWidth -= 10;
					freeHeight = (freeWidth / _Image.Width) * _Image.Height;
				}
			}
			#endregion

			// Drawn at the top left of the rectangle. The width may end up smaller than the
			// rectangle.
			Graphics.DrawImage(_Image, printRectangle.X, printRectangle.Y, freeWidth, freeHeight);
			positionAfterDrawing = positionAfterDrawing + freeHeight;

			return false;
		}

	}


}
