using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    /// <summary>
    /// Sorts a display column by an int column in the same row, named at construction. With no name
    /// or a missing column it compares the cells' own values.
    /// </summary>
    internal class IntToStringCellValueComparer : IComparer
    {
        private string _ValueColumn;

        public IntToStringCellValueComparer(string valueColumn)
        {
            this._ValueColumn = valueColumn;
        }

        public int Compare(object x, object y)
        {
            UltraGridCell ultraGridCell = x as UltraGridCell;
            UltraGridCell ultraGridCell1 = y as UltraGridCell;
            // Nulls sort first; identical references are equal.
            if (ultraGridCell == ultraGridCell1)
            {
                return 0;
            }
            if (ultraGridCell == null)
            {
                return -1;
            }
            if (ultraGridCell1 == null)
            {
                return 1;
            }
            UltraGridRow row = ultraGridCell.Row;
            UltraGridRow row1 = ultraGridCell1.Row;
            if (row != row1)
            {
                if (row == null)
                {
                    return -1;
                }
                if (row1 == null)
                {
                    return 1;
                }
            }
            // Falls back to the compared cell itself when the value column is not found in that
            // row.
            UltraGridCell item = (string.IsNullOrEmpty(this._ValueColumn) || row == null || row.Cells == null || !row.Cells.Exists(this._ValueColumn) ? ultraGridCell : row.Cells[this._ValueColumn]);
            UltraGridCell ultraGridCell2 = (string.IsNullOrEmpty(this._ValueColumn) || row1 == null || row1.Cells == null || !row1.Cells.Exists(this._ValueColumn) ? ultraGridCell1 : row1.Cells[this._ValueColumn]);
            if (item == ultraGridCell2)
            {
                return 0;
            }
            if (item == null)
            {
                return -1;
            }
            if (ultraGridCell2 == null)
            {
                return 1;
            }
            // Non-int values, such as DBNull, count as zero, so they sort with rebated or free
            // entries.
            int num = 0;
            if (item.Value is int)
            {
                num = (int)item.Value;
            }
            int num1 = 0;
            if (ultraGridCell2.Value is int)
            {
                num1 = (int)ultraGridCell2.Value;
            }
            return Comparer<int>.Default.Compare(num, num1);
        }
    }
}
