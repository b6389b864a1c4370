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
        HIFPrePrintPrinter  = 3,

        /// <summary>
        /// Drucker für normale Dokumente (keine Formulare), z.B. Laserdrucker
        /// </summary>
        NormalPrinter       = 4,

        /// <summary>
        /// Bon-/Etikettendrucker
        /// </summary>
        Ticket              = 5,

        /// <summary>
        /// PDF-Drucker
        /// </summary>
        AcroBat             = 6,

        /// <summary>
        /// Maskendrucker
        /// </summary>
        MASK                = 7,

        /// <summary>
        /// Drucker des Arbeitsplatzes
        /// </summary>
        Client              = 8,

        // The names the General module's printing settings read for the kinds above.
        None                = Undefined,
        none                = Undefined,
        Blanko              = BlancoPrinter,
        FormularPrinter     = BlancoPrinter,
        FullPrint           = FullPrintPrinter,
        Monochrome          = FullPrintPrinter,
        HIF_PrePrint        = HIFPrePrintPrinter,
        PrePrintPrinter     = HIFPrePrintPrinter,
        LaserJet            = NormalPrinter,
        LASER               = NormalPrinter,
        RECEIPT             = Ticket
    }
}
