using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// { ...cid_zusatzangaben ... }
    /// </summary>
    /// <remarks>
    /// Zusatzangaben für den Hausarztvertrag.
    /// </remarks>
    public enum GnrZusatzangabeWELDELOR
    {
        /// <summary>
        /// This is a subset of the general field numbers with matching meanings, so a value can be
        /// cast to GnrZusatzangabe and keep its label.
        /// </summary>
        [DisplayText("", false)]
        Undefined = 0,

        /// <summary>
        /// Für Nacht- und Feiertagsleistungen
        /// </summary>
        [DisplayText("Um-Uhrzeit", false)]
        Uhrzeit = 5006,

        /// <summary>
        /// 5009 carries the same meaning as in the general and GOÄ enums.
        /// </summary>
        [DisplayText("Begründung", false)]
        Begruendung = 5009,

        /// <summary>
        /// Sachkostenbezeichnung
        /// </summary>
        [DisplayText("Sachkostenbezeichnung", false)]
        Sachkostenbezeichnung = 5011,

        /// <summary>
        /// Zusätzlich Sachkosten
        /// </summary>
        [DisplayText("Sach-/ Materialkosten", false)]
        Kosten = 5012,

        /// <summary>
        /// Op-Schlüssel
        /// </summary>
        [DisplayText("Op-Schluessel", false)]
        OpSchluessel = 5035,

        /// <summary>
        /// "l" = linksseitig; "r" = rechtsseitig; "b" = beidseitig; "u" = unbekannt
        /// </summary>
        [DisplayText("Seitenlokalisation OPS", false)]
        OpsSeitenlokalisation = 5041,
    }
}
