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
        StandardPrinterFormular = 2,

        /// <summary>
        /// The printer prints without colour
        /// </summary>
        NoColorPrinter          = 4,

        /// <summary>
        /// The profile of a test print
        /// </summary>
        TestPrint               = 8,

        // The names the General module's printing settings read for the kinds above.
        None                    = Undefined,
        No                      = Undefined,
        NoStandardPrinter       = Undefined,
        NoStandardLaserPrinter  = Undefined,
        YES                     = StandardPrinter,
        StandardLaserPrinter    = StandardPrinter,
        LocalStandardPrinter    = StandardPrinter,
        StandardFormular        = StandardPrinterFormular,
        StandardFormularPrinter = StandardPrinterFormular
    }
}
