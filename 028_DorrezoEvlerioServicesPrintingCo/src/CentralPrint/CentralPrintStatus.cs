namespace Dorrezo.Evlerio.Services.Printing.Common.CentralPrint
{
    /// <summary>
    /// The processing state of a queued print item. Zero is the default of a newly created item.
    /// </summary>
    public enum CentralPrintStatus
    {
        Undefined   = 0,
        StateOpen       = 1,
        StateFinished   = 2
    }
}
