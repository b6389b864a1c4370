using System;
using System.Collections;
using System.Globalization;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    /// <summary>
    /// Sorts grid cells holding birth dates as 'dd.MM.yyyy' text, where an unknown day or month is
    /// '00' (it counts as the first of its period; 00.00.0000 sorts first). Cells that hold no such
    /// date compare as equal.
    /// </summary>
    public class BirthDateGridCellComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            DateTime? dx = Parse(x as UltraGridCell);
            DateTime? dy = Parse(y as UltraGridCell);
            if (dx == null || dy == null) return 0;
            return DateTime.Compare(dx.Value, dy.Value);
        }

        private static DateTime? Parse(UltraGridCell cell)
        {
            string text = cell == null ? null : cell.Value as string;
            if (string.IsNullOrEmpty(text) || text.Length != 10) return null;
            if (text == "00.00.0000") return DateTime.MinValue;
            int day, month, year;
            if (!int.TryParse(text.Substring(0, 2), out day) || !int.TryParse(text.Substring(3, 2), out month) || !int.TryParse(text.Substring(6, 4), out year)) return null;
            DateTime date;
            string normal = string.Format("{0:00}.{1:00}.{2:0000}", day == 0 ? 1 : day, month == 0 ? 1 : month, year);
            if (!DateTime.TryParseExact(normal, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return null;
            return date;
        }
    }
}
