using System;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>
    /// Vor der Leistungsvergabe kann überprüft werden, ob eine Leistungsposition
    /// bestimmte Bedingungen erfüllt.
    /// </summary>
    [Flags()]
    public enum RuleChecks
    {
        /// <summary>
        /// Ungültig
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Überprüft die zugelassene Fachgruppen.
        /// </summary>
        Fachgruppe = 1,

        /// <summary>
        /// Überprüft die zugelassenen Geschlechter
        /// </summary>
        Geschlecht = 2,

        /// <summary>
        /// Überprüft die zugelassenen Alter
        /// </summary>
        Alter = 4,

        /// <summary>
        /// Überprüft die Anzahl dieser Position pro Kalendertag
        /// </summary>
        Anzahl = 8,

        /// <summary>
        /// Überprüft, ob die Leistung auch standalone abrechenbar ist
        /// </summary>
        Grundleistung = 16,

        /// <summary>
        /// Überprüft die Ausschlüsse
        /// </summary>
        Ausschluesse = 64,

        /// <summary>
        /// Überprüft, ob die Leistung einem Berichtsvorbehalt unterliegt.
        /// </summary>
        Berichtsflicht = 128,

        /// <summary>
        /// Überprüft, ob die Leistung der genehmigungspflicht der Kassen unterliegt.
        /// </summary>
        Genehmigungspflicht = 256,

        /// <summary>
        /// Überprüft, ob die Leistung für Patienten unter 16 (bzw. ggfs bis zum 18 Lebensjahr)
        /// abgerechnet werden darf.
        /// </summary>
        Geburtsdatum = 512,

        /// <summary>
        /// Überprüft den Gültigkeitszeitraum des Scheins
        /// </summary>
        GueltigkeitszeitraumSchein = 1024,

        /// <summary>
        /// Ist die Leistung HZV-bezogen.
        /// </summary>
        WELDELORFaVVertrag = 2048,

        /// <summary>
        /// Each check uses its own bit. The value 32 is not used by any member.
        /// </summary>
        Zusatzangaben = 4096,

        Substitution = 8192,

        OMIM = 16384,

        //für die Ermittlung, ob Leistung auf Krankenversichertenkarte abgerechnet werden kann
        ValidForInsuranceCard = 32768,

        // Überprüfung der Regel Zyklusreproduktion
        ZyklusReproduktion = 65536,

        // Überprüfung der Regel Bedingung_ICD
        Bedingung_ICD = 131072,

        /// <summary>
        /// Ist die Leistung HZV-bezogen.
        /// </summary>
        WELDELOR_CypherWreath = 262144,

        /// <summary>
        /// Alle is 2097151, which is 2^21 − 1, so it sets every bit up to 1048576, including the
        /// unused bit 32. Testing "Alle" for a flag therefore always succeeds. A new check above
        /// bit 20 is not included in Alle unless Alle is raised as well.
        /// </summary>
        Psychotherapie = 524288,

        Information = 1048576,

        /// <summary>
        /// Alle Regeln überprüfen
        /// </summary>
        Alle = 2097151,

        /// <summary>The checks of the daily statistic's summary (every rule).</summary>
        AsosSummary = Alle
    }
}
