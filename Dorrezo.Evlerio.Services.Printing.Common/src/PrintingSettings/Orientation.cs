namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    /// <summary>
    /// The value for an unset orientation is 2, not 0, so the default value of a new field is
    /// Portrait.
    /// </summary>
    public enum Orientation
    {
        /// <summary>
        /// Portait == Hochformat
        /// </summary>
        Portrait    = 0,


        /// <summary>
        /// Landscape == Querformat
        /// </summary>
        Landscape   = 1,

        /// <summary>
        /// Orientation has not been set
        /// </summary>
        Undefined   = 2,

        // The names the General module's printing settings read: no fixed orientation.
        Default     = Undefined,
        BestFit     = Undefined
    }
}
