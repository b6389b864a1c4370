namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    /// <summary>
    /// P code validation result enumeration.
    /// </summary>
    enum PCodeValidationResult
    {
        /// <summary>
        /// Result of checking the P code against the Krankheit.
        /// </summary>
        NoPCodeNorKrankheit,
        NoPCodeNecessary,
        ErsatzwertAndNoKrankheit,
        ValidationOK,    
    }
}
