namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Billing answer with counts, the pseudonymized id receipt, and medium data for sending on
    /// disk.
    /// </summary>
    public class StarteAbrechnungResult : TransferResult
    {
        public StarteAbrechnungResult()
        {
        }
        /// <summary>
        /// (Element) Zusammenfassung der übermittelten Leistungsdokumentationen
        /// </summary>
        public Abrechnungsanzahlen abrechnungsAnzahlen { get; set; }

        /// <summary>
        /// (uebermittlungsBeleg) Element enthält alle Pseudonymisierten PatientenIds und LeistungsIds.
        /// </summary>
        public Uebermittlungsbeleg uebermittlungsBeleg { get; set; }

        /// <summary>
        /// Elemente: - datentraegerID -  isoImage -  begleitschreiben
        ///
        /// Der Anwender muss erkennen, welche Disketten zusammengehören,
        /// folglich enthält jeder zusammengehörende Satz einer Disk-ID und
        /// es muss die gleiche datentraegerID auf jedem der Datenträger stehen.
        /// </summary>
        public DatentreagerTyp datentraeger { get; set; }

        /// <summary>
        /// Base64-encoded PDF für teilweise fehlerhafte Abrechnungen
        /// </summary>
        public string uebermittlungsprotokoll { get; set; }
    }

    /// <summary>
    /// Totals of what was sent, which can be checked against the request.
    /// </summary>
    public class Abrechnungsanzahlen
    {
        /// <summary>
        /// (Element) Alle enthaltenen Leistungen zu einem einzigen
        /// Patienten. Unterschiede bei Quartals-, HZV und DMP-Abrechnungen sind im Stylesheet und im xsd-Schema berücksichtigt.
        /// </summary>
        public Leistungenanzahl leistungenAnzahl { get; set; }


        /// <summary>
        /// (Element) Alle Diagnosen zu einem einzigen Patienten
        /// </summary>
        public Diagnosenanzahl diagnosenAnzahl { get; set; }
    }

    /// <summary>
    /// Total number of services, plus partial counts by kind.
    /// </summary>
    public class Leistungenanzahl
    {
        /// <summary>
        /// Summe aller in den zu übermittelnden Dokumentationen vorhandenen Leistungen.
        /// </summary>
        public int anzahl { get; set; }

        /// <summary>
        /// (detail) Teilmenge der Leistungen, z.B. alle Ziffern 03000.
        /// </summary>
        public Leistungenanzahldetail[] leistungenAnzahlDetail { get; set; }
    }

    /// <summary>
    /// Count for one kind of service, such as one EBM number.
    /// </summary>
    public class Leistungenanzahldetail
    {
        /// <summary>
        /// z.b. Ziffer 03000, GOT-Diagnose oder Praxisgebührenziffer
        /// </summary>
        public string auspraegung { get; set; }

        /// <summary>
        /// Summe aller in den zu übermittelnden Dokumentationen vorhandenen Leistungen mit der gegebenen Ausprägung.
        /// </summary>
        public int anzahl { get; set; }
    }

    /// <summary>
    /// Total number of diagnoses, plus partial counts by kind.
    /// </summary>
    public class Diagnosenanzahl
    {
        /// <summary>
        /// Summe aller in den zu übermittelnden Dokumentationen vorhandenen Diagnosen.
        /// </summary>
        public int anzahl { get; set; }

        /// <summary>
        /// (detail) Teilmenge der Diagnosen, z.B. die GOT-Diagnose zur Ziffer 03000.
        /// </summary>
        public Diagnosenanzahldetail[] diagnosenAnzahlDetail { get; set; }
    }

    /// <summary>
    /// Count for one kind of diagnosis.
    /// </summary>
    public class Diagnosenanzahldetail
    {
        /// <summary>
        /// z.b. GOT-Diagnose
        /// </summary>
        public string auspraegung { get; set; }

        /// <summary>
        /// Summe aller in den zu übermittelnden Dokumentationen vorhandenen Diagnosen mit der gegebenen Ausprägung.
        /// </summary>
        public int anzahl { get; set; }
    }

    /// <summary>
    /// Pseudonymized ids, which do not map back to patientenId or leistungsId here.
    /// </summary>
    public class Uebermittlungsbeleg
    {
        /// <summary>
        /// (attribute(s)) Pseudonymisierte Patienten-id
        /// </summary>
        public string[] patientenIds { get; set; }

        /// <summary>
        /// (attribute(s)) Pseudonymisierte Leistungs-id
        /// </summary>
        public string[] leistungsIds { get; set; }
    }
}
