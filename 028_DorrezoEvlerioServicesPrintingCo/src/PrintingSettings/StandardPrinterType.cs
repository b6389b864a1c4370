using System;

namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    /// <summary>
    /// A flags enum, so a value can combine both standard kinds, and Undefined must remain zero.
    /// </summary>
    [Flags]
    public enum StandardPrinterType
    {
        Undefined                   = 0,

        /// <summary>
        /// The standard printer with blanco paper
        /// </summary>
        StandardPrinter         = 1,

        /// <summary>
        /// The standard printer with special from paper (e.g. for forms)
        /// </summary>
        StandardPrinterFormular = 2
    }
}
