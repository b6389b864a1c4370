/*
 * Names three procedure parameters as public constants, which are inlined into callers at compile
 * time.
 */
namespace Dorrezo.Evlerio.Dal.PatientDataImport
{
    /// <summary>
    /// Procedure parameter enum
    /// </summary>
    public static class PatientDataImportParams
    {
        public const string ExternalScheinKey = "ExternalScheinKey";
        public const string ScheinID = "ScheinID";
        public const string OrganisationID = "OrganisationID";
    }
}
