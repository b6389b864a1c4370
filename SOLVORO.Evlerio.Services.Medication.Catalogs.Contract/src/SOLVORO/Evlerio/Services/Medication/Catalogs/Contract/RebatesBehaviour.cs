namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Whether a request considers rebate contracts, and with or without a health insurance context.
    /// </summary>
    public enum RebatesBehaviour
    {
        None,
        AllPackagesNoHealthInsuranceContext,
        AllPackagesHealthInsuranceContext,
        RebatesPackagesHealthInsuranceContext
    }
}
