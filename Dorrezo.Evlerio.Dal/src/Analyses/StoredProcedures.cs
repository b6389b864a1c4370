/*
 * Holds the names of the stored procedures that the analysis and statistics queries call, such as
 * the chronic-patient, Ziffer, diagnosis, prescription and time-profile statistics, plus patient
 * search and the daily list.
 */
namespace Dorrezo.Evlerio.Dal.Analyses
{
    public static class StoredProcedures
    {
        public const string ChroniclerStatistic_GetPatients = "ChroniclerStatistic_GetPatients";

        public const string CypherStatistic_Get = "CypherStatistic_Get";

        public const string DailyList_GetPatients = "DailyList_GetPatients";

        public const string DiagnosesStatistic_Get = "DiagnosesStatistic_Get";

        public const string NewFiles_GetEntryFiles = "NewFiles_GetEntryFiles";

        public const string Patient_CombinedSearch = "Patient_CombinedSearch";

        /// <summary>
        /// Unlike the other entries, which read statistics, this name refers to a procedure that
        /// sets a value for a patient.
        /// </summary>
        public const string Patient_SetPatientOpened = "Patient_SetPatientOpened";  //RQ-54025 BEO B.II.3.(2)a): Stammdatenrundruf mit QS-Relevanz -1.5; 18.11.2014

        public const string PatientList_GetByLeistung = "PatientList_GetByLeistung";

        /// <summary>
        /// Here the constant name and the procedure name differ: PrescriptionStatistic_Get maps to
        /// PatientPrescriptions_Get.
        /// </summary>
        public const string PrescriptionStatistic_Get = "PatientPrescriptions_Get";

        public const string RGVStatistic_Get = "RGVStatistic_Get";

        public const string ScheinList_GetCount = "ScheinList_GetCount";

        public const string ScheinSearchStatistic_Get = "ScheinSearchStatistic_Get";

        public const string TimeProfileStatistic_Get = "TimeProfileStatistic_Get";

        public const string PseudoCypher88192Statistic_Get = "PseudoCypher88192Statistic_Get";

        // RQ-55040 / BEO B.II.3.(2)a): BE zur Zählung der Chipkartenleser;
        public const string VERAHStatistic_Get = "VERAHStatistic_Get";

        // BEO B.II.3.(2)a) RQ-53937: BSNR-Statistik: Chroniker-Flag; 27.10.2015
        public const string OBVINORDocumentGetValues = "OBVINORDocumentStatistic_Get";
    }
}
