/*
 * Request for PrescriptionImport: user, cost center, care provider and patient ids, plus the array
 * of patient data to import.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    public class PrescriptionImportRequest
    {
        #region Properties 

        public long UserID { get; set; }

        public long CostCenter { get; set; }

        public long CareProvider { get; set; }

        public long PatientID { get; set; }

        public PatientDataImportPrescription[] ImportData { get; set; }

        #endregion

        #region constructor
        public PrescriptionImportRequest()
        {
        }
        #endregion

    }
}
