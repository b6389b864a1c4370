/*
 * Response of PrescriptionImport, adding nothing to MedicamentPrescriptionResponse.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    public class PrescriptionImportResponse : MedicamentPrescriptionResponse
    {
    }
}
