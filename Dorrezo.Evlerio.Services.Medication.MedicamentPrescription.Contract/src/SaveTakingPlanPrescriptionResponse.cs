/*
 * Response of SaveTakingPlanPrescription. TakingPlanId stays -1 until it is set through the
 * property or through the constructor that takes an id.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
  
    public class SaveTakingPlanPrescriptionResponse : MedicamentPrescriptionResponse
    {

        private long _TakingPlanPrescriptionId = -1;

        #region Properties

        public long TakingPlanId
        {
            get { return _TakingPlanPrescriptionId; }
            set { _TakingPlanPrescriptionId = value; }
        }

        #endregion

        public SaveTakingPlanPrescriptionResponse()
        {

        }

        public SaveTakingPlanPrescriptionResponse(long takingPlanId)
        {
            TakingPlanId = takingPlanId;

        }

    }
}
