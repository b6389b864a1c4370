using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// { ...cid_zusatzangaben ... }
    /// </summary>
    /// <remarks>
    /// Zusatzangaben für die GOÄ.
    /// </remarks>
    public enum GnrZusatzangabeGoae
    {
        /// <summary>
        /// The GOÄ set reuses the general field numbers but with its own meanings: here 5050 is
        /// Dokumentation and 5052 is Medikament, whereas in GnrZusatzangabe they are MeldeID and
        /// HashValue. A number therefore cannot be cast from one enum to the other without checking
        /// what it means.
        /// </summary>
        [DisplayText("", false)]
        Undefined = 0,

        /// <summary>
        /// Art der Untersuchung
        /// </summary>
        [DisplayText("Art der Untersuchung", false)]
        Untersuchungsart = 5002,

        /// <summary>
        /// Same number and label as GnrZusatzangabe.Uhrzeit.
        /// </summary>
        [DisplayText("Um-Uhrzeit", false)]
        Uhrzeit = 5006,

        /// <summary>
        /// 5009 carries the same meaning in all three additional-information enums.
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
        /// Prozentsatz der Abrechnung gemaessPraxisanteil
        /// </summary>
        [DisplayText("Prozent der Leistung", false)]
        ProzentLeistung = 5013,

        /// <summary>
        /// Organangabe
        /// </summary>
        [DisplayText("Organangabe", false)]
        Organangabe = 5015,

        /// <summary>
        /// 5050 does not mean the same as in GnrZusatzangabe.
        /// </summary>
        [DisplayText("vollständige Dokumentation", false)]
        Dokumentation = 5050,

        /// <summary>
        /// 5052 does not mean the same as in GnrZusatzangabe.
        /// </summary>
        [DisplayText("Medikament", false)]
        Medikament = 5052,

        /// <summary>
        /// Skelettabschnitt
        /// </summary>
        [DisplayText("Skelettabschnitt", false)]
        Skelettabschnitt = 5055,
    }
}
