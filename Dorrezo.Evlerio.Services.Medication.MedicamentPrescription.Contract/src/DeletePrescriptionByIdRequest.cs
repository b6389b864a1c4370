/*
 * Request identifying a single prescription to delete by its Guid.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    public class DeletePrescriptionByIdRequest
    {
        public Guid PrescriptionId { get; set; }
    }
}
