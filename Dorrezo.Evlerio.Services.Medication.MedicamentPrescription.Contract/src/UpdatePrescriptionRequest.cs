/*
 * Request for UpdatePrescription, carrying the prescription and the patient id.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    public class UpdatePrescriptionRequest
    {
        #region Properties

        public Prescription Prescription { get; set; }

        public long PatientID { get; set; }

        #endregion
        #region constructors
        public UpdatePrescriptionRequest()
        {
        }
        #endregion
    }
}
