namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Step a private liquidation run (invoices to the billing office) has reached.
    /// </summary>
    public enum AccountingStatus
    {
        Undefined,
        Started,
        DataRetrieval,
        WriteCon,
        ReadResults,
        Finished,
        Interrupted
    }
}
