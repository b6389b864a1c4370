/*
 * Response carrying the created MetaData entries next to the inherited state and error message.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    public class CreatePrescriptionMetaDataResponse : MedicamentPrescriptionResponse
    {
        public CreatePrescriptionMetaDataResponse()
        {
        }

        /// <summary>
        /// Keeps the given array reference itself, so later changes to the caller's array show
        /// through MetaDatas.
        /// </summary>
        public CreatePrescriptionMetaDataResponse(MetaData[] metadatas)
        {
            this.MetaDatas = metadatas;
        }

        public MetaData[] MetaDatas { get; set; }
    }
}
