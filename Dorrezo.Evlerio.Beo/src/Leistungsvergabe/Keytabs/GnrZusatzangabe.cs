using System;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs
{
    /// <summary>
    /// { ...cid_zusatzangaben ... }
    /// </summary>
    /// <remarks>
    /// Für die Zusatzangaben nicht die Typen Goae, Ebm oder WELDELOR verwenden!
    /// Hiermit sollen unabhängig vom Typ alle Zusatzangaben gemappt sein, weil diese im
    /// Gegensatz zu allen anderen Katalogparametern nicht exklusiv, sondern allgemein sind.
    /// </remarks>
    public enum GnrZusatzangabe
    {
        /// <summary>
        /// Values are the numbers of the additional-information fields. Only Undefined is 0, so
        /// every other member must keep its field number.
        /// </summary>
        [DisplayText("", false)]
        Undefined = 0,
        /// <summary>
        /// Behandlungstag IVD
        /// </summary>
        [DisplayText("Behandlungstag IVD", false)]
        BehandlungstagIVD = 4214,

        /// <summary>
        /// Art der Untersuchung
        /// </summary>
        [DisplayText("Art der Untersuchung", false)]
        Untersuchungsart = 5002,
        /// <summary>
        /// Values are not consecutive, and numbers such as 5004, 5007 and 5014 have no member, so
        /// iterating over a range of numbers would produce values that are not defined.
        /// </summary>
        [DisplayText("TSVG: Arztnummer", false)]
        TSVG_Arztnummer = 5003,

        /// <summary>
        /// für Point of Care Testing
        /// </summary>
        [DisplayText("Multiplikator", false)]
        Multiplikator = 5005,
        /// <summary>
        /// Für die Nacht- und Feiertagsleistungen
        /// </summary>
        [DisplayText("Um-Uhrzeit", false)]
        Uhrzeit = 5006,

        /// <summary>
        /// Doppelkilometer
        /// </summary>
        [DisplayText("Doppelkilometer", false)]
        Doppelkilometer = 5008,

        /// <summary>
        /// sonstige Ausnahmetatbestände,
        /// die die Erbringung einer Ersatzleistung bzw. Sonderuntersuchung rechtfertigen
        /// </summary>
        [DisplayText("Begründung", false)]
        Begruendung = 5009,

        /// <summary>
        /// Chargennummer
        /// </summary>
        [DisplayText("Chargennummer", false)]
        Chargennummer = 5010,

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
        /// Name des Arztes
        /// </summary>
        [DisplayText("Name des Arztes", false)]
        NameArzt = 5016,

        /// <summary>
        /// wo, auf der Straße, Bahnhof, ...
        /// </summary>
        [DisplayText("Besuchsort bei Hausbesuch", false)]
        Besuchsort = 5017,

        /// <summary>
        /// Zone 1 bis Zone 5
        /// </summary>
        [DisplayText("Zone bei Besuchen", false)]
        BesuchsZone = 5018,

        /// <summary>
        /// Erbringungsort/ Standort des Gerätes
        /// </summary>
        [DisplayText("Erbringungsort/ Standort des Gerätes", false)]
        Erbringungsort = 5019,

        /// <summary>
        /// Abrechnung einer Wiederholungsuntersuchung, Kennzeichnung
        /// </summary>
        [DisplayText("Wiederholungsuntersuchung (Krebsfrüherkennung)", false)]
        Wiederholungsuntersuchung = 5020,

        /// <summary>
        /// Das Jahr der letzten gesetzlichen Krebsfrüherkennungsuntersuchung
        /// </summary>
        [DisplayText("Jahr der letzten Krebsfrüherkennungsuntersuchung", false)]
        JahrLetzteKrebsuntersuchung = 5021,

        /// <summary>
        /// GO Nummern Zusatz
        /// </summary>        
        [DisplayText("GO Nummern Zusatz", false)]
        GONummernZusatz = 5023,



        /// <summary>
        /// 5024 to 5026 follow directly after 5023. The next member jumps to 5034.
        /// </summary>
        [DisplayText("Kennzeichen für poststationär erbrachte Leistung", false)]
        PoststationaereLeistung = 5024,
        [DisplayText("Aufnahmedatum", false)]
        Aufnahmedatum = 5025,
        [DisplayText("Entlassungsdatum", false)]
        Entlassungsdatum = 5026,

        /// <summary>
        /// Operationsdatum
        /// </summary>
        [DisplayText("Operationsdatum", false)]
        Operationsdatum = 5034,

        /// <summary>
        /// OP-Schlüssel
        /// </summary>
        [DisplayText("Op-Schluessel", false)]
        OpSchluessel = 5035,

        /// <summary>
        /// Begründung gem. Gebührenziffer
        /// </summary>
        [DisplayText("Begruendungs-Gnr", false)]
        BegruendungsGnr = 5036,

        /// <summary>
        /// Die gesamte Schnitt-Naht Zeit einschließlich Repositionen etc. in Minuten
        /// </summary>
        [DisplayText("Gesamt-Schnitt-Naht-Zeit", false)]
        GesamtSchnittNahtZeit = 5037,

        /// <summary>
        /// Komplikation
        /// </summary>
        [DisplayText("Komplikation", false)]
        Komplikation = 5038,

        /// <summary>
        /// Patientennummer des FEK-Bogens
        /// </summary>
        [DisplayText("Patientennummer des FEK-Bogens", false)]
        PatientennummerFekBogen = 5040,

        /// <summary>
        /// "l" = linksseitig; "r" = rechtsseitig; "b" = beidseitig; "u" = unbekannt
        /// </summary>
        [DisplayText("Seitenlokalisation OPS", false)]
        OpsSeitenlokalisation = 5041,

        /// <summary>
        /// Mengenangabe KM / AM
        /// </summary>
        [DisplayText("Mengeangabe KM / AM", false)]
        MengeangabeKmAm = 5042,

        /// <summary>
        /// Maßeinheit KM / AM
        /// </summary>
        [DisplayText("Maßeinheit KM / AM", false)]
        MasseinheitKmAm = 5043,

        /// <summary>
        /// Betriebswirtschaftlich kalkulierter Preis in Cent
        /// </summary>
        [DisplayText("Betriebswirtschaftlich kalkulierter Preis in Cent", false)]
        BwPreisInCent = 5044,

        /// <summary>
        /// Melde-ID des Implantateregisters
        /// </summary>
        [DisplayText("Melde-ID Implantateregister", false)]
        MeldeID = 5050,

        /// <summary>
        /// Hash-String des Implantateregisters
        /// </summary>
        [DisplayText("Hash-String Implantateregister", false)]
        HashString = 5051,

        /// <summary>
        /// Hash-Wert des Implantateregisters
        /// </summary>
        [DisplayText("Hash-Wert Implantateregister", false)]
        HashValue = 5052,

        /// <summary>
        /// Skelettabschnitt
        /// </summary>
        [DisplayText("Skelettabschnitt", false)]
        Skelettabschnitt = 5055,

        /// <summary>
        /// OMIM-G-Code
        /// </summary>
        [DisplayText("OMIM-G-Code", false)]
        OMIMGCode = 5070,

        /// <summary>
        /// OMIM-P-Code
        /// </summary>
        [DisplayText("OMIM-P-Code", false)]
        OMIMPCode = 5071,

        /// <summary>
        /// Gen-Name
        /// </summary>
        [DisplayText("Gen-Name", false)]
        GenName = 5072,

        /// <summary>
        /// Erkrankungsart
        /// </summary>
        [DisplayText("Erkrankungsart", false)]
        Erkrankungsart = 5073,

        /// <summary>
        /// Name Hersteller/Lieferant
        /// </summary>
        [DisplayText("Name Hersteller/Lieferant", false)]
        HerstellerName = 5074,

        /// <summary>
        /// Artikel-/Modellnummer
        /// </summary>
        [DisplayText("Artikel-/Modellnummer", false)]
        ArtikelNummer = 5075,
        
        /// <summary>
        /// Rechnungsnummer
        /// </summary>
        [DisplayText("Rechnungsnummer", false)]
        Rechnungsnummer = 5076,

        /// <summary>
        /// HGNC-Gensymbol
        /// </summary>
        [DisplayText("HGNC-Gensymbol", false)]
        HGNCGensymbol = 5077,

        /// <summary>
        /// Gen-Name
        /// </summary>
        [DisplayText("Gen-Name", false)]
        HGNCGenName = 5078,

        /// <summary>
        /// Art der Erkrankung
        /// </summary>
        [DisplayText("Art der Erkrankung", false)]
        ArtDerErkrankung = 5079,

        /// <summary>
        /// Steigerungsfaktor
        /// </summary>
        [DisplayText("Steigerungsfaktor", false)]
        Steigerungsfaktor = 5555,

        /// <summary>
        /// Kinds the service parser of another version read and now drops (020's LeistungParser);
        /// they have no field of their own, so their numbers follow the pseudo field above.
        /// </summary>
        Independent = 5556,
        InvoiceText = 5557
    }
}
