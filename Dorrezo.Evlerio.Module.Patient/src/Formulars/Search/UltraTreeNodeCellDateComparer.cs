using System;
using System.Collections;
using System.Globalization;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Patient.Formulars.Search
{
    /// <summary>
    /// Sorts a tree column whose cells hold dates as text (dd.MM.yyyy HH:mm) by the date they
    /// name; a cell that holds no date sorts first.
    /// </summary>
    public class UltraTreeNodeCellDateComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return DateOf(x).CompareTo(DateOf(y));
        }

        private static DateTime DateOf(object cell)
        {
            UltraTreeNodeCell c = cell as UltraTreeNodeCell;
            object value = c != null ? c.Value : cell;
            if (value is DateTime)
                return (DateTime)value;
            DateTime date;
            if (value != null && DateTime.TryParse(Convert.ToString(value), CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out date))
                return date;
            return DateTime.MinValue;
        }
    }
}
