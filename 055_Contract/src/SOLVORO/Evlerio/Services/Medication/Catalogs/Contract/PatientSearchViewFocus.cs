namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Which list the patient-based medication search shows first.
    /// </summary>
    public enum PatientSearchViewFocus
    {
        Medicaments,
        ContinuousMedication,
        ContinuousMedications,
        NonMedications,
        PreviousMedications,
        PreviousNonMedications,
        PreviousPrescription,
        PreviousPrescriptions
    }
}
