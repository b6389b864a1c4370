using System;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    /// <summary>
    /// Kostenträger-Abrechnungsbereich (KTAB, FK 4106) of a Schein, stored as its code (00-09, 15). The
    /// callers name the codes in several ways; each name stands for its code. A byte, as the data
    /// layer and the KT service read the code.
    /// </summary>
    [Serializable]
    public enum Ktab : byte
    {
        /// <summary>00: Primärabrechnung</summary>
        Kein_K_Tab = 0,
        Primaerabrechnung = Kein_K_Tab, Primary = Kein_K_Tab, Normal = Kein_K_Tab, None = Kein_K_Tab,
        NotSet = Kein_K_Tab,
        /// <summary>01: Sozialversicherungsabkommen</summary>
        K_Tab_1 = 1,
        Sozialversicherungsabkommen = K_Tab_1,
        /// <summary>02: Bundesversorgungsgesetz</summary>
        K_Tab_2 = 2,
        BVG = K_Tab_2,
        /// <summary>03: Bundesentschädigungsgesetz</summary>
        K_Tab_3 = 3,
        BEG = K_Tab_3,
        /// <summary>04: Grenzgänger</summary>
        K_Tab_4 = 4,
        /// <summary>05: Rheinschiffer</summary>
        K_Tab_5 = 5,
        /// <summary>06: Sozialhilfeträger</summary>
        K_Tab_6 = 6,
        Sozialhilfetraeger = K_Tab_6,
        /// <summary>07: Bundesvertriebenengesetz</summary>
        K_Tab_7 = 7,
        /// <summary>08: Asylbewerberleistungsgesetz</summary>
        K_Tab_8 = 8,
        Asylbewerberleistungsgesetz = K_Tab_8,
        /// <summary>09: Schwangerschaftsabbrüche</summary>
        K_Tab_9 = 9,
        /// <summary>15: eDMP; the SDKV lookup adds it for quarters from 2019 on</summary>
        EdmpKtab = 15,
        /// <summary>Cost-carrier kinds older recipe plug-ins compare with; no KV table number gives them.</summary>
        BG,
        PrivatVersichert,
        Selbstzahler,
        // The Schein module's (025) cost-bearer kinds with no member above.
        KtabOhneFormblatt = 19,
        Ersatzkasse = 20,
        Zusatzkasse = 21,
        ErsBG = 22,
        andereBG = 23,
        Landespolizei = 24,
        /// <summary>02 (BVG) as the BVG form binding names it</summary>
        J = K_Tab_2,
        // The cost-bearer kind 049's patient manager checks the residence country code (WLC) for.
        Behz = 25
    }
}
