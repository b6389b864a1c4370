namespace Dorrezo.Evlerio.Services.Printing.Common.CentralPrint
{
    /// <summary>
    /// The processing state of a queued print item. Zero is the default of a newly created item.
    /// </summary>
    public enum CentralPrintStatus
    {
        Undefined   = 0,
        StateOpen       = 1,
        StateFinished   = 2,

        // The names the General module's central print reads for the states above.
        INIT            = StateOpen,
        StackPrint      = StateOpen,
        PRINTED         = StateFinished,
        Printed         = StateFinished
    }
}
