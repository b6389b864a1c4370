namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// What a recall answer holds: a list of recalls or the recall state of one patient.
    /// </summary>
    public enum RecallResponseType
    {
        Recalls,
        PatientState
    }
}
