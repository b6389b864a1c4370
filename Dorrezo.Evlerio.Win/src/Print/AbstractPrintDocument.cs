using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Security.Permissions;

using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Win.Print
{
	/// <summary>
	/// Diese Klasse ist die Basis für Print-Dokumente im Rahmen des Druck-Systems
	/// "Arbeitsweise: Wird eine Seite zu voll, wird eine neue Seite geöffnet. Diese wird sofort noch einmal versucht zu zeichnen."
	/// </summary>
	public abstract class AbstractPrintDocument : PrintDocument
	{
		/// <summary>
		/// Page number passed to GetHeaderItems. It starts at 1, goes up by one on each overflow
		/// and returns to 1 after the last page.
		/// </summary>
		private int _CurrentPageNumber = 1;

		protected AbstractPrintDocument() { }

		/// <summary>
		/// Holds the printable area captured in OnBeginPrint, so RestRectangle and StartPositionY
		/// work from the same values for the whole job.
		/// </summary>
		private class PageSettingsCache
		{
			private RectangleF _PrintableArea;

			public RectangleF PrintableArea
			{
				get { return _PrintableArea; }
				set { _PrintableArea = value; }
			}
		}

		#region props
		private float _LeftMargin;
		private float _TopMargin;
		private float _BottomMargin;
		private float _RightMargin;
		private PageSettingsCache _PageSettingsCache;
		private float _Y;
		/// <summary>
		/// Index of the body item being printed. After an overflow it still holds the item that did
		/// not fit, and the next page starts again with that item.
		/// </summary>
		private int _CurrentPrintPosition;

		/// <summary>
		/// Das Rechteck, welches aktuell noch nicht bedruckt wurde.
		/// </summary>
		public RectangleF RestRectangle
		{
			// Throws until OnBeginPrint has run. X is the left margin alone. Example: area 800 x
			// 1100, left 50, right 50, bottom 40, _Y 300 gives (50, 300, 700, 760).
			get
			{
				if (_PageSettingsCache == null)
					throw new InvalidOperationException(SR.AbstractPrintDocument_PrintContextNotInitialized);

				float width = _PageSettingsCache.PrintableArea.Width - _LeftMargin - _RightMargin;
				float height = _PageSettingsCache.PrintableArea.Height - _Y - _BottomMargin;

				return new RectangleF(_LeftMargin, _Y, width, height);
			}
		}

		/// <summary>
		/// Die Position, an der begonnen werden soll zu drucken.
		/// </summary>
		private float StartPositionY
		{
			// Top of the usable area: the printable area offset plus the top margin. Every new
			// page resets _Y to this value.
			get
			{
				if (_PageSettingsCache == null)
					throw new InvalidOperationException(SR.AbstractPrintDocument_PrintContextNotInitialized);
				return _PageSettingsCache.PrintableArea.Y + _TopMargin;
			}
		}

		/// <summary>
		/// Der rechte Rand (lässt die üblichen Trennregeln noch außen vor)
		/// </summary>
		public float RightMargin
		{
			get { return _RightMargin; }
			set { _RightMargin = value; }
		}

		/// <summary>
		/// Der untere Rand (lässt die üblichen Trennregeln noch außen vor)
		/// </summary>
		public float BottomMargin
		{
			get { return _BottomMargin; }
			set { _BottomMargin = value; }
		}

		/// <summary>
		/// Der obere Rand (lässt die üblichen Trennregeln noch außen vor)
		/// </summary>
		public float TopMargin
		{
			get { return _TopMargin; }
			set { _TopMargin = value; }
		}

		/// <summary>
		/// Der linke Rand (lässt die üblichen Trennregeln noch außen vor)
		/// </summary>
		public float LeftMargin
		{
			get { return _LeftMargin; }
			set { _LeftMargin = value; }
		}
		#endregion

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			// Captured once per job, so changes to DefaultPageSettings during printing only take
			// effect at the next BeginPrint.
			_PageSettingsCache = new PageSettingsCache();
			_PageSettingsCache.PrintableArea = DefaultPageSettings.PrintableArea;
			_Y = StartPositionY;
			base.OnBeginPrint(e);
		}

		/// <summary>
		/// Die Methode holt sich die PrintItems und ruft anschließend PrintItems(ref bool) auf, welche die eigentliche Arbeit verrichtet.
		/// </summary>
		/// <param name="e">
		/// Die PrintPageEventArgs.
		/// Hier wird HasMorePages anhand der Klasse bestimmt.
		/// </param>
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			Graphics gfx = e.Graphics;
			{
				// die druckfähigen Items sammeln
				gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

				bool hasMorePages = e.HasMorePages;

				// Headers are requested and printed on every page before the body. They move _Y
				// down and shrink the space left for body items, but never change
				// _CurrentPrintPosition.
				List<AbstractPrintItem> headerItems = GetHeaderItems(gfx, _CurrentPageNumber);

				if (headerItems != null)
				{
					foreach (AbstractPrintItem apItem in headerItems)
					{
						apItem.Graphics = gfx;
					}

					PrintItems(headerItems, ref hasMorePages, true);
				}

				// Body items are requested anew for every page. Only the index carries over
				// between pages, so the list must come back in the same order each time.
				List<AbstractPrintItem> apItems = GetPrintItems(gfx);
				// A null list or a stored index past the end returns here, which also skips
				// base.OnPrintPage for this page.
				if (apItems == null || _CurrentPrintPosition > apItems.Count)
				{
					return;
				}

				foreach (AbstractPrintItem apItem in apItems)
				{
					apItem.Graphics = gfx;
				}

				// Resumes at the item that overflowed on the previous page, so that item is
				// printed whole on the new page.
				PrintItems(apItems, ref hasMorePages, _CurrentPrintPosition, apItems.Count, false);

				e.HasMorePages = hasMorePages;

				// The reset after the last page lets the same document run again, for example
				// preview and then print, from page 1 and the first item.
				if (!e.HasMorePages)
				{
					_CurrentPrintPosition = 0;
					_Y = StartPositionY;
					_CurrentPageNumber = 1;
				}
			}

			base.OnPrintPage(e);
		}

		/// <summary>
		/// Diese Methode iteriert über die übergebenen PrintItems und setzt die Position des gezeichneten Elements nach dejder Druckoperation oder
		/// ruft den Print des PrintItems auf. Die ersteren werden auf jeder Seite mit gedruckt, die letzteren einmalig und wenn die Seite voll ist, wird
		/// _Y zurückgesetzt.
		/// </summary>
		/// <param name="items">Die Liste mit den anzuzeigenden PrintItems.</param>
		/// <param name="hasMorePages">Referenz auf den Parameter für PrintPageEventArgs.</param>
		/// <param name="header">
		/// True, wenn die übergebenen Items nur als Header zuverstehen sind, sprich, diese müssen sich auf der Folgeseiten wiederholen und abgedruckt werden. In diese
		/// Druckposition wird deshalb nicht gerechnet.
		/// </param>
		private void PrintItems(List<AbstractPrintItem> items, ref bool hasMorePages, bool header)
		{
			// Header lists are always printed in full, from index 0.
			PrintItems(items, ref hasMorePages, 0, items.Count, header);
		}
		/// <summary>
		/// Diese Methode iteriert über die übergebenen PrintItems und setzt die Position des gezeichneten Elements nach dejder Druckoperation oder
		/// ruft den Print des PrintItems auf. Die ersteren werden auf jeder Seite mit gedruckt, die letzteren einmalig und wenn die Seite voll ist, wird
		/// _Y zurückgesetzt.
		/// </summary>
		/// <param name="items">Die Liste mit den anzuzeigenden PrintItems.</param>
		/// <param name="hasMorePages">Referenz auf den Parameter für PrintPageEventArgs.</param>
		/// <param name="from">Startindex aus der Liste.</param>
		/// <param name="to">Endindex aus der Liste</param>
		/// <param name="header">
		/// True, wenn die übergebenen Items nur als Header zuverstehen sind, sprich, diese müssen sich auf der Folgeseiten wiederholen und abgedruckt werden. In diese
		/// Druckposition wird deshalb nicht gerechnet.
		/// </param>
		private void PrintItems(List<AbstractPrintItem> items, ref bool hasMorePages, int from, int to, bool header)
		{
			float positionAfterDrawing;

			// from is inclusive and to is exclusive.
			for (int i = from; i < to; i++)
			{
				AbstractPrintItem item = items[i];

				// Each item gets the space left below _Y and returns true if it did not fit.
				hasMorePages = item.Print(RestRectangle, out positionAfterDrawing);
				if (!header)
				{
					// Stored before the overflow check, so an item that did not fit remains the
					// resume point.
					_CurrentPrintPosition = i;
				}

				if (hasMorePages == true)
				{
					// On overflow, _Y returns to the top and the loop stops. The rest waits for
					// the next PrintPage call.
					_Y = StartPositionY;
					_CurrentPageNumber++;
					break;
				}
				else
				{
					// The next item starts where this one ended.
					_Y = positionAfterDrawing;
					hasMorePages = false;
				}
			}
		}

		/// <summary>
		/// Diese Methode muss von den abgeleiteten Klassen mit Leben gefüllt werden, denn schließlich müssen
		/// hier die Elemente definiert werden, die ausgedruckt werden sollen.
		/// </summary>
		/// <param name="gfx"></param>
		/// <returns>Die definierten PrintItems.</returns>
		protected virtual List<AbstractPrintItem> GetPrintItems(Graphics gfx)
		{
			// With an empty list no body item runs, and HasMorePages keeps whatever the header
			// items produced.
			return new List<AbstractPrintItem>();
		}

		/// <summary>
		/// Diese Methode muss von den abgeleiteten Klassen mit Leben gefüllt werden, wenn sie denn überhaupt
		/// einen Header haben wollen :-)
		/// </summary>
		/// <param name="gfx">Graphic context</param>
		/// <param name="pageNumber">Seitenzahl</param>
		/// <returns>Die definierten PrintItems.</returns>
		protected abstract List<AbstractPrintItem> GetHeaderItems(Graphics gfx, int pageNumber);

	}
}
