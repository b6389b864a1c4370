/*
 * Response carrying a PrescriptionOptions object with the inherited state and error message.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    public class GetPrescriptionOptionsResponse : MedicamentPrescriptionResponse
    {
        public PrescriptionOptions Options { get; set; }
    }
}
