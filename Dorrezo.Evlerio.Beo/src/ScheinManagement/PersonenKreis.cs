using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// Group of persons a Schein applies to (KVDT field 4123); 0 is none.
    /// </summary>
    [Serializable]
    public enum PersonenKreis
    {
        None = 0,
        Alle = 1,
        Beamte = 2,
        Behandlung_Krankengeldberechtigter = 3,
        Default = 4,
        GesetzlKVBeitrZahlende = 5,
        keine = 6,
        Keine = 7,
        KeineAngabe = 8,
        KeinePersonenkreisKodierung = 9,
        Keiner = 10,
        KeinPersonenkreis = 11,
        Missing = 12,
        Missing_Definition = 13,
        NA = 14,
        Nicht = 15,
        Nicht_Definiert = 16,
        NichtAngegeben = 17,
        nichtGesetzt = 18,
        Nichts = 19,
        NichtZugeordnet = 20,
        nkv = 21,
        NONE = 22,
        none = 23,
        NoneKtab = 24,
        NotSet = 25,
        NotSpecified = 26,
        Null = 27,
        PatientenKreisUnknown = 28,
        PrivatAngestellteAndereBrad = 29,
        PrivatAngestellteBradPflv = 30,
        PrivatMitimmAB = 31,
        PrivatMitimmABMV = 32,
        PrivatMitimmABV = 33,
        PrivatMitimmABVMV = 34,
        PrivatMitimmAK = 35,
        PrivatMitimmAKV = 36,
        PrivatMitimmRVAK = 37,
        PrivatMitimmRVAKVAV = 38,
        PrivatRVAngestellte = 39,
        Unbekannt = 40,
        Undefined = 41,
        Undefiniert = 42,
        Ungueltig = 43,
        Unknown = 44,
        unknown = 45,
        unsaved = 46,
        Unspecified = 47,
        VersichertenkenndatenOhneNormalschein = 48,
        Versicherter = 49,
    }
}
