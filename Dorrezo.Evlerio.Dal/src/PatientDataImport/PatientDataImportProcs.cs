/*
 * Names two stored procedures as public constants; callers in other assemblies need a rebuild
 * after any change.
 */
namespace Dorrezo.Evlerio.Dal.PatientDataImport
{
    /// <summary>
    /// Stored Procedure enum
    /// </summary>
    public static class PatientDataImportProcs
    {
        public const string GetScheinIdByExternalId = "SCHEIN_GetScheinId_ByExternalId";        
        public const string SaveExternalScheinKey = "SCHEIN_SaveExternalScheinKey";        
    }
}
