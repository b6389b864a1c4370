namespace Dorrezo.Evlerio.Beo.Accounting.KVDT
{
    /// <summary>
    /// Step a KVDT accounting run has reached.
    /// </summary>
    public enum AccountingStatus
    {
        Undefined,
        Started,
        DataRetrieval,
        CallLeistungsKurzName,
        CallPreisMatrix,
        Processing,
        WriteCon,
        WritingCon,
        Crypting,
        ReadResults,
        Finished,
        Interrupted,
        NoScheineForAccounting
    }
}
