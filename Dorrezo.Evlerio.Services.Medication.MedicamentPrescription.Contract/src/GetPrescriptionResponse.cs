/*
 * Abstract base for single-prescription results, with the shared comment, context, description,
 * reference key, last update and nullable creation date that MedicamentPrescriptionConverter
 * fills.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public abstract class GetPrescriptionResponse : MedicamentPrescriptionResponse
    {
        public String Comment { get; set; }

        public PrescriptionContext Context { get; set; }

        public DateTime? CreationDate { get; set; }

        public String Description { get; set; }

        public DateTime LastUpdate { get; set; }

        public string ReferenceKey { get; set; }
    }
}
