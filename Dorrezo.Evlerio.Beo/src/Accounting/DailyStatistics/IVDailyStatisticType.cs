namespace Dorrezo.Evlerio.Beo.Accounting.DailyStatistics
{
    /// <summary>
    /// Period of the daily statistic of integrated-care scheins: a quarter, or a year and month.
    /// </summary>
    public enum IVDailyStatisticType
    {
        Quartal,
        JahrMonat
    }
}
