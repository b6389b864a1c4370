using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Win.Print
{
    /// <summary>
    /// A generic printing document used to print <see cref="DataTable">DataTable</see> instances.
    /// </summary>
    public abstract class GenericDataTableDocument : AbstractPrintDocument
    {
        #region Private fields
        private DataTable _Table;
        private Font _Font;
        private Font _CaptionFont;
        private IList<string> _ColumnCaptions;

        // Prepared print items
        private List<AbstractPrintItem> _PrintItems;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new GenericDataTableDocument and sets the default top and bottom margins to 20 and
        /// the left and right to 70.
        /// </summary>
        /// <param name="data">The data to print. MUST NOT be null.</param>
        /// <param name="columnCaptions">The captions for the columns. MUST NOT be null.</param>
        /// <param name="dataFont">The font used for the data. MUST NOT be null.</param>
        /// <param name="captionFont">The font used for the captions. MUST NOT be null.</param>
        protected GenericDataTableDocument(DataTable data, IList<string> columnCaptions, Font dataFont, Font captionFont)
        {
            Guard.ArgumentNotNull(data, "data");
            // The name in the error message differs from the parameter name columnCaptions.
            Guard.ArgumentNotNull(columnCaptions, "headerFields");
            Guard.ArgumentNotNull(dataFont, "dataFont");
            Guard.ArgumentNotNull(captionFont, "captionFont");

            _Table = data;
            _Font = dataFont;
            _CaptionFont = captionFont;
            _ColumnCaptions = columnCaptions;

            LeftMargin = 70;
            RightMargin = 70;
            TopMargin = 20;
            BottomMargin = 20;
        }
        #endregion

        #region Prepared print items
        /// <summary>
        /// Populates the <see cref="_PrintItems"/> field and returns it.
        /// </summary>
        protected override List<AbstractPrintItem> GetPrintItems(Graphics gfx)
        {
            // The items are built once and cached, so later changes to the table are not
            // reflected. The gfx of the first call is the one used to measure every row.
            if (_PrintItems == null)
            {
                _PrintItems = new List<AbstractPrintItem>();

                // Select every data row
                foreach(DataRow row in _Table.Select())
                {
                    _PrintItems.Add(new DataRowPrintElement(gfx, row, _Font));
                }
            }

            return _PrintItems;
        }
        #endregion

        #region Protected properties
        /// <summary>
        /// The data to print. Is not null.
        /// </summary>
        protected DataTable Table
        {
            get { return _Table; }
        }

        /// <summary>
        /// The font used for the data. Is not null.
        /// </summary>
        protected Font Font
        {
            get { return _Font; }
        }

        /// <summary>
        /// The font used for the captions. Is not null.
        /// </summary>
        protected Font CaptionFont
        {
            get { return _CaptionFont; }
        }
        
        /// <summary>
        /// The captions for the columns. Is not null.
        /// </summary>
        protected IList<string> ColumnCaptions
        {
            get { return _ColumnCaptions; }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes currently used resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The fonts passed to the constructor are disposed here, so callers must not reuse
            // them after this document is disposed.
            base.Dispose(disposing);

            try
            {
                _Font.Dispose();
                _CaptionFont.Dispose();

                // If GetPrintItems was never called, _PrintItems is null, so it is checked here
                // and in the finally block.
                if (_PrintItems != null)
                    _PrintItems.ForEach(elem =>
                                        elem.Dispose());
            }
            finally
            {
                if (_PrintItems != null)
                    _PrintItems.Clear();
            }
        }
        #endregion
    }
}
