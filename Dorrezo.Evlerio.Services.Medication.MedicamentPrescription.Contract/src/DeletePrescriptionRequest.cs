/*
 * Delete request naming a prescription by a string Id together with its PrescriptionType.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    public class DeletePrescriptionRequest
    {
        public PrescriptionType Type { get; set; }
        public String Id { get; set; }
    }
}
