/*
 * Result of the reference-key check as an array of Boolean flags, plus the inherited state and
 * error message.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public class CheckReferenceKeysContainsPrescriptionDataResponse : MedicamentPrescriptionResponse
    {
        public Boolean[] ContainsData { get; set; }
    }
}
