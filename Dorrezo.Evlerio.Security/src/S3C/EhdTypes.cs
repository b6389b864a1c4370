using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum bezug_typ
    {
        GEBURT = 0,
        VERTRAGSBEGINN = 1,
        KALENDER = 2
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum diagnosesicherheit_typ
    {
        G = 0,
        V = 1,
        A = 2,
        Z = 3
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_bool_typ
    {
        @true = 0,
        @false = 1
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_dokumentenverweis_typ
    {
        teilnahmeformular_versicherter = 0,
        teilnahmeformular_leistungserbringer = 1,
        vertragstexte = 2,
        dokumentationsformular = 3,
        gebuehrenkatalog = 4,
        diagnosenkatalog = 5,
        datenpaketrahmendatei = 6,
        verordnungskatalog = 7,
        wirkstoffverordnungskatalog = 8,
        imm = 9,
        formulare = 10,
        formularexport = 11,
        arbeitsunfaehigkeit = 12,
        heilmittel = 13,
        heilmittelkatalog = 14,
        hilfsmittelkatalog = 15,
        infomanagement = 16,
        teilnehmerverzeichnis_ais = 17,
        teilnehmerverzeichnis_mgnt = 18,
        teilnehmerverzeichnis_kk = 19,
        kriterien_versicherte = 20,
        kriterien_leistungserbringer = 21,
        hinweistexte_substitutionen = 22,
        hinweistexte_einschreibung = 23,
        hinweistexte_aktualisierung = 24,
        hinweistexte_laienverstaendliche_wirkstoffbezeichnung = 25,
        krankenbefoerderung = 26,
        verordnungsdaten = 27,
        versorgungsdaten = 28,
        qualitaetsindikatoren = 29,
        abrechnungsdaten = 30,
        behandlungsqualitaet = 31,
        arbeitshilfe = 32,
        versorgungsvertragszusatzinformationen = 33,
        gesundheitsstatus_fragebogen = 34,
        gesundheitsstatus_leitfaden = 35,
        gesundheitsstatus_zielvereinbarung = 36,
        sekundaer_tertiaer_praevention_findrisk = 37,
        sekundaer_tertiaer_praevention_score_deutschland = 38,
        sekundaer_tertiaer_praevention_compliance = 39,
        umsetzungsinformation = 40,
        vertragssichtbarkeit = 41,
        sonstiges = 42,
        // Document kinds of 100's contract view with no counterpart above.
        ausstiegsanschreiben_kv = 43,
        ausstiegsanschreiben_arzt = 44,
        zusatzunterlagen_ausstieg_kv = 45,
        information_versicherte_erstanschreiben = 46,
        information_versicherte_stecker = 47,
        information_versicherte_uebersicht = 48,
        einschreibebestaetigung = 49
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_egk_pruef_ergebnis_typ
    {
        [XmlEnum("1")]
        Item1 = 0,
        [XmlEnum("2")]
        Item2 = 1,
        [XmlEnum("3")]
        Item3 = 2,
        [XmlEnum("4")]
        Item4 = 3,
        [XmlEnum("5")]
        Item5 = 4,
        [XmlEnum("6")]
        Item6 = 5
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_einschreibung_typ
    {
        einschreibung_mit_bestaetigung = 0,
        einschreibung_ohne_bestaetigung = 1,
        automatische_einschreibung = 2
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_funktion_typ
    {
        Pflicht = 0,
        Optional = 1
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_gruppierung_typ
    {
        [XmlEnum("1 Datei pro BSNR nach LANR gruppiert")]
        Item1DateiproBSNRnachLANRgruppiert = 0,
        [XmlEnum("1 Datei pro LANR")]
        Item1DateiproLANR = 1
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_kk_meldeanlaesse_typ
    {
        diagnose = 0,
        behandlungsbeginn = 1,
        behandlungsende = 2,
        statusaenderung = 3,
        statusmeldung = 4,
        tod = 5,
        histologie_zytologie = 6
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_leistungserbringer_typ
    {
        ARZT = 0,
        KIS = 1,
        REHA = 2
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_modus_typ
    {
        indikator_ergaenzend = 0,
        indikator_ergaenzend_mehrfach = 1,
        indikator_pzn_atc_ersetzen = 2
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_scheinart
    {
        [XmlEnum("00")]
        Item00 = 0,
        [XmlEnum("0101")]
        Item0101 = 1,
        [XmlEnum("0102")]
        Item0102 = 2,
        [XmlEnum("0103")]
        Item0103 = 3,
        [XmlEnum("0104")]
        Item0104 = 4,
        [XmlEnum("20")]
        Item20 = 5,
        [XmlEnum("21")]
        Item21 = 6,
        [XmlEnum("23")]
        Item23 = 7,
        [XmlEnum("24")]
        Item24 = 8,
        [XmlEnum("26")]
        Item26 = 9,
        [XmlEnum("27")]
        Item27 = 10,
        [XmlEnum("28")]
        Item28 = 11,
        [XmlEnum("30")]
        Item30 = 12,
        [XmlEnum("31")]
        Item31 = 13,
        [XmlEnum("32")]
        Item32 = 14,
        [XmlEnum("41")]
        Item41 = 15,
        [XmlEnum("42")]
        Item42 = 16,
        [XmlEnum("43")]
        Item43 = 17,
        [XmlEnum("44")]
        Item44 = 18,
        [XmlEnum("45")]
        Item45 = 19,
        [XmlEnum("46")]
        Item46 = 20
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_scheinunterart
    {
        [XmlEnum("00")]
        Item00 = 0,
        [XmlEnum("20")]
        Item20 = 1,
        [XmlEnum("21")]
        Item21 = 2,
        [XmlEnum("23")]
        Item23 = 3,
        [XmlEnum("24")]
        Item24 = 4,
        [XmlEnum("26")]
        Item26 = 5,
        [XmlEnum("27")]
        Item27 = 6,
        [XmlEnum("28")]
        Item28 = 7,
        [XmlEnum("30")]
        Item30 = 8,
        [XmlEnum("31")]
        Item31 = 9,
        [XmlEnum("32")]
        Item32 = 10,
        [XmlEnum("41")]
        Item41 = 11,
        [XmlEnum("42")]
        Item42 = 12,
        [XmlEnum("43")]
        Item43 = 13,
        [XmlEnum("44")]
        Item44 = 14,
        [XmlEnum("45")]
        Item45 = 15,
        [XmlEnum("46")]
        Item46 = 16
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_severity_typ
    {
        info = 0,
        warning = 1,
        fatal = 2
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_uebermittlung_art_typ
    {
        LETTER = 0,
        PORTAL = 1,
        DISKETTE = 2,
        CD = 3,
        DVD = 4,
        FAX = 5
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_uebermittlung_frequenz_typ
    {
        täglich = 0,
        monatlich = 1,
        [XmlEnum("pro Quartal")]
        proQuartal = 2
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_verordnung_typ
    {
        PZN = 0,
        ATC4 = 1,
        ATC5 = 2,
        HANDELSNAME = 3,
        STANDARDAGGREGAT = 4,
        WIRKSTOFF = 5,
        WIRKSTOFFGRUPPE = 6
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_vertragsart_typ
    {
        addOn = 0,
        vollbereinigt = 1
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum enum_ziffern_katalog_typ
    {
        ebm = 0,
        selektivvertrag = 1,
        anderer = 2
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum geschlecht_enum
    {
        m = 0,
        w = 1,
        d = 2,
        X = 3,
        u = 4
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum geschlecht_typ
    {
        u = 0,
        w = 1,
        m = 2,
        d = 3,
        X = 4
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum ignore_typ
    {
        all = 0,
        markup = 1
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum imm_kategorie_typ
    {
        [XmlEnum("1")]
        Item1 = 0,
        [XmlEnum("2")]
        Item2 = 1,
        [XmlEnum("3")]
        Item3 = 2,
        [XmlEnum("4")]
        Item4 = 3,
        [XmlEnum("4a")]
        Item4a = 4,
        [XmlEnum("4b")]
        Item4b = 5,
        [XmlEnum("4c")]
        Item4c = 6,
        [XmlEnum("5")]
        Item5 = 7,
        [XmlEnum("5a")]
        Item5a = 8,
        [XmlEnum("5b")]
        Item5b = 9,
        [XmlEnum("5c")]
        Item5c = 10,
        [XmlEnum("6")]
        Item6 = 11,
        [XmlEnum("6a")]
        Item6a = 12,
        [XmlEnum("6b")]
        Item6b = 13
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum kv_bereich_enum
    {
        [XmlEnum("01")]
        Item01 = 0,
        [XmlEnum("02")]
        Item02 = 1,
        [XmlEnum("03")]
        Item03 = 2,
        [XmlEnum("17")]
        Item17 = 3,
        [XmlEnum("20")]
        Item20 = 4,
        [XmlEnum("38")]
        Item38 = 5,
        [XmlEnum("46")]
        Item46 = 6,
        [XmlEnum("51")]
        Item51 = 7,
        [XmlEnum("52")]
        Item52 = 8,
        [XmlEnum("71")]
        Item71 = 9,
        [XmlEnum("72")]
        Item72 = 10,
        [XmlEnum("73")]
        Item73 = 11,
        [XmlEnum("78")]
        Item78 = 12,
        [XmlEnum("83")]
        Item83 = 13,
        [XmlEnum("88")]
        Item88 = 14,
        [XmlEnum("93")]
        Item93 = 15,
        [XmlEnum("98")]
        Item98 = 16
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public enum personen_vergleichswert_typPersonen_art
    {
        LE = 0,
        VP = 1
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum seitenlokalisation_typ
    {
        B = 0,
        L = 1,
        R = 2
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public enum text_typTextartV
    {
        H = 0,
        F = 1,
        I = 2,
        S = 3
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public enum vertragFristen_listeV
    {
        arztanmeldung = 0,
        abrechnung = 1,
        patienteneinschreibung = 2,
        // Deadlines 100 reads with no counterpart above.
        stornierung = 3,
        patientenuebernahme = 4
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum vertragstyp_typ
    {
        Vertrag = 0,
        Zusatzvereinbarung = 1
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public enum vp_besondere_personengruppe_typV
    {
        [XmlEnum("00")]
        Item00 = 0,
        [XmlEnum("04")]
        Item04 = 1,
        [XmlEnum("06")]
        Item06 = 2,
        [XmlEnum("07")]
        Item07 = 3,
        [XmlEnum("08")]
        Item08 = 4,
        [XmlEnum("09")]
        Item09 = 5
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public enum vp_dmp_kennzeichnung_typV
    {
        [XmlEnum("00")]
        Item00 = 0,
        [XmlEnum("01")]
        Item01 = 1,
        [XmlEnum("02")]
        Item02 = 2,
        [XmlEnum("03")]
        Item03 = 3,
        [XmlEnum("04")]
        Item04 = 4,
        [XmlEnum("05")]
        Item05 = 5,
        [XmlEnum("06")]
        Item06 = 6,
        [XmlEnum("07")]
        Item07 = 7,
        [XmlEnum("08")]
        Item08 = 8,
        [XmlEnum("09")]
        Item09 = 9,
        [XmlEnum("10")]
        Item10 = 10,
        [XmlEnum("11")]
        Item11 = 11
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public enum vp_pflegestatus_typV
    {
        [XmlEnum("1")]
        Item1 = 0,
        [XmlEnum("2")]
        Item2 = 1,
        [XmlEnum("3")]
        Item3 = 2,
        [XmlEnum("4")]
        Item4 = 3,
        [XmlEnum("5")]
        Item5 = 4
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(AnonymousType = true, Namespace = "urn:ehd/001")]
    public enum vp_versichertenart_typV
    {
        [XmlEnum("1")]
        Item1 = 0,
        [XmlEnum("3")]
        Item3 = 1,
        [XmlEnum("5")]
        Item5 = 2
    }

    [Serializable]
    [GeneratedCode("xsd", "4.8.3928.0")]
    [XmlType(Namespace = "urn:ehd/001")]
    public enum zeit_einheit_typ
    {
        T = 0,
        W = 1,
        M = 2,
        Q = 3,
        J = 4,
        D = 5,
        U = 6
    }
}
