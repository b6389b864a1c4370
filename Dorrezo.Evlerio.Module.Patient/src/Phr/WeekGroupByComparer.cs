using System;
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    /// <summary>
    /// Orders group-by rows whose value is a "week/year" string, by year first and then by week.
    /// </summary>
    internal class WeekGroupByComparer : IComparer
    {
        #region IComparer Members

        public int Compare(Object x, Object y)
        {
            UltraGridGroupByRow xRow = x as UltraGridGroupByRow;
            UltraGridGroupByRow yRow = y as UltraGridGroupByRow;

            // Identical references (or two nulls) are equal; a non-group row sorts before a group
            // row.
            if (x == y)
                return 0;
            else if (xRow == null)
                return -1;
            else if (yRow == null)
                return 1;

            // A null value yields an empty split, so it sorts before any "week/year" value.
            string[] xSplit = xRow.Value != null ? (xRow.Value as string).Split('/') : new string[0];
            string[] ySplit = yRow.Value != null ? (yRow.Value as string).Split('/') : new string[0];

            // if either of the lengths are not 2, then we can't do the custom sort else return the default
            if (xSplit.Length != ySplit.Length || xSplit.Length < 2)
                return xSplit.Length - ySplit.Length;

            // This compares strings, not numbers, so week "10" sorts before week "9" unless the
            // values are zero-padded.
            int sortOrder = xSplit[1].CompareTo(ySplit[1]);

            // if the years are the same, sort by the week number
            if (sortOrder == 0)
                return xSplit[0].CompareTo(ySplit[0]);

            return sortOrder;
        }

        #endregion
    }
}
