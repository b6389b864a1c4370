/*
 * Lays out a list of print items across the pages of a print job. OnBeginPrint captures the
 * printable area and resets the page number, resume index and pen position _Y. Each OnPrintPage
 * call then prints the header items, followed by the body items from the stored index onward.
 * Every item receives the rectangle left between _Y and the bottom margin. When an item returns
 * true, the page ends, _Y returns to the top, and that same item is offered first on the next
 * page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;

using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Print
{
    public abstract class AbstractPrintDocument : PrintDocument
    {
        private float _LeftMargin;
        private float _TopMargin;
        private float _BottomMargin;
        private float _RightMargin;

        /// <summary>
        /// One-based page number, passed to GetHeaderItems and reset to 1 when a print job begins.
        /// </summary>
        private int _CurrentPageNumber = 1;
        
        /// <summary>
        /// Snapshot of the printable area, taken in OnBeginPrint. RectangleF is a struct, so
        /// page-setting changes made during the job don't shift the layout. The field stays null
        /// until a job begins, and until then RestRectangle and StartPositionY throw.
        /// </summary>
        private PageSettingsCache _PageSettingsCache;

        /// <summary>
        /// The current y-position where the next text will be printed
        /// </summary>
        private float _Y;

        /// <summary>
        /// Index of the body item last handed to Print, where the next page resumes. GetPrintItems
        /// is called again on every page, so overrides must return the same items in the same order
        /// each time.
        /// </summary>
        private int _CurrentPrintPosition;

        protected AbstractPrintDocument()
        {
        }

        /// <summary>
        /// Returns a list of header items that are drawn at the beginning of each page. If it returns null, no header is drawn. 
        /// </summary>
        protected abstract List<AbstractPrintItem> GetHeaderItems(Graphics gfx, int pageNumber);

        #region eventhandler

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            _PageSettingsCache = new PageSettingsCache();
            _PageSettingsCache.PrintableArea = DefaultPageSettings.PrintableArea;

            _CurrentPrintPosition = 0;
            _CurrentPageNumber = 1;

            _Y = StartPositionY;

            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // The Graphics belongs to the print framework and stays undisposed; GetHeaderItems
            // and GetPrintItems hand the items this page's Graphics.
            Graphics g = e.Graphics;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            bool hasMorePages = e.HasMorePages;

            // Header items go first on every page, for example with page number 2 after one break.
            // They move _Y but never the resume index.
            List<AbstractPrintItem> headerItems = GetHeaderItems(g, _CurrentPageNumber);
            if (headerItems != null)
                PrintItems(headerItems, ref hasMorePages, true);

            List<AbstractPrintItem> printItems = GetPrintItems(g);

            // If there is no list, or the stored index lies past its end, only the header is
            // printed and e.HasMorePages keeps its incoming value.
            if (printItems == null ||
                _CurrentPrintPosition > printItems.Count)
                return;

            PrintItems(printItems, ref hasMorePages, _CurrentPrintPosition, printItems.Count, false);

            e.HasMorePages = hasMorePages;

            base.OnPrintPage(e);
        }

        private void PrintItems(List<AbstractPrintItem> items, ref bool hasMorePages, bool header)
        {
            PrintItems(items, ref hasMorePages, 0, items.Count, header);
        }

        private void PrintItems(List<AbstractPrintItem> items, ref bool hasMorePages, int from, int to, bool header)
        {
            float positionAfterPrinting;

            for (Int32 i = from; i < to; i++)
            {

                AbstractPrintItem item = items[i];

                // RestRectangle is recomputed from _Y on each call, so items stack downward. For
                // example, an item ending at y 340 makes the next one start at 340.
                hasMorePages = item.Print(RestRectangle, out positionAfterPrinting);

                if (!header)
                    _CurrentPrintPosition = i;

                // True means the item needs a fresh page. The loop stops, the remaining items
                // wait, and item i is offered first on the next page.
                if (hasMorePages)
                {
                    _Y = StartPositionY;
                    _CurrentPageNumber++;
                    return;
                }
                else
                {
                    _Y = positionAfterPrinting;
                    hasMorePages = false;
                }
            }
        }

        protected virtual List<AbstractPrintItem> GetPrintItems(Graphics gfx)
        {
            return new List<AbstractPrintItem>();
        }
        #endregion

        #region public-interface

        public RectangleF RestRectangle
        {
            get
            {
                if (_PageSettingsCache == null)
                    throw new InvalidOperationException(Resources.AbstractPrintDocument_PrintContextNotInitialized);

                // Example: a printable area of 800 by 1100 at y 0, left and right margins of 50, a
                // bottom margin of 40 and _Y at 300 give (50, 300, 700, 760), whose bottom is
                // 1060.
                return new RectangleF(_LeftMargin,
                                      _Y,
                                      _PageSettingsCache.PrintableArea.Width - _LeftMargin - _RightMargin,
                                      _PageSettingsCache.PrintableArea.Height - _Y - _BottomMargin);
            }
        }

        #endregion

        #region properties

        private float StartPositionY
        {
            get
            {
                if (_PageSettingsCache == null)
                    throw new InvalidOperationException(Resources.AbstractPrintDocument_PrintContextNotInitialized);

                return _PageSettingsCache.PrintableArea.Y + TopMargin;
            }
        }

        public float RightMargin
        {
            get { return _RightMargin; }
            set { _RightMargin = value; }
        }

        public float BottomMargin
        {
            get { return _BottomMargin; }
            set { _BottomMargin = value; }
        }

        public float TopMargin
        {
            get { return _TopMargin; }
            set { _TopMargin = value; }
        }

        public float LeftMargin
        {
            get { return _LeftMargin; }
            set { _LeftMargin = value; }
        }

        /// <summary>
        /// Caches the page- & printersetting for faster usage.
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
        #endregion
    }
}
