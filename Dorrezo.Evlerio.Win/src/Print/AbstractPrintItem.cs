using System;
using System.Drawing;
using Dorrezo.Evlerio.Win.Print;

namespace Dorrezo.Evlerio.Win.Print
{
	/// <summary>
	/// Diese Klasse stellt das allgemeine Druckelement dar.
	/// </summary>
	public abstract class AbstractPrintItem : IDisposable
	{
		private bool _Disposed;
		/// <summary>
		/// Set by the constructor and replaced by the document with the current page's Graphics
		/// before every print pass.
		/// </summary>
		private Graphics _Gfx;

		#region ctor
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="gfx">Zeichnungskontext / kann noch mit Graphics = gfx gesetzt werden.</param>
		public AbstractPrintItem(Graphics gfx)
		{
			// A Graphics is required here even though the document overwrites it later.
			if (gfx == null)
				throw new ArgumentNullException("gfx");

			_Gfx = gfx;
		}
		#endregion

		/// <summary>
		/// Die Drucken-Methode. Diese Methode allerdings ist eine leere Methode. Diese wird in den Deriveaten implementiert.
		/// Jeder soll schließlich wisen was zu tun ist. 
		/// </summary>
		/// <param name="printRectangle">Das Rechteck, in welchem gedruckt werden soll.</param>
		/// <param name="positionAfterDrawing">
		/// Die Position, an der das nächste PrintItems beginnen kann, sprich, nachdem das Element, geprintet bzw gezeichnet wurde.
		/// </param>
		/// <returns>True, wenn das PrintItem nicht auf der Seite draufpasste, ansonsten falsch.</returns>
		public virtual bool Print(RectangleF printRectangle, out float positionAfterDrawing)
		{
			// The base item draws nothing, uses no space and never asks for a new page.
			positionAfterDrawing = printRectangle.Y;
			return false;
		}

		/// <summary>
		/// Der Zeichnungskontext wird gehalten von den PrintItems, um die Anzahl Aufrufe des Print-Events
		/// zu minimieren.
		/// </summary>
		protected internal Graphics Graphics
		{
			get { return _Gfx; }
			set { _Gfx = value; }
		}

		#region IDisposable Members

		/// <summary>
		/// Ruft die dipose methode auf
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Destruktor.
		/// </summary>
		~AbstractPrintItem()
		{
			Dispose(false);
		}

		/// <summary>
		/// Runs only once. It drops the reference to the Graphics held at that moment without disposing it,
		/// because the caller or print framework owns it.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!_Disposed)
			{
				if (_Gfx != null)
				{
					_Gfx = null;
				}

				_Disposed = true;
			}
		}
		#endregion

	}
}
