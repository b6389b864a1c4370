using System;
using System.Collections;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.UI
{
    #region Custom Sorter Class

    // Implements the manual sorting of items by columns.
    //
    // Although there may appear to be considerable complexity in
    // the code below, it actually enables a list view control
    // to sort itself by columns. The only requirement is to pass
    // the item collection (array or List of strings) to the sorter.
    //
    internal class ColumnArraySorter : IComparer
    {
        /// <summary>
        /// Compares string items for one column through a ListViewSorter, in ascending or
        /// descending order.
        /// </summary>
        private ListViewSorter _Sorter;
        ListViewCompareType _CompareType;
        private int _CompareColumn;
        private bool _IgnoreCase;
        private bool _Ascending = true;


        /// <summary>
        /// Creates a new sorted instance of String[]
        /// </summary>
        /// <param name="column">column in the String[] to use for sorting</param>
        /// <param name="sorter">the sorter that compares the items</param>
        /// <param name="ascending">if the sorting should be done ascending</param>
        /// <param name="ignoreCase">the case when comparing</param>
        public ColumnArraySorter(Int32 column, ListViewSorter sorter, bool ascending, bool ignoreCase)
        {
            _Sorter = sorter;
            _Ascending = ascending;
            _IgnoreCase = ignoreCase;
            _CompareType = ListViewCompareType.String;
            // Replaces the String default with the compare type the sorter reports for this
            // column.
            _CompareType = sorter.ColumnCompareType(column);
            _CompareColumn = column;
        }

        int IComparer.Compare(Object item1, Object item2)
        {
            if (item1 is string && item2 is string)
            {
                string _Item1 = (string)item1;
                string _Item2 = (string)item2;
                if (_Ascending)
                {
                    return _Sorter.CompareItems (_CompareColumn, _Item1, _Item2, _CompareType, _IgnoreCase);
                }
                else
                {
                    // Descending order is produced by swapping the arguments, not by negating the
                    // result.
                    return _Sorter.CompareItems(_CompareColumn, _Item2, _Item1, _CompareType, _IgnoreCase);
                }
            }
            else
            {
                // Items that are not both strings compare as equal, so they get no defined order
                // among themselves.
                return 0;
            }
        }
    }
    #endregion
}
