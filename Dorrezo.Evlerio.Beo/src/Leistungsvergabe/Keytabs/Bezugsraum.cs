using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// Bezugsraum ODER Art der Anzahl
    /// 1. vor Verwendung der "Zählergruppe"     code: 1-9
    ///     =>  ODER Fachgruppen      code: 0-25
    /// 
    /// 2. Mit Verwendung der "Zählergruppe"     100 - 999
    /// 
    /// Um Überschneidungen beim Laden des entsprechenden Bewertungseinheiten-Wertes zu vermeiden
    /// muss gewährleistet werden, das die Fachgruppencodes (0-25) UND
    /// die alten Bezugsraumeinheiten kleiner 26 UND ungleich 0 sind un der Wert von
    /// bezugsraum_art in tab8201 Typ F (Anzahl) "NULL" ist.
    /// </summary>
    public enum Bezugsraum
    {
        /// <summary>
        /// Ungueltig, nicht definiert
        /// </summary>
        [DisplayText("", false)]
        Undefined = -1,
        /// <summary>
        /// Keine Angabe
        /// </summary>
        [DisplayText("unbekannt", false)]
        Unbekannt = 0,
        /// <summary>
        /// in Sitzung
        /// </summary>
        [DisplayText("in derselben Sitzung", false)]
        Sitzung = 1,
        /// <summary>
        /// an einem Behaldungstag
        /// </summary>
        [DisplayText("am Behandlungstag", false)]
        Behandlungstag = 2,
        /// <summary>
        /// Beachten Leistungslegenden bezüglich Besonder 3 Tage"
        /// </summary>
        [DisplayText("im Zeitraum von 3 Tagen nach Erbringung einer Leistung des Abschnitts 31.2", false)]
        DreiTageAbschnitt312 = 3,
        /// <summary>
        /// je 7 Tage
        /// </summary>
        [DisplayText("je Behandlungswoche", false)]
        Behandlungswoche = 4,
        /// <summary>
        /// Values 1 to 9 are the old reference-period codes. They must stay below 26 and non-zero,
        /// as the summary requires, so that they do not overlap with specialty-group codes when the
        /// valuation unit is loaded. The values from 10 upward follow on in sequence.
        /// </summary>
        [DisplayText("im Zeitraum von 21 Tagen nach Erbringung einer Leistung des Abschnitts 31.2", false)]
        EinundzwanzigTageAbschnitt312 = 5,
        /// <summary>
        /// im Zyklusfall
        /// </summary>
        [DisplayText("im Zyklusfall", false)]
        Zyklusfall = 6,
        /// <summary>
        /// im Behandlungsfall
        /// </summary>
        [DisplayText("im Behandlungsfall", false)]
        Behandlungsfall = 7,
        /// <summary>
        /// im Krankheitsfall
        /// </summary>
        [DisplayText("im Krankheitsfall", false)]
        Krankheitsfall = 8,
        /// <summary>
        /// im Reproduktionsfall
        /// </summary>
        [DisplayText("im Reproduktionsfall", false)]
        Reproduktionsfall = 9,
        /// <summary>
        /// This member refers to section 36.2 and not 31.2, unlike DreiTageAbschnitt312.
        /// </summary>
        [DisplayText("im Zeitraum von 3 Tagen nach Erbringung einer Leistung des Abschnitts 36.2", false)]
        DreiTageAbschnitt362 = 10,
        /// <summary>
        /// Arztfall and Kalenderjahr continue the numbering without gaps and must keep 11 and 12.
        /// </summary>
        [DisplayText("im Arztfall", false)]
        Arztfall = 11,
        [DisplayText("im Kalenderjahr", false)]
        Kalenderjahr = 12,
        /// <summary>
        /// Leistungen dürfen nur einmal pro Untersuchungsmaterial
        /// berechnet werden. Es muss sichergestellt werden, dass nicht
        /// mehrfach am gleichen Untersuchungsmaterial/Probe die gleiche
        /// Untersuchung durchgeführt wird.
        /// Beispiele: 
        /// - Bestimmung der Serumprotein-Fraktionen und der
        /// alpha1-Subfraktion in der gleichen Serumprobe,
        /// - Bestimmung von TSH basal und Thyreotropin-Stimulations-Tests.
        /// </summary>
        [DisplayText("Gleiches Untersuchungsmaterial/Probe", false)]
        GleichesUntersuchungsmaterial = 13,
        /// <summary>
        /// GleicheLokalisation is 14. A new reference period has to take a value that no other
        /// member uses.
        /// </summary>
        [DisplayText("Gleiche Lokalisation", false)]
        GleicheLokalisation = 14
    }
}
