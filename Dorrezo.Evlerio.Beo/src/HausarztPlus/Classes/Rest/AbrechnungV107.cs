using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Submits billing data. nurPrueflauf validates only, and testuebermittlung marks a test
    /// sending.
    /// </summary>
    public class StarteAbrechnungRequest : AbstractRequest
    {
        public StarteAbrechnungRequest()
        {
        }

        /// <summary>
        /// Patienten inkl. seiner Abrechnungsdokumentationen
        /// </summary>
        public AbrechnungDokumentationen[] dokumentationen { get; set; }

        /// <summary>
        /// Flag, zeigt an, ob die Übermittlung ein Test von VLG-Seite ist (wichtig für die Produktion)
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// Flag, zeigt an, ob die Übermittlung ein reiner Prüflauf sein soll
        /// </summary>
        public bool nurPrueflauf { get; set; }

        /// <summary>
        /// Optional, soll im Normalfall aber Teltatklinik (CLAU) angegeben werden. Wenn nicht vorhanden oder andere Abrechnungsart ("CLAU" explizit aber auch für DMP und HZV) ist der Default-Weg beschritten.
        /// </summary>
        public string uebertragungsart { get; set; }

        /// <summary>
        /// Optional, kann für für die Default-Abrechnung weggelassen werden. Zwingend jedoch bei HZV und DMP nötig.
        /// </summary>
        public Vertragskontext vertragskontext { get; set; }

        /// <summary>
        /// Der BSNR-LANR-Kontext kann entweder über den Vertragspartneridentifikator oder über die Elemente lanr und absenderBsnr an die Rechenzentrumseinstiegs-WSDL übergeben werden.
        /// Die Angabe kann für alle BSNRs, alle LANRs oder für jede Kombination aus BSNR und LANR vorgenommen werden (wildcard-Support).
        /// Wird der Vertragspartneridentifikator verwendet, erfolgt eine Prüfung gegen den Vertrag und ermittelt den übrigen BSNR-LANR-Kontext.
        /// Die im Vertrag hinterlegten BSNR-LANR-Paare müssen dabei berücksichtigt werden.
        /// Alle Operationen die sich auf ein vorhandenes Objekt in der Datenhaltung beziehen, müssen ebenfalls den entsprechenden VP uebergeben erhalten und ein entsprechendes Error-Code durchgereicht werden.  
        /// Die LANR wird per Compartment Security geschützt.
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// BSNR der Betriebsstätte, in in der die Leistung erbracht wurde, deren Rechnung eingereicht werden soll. 
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Billing data for one patient; each list can be null.
    /// </summary>
    public class AbrechnungDokumentationen
    {
        /// <summary>
        /// Alle Patientenparameter
        /// </summary>
        public AbrechnungPatient patient { get; set; }

        /// <summary>
        /// Alle Diagnosen zu einem einzigen Patienten
        /// </summary>
        public Diagnose[] diagnosen { get; set; }

        /// <summary>
        /// Alle Leistungen zu einem einzigen Patienten
        /// </summary>
        public Leistung[] leistungen { get; set; }


        /// <summary>
        /// (Attribut) Einzelpositionen einer quartalsbezogenen Praxisgebühr.
        /// </summary>
        public Praxisgebuehr[] praxisgebuehren { get; set; }

        /// <summary>
        /// (Attribut) Einzelpositionen einer quartalsbezogenen Überweisung.
        /// </summary>
        public Ueberweisung[] ueberweisungen { get; set; }

        /// <summary>
        /// (Attribut) Einzelpositionen einer quartalsbezogenen Operationsdokumentation.
        /// </summary>
        public Operation[] operationen { get; set; }

        /// <summary>
        /// Flag (ja-nein), das die Unfallabrechnung markiert, welche über die Kostenträger “RVCH”, “SVNW”, “TELU”, “UKBE” zu übermitteln ist.
        /// </summary>
        public bool unfallkennzeichenGesetzt { get; set; }
    }

    /// <summary>
    /// Patient master data; the birth date is a string and is not checked here.
    /// </summary>
    public class AbrechnungPatient
    {
        /// <summary>
        /// (Attribut) Einzelpositionen der Vertragsteilnahmen eines Patienten.
        /// </summary>
        public VertragsTeilnahmen[] aktuelleVertragsteilnahmen { get; set; }

        /// <summary>
        /// (subjectId)
        /// ID des Patienten für das PVS!
        /// </summary>
        public string patientenId { get; set; }

        /// <summary>
        /// (legalfamilyname) Nachname des Patienten.
        /// </summary>
        public string nachname { get; set; }

        /// <summary>
        /// (firstgivenname) Vorname des Patienten.
        /// </summary>
        public string vorname { get; set; }

        /// <summary>
        /// (dateofbirth) Geburtsdatum des Patienten.
        /// </summary>
        public string geburtsdatum { get; set; }

        /// <summary>
        /// Geschlecht des Patienten. Details dazu siehe Kodierung Geschlecht.
        /// </summary>
        public string geschlecht { get; set; }

        /// <summary>
        /// (Element) Aktueller Versicherungsnachweis (zum Zeitpunkt des letzten Kontakts) einer quartalsbezogenen Abrechnung, wenn dieser vom QVD zum Zeitpunkt der Abrechnung bereits ermittelt wurde.
        /// </summary>
        public Versicherungsnachweis versicherungsnachweis { get; set; }
    }

    /// <summary>
    /// Diagnosis entry; the dates default to MinValue when unset.
    /// </summary>
    public class Diagnose
    {
        /// <summary>
        /// (codeSystemName) Kodiersystem, aus dem der diagnoseCode entstammt.
        /// </summary>
        public string codeSystemName { get; set; }

        /// <summary>
        /// (entryTime) Datum der diagnoseCode-Dokumentation.
        /// </summary>
        public DateTime dokumentationsDatum { get; set; }

        /// <summary>
        /// Diagnose/Modul-Code aus codeSystemName, für den eine Leistung erbracht wurde.
        /// </summary>
        public string diagnoseCode { get; set; }


        /// <summary>
        /// Sicherheit, ob die Diagnose gesichert ist oder ein Verdacht besteht.
        /// </summary>
        public string sicherheit { get; set; }

        /// <summary>
        /// Seitenlokalisation (1 = rechts, 2 = links, 3 = beidseitig, 9 = nicht zutreffend)
        /// </summary>
        public string seitenlokalisation { get; set; }

        /// <summary>
        /// Flag, das angibt, ob die Diagnose als Dauerdiagnose (“ja” = Dauerdiagnose, “nein” = nicht Dauerdiagnose) gekennzeichnet ist.
        /// </summary>
        public bool istDauerDiagnose { get; set; }

        /// <summary>
        /// (id) Identifikator (GUID) der Diagnose.
        /// </summary>
        public string diagnoseId { get; set; }

        /// <summary>
        /// Stellvertreter des Arztes
        /// </summary>
        public Stellvertreter stellvertreter { get; set; }

        /// <summary>
        /// (Attribut) Die Diagnoseausnahme kodiert einen Ausnahmebegründungstatb3estand für die Umgehung der Beschränkung auf höchstens 2 zusätzlich zur Ziffer 03000
        /// (zuZiffer) des Kapitels 3, Abschnitt 3.2.1 des EBM abrechenbare Diagnosenpositionen (wenn nicht in die Richtlinie
        /// geeignet), wenn eine solche geeignet wird, erlaubt aber auch eine Hilfsmittelbewilligungsvereinbarung einer Krankenkasse bei
        /// entsprechender zusätzlicher vertraglicher Kodiervorgabe (dann muss aber in diagnoseausnahmeerlaeuterung eine präzise
        /// Terminalangabe hinterlegt sein)
        /// </summary>
        public string diagnoseausnahmetatbestand { get; set; }

        /// <summary>
        /// Begründung im Fall einer Diagnoseausnahme bzw. Modul- oder Feldbegründung zur Diagnosekette (s.A. diagnoseausnahmetatbestand)
        /// </summary>
        public string diagnoseerlaeuterung { get; set; }


        /// <summary>
        /// Care-team doctor and site are optional references.
        /// </summary>
        public BetreuteamArzt betreuteamArzt { get; set; }

        public BetreuteamBetriebsstaette betreuteamBetriebsstaette { get; set; }
    }

    /// <summary>
    /// Service entry; zusatzinformation goes into a GOAE_ZS attribute, as shown in its comment.
    /// </summary>
    public class Leistung
    {
        /// <summary>
        /// (performedTime)
        /// Erbringungsdatum der Leistung.
        /// </summary>
        public DateTime leistungsdatum { get; set; }

        /// <summary>
        /// (performedService)
        /// Kodierung der Leistung gemäß EBM‑Katalog. Mit Hilfe der Ziffer 94100 kann ein Unfall angezeigt werden (s.a. Info zu Unfallkennzeichen)
        /// </summary>
        public string leistungsziffer { get; set; }

        /// <summary>
        /// (Attribut) Spezifizierung zur Leistungsziffer, wenn für die Leistung zusätzliche Zuschläge nach GOÄ abgerechnet werden sollen.
        /// Falls noch keine Leistungsziffer übergeben wird, ist erst einmal die GOÄ Ziffer 99 zu verwenden.
        /// Falls eine Ziffer vorhanden ist, soll der Wert in zusätzlichen xml-Attribut “GOAE_ZS” gehalten werden, z.b. <leistungsziffer GOAE_ZS=”13”>37117</leistungsziffer>
        /// </summary>
        public string zusatzinformation { get; set; }

        /// <summary>
        /// (id) Identifikator (GUID) der Leistung
        /// </summary>
        public string leistungsId { get; set; }

        /// <summary>
        /// Stellvertreter des Arztes
        /// </summary>
        public Stellvertreter stellvertreter { get; set; }

        /// <summary>
        /// The doctor this service was done in place of, left null when nobody stood in.
        /// </summary>
        public Arztidentifikation inVertretungFuer { get; set; }

        /// <summary>
        /// Überweisender Arzt
        /// </summary>
        public Arztidentifikation ueberweisenderArzt { get; set; }

        /// <summary>
        /// Time the service was requested; the date and the clock time are held separately.
        /// </summary>
        public Anforderungszeitpunkt anforderungszeitpunkt { get; set; }


        /// <summary>
        /// Freitext-Abrechnungsbegründung.
        /// </summary>
        public string abrechnungsbegruendung { get; set; }

        /// <summary>
        /// Sonstige Sachkosten
        /// </summary>
        public Sachkosten[] sachkosten { get; set; }

        /// <summary>
        /// Optional care-team references, as on Diagnose.
        /// </summary>
        public BetreuteamArzt betreuteamArzt { get; set; }
        public BetreuteamBetriebsstaette betreuteamBetriebsstaette { get; set; }
    }
}
