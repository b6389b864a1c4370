/*
 * Concrete response for formular prescription creation; it adds no members and carries only the
 * inherited state and error message.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public class CreateFormularPrescriptionResponse : CreatePrescriptionResponse
    {
        public CreateFormularPrescriptionResponse()
        {
        }
    }
}
