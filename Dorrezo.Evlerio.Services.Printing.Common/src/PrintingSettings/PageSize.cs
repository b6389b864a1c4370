namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    /// <summary>
    /// Sizes are given as width by height in centimetres.
    /// </summary>
    public enum PageSize
    {
        /// <summary>
        /// Nicht definiert
        /// </summary>
        Undefined   = 0,

        /// <summary>
        /// A4 - 21 * 29,7 cm
        /// </summary>
        A4          = 1, 
    
        /// <summary>
        /// A5 - 14,8 * 21 cm
        /// </summary>
        A5          = 2,

        /// <summary>
        /// A6 - 10,5 * 14,8 cm
        /// </summary>
        A6          = 3,

        /// <summary>
        /// C6 - 11,4 * 16,2 cm
        /// </summary>
        C6          = 4,

        /// <summary>
        /// DL - 11   * 22 cm
        /// </summary>
        DL          = 5,

        /// <summary>
        /// Sonderhandling. Es wird nur auf die Pagesize geprüft. Das Dokument wird genauso groß
        /// oder klein gedruckt wir es erstellt wurde.
        /// </summary>
        Automatic   = 99,

        /// <summary>
        /// Legal - 21,6 * 35,6 cm
        /// </summary>
        LEGAL       = 6,

        /// <summary>
        /// Benutzerdefiniertes Format
        /// </summary>
        CUSTOM1     = 7,

        /// <summary>
        /// Bon
        /// </summary>
        PageSizeTicket      = 8,

        /// <summary>
        /// Kurzer Bon
        /// </summary>
        PageSizeShortTicket = 9,

        // The names the General module's printing settings read for the sizes above.
        NotSpecified  = Undefined,
        notset        = Undefined,
        PaperSizeA4   = A4,
        DinA5         = A5,
        DU            = A6,
        PaperSizeUser = C6,
        Pa5           = DL,
        NoPaperSize   = Automatic,
        BestFit       = Automatic
    }
}
