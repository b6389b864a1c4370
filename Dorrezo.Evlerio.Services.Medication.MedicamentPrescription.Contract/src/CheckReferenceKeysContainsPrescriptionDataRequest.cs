/*
 * Serializable request carrying the reference keys to check and a nullable PrescriptionType that
 * may be left unset.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public class CheckReferenceKeysContainsPrescriptionDataRequest
    {
        public string[] ReferenceKeys { get; set; }

        public PrescriptionType? Type { get; set; }
    }
}
