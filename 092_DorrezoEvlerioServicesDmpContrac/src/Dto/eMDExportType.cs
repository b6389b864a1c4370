namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dto
{
    /// <summary>
    /// All is 0, so an unset value reads as All.
    /// </summary>
    public enum eMDExportType
    {
        All = 0,
        DMP = 1,
        HKS = 2
    }
}
