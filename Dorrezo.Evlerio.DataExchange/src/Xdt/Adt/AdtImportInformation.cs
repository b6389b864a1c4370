#region Namespaces

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
#endregion

namespace Dorrezo.Evlerio.DataExchange.Xdt.Adt
{
    /// <summary>
    /// contains information used by the import process
    /// </summary>
    public class AdtImportInformation
    {
        /// <summary>
        /// patient used to apply imported data on
        /// </summary>
        public Patient Patient { get; set; }

        /// <summary>
        /// true if a similar patient to the imported one is already in the database
        /// </summary>
        public bool LikePatientFound { get; set; }

        /// <summary>
        /// line of the imported file the end normal current import ends
        /// </summary>
        public int LastLineNumber { get; set; }
        
        /// <summary>
        /// Specifies if and how Permanent diagnoses should be imported.
        /// </summary>
        public ScheinType[] PermanentDiagnosisSettings { get; set; }
    }
}
