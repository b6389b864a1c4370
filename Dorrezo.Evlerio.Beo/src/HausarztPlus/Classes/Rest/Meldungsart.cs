/*
 * Message severities in rising order, with Unbekannt at 0 as the default.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    public enum Meldungsart
    {
        Unbekannt,
        Information,
        Warnung,
        Fehler
    };
}
