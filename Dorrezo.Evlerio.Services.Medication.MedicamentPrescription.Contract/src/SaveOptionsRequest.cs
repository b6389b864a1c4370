/*
 * Request for SaveOptions: the prescription options to save and a user id sent with them.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    public class SaveOptionsRequest
    {
        #region Properties 

        public PrescriptionOptions Options { get; set; }
        
        public long UserID { get; set; }

        #endregion

        #region constructors
        public SaveOptionsRequest()
        {
        }
        #endregion

    }
}
