namespace Dorrezo.Evlerio.Module.UserManagement.Pages
{
    /// <summary>
    /// Which cost centre a workstation selects at start: the last one used or a fixed one. Stored
    /// as its int value under "SelectionPreference".
    /// </summary>
    public enum CostCenterSelectionPreference
    {
        SelectLast,
        SpecificCostCenter
    }
}
