using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Special group of persons of the health card (BPG), stored as its card code. The forms and
    /// the accounting name the codes in several ways; each name stands for its code.
    /// </summary>
    [Serializable]
    public enum BesonderePersonengruppe
    {
        Keine = 0,
        Kein = Keine, KeineAngabe = Keine, None = Keine, NONE = Keine, NotSet = Keine, Undefined = Keine,
        undefined = Keine, undef = Keine, not_set = Keine, eUNDEFINED = Keine, Default = Keine, Missing = Keine,
        Nicht = Keine, NichtSet = Keine, Nichts = Keine, NoValue = Keine, NonBesondere = Keine, Ohne = Keine,
        OhneBesonderePersonengruppe = Keine, Unbekannt = Keine, k_Null = Keine, o_A = Keine,

        /// <summary>04: Sozialhilfe (BSHG)</summary>
        Sozial = 4,
        Soz = Sozial, RotesKreuz = Sozial,
        /// <summary>06: Bundesversorgungsgesetz</summary>
        Helfer = 6,
        BVG = Helfer, HeilberufsgesetzePersonengruppe = Helfer,
        /// <summary>07: Sozialversicherungsabkommen, Abrechnung nach Aufwand</summary>
        IK_Reha = 7,
        SVA1 = IK_Reha, HeilmittelerbringerGruppe = IK_Reha,
        /// <summary>08: Sozialversicherungsabkommen, pauschal</summary>
        Immanent = 8,
        SVA2 = Immanent, LeistungsberechtigtenachdemAsylbewerberleistungsgesetz = Immanent,
        /// <summary>09: Asylbewerberleistungsgesetz</summary>
        Privat = 9,
        HausarztzentrierteVersorgung = Privat
    }

    /// <summary>
    /// DMP mark of the health card, stored as its card code (01 diabetes type 2 ... 09 back pain).
    /// Each of the names the callers use stands for its code.
    /// </summary>
    [Serializable]
    public enum DMPKennzeichen
    {
        Keine = 0,
        Kein = Keine, KeinDMP = Keine, KeineAngabe = Keine, KeineTeilnahme = Keine, Keines = Keine, Keins = Keine,
        Missing = Keine, NONE = Keine, Nicht = Keine, Nichts = Keine, None = Keine, NotSet = Keine, Unbekannt = Keine,
        Undefined = Keine, Unknown = Keine, Unspecified = Keine, eDMP_NOT_DEFINED = Keine, k_Null = Keine,
        keineAnzeige = Keine, nichtAngegeben = Keine, nichtGesetzt = Keine, not_set = Keine, undefined = Keine,
        Default = Keine,

        DM2 = 1,
        KARDIOLOGIE = DM2,
        BRK = 2,
        ASTHMA = BRK,
        KHK = 3,
        DIABETES = KHK,
        DM1 = 4,
        BRUSTKREBS = DM1,
        Asthma = 5,
        KORONARERUNDHERZ = Asthma,
        COPD = 6,
        Herzinsuffizienz = 7,
        Depression = 8,
        Rueckenschmerz = 9
    }
}
