/*
 * Orders tree node cells by the date their values hold, for any caller that takes an IComparer; a
 * null cell, a missing value, or a value that is not a non-empty string counts as equal to the
 * other side.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
    public class UltraTreeNodeCellDateComparer : IComparer
    {
        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="UltraTreeNodeCellDateComparer" /> class.
        /// </summary>
        public UltraTreeNodeCellDateComparer()
        {
        }

        public int Compare(object x, object y)
        {
            UltraTreeNodeCell cellX = (UltraTreeNodeCell)x;
            UltraTreeNodeCell cellY = (UltraTreeNodeCell)y;

            if (cellX == null || cellX.Value == null || cellY == null || cellY.Value == null)
            {
                return 0;
            }


            string dateA = cellX.Value as string;
            string dateB = cellY.Value as string;

            if (string.IsNullOrEmpty(dateA) || string.IsNullOrEmpty(dateB))
            {
                return 0;
            }

            // Both strings are parsed with Convert.ToDateTime under the current culture, so text
            // that is not a date throws FormatException rather than sorting.
            return DateTime.Compare(Convert.ToDateTime(dateA), Convert.ToDateTime(dateB));
        }
        #endregion construction
    }
}
