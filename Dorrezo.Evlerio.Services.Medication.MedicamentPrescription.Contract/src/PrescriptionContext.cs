/*
 * Serializable set of the care provider, contract care provider, cost center, user and patient
 * values of a prescription; only ContractCareProvider may be null.
 */
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    [Serializable]
    public class PrescriptionContext
    {
        public PrescriptionContext()
        {
        }

        public long CareProviderID { get; set; }
        public long? ContractCareProvider { get; set; }
        public long CostCenterID { get; set; }
        public int PatientAge { get; set; }
        public int PatientAgeAtPrescription { get; set; }
        public Gender PatientGender { get; set; }
        public long PatientID { get; set; }
        public long UserID { get; set; }
    }
}
