namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dto
{
    /// <summary>
    /// All is 0, so an unset value reads as All.
    /// </summary>
    public enum eMDExportType
    {
        All = 0,
        DMP = 1,
        HKS = 2,
        // The views of the export window (export, its history, the expected documentations) and
        // the expected view's quarterly/yearly search windows, which 073's views compare with.
        ExportHistorie = 3,
        Export = 4,
        Expected = 5,
        quarterly = 6,
        yearly = 7
    }
}
