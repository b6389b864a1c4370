namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// Kind of a Blue or Red Hand letter.
    /// </summary>
    public enum BriefType
    {
        BlaueHand,
        RoteHand
    }
}
