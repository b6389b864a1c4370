/*
 * Abstract base for single-prescription reads by ReferenceKey.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable]
    public abstract class GetPrescriptionRequest
    {
        /// <summary>
        /// Each subclass fixes this value; GetFormularPrescriptionRequest returns Prescription.
        /// </summary>
        public abstract PrescriptionType PrescriptionType { get; }

        public String ReferenceKey { get; set; }
    }
}
