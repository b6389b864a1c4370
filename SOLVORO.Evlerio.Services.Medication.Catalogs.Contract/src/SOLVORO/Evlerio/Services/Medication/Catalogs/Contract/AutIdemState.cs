namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Whether aut-idem substitutes, cheaper ones and rebated ones exist for a package
    /// (PackageDataResult.getAutIdemState).
    /// </summary>
    public class AutIdemState
    {
        public bool IsAnyAutIdemPackagesAvailable { get; set; }

        public bool IsAnyAutIdemRebatedPackagesAvailable { get; set; }

        public bool IsCheaperPackagesAvailable { get; set; }

        public bool IsCheaperRebatedPackagesAvailable { get; set; }
    }
}
