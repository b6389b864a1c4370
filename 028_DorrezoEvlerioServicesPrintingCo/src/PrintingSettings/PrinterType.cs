namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    /// <summary>
    /// The kind of printer or paper used for a document. Zero means the kind is not defined.
    /// </summary>
    public enum PrinterType
    {
        /// <summary>
        /// Nicht definiert
        /// </summary>
        Undefined           = 0,

        /// <summary>
        /// There are at least three types of print documents.
        /// Die Standard-Ausdruck
        /// </summary>
        BlancoPrinter       = 1,

        /// <summary>
        /// No description is given for this kind of printer.
        /// </summary>
        FullPrintPrinter    = 2,

        /// <summary>
        /// HIF - PrePrint Printer
        /// </summary>
        HIFPrePrintPrinter  = 3
    }
}
