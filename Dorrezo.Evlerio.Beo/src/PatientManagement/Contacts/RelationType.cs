namespace Dorrezo.Evlerio.Beo.PatientManagement.Contacts
{
    /// <summary>
    /// How a related person stands to the patient; Undefined for anything else.
    /// </summary>
    public enum RelationType
    {
        Undefined,
        Spouse,
        LifePartner,
        Father,
        Mother,
        Son,
        Daughter,
        Brother,
        Sister,
        Tutor,
        Carer,
        Doctor
    }
}
