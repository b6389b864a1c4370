/*
 * Orders Infragistics grid cells whose values are dates held as strings. Empty or null strings
 * sort before filled ones, and filled ones are compared by calendar day.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    /// <summary>
    /// Sorts a DateTime Date-Column in Infragistics-Grid
    /// </summary>
    public class DateColumnComparer : IComparer
    {
        #region Methods

        public int Compare(Object x, Object y)
        {
            // Sortierung der Datumswerte
            UltraGridCell ucellX = (UltraGridCell)x;
            UltraGridCell ucellY = (UltraGridCell)y;

            // A missing cell compares as equal to any other cell.
            if (ucellX == null || ucellY == null) return 0;

            String strX = ucellX.Value as String;
            String strY = ucellY.Value as String;

            // Empty against filled gives -1 and filled against empty gives 1, so blank dates come
            // first in ascending order.
            if (String.IsNullOrEmpty(strX) && String.IsNullOrEmpty(strY)) return 0;
            if (String.IsNullOrEmpty(strX) && !String.IsNullOrEmpty(strY)) return -1;
            if (!String.IsNullOrEmpty(strX) && String.IsNullOrEmpty(strY)) return 1;

            // Only the date part counts, so two values on the same day with different times
            // compare as equal.
            return DateTime.Compare(Convert.ToDateTime(ucellX.Value).Date, Convert.ToDateTime(ucellY.Value).Date);
        }

        #endregion
    }
}
