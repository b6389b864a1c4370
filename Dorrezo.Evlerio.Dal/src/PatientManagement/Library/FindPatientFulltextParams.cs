/*
 * Holds ColumnList and SearchString, the parameter names for a full-text patient search.
 */
namespace Dorrezo.Evlerio.Dal.PatientManagement.Library
{
    public class FindPatientFulltextParams
    {
        public const string ColumnList = "ColumnList";
        public const string SearchString = "SearchString";
    }
}
