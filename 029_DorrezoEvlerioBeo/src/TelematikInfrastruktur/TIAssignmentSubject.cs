namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    /// <summary>
    /// What a TI assignment is made for, in the order 049's assignment page lists the kinds:
    /// the user (general, overriding), a workstation, a care provider, a cost centre.
    /// </summary>
    public enum TIAssignmentSubject
    {
        User = 0,
        Workstation = 1,
        CareProvider = 2,
        CostCenter = 3
    }
}
