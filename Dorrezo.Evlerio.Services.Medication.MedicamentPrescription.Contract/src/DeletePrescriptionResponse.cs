/*
 * Delete result; only the inherited state and error message are carried.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    public class DeletePrescriptionResponse : MedicamentPrescriptionResponse
    {
    }
}
