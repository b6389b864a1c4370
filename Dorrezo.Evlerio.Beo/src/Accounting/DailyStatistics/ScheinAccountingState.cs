namespace Dorrezo.Evlerio.Beo.Accounting.DailyStatistics
{
    /// <summary>
    /// Accounting state the daily statistic of integrated-care scheins filters by, sent as its number.
    /// </summary>
    public enum ScheinAccountingState
    {
        AccountingClosed
    }
}
