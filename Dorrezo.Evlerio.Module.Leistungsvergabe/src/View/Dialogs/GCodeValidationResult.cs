namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    /// <summary>
    /// G code validation result enumeration.
    /// </summary>
    enum GCodeValidationResult
    {
        /// <summary>
        /// Result of checking the G code against the gene name.
        /// </summary>
        NoGCodeNorGenName,
        NoGCodeNecessary,
        ErsatzwertAndNoGenName,
        ValidationOK,    
    }
}
