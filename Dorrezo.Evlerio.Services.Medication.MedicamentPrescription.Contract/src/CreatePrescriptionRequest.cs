/*
 * Abstract base for prescription creation requests, holding the fields each concrete request
 * shares: comment, context, description, creation and last-update dates, and nullable deleted and
 * printed dates.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable]
    public abstract class CreatePrescriptionRequest
    {
        public String Comment { get; set; }
        public PrescriptionContext Context { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdate { get; set; }
        public DateTime? DeletedDate { get; set; }
        public DateTime? PrintedDate { get; set; }
        public String Description { get; set; }
    }
}
