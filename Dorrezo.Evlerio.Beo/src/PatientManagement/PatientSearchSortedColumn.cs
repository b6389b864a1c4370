using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// One column a patient list (waiting room, doctor list) is sorted by: the list column's index,
    /// its sort key (the field the search orders by, e.g. "k.Time") and the direction.
    /// </summary>
    [Serializable]
    public class PatientSearchSortedColumn
    {
        public int ColumnIndex { get; set; }

        public string ColumnKey { get; set; }

        public SortOrder ColumnSortOrder { get; set; }
    }
}
