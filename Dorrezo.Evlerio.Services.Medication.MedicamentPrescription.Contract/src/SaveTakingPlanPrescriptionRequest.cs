/*
 * Request for SaveTakingPlanPrescription, carrying the prescription to save and a user id.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    public class SaveTakingPlanPrescriptionRequest
    {
        #region properties

        public Prescription Prescription { get; set; }
        
        public long UserID { get; set; }

        #endregion
        #region constructors
        public SaveTakingPlanPrescriptionRequest()
              {

              }
        #endregion


    }
}
