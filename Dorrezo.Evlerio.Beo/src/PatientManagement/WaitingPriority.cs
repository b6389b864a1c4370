namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Priority of a waiting-room entry, stored as a number; lowest first.
    /// </summary>
    public enum WaitingPriority
    {
        NotImportant,
        Normal,
        Important,
        SOSImportant
    }
}
