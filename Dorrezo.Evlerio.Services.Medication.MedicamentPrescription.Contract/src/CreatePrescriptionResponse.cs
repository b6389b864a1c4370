/*
 * Abstract base for creation responses; it adds nothing to MedicamentPrescriptionResponse.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public abstract class CreatePrescriptionResponse : MedicamentPrescriptionResponse
    {
    }
}
