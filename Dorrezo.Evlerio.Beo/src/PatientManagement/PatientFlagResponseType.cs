namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// How the flags of an answer were selected.
    /// </summary>
    public enum PatientFlagResponseType
    {
        ByCostCenterAndDate
    }
}
