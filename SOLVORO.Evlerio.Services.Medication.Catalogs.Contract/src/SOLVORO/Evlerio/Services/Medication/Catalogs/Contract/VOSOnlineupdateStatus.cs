namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// State of a VOS online update.
    /// </summary>
    public enum VOSOnlineupdateStatus
    {
        UpdateStarted,
        UpdateCompleted
    }
}
