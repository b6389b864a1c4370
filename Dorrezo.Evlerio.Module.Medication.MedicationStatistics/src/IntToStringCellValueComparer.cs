/*
 * Lets a grid column of formatted text sort by an integer kept in another column of the same row.
 * Compare receives two grid cells and swaps each for the cell named by the value column in its
 * row, when that cell exists. It then compares their int values. Nulls sort first at every stage,
 * and values that are not int count as 0.
 */
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    internal class IntToStringCellValueComparer : IComparer
    {
        private string _ValueColumn;

        public IntToStringCellValueComparer(string valueColumn)
        {
            this._ValueColumn = valueColumn;
        }

        public int Compare(object x, object y)
        {
            UltraGridCell xCell = x as UltraGridCell;
            UltraGridCell yCell = y as UltraGridCell;
            // The same reference, including both null, is equal; a single null cell sorts before
            // any cell.
            if (xCell == yCell)
            {
                return 0;
            }
            if (xCell == null)
            {
                return -1;
            }
            if (yCell == null)
            {
                return 1;
            }
            UltraGridRow xRow = xCell.Row;
            UltraGridRow yRow = yCell.Row;
            // Rows are null-checked only when they differ; two cells of the same row go on to the
            // value lookup.
            if (xRow != yRow)
            {
                if (xRow == null)
                {
                    return -1;
                }
                if (yRow == null)
                {
                    return 1;
                }
            }
            // Falls back to the cell itself when no value column is set or the row lacks one. With
            // "pricevalue", the cell showing "4.99" is replaced by its row's pricevalue cell
            // holding 499.
            UltraGridCell xValueCell = (string.IsNullOrEmpty(this._ValueColumn) || xRow == null || xRow.Cells == null || !xRow.Cells.Exists(this._ValueColumn) ? xCell : xRow.Cells[this._ValueColumn]);
            UltraGridCell yValueCell = (string.IsNullOrEmpty(this._ValueColumn) || yRow == null || yRow.Cells == null || !yRow.Cells.Exists(this._ValueColumn) ? yCell : yRow.Cells[this._ValueColumn]);
            if (xValueCell == yValueCell)
            {
                return 0;
            }
            if (xValueCell == null)
            {
                return -1;
            }
            if (yValueCell == null)
            {
                return 1;
            }
            // Any non-int value, such as DBNull or text, counts as 0 and so sorts together with
            // real zeros.
            int xValue = 0;
            if (xValueCell.Value is int)
            {
                xValue = (int)xValueCell.Value;
            }
            int yValue = 0;
            if (yValueCell.Value is int)
            {
                yValue = (int)yValueCell.Value;
            }
            return Comparer<int>.Default.Compare(xValue, yValue);
        }
    }
}
