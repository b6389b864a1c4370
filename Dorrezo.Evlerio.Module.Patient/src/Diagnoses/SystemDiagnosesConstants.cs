/*
 * Keys for the diagnoses options kept in the system property container, which DiagnosesOptions
 * requests with owner 0 under this path.
 */
namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
    /// <summary>
    /// Property keys for system options for the diagnoses module.
    /// Date of creation: 16.09.2004
    /// </summary>
    public sealed class SystemDiagnosesConstants
    {
        #region Public constants
       
        public const string PropertyDiagnosesPath = "/System/Diagnoses/";

        /// <summary>
        /// Read with default true here and for VoucherMedicalTreatment and Private; Transfer,
        /// Emergency and BG default to false.
        /// </summary>
        public const string PropertyDiagnosesAmbulatoryTreatment = "AmbulatoryTreatment";
        public const string PropertyDiagnosesTransfer = "Transfer";
        public const string PropertyDiagnosesVoucherMedicalTreatment = "VoucherMedicalTreatment";
        public const string PropertyDiagnosesEmergency = "Emergency";
        public const string PropertyDiagnosesPrivate = "Private";
        public const string PropertyDiagnosesBG = "BG";
        
        /// <summary>
        /// Both print keys default to false, and changing either raises DiagnosesOptionsChanged.
        /// </summary>
        public const string PropertyShowDiagnosisTextsOnForms = "ShowDiagnosisTextsOnForms";
        public const string PropertyPreferOwnDiagnosisTextsOnForms = "PreferOwnDiagnosisTextsOnForms";
        #endregion
    }
}
