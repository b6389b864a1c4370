using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Win.Print
{
    /// <summary>
    /// an element to print a specificly-width list of strings
    /// </summary>
    public class StringCollectionPrintElement : AbstractPrintItem
    {
        #region fields

        private IList<string> _Strings;

        /// <summary>
        /// Formatting for each cell of the list
        /// </summary>
        private StringFormat _CellFormat;
        #endregion

        #region construction

        private Font _Font;

        /// <summary>
        /// creates an element printing the given strings in one row
        /// </summary>
        /// <param name="gfx">graphics context to draw the elements in</param>
        /// <param name="strings">list of strings to print (all of equal width)</param>
        /// <param name="font">font with which to print the elements</param>
        public StringCollectionPrintElement(Graphics gfx, IList<string> strings, Font font) : base(gfx)
        {
            Guard.ArgumentNotNull(strings, "strings");
            Guard.ArgumentNotNull(font, "font");
            _Strings = strings;
            _Font = font;

            _CellFormat = new StringFormat();
            _CellFormat.Trimming = StringTrimming.EllipsisCharacter;
            _CellFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;            
        }
        #endregion

        /// <summary>
        /// tries printing itself
        /// </summary>
        /// <param name="printRectangle">print container</param>
        /// <param name="positionAfterDrawing">new point to start printing again</param>
        /// <returns>A boolean indication whether printing was successful or not</returns>
        public override bool Print(RectangleF printRectangle, out float positionAfterDrawing)
        {
            if (Graphics == null) throw new InvalidOperationException(SR.AbstractPrintItem_GraphicContextNotInitialized);

            // An empty list prints nothing and reports no need for a new page.
            if (_Strings.Count == 0)
            {
                positionAfterDrawing = printRectangle.Y;
                return false;
            }

            float lineheight = printRectangle.Y + _Font.GetHeight(Graphics);
            // When one line does not fit in the remaining space, nothing is drawn and true is
            // returned so the caller can continue on a new page.
            if (lineheight > printRectangle.Bottom)
            {
                positionAfterDrawing = printRectangle.Y;
                return true;
            }

            //print         
            float currentPos = printRectangle.X;
            float cellHeight = printRectangle.Height;
            // Every cell gets the same width, the available width split evenly among the strings.
            // For example, 600 wide with 4 strings gives cells 150 wide.
            float cellWidth = printRectangle.Width / _Strings.Count;
            int stringCount = _Strings.Count;
            for (int i = 0; i < stringCount; i++)
            {
                // Each cell rectangle is 20 wider than the step to the next cell, so the cells
                // overlap.
                RectangleF cellrect = new RectangleF(currentPos, printRectangle.Y, cellWidth + 20, cellHeight);
                Graphics.DrawString(_Strings[i], _Font, Brushes.Black, cellrect, _CellFormat);                
                currentPos += cellWidth;
            }

            // The next position is one font line below the top, whatever the height of the
            // rectangle handed in.
            positionAfterDrawing = lineheight;
            return false;
        }

        /// <summary>
        /// Dispose overload (before this element is disposed...)
        /// </summary>
        /// <param name="disposing">indicates whether it's getting disposed or not</param>
        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
            // The font passed to the constructor is disposed with this element, so callers must
            // not use it afterwards.
            _Font.Dispose();
            _CellFormat.Dispose();
        }
    }
}
