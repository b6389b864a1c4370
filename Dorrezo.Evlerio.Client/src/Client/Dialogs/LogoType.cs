namespace Dorrezo.Evlerio.Client.Dialogs
{
    /// <summary>
    /// Defines which logo is to be shown on the input dialog.
    /// </summary>
    public enum LogoType : int
    {
        /// <summary>
        /// Selects the image shown at the top of the input dialog.
        /// </summary>
        DORREZO,
        PDF
    }
}
