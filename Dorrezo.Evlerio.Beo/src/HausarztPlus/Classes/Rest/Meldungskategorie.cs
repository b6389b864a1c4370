/*
 * Message categories without labels; KeineAngabe is 0, the default value.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    public enum Meldungskategorie
    {
        KeineAngabe,
        Validierung,
        Laufzeit,
        Rechenzentrum
    }
}
