/*
 * Outcomes of a Gen symbol check. The Ersatzwert values say which of Gen name and Art der
 * Erkrankung is missing.
 */
namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    /// <summary>
    /// Gen symbol validation result enumeration.
    /// </summary>
    enum GenSymbolValidationResult
    {
        NoGenSymbolNorGenName,
        NoGenSymbolNecessary,
        ErsatzwertAndNoGenName,
        ErsatzwertAndNoArtDerErkrankung,
        ErsatzwertAndNoGenNameAndNoArtDerErkrankung,
        ValidationOK,    
    }
}
