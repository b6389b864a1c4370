/*
 * Names, as internal string constants, the stored procedures (all with the REM_ prefix), their two
 * parameters and the result fields for this namespace, so only this assembly can refer to them.
 * Constant names are English, while the field values keep their database spelling as they stand.
 */
namespace Dorrezo.Evlerio.Dal.HeilmittelFormular
{
    /// <summary>
    /// Stortes Prozeduren/Konstanten
    /// </summary>
    public static class DBData
    {
        // Prozeduren
        internal const string GetOwnPricelist = "REM_GetOwnPricelist";
        internal const string DeleteOwnPricelistItem = "REM_DeleteOwnPricelistItem";
        internal const string CleanUpOwnPricelist = "REM_CleanUpOwnPricelist";
        internal const string SaveOwnHMVPriceInList = "REM_SaveOwnHMVPriceInList";
        internal const string GetRemedyHzVData = "REM_GetRemedyHzVData";
        internal const string GetRemedyCatalog = "REM_GetRemedyCatalog";
        // Paramter
        internal const string Region = "Region";
        internal const string Formular = "Formular";
        // Felder
        internal const string DG = "DG";
        internal const string LS = "LS";
        /// <summary>
        /// The DG values share a DG_ prefix and most LS values share LS_, but LSTherapyGoal and
        /// LSTherapyDuration hold values without the prefix.
        /// </summary>
        internal const string DGSortOrder = "DG_Sortierung";
        internal const string DGGroup = "DG_Gruppe";
        internal const string DGShort = "DG_Kurz";
        internal const string DGShortEx = "DG_Kurz_Ex";
        internal const string DGDescription = "DG_SuperKurzBezeichnung";
        internal const string DGMaxNoEV = "DG_Max_Anz_EV";
        internal const string DGMaxNoFV = "DG_Max_Anz_FV";
        internal const string DGMaxNoTotal = "DG_Max_Anz_Total";
        internal const string DGFreqPerWeek = "DG_Frequenz_pro_KW";
        internal const string DGFreqInfo = "DG_FrequenzHinweis";
        internal const string LSShort = "LS_Kurz";
        internal const string LSShortEx = "LS_Kurz_Ex";
        internal const string LSDescription = "LS_Beschreibung";
        internal const string LSGoal = "LS_Ziel";
        internal const string LSTherapyGoal = "TherapieZiel";
        internal const string LSTherapyDuration = "TherapieDauer";

        internal const string HSShort = "HS_Kurz";
        internal const string HSShortEx = "HS_Kurz_Ex";
        internal const string HSShortDesc = "HS_Kurztext";
        internal const string HKGroup = "HK_Gruppe";
        internal const string HKShort = "HK_Kurz";
        internal const string HKShortEx = "HK_Kurz_Ex";
        /// <summary>
        /// HSGroup, HSSinglePrescription and HSPrice have no HS_ prefix in their values, unlike
        /// HSShort, HSShortEx and HSShortDesc.
        /// </summary>
        internal const string HSGroup = "Gruppe";
        internal const string HSSinglePrescription = "Einzelverordnung_JN";
        internal const string HSPrice = "Preis";

        /// <summary>
        /// Same string as ErrorMessage in Diagnoses.DBData, but a separate constant, so changing
        /// one leaves the other.
        /// </summary>
        internal const string ErrorMessage = "error_message";
    }
}
