namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Which list the patient-based medication search shows first. The options and the default
    /// name each list otherwise than the search's tree does: one list under each pair of names.
    /// </summary>
    public enum PatientSearchViewFocus
    {
        Medicaments,
        ContinuousMedication,
        ContinuousMedications = ContinuousMedication,
        NonMedications,
        PreviousMedications = Medicaments,
        PreviousNonMedications = NonMedications,
        PreviousPrescription,
        PreviousPrescriptions = PreviousPrescription
    }
}
