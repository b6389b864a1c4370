using System;
using Infragistics.Win.UltraWinGrid;
using System.Data;

namespace Dorrezo.Evlerio.Win.Print
{
    /// <summary>
    /// Class holds sort data for a given column. Typically used by the PrintGridDialog class to 
    /// hold the setting for sorting an underlying datatable
    /// </summary>
    public class SortData
    {
        /// <summary>
        /// SortData constructor.
        /// </summary>
        public SortData() { }

        /// <summary>
        /// SortData constructor
        /// </summary>
        /// <param name="columnName">The column name</param>
        /// <param name="indicator">The sort indicator</param>
        public SortData(String columnName, SortIndicator indicator)
        {
            ColumnName = columnName;
            Indicator = indicator;
        }

        /// <summary>
        /// Get or sets the column name holding the sort data
        /// </summary>
        public String ColumnName
        {
            get;
            set;
        }

        /// <summary>
        /// Converts a collection of SortData into a new DataTable.  Changes will not be propogated to the original table.
        /// </summary>
        /// <param name="table">The table to sort</param>
        /// <param name="sortData">The collection of SortData objects.  Ordering will determine sort priority, index 
        /// zero being executed first</param>
        /// <returns>the sorted table</returns>
        public static System.Data.DataTable SortDataTable(System.Data.DataTable table, SortData[] sortData)
        {
            // Column names are put in square brackets so names with spaces or special characters
            // work in the DataView sort expression.
            string sort = string.Empty;
            foreach (SortData data in sortData)
            {
                // Entries are joined with ", ", with the first entry having the highest priority.
                if (!string.IsNullOrEmpty(sort))
                {
                    sort += ", ";
                }
                sort += string.Format("[{0}] {1}", data.ColumnName, data.Indicator == SortIndicator.Ascending ? "ASC" : "DESC");
            }

            if (!string.IsNullOrEmpty(sort))
            {
                // Setting the sort changes the DefaultView of the given table, though the returned
                // rows are a new table.
                table.DefaultView.Sort = sort;

                return table.DefaultView.ToTable();
            }

            // With no sort entries the same table instance is returned, not a copy.
            return table;
        }

        /// <summary>
        /// Gets or sets the sort indicator
        /// </summary>
        public SortIndicator Indicator
        {
            get;
            set;
        }

    }
}
