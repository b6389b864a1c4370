namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    /// <summary>
    /// What a diagnosis, OPS, category or shortcut dialog is opened for: a new item, an existing
    /// one, assigning a catalog item, taking it into the patient record or into the permanent
    /// diagnoses.
    /// </summary>
    public enum DialogMode
    {
        Create,
        Edit,
        Assign,
        ToPatientRecordEntry,
        ToPermanent
    }
}
