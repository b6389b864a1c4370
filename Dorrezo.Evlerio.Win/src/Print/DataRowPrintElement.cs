using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Win.Print
{
    /// <summary>
    /// Represents a row in <see cref="GenericDataTableDocument"/>.
    /// </summary>
    public class DataRowPrintElement : StringCollectionPrintElement
    {
        #region Private static methods
        /// <summary>
        /// Converts the specified <see cref="DataRow"/> to a <see cref="IList{String}"/> of strings.
        /// Does not incorporate columns which are hidden.
        /// </summary>
        /// <param name="row">The row to convert.</param>
        /// <returns>A string array.</returns>
        private static IList<string> ToStringCollection(DataRow row)
        {
            Guard.ArgumentNotNull(row, "row");

            object[] values = row.ItemArray;
            List<string> result = new List<string>();
            // The loop goes over the row's values, and row.Table.Columns[i] is expected to line up
            // with them index for index.
            int resultLength = values.Length;

            for(int i = 0; i < resultLength; i++)
            {
                // Incorporate only the columns which aren't hidden
                if(row.Table != null)
                {
                    DataColumn col = row.Table.Columns[i];
                    // Columns mapped as Hidden are skipped, so the printed cells can be fewer than
                    // the table's columns.
                    if(col != null && col.ColumnMapping == MappingType.Hidden)
                    {
                        continue;
                    }
                }
                
                // A DBNull value prints as its ToString result rather than failing.
                result.Add(values[i].ToString());
            }
                        
            return result;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="DataRowPrintElement"/> class.
        /// No strings are stored in <see cref="StringPrintElement.Strings">StringPrintElement.Strings</see>
        /// property. Instead, the elements of the <paramref name="row"/> are stored as a <see cref="IList{String}"/>.
        /// As a result, <see cref="DataRowPrintElement"/> are painted using <see cref="StringCollectionPrintElement"/>
        /// static API.
        /// </summary>
        /// <param name="gfx">The <see cref="Graphics"/> object used for calculating rectangle size.</param>
        /// <param name="row">The row to convert.</param>
        /// <param name="font">The font object to painting. MUST NOT be null.</param>
        public DataRowPrintElement(Graphics gfx, DataRow row, Font font) :
            base(gfx, ToStringCollection(row), font)
        {}        
        #endregion
    }
}
