/*
 * Request that looks up a prescription by its string reference key and PrescriptionType.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    public class GetPrescriptionByReferenceKeyRequest
    {
        public String Key { get; set; }
        public PrescriptionType Type { get; set; }
    }
}
