/*
 * Request naming one prescription by its Guid.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    public class GetPrescriptionByIdRequest
    {
        public Guid PrescriptionGuid { get; set; }
    }
}
