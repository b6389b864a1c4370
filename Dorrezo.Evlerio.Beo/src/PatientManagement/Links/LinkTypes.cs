namespace Dorrezo.Evlerio.Beo.PatientManagement.Links
{
    /// <summary>
    /// What a patient link points at.
    /// </summary>
    public enum LinkTypes
    {
        Unknown,
        PatientLink,
        Relationship,
        PatientChild,
        Documents,
        LifeSensor,
        MediStar,
        Albis,
        TurboMed,
        Other
    }
}
