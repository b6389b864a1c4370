/*
 * Keys for diagnoses options kept per user: DiagnosesOptions requests that container with the
 * current user's ID, and changing these values raises no DiagnosesOptionsChanged event.
 */
namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
    /// <summary>
    /// Constants with property keys for diagnoses module.
    /// </summary>
    public sealed class UserDiagnosesConstants
    {
        #region Public constants

        /// <summary>
        /// All are read with default true except UseThesaurusAll, which defaults to false.
        /// </summary>
        public const string PropertyUseThesaurus = "UseThesaurus";
        public const string PropertyUseThesaurusAll = "UseThesaurusAll";
        public const string PropertyUseOrdered = "UseOrdered";
        public const string PropertyUseDoctorGroup = "UseDoctorGroup";
        public const string PropertyDoctorGroup = "DoctorGroup";
        public const string PropertyMorbi = "Morbi";

        #region for user options page
        public const string PropertyDiagnosesPath = "/Diagnoses/";
        
        public const string PropertyShowCodingRules = "ShowCodingRules";
        #endregion

        #endregion
    }
}
