/*
 * Serializable holder of a contract name and the patient's age at contract start.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    [System.Serializable()]
    public class PatientContract
    {
        public PatientContract() { }
        public string IdentifyingContractName { get; set; }
        public int PatientAgeAtContractStart { get; set; }
    }
}
