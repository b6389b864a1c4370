/*
 * Holds the names of the stored procedures for practice fees (Praxisgebühr), their Leistungen,
 * direct debit and the related schein overviews, which data-access code passes when building
 * stored-procedure commands.
 */
namespace Dorrezo.Evlerio.Dal.Accounting.PracticeFeeManagement
{
    /// <summary>
    /// Provides access to all stored procedures in the initial
    /// catalog for this project.
    /// </summary>
    public static class StoredProcedures
    {
        /// <summary>
        /// Being const, these values are copied into every caller at compile time, so a changed
        /// procedure name takes effect in callers only after they are rebuilt.
        /// </summary>
        public const string CreateNewPracticeFee =
            "ACC_InsertPraxisgebuehr";
  
        public const string UpdatePracticeFee =
            "ACC_UpdatePraxisgebuehr";

        public const string GetPracticeFeeById = 
            "ACC_GetPraxisgebuehrById";

        public const string GetAllPraxisFeesForPatient = 
            "ACC_GetAllPraxisgebuehrenForPatient";

        public const string GetPracticeFeeForPatientAndQuarter = 
            "ACC_GetPraxisgebuehrForPatientAndQuarter";

        public const string GetPracticeFeeForSchein = 
            "ACC_GetPraxisgebuehrForSchein";

        public const string GetScheinUebersichtAktuell = 
            "ACC_GetScheinUebersichtAktuell";

        public const string GetScheinUebersichtGesamt = 
            "ACC_GetScheinUebersichtGesamt";

        public const string DeletePracticeFee = 
            "ACC_DeletePraxisgebuehrById";

        public const string CreatePracticeFeeLeistung = 
            "ACC_InsertPraxisgebuehrLeistung";

        public const string GetPraxisgebuehrForLeistung = 
            "ACC_GetPraxisgebuehrByLeistungId";

        public const string DeletePraxisgebuehrLeistungen = 
            "ACC_DeleteAllPraxisgebuehrLeistungen";

        public const string DeletePraxisgebuehrLeistungByLeistungId = 
            "ACC_DeletePraxisgebuehrLeistungByLeistungId";

        public const string SetDirectDebit = 
            "ACC_SetDirectDebit";

        public const string GetDirectDebit = 
            "ACC_GetDirectDebit";

        /// <summary>
        /// The constant name and the procedure name differ here (GetPracticeFeeStateList versus
        /// ACC_PracticeFeeStatus), so search by the value when tracing a call to the database.
        /// </summary>
        public const string GetPracticeFeeStateList = 
            "ACC_PracticeFeeStatus";

        // RQ-64276 REQ.RP: Praxisgebühr-Status-Abfrage mit Quittungsdelta; 15.11.17
        public const string GetPracticeFeePaidCash =
            "ACC_GetPracticeFee_PaidCashAmount";
    }
}
