namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    /// <summary>
    /// The kind of a contact data entry of a patient: a phone/fax number, an e-mail address or a
    /// related person.
    /// </summary>
    public enum ContactDataEntryType
    {
        Unknown,
        PhonePrivate,
        PhoneWork,
        PhoneMobile,
        FaxPrivate,
        FaxWork,
        Email,
        Father,
        Mother,
        Brother,
        Sister,
        Son,
        Daughter,
        Spouse,
        LifePartner,
        Tutor,
        Carer,
        Doctor,
        Employer
    }

    /// <summary>
    /// What changed in the contacts control (see ContactModEventArgs).
    /// </summary>
    public enum ContactModTypes
    {
        ContactAdded,
        ContactChanged,
        ContactDeleted,
        PatientDataAdded,
        PatientDataChanged,
        PatientDataRemoved
    }

    /// <summary>
    /// What changed in the link control.
    /// </summary>
    public enum LinkModTypes
    {
        LinkChanged,
        LinkDeleted
    }
}
