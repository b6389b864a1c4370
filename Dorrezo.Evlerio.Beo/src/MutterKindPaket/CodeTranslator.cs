/*
 * Converts single clinical field values between coded values and display texts, most of them
 * German, with one lookup table per kind of field. A static constructor fills every table once,
 * before the first Translate call, and after that the methods only read them. Most tables hold
 * each pair in both directions, so the same method turns a code into its text and that text back
 * into the code. Every Translate method follows one pattern: an exact, case-sensitive key lookup,
 * the input returned unchanged when the key is absent, and a catch-all that also returns the
 * input. TranslateNationality differs and returns an empty string in both of those cases.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    public class CodeTranslator
    {
        /// <summary>
        /// Lookup tables, one per field kind, using the default ordinal, case-sensitive string
        /// comparer. "POS" and "pos" are different keys, so callers must pass values in the exact
        /// spelling stored here.
        /// </summary>
        private static Dictionary<string, string> _QualityDictionary;
        private static Dictionary<string, string> _BloodTypeDictionary;
        private static Dictionary<string, string> _RhesusFactorDictionary;
        /// <summary>
        /// Shares its German texts with _RhesusFactorDictionary but maps them back to a different
        /// code set, so the method the caller picks decides which code a text becomes.
        /// </summary>
        private static Dictionary<string, string> _RhesusFactorBloodDictionary;
        private static Dictionary<string, string> _BreastFeedingDictionary;
        private static Dictionary<string, string> _FetalLieDictionary;
        /// <summary>
        /// Read by TranslatePresentation and TranslateWayOfBirth alike, so an entry added here
        /// changes both.
        /// </summary>
        private static Dictionary<string, string> _PresentationDictionary;
        private static Dictionary<string, string> _IndicationCtgDictionary;
        private static Dictionary<string, string> _Indication1dDictionary;
        private static Dictionary<string, string> _Indication1cDictionary;
        private static Dictionary<string, string> _Indication1bDictionary;
        private static Dictionary<string, string> _TimelyDevelopmentDictionary;
        private static Dictionary<string, string> _TimelyDevelopmentScreening1Dictionary;
        private static Dictionary<string, string> _PlacentaDictionary;
        private static Dictionary<string, string> _MouthOfUterusDictionary;
        private static Dictionary<string, string> _CervixConsistencyDictionary;
        private static Dictionary<string, string> _CervixDictionary;
        private static Dictionary<string, string> _VaginaDictionary;
        private static Dictionary<string, string> _UrinDictionary;
        private static Dictionary<string, string> _CancerDictionary;
        private static Dictionary<string, string> _SpecialDiagnosisDictionary;
        private static Dictionary<string, string> _SerologyDictionary;
        private static Dictionary<string, string> _NationalityDictionary;
        /// <summary>
        /// Read by both TranslateAlcoholUsage and TranslateDrugUsage, so an entry added here
        /// changes both fields.
        /// </summary>
        private static Dictionary<string, string> _UsageDictionary;
        private static Dictionary<string, string> _BloodPressureDictionary;
        /// <summary>
        /// Keys come from bool.ToString, so this table accepts strings as bool formats them, not
        /// lowercase spellings.
        /// </summary>
        private static Dictionary<string, string> _TruthValueDictionary;
        private static Dictionary<string, string> _WeightDictionary;
        private static Dictionary<string, string> _LateralPositionDictionary;
        private static Dictionary<string, string> _CraniumDictionary;
        private static Dictionary<string, string> _BloodPressureQualityDictionary;
        private static Dictionary<string, string> _ReactionPatternsDictionary;
        private static Dictionary<string, string> _MovementDictionary;
        private static Dictionary<string, string> _HeightDictionary;
        private static Dictionary<string, string> _GenderDictionary;
        private static Dictionary<string, string> _GenderCodeDictionary;
        private static Dictionary<string, string> _TannerstadienBgDictionary;
        private static Dictionary<string, string> _TannerstadienPHDictionary;
        private static Dictionary<string, string> _HipDictionary;
        private static Dictionary<string, string> _MalpositionMatthiassDictionary;
        private static Dictionary<string, string> _HipTypeDictionary;
        private static Dictionary<string, string> _FundStandDictionary;

        /// <summary>
        /// Runs once, before the first use of any member, and fills every table with Add. Add
        /// throws on a key that is already present, and an exception here leaves the whole type
        /// unusable with a TypeInitializationException. Each new pair must therefore not reuse a
        /// key of the same table. In a two-way table this includes the reverse key, so a code and
        /// its text can never be the same string there.
        /// </summary>
        static CodeTranslator()
        {
            //Blood Group
            _BloodTypeDictionary = new Dictionary<string, string>();
            // Each code maps to itself and no reverse entries are added, because a reverse pair
            // would repeat the same key and make Add throw. As a result, a hit and a miss in
            // TranslateBloodType give the same string.
            _BloodTypeDictionary.Add("A", "A");
            _BloodTypeDictionary.Add("B", "B");
            _BloodTypeDictionary.Add("0", "0");
            _BloodTypeDictionary.Add("AB", "AB");

            //Blood RH Factor
            _RhesusFactorBloodDictionary = new Dictionary<string, string>();
            // Two-way: "Rh_D_POS" gives "Rhesus positiv", and that text gives "Rh_D_POS" back. The
            // same texts appear in the next table with other codes, but the tables are separate,
            // so their keys do not collide.
            _RhesusFactorBloodDictionary.Add("Rh_D_POS", "Rhesus positiv");
            _RhesusFactorBloodDictionary.Add("Rh_D_NEG", "Rhesus negativ");
            _RhesusFactorBloodDictionary.Add("Rhesus positiv", "Rh_D_POS");
            _RhesusFactorBloodDictionary.Add("Rhesus negativ", "Rh_D_NEG");

            //RH Factor
            _RhesusFactorDictionary = new Dictionary<string, string>();
            // Uses the same texts as the blood table but the codes "RH_pos" and "RH_neg". "Rhesus
            // positiv" passed to TranslateRhesusFactor yields "RH_pos", whereas
            // TranslateRhesusFactorBlood yields "Rh_D_POS".
            _RhesusFactorDictionary.Add("RH_pos", "Rhesus positiv");
            _RhesusFactorDictionary.Add("RH_neg", "Rhesus negativ");
            _RhesusFactorDictionary.Add("Rhesus positiv", "RH_pos");
            _RhesusFactorDictionary.Add("Rhesus negativ", "RH_neg");

            //StillT
            _BreastFeedingDictionary = new Dictionary<string, string>();
            // Text-to-code pairs come first and code-to-text pairs after. The order of the Add
            // calls does not affect lookups; only the set of keys matters.
            _BreastFeedingDictionary.Add("stillt", "STILLS");
            _BreastFeedingDictionary.Add("hat nicht gestillt", "NOSTIL");
            _BreastFeedingDictionary.Add("hat abgestillt", "TERMST");
            _BreastFeedingDictionary.Add("STILLS", "stillt");
            _BreastFeedingDictionary.Add("NOSTIL", "hat nicht gestillt");
            _BreastFeedingDictionary.Add("TERMST", "hat abgestillt");

            //FetalLie
            _FetalLieDictionary = new Dictionary<string, string>();
            // Forward entries from German texts to codes. Each text appears once as a key, so each
            // text translates to exactly one code.
            _FetalLieDictionary.Add("Schädellage", "CEPRES");
            _FetalLieDictionary.Add("Schräglage", "OBPRES");
            _FetalLieDictionary.Add("Hinterhauptslage", "OCCPRT");
            _FetalLieDictionary.Add("vordere Hinterhauptslage", "ANTOC");
            _FetalLieDictionary.Add("hintere Hinterhauptslage", "PSTOC");
            _FetalLieDictionary.Add("Steißlage", "PELVIC");
            _FetalLieDictionary.Add("Beckenendlage", "PELEND");
            _FetalLieDictionary.Add("Querlage", "CROSS");
            _FetalLieDictionary.Add("Steißfusslage", "RUMPFO");
            // Reverse entries from codes to texts. More codes than texts are listed, so some texts
            // are the target of two codes.
            _FetalLieDictionary.Add("RUMPFO", "Steißfusslage");
            _FetalLieDictionary.Add("OCCPRT", "Hinterhauptslage");
            _FetalLieDictionary.Add("PSTOC", "hintere Hinterhauptslage");
            _FetalLieDictionary.Add("ANTOC", "vordere Hinterhauptslage");
            _FetalLieDictionary.Add("PELVIC", "Steißlage");
            _FetalLieDictionary.Add("PELEND", "Beckenendlage");
            _FetalLieDictionary.Add("CROSS", "Querlage");
            // CEPPRE and CEPRES both yield "Schädellage", while "Schädellage" yields only CEPRES.
            // So "CEPPRE" goes to "Schädellage" and then to "CEPRES" and does not round-trip.
            // OBLIPRE and OBPRES behave the same way with "Schräglage".
            _FetalLieDictionary.Add("CEPPRE", "Schädellage");
            _FetalLieDictionary.Add("OBLIPRE", "Schräglage");
            _FetalLieDictionary.Add("CEPRES", "Schädellage");
            _FetalLieDictionary.Add("OBPRES", "Schräglage");

            //Presentation 
            _PresentationDictionary = new Dictionary<string, string>();
            // Pairs are added interleaved, text then code. "Kaiserschnitt" gives "SEC" and "SEC"
            // gives "Kaiserschnitt".
            _PresentationDictionary.Add("spontan", "SPN");
            _PresentationDictionary.Add("SPN", "spontan");
            _PresentationDictionary.Add("Kaiserschnitt", "SEC");
            _PresentationDictionary.Add("SEC", "Kaiserschnitt");
            _PresentationDictionary.Add("vaginale OP", "VAGOP");
            _PresentationDictionary.Add("VAGOP", "vaginale OP");

            //Gender
            _GenderDictionary = new Dictionary<string, string>();
            // Lower- and upper-case single letters such as "m" and "M" can both be keys only
            // because the comparer is case-sensitive. A case-insensitive comparer would make these
            // Add calls throw. "m" gives "M" and "M" gives "m".
            _GenderDictionary.Add("m", "M");
            _GenderDictionary.Add("w", "F");
            _GenderDictionary.Add("u", "UN");
            _GenderDictionary.Add("M", "m");
            _GenderDictionary.Add("F", "w");
            _GenderDictionary.Add("UN", "u");

            //GenderCodes
            _GenderCodeDictionary = new Dictionary<string, string>();
            // Uses the same short keys as the gender table but English words on the other side.
            // "m" gives "M" via TranslateGender but "Male" via TranslateGenderCode.
            _GenderCodeDictionary.Add("m", "Male");
            _GenderCodeDictionary.Add("w", "Female");
            _GenderCodeDictionary.Add("u", "Undefined");
            _GenderCodeDictionary.Add("Male", "m");
            _GenderCodeDictionary.Add("Female", "w");
            _GenderCodeDictionary.Add("Undefined", "u");

            //TruthValue
            _TruthValueDictionary = new Dictionary<string, string>();
            // bool.ToString yields "True" and "False", and ToUpper adds "TRUE" and "FALSE"; all
            // four map to "Ja" or "Nein". No reverse entries exist, so "Ja" and lowercase "true"
            // pass through unchanged.
            _TruthValueDictionary.Add(true.ToString(), "Ja");
            _TruthValueDictionary.Add(false.ToString(), "Nein");
            _TruthValueDictionary.Add(true.ToString().ToUpper(), "Ja");
            _TruthValueDictionary.Add(false.ToString().ToUpper(), "Nein");

            // Nationality
            _NationalityDictionary = new Dictionary<string, string>();
            // One-way, from English nationality names to short codes, so passing a code such as
            // "D" finds no key. "Undefined" maps to an empty string, which matches what
            // TranslateNationality returns for unknown input.
            _NationalityDictionary.Add("Undefined", string.Empty);
            _NationalityDictionary.Add("German", "D");
            _NationalityDictionary.Add("British", "GB");
            _NationalityDictionary.Add("French", "F");
            _NationalityDictionary.Add("Dutch", "NL");
            _NationalityDictionary.Add("Turkish", "TR");
            _NationalityDictionary.Add("Italian", "I");
            _NationalityDictionary.Add("Spanish", "E");
            _NationalityDictionary.Add("American", "USA");
            _NationalityDictionary.Add("Austrian", "A");
            _NationalityDictionary.Add("Swiss", "CH");
            _NationalityDictionary.Add("Belgian", "B");
            _NationalityDictionary.Add("Polish", "PL");
            _NationalityDictionary.Add("Danish", "DK");      
            _NationalityDictionary.Add("Czech", "CZ");     
            _NationalityDictionary.Add("Luxembourgian", "LU");           

            //UsageHabits (Genussgifte)
            _UsageDictionary = new Dictionary<string, string>();
            // Frequency texts and codes in both directions, shared by the alcohol and drug
            // translators.
            _UsageDictionary.Add("selten", "RARELY");
            _UsageDictionary.Add("RARELY", "selten");
            _UsageDictionary.Add("mehrmals/Woche", "MULTWK");
            _UsageDictionary.Add("MULTWK", "mehrmals/Woche");
            _UsageDictionary.Add("täglich", "DAILY");
            _UsageDictionary.Add("DAILY", "täglich");

            //BloodPressure
            _BloodPressureDictionary = new Dictionary<string, string>();
            // "normal" and "NORMAL" differ only by case. The comparer keeps them apart, so each
            // one resolves to the other spelling.
            _BloodPressureDictionary.Add("normal", "NORMAL");
            _BloodPressureDictionary.Add("NORMAL", "normal");
            _BloodPressureDictionary.Add("kontrollbedürftig", "CTRNDD");
            _BloodPressureDictionary.Add("CTRNDD", "kontrollbedürftig");

            //Gewicht
            _WeightDictionary = new Dictionary<string, string>();
            // Codes are listed first and texts after; "Übergewicht" gives "OVRWGT". Keys contain
            // non-ASCII letters, and matching is ordinal, so the caller's text must carry the same
            // characters.
            _WeightDictionary.Add("UNDWGT", "Untergewicht");
            _WeightDictionary.Add("NRMWGT", "Normalgewicht");
            _WeightDictionary.Add("OVRWGT", "Übergewicht");
            _WeightDictionary.Add("Untergewicht", "UNDWGT");
            _WeightDictionary.Add("Normalgewicht", "NRMWGT");
            _WeightDictionary.Add("Übergewicht", "OVRWGT");

            //Seitenbezeichnung
            _LateralPositionDictionary = new Dictionary<string, string>();
            // Maps single letters to German words and back. The "B" here is separate from the "B"
            // blood-group key because every table is its own dictionary.
            _LateralPositionDictionary.Add("R", "rechts");
            _LateralPositionDictionary.Add("L", "links");
            _LateralPositionDictionary.Add("B", "beide");
            _LateralPositionDictionary.Add("U", "unbestimmt");
            _LateralPositionDictionary.Add("rechts", "R");
            _LateralPositionDictionary.Add("links", "L");
            _LateralPositionDictionary.Add("beide", "B");
            _LateralPositionDictionary.Add("unbestimmt", "U");

            //Ultraschall (US) Indikationskatalog (§ 1d Abrechnung)
            _Indication1dDictionary = new Dictionary<string, string>();
            // Each long description and its code are paired in both directions. The description
            // must match character for character, including slashes and spacing, or the input
            // comes back unchanged.
            _Indication1dDictionary.Add("Verdacht auf intrauterine Wachstumsretardierung", "US-1D-001");
            _Indication1dDictionary.Add("US-1D-001", "Verdacht auf intrauterine Wachstumsretardierung");
            _Indication1dDictionary.Add("Schwangerschaftsinduzierte Hypertonie/Praeklampsie/Eklampsie", "US-1D-002");
            _Indication1dDictionary.Add("US-1D-002", "Schwangerschaftsinduzierte Hypertonie/Praeklampsie/Eklampsie");
            _Indication1dDictionary.Add("Zustand nach Mangelgeburt/intrauterinem Fruchttod", "US-1D-003");
            _Indication1dDictionary.Add("US-1D-003", "Zustand nach Mangelgeburt/intrauterinem Fruchttod");
            _Indication1dDictionary.Add("Zustand nach Praeklampsie/Eklampsie", "US-1D-004");
            _Indication1dDictionary.Add("US-1D-004", "Zustand nach Praeklampsie/Eklampsie");
            _Indication1dDictionary.Add("Auffälligkeiten der fetalen Herzfrequenzregistrierung", "US-1D-005");
            _Indication1dDictionary.Add("US-1D-005", "Auffälligkeiten der fetalen Herzfrequenzregistrierung");
            _Indication1dDictionary.Add("Begründeter Verdacht auf Fehlbildung/fetale Erkrankung", "US-1D-006");
            _Indication1dDictionary.Add("US-1D-006", "Begründeter Verdacht auf Fehlbildung/fetale Erkrankung");
            _Indication1dDictionary.Add("Mehrlingsschwangerschaft bei diskordantem Wachstum", "US-1D-007");
            _Indication1dDictionary.Add("US-1D-007", "Mehrlingsschwangerschaft bei diskordantem Wachstum");
            _Indication1dDictionary.Add("Abklärung bei Verdacht auf Herzfehler/Herzerkrankungen", "US-1D-008");
            _Indication1dDictionary.Add("US-1D-008", "Abklärung bei Verdacht auf Herzfehler/Herzerkrankungen");

            //US Indikationskatalog (§ 1c Abrechnung)
            _Indication1cDictionary = new Dictionary<string, string>();
            // Same two-way scheme as the table above, with its own code series. An abbreviated or
            // reworded description finds no key.
            _Indication1cDictionary.Add("Rezidivierende oder persistierende uterine Blutung", "US-1C-001");
            _Indication1cDictionary.Add("US-1C-001", "Rezidivierende oder persistierende uterine Blutung");
            _Indication1cDictionary.Add("Gestörte intrauterine SS", "US-1C-002");
            _Indication1cDictionary.Add("US-1C-002", "Gestörte intrauterine SS");
            _Indication1cDictionary.Add("Frühschwangerschaft bei liegendem IUP, Uterus myomatosus, Adnextumor", "US-1C-003");
            _Indication1cDictionary.Add("US-1C-003", "Frühschwangerschaft bei liegendem IUP, Uterus myomatosus, Adnextumor");
            _Indication1cDictionary.Add("Nachkontrolle intrauteriner Eingriffe", "US-1C-004");
            _Indication1cDictionary.Add("US-1C-004", "Nachkontrolle intrauteriner Eingriffe");
            _Indication1cDictionary.Add("Cervixmessung mittels Ultraschall bei Cervixinsuffizienz oder Verdacht", "US-1C-005");
            _Indication1cDictionary.Add("US-1C-005", "Cervixmessung mittels Ultraschall bei Cervixinsuffizienz oder Verdacht");
            _Indication1cDictionary.Add("Bestätigter vorzeitiger Blasensprung und/oder vorzeitiger Wehentätigkeit", "US-1C-006");
            _Indication1cDictionary.Add("US-1C-006", "Bestätigter vorzeitiger Blasensprung und/oder vorzeitiger Wehentätigkeit");
            _Indication1cDictionary.Add("Kontrolle u. ggf. Verlaufsbeobachtung n. Bestätigung einer bestehenden Anomalie o. Erkrankung des Fetus", "US-1C-007");
            _Indication1cDictionary.Add("US-1C-007", "Kontrolle u. ggf. Verlaufsbeobachtung n. Bestätigung einer bestehenden Anomalie o. Erkrankung des Fetus");
            _Indication1cDictionary.Add("Verdacht auf vorzeitige Plazentalösung", "US-1C-008");
            _Indication1cDictionary.Add("US-1C-008", "Verdacht auf vorzeitige Plazentalösung");
            _Indication1cDictionary.Add("Ultraschall-Kontrollen bei gestörtem Geburtsverlauf", "US-1C-009");
            _Indication1cDictionary.Add("US-1C-009", "Ultraschall-Kontrollen bei gestörtem Geburtsverlauf");

            //US Indikationskatalog (§ 1b Abrechnung)
            _Indication1bDictionary = new Dictionary<string, string>();
            // Code first, then description, for each pair. A lookup of "US-1B-010" returns the
            // full description, and that exact description returns the code.
            _Indication1bDictionary.Add("US-1B-001", "Sicherung SS-Alter/unklare Regelanamnese");
            _Indication1bDictionary.Add("Sicherung SS-Alter/unklare Regelanamnese", "US-1B-001");
            _Indication1bDictionary.Add("US-1B-002", "Sicherung SS-Alter/Diskrepanz zwischen Uterusgroesse u. ber. Gestationsalter aufgr. Klin. oder sonograph. Befund");
            _Indication1bDictionary.Add("Sicherung SS-Alter/Diskrepanz zwischen Uterusgroesse u. ber. Gestationsalter aufgr. Klin. oder sonograph. Befund", "US-1B-002");
            _Indication1bDictionary.Add("US-1B-003", "Kontrolle fetales Wachstum/Schwangere mit einer Erkrankung die zur Entwicklungsstörung des Feten führen kann");
            _Indication1bDictionary.Add("Kontrolle fetales Wachstum/Schwangere mit einer Erkrankung die zur Entwicklungsstörung des Feten führen kann", "US-1B-003");
            _Indication1bDictionary.Add("US-1B-004", "Kontrolle fetales Wachstum/Verdacht auf Entwicklungsstörung aufgrund vorrangeganger Untersuchungen");
            _Indication1bDictionary.Add("Kontrolle fetales Wachstum/Verdacht auf Entwicklungsstörung aufgrund vorrangeganger Untersuchungen", "US-1B-004");
            _Indication1bDictionary.Add("US-1B-005", "Überwachung einer MehrlingsSS");
            _Indication1bDictionary.Add("Überwachung einer MehrlingsSS", "US-1B-005");
            _Indication1bDictionary.Add("US-1B-006", "Neu- oder Nachbeurteilung des SSAlters bei auffälligen Ergebnissen der in der SS notwendigen serologischen U.");
            _Indication1bDictionary.Add("Neu- oder Nachbeurteilung des SSAlters bei auffälligen Ergebnissen der in der SS notwendigen serologischen U.", "US-1B-006");
            _Indication1bDictionary.Add("US-1B-007", "Diagnostik und Kontrolle des Plazenta-sitzes bei vermuteter oder nachgewiesener Plazenta praevia");
            _Indication1bDictionary.Add("Diagnostik und Kontrolle des Plazenta-sitzes bei vermuteter oder nachgewiesener Plazenta praevia", "US-1B-007");
            _Indication1bDictionary.Add("US-1B-008", "Erstmaliges Auftreten einer uterinen Blutung");
            _Indication1bDictionary.Add("Erstmaliges Auftreten einer uterinen Blutung", "US-1B-008");
            _Indication1bDictionary.Add("US-1B-009", "Verdacht auf intrauterinem Frucht-tod");
            _Indication1bDictionary.Add("Verdacht auf intrauterinem Frucht-tod", "US-1B-009");
            _Indication1bDictionary.Add("US-1B-010", "Verdacht auf Lage-anormalie ab Beginn der 36. SSW");
            _Indication1bDictionary.Add("Verdacht auf Lage-anormalie ab Beginn der 36. SSW", "US-1B-010");

            //DGU Indication Cardiotocography
            _IndicationCtgDictionary = new Dictionary<string, string>();
            // All text-to-code pairs are added first, then all code-to-text pairs. The two halves
            // must stay in step, because a text added without its code half translates only one
            // way.
            _IndicationCtgDictionary.Add("Anämie", "ANAEM");
            _IndicationCtgDictionary.Add("Arrythmie des Fötus", "ANYTFET");
            _IndicationCtgDictionary.Add("Blutung", "BLDNG");
            _IndicationCtgDictionary.Add("Diabetes mellitus", "DBTSMEL");
            _IndicationCtgDictionary.Add("Hydramnion", "HDRMN");
            _IndicationCtgDictionary.Add("Kollagenose", "COLLGN");
            _IndicationCtgDictionary.Add("maternale Kreislaufinstabilität", "MATCRCINST");
            _IndicationCtgDictionary.Add("Oligohydramnion", "OLGHDRMN");
            _IndicationCtgDictionary.Add("pathologische Dopplersonographie", "PTHDPLSNG");
            _IndicationCtgDictionary.Add("pathologische Kindsbewegung", "PTHFTMVM");
            _IndicationCtgDictionary.Add("Sonstiges", "OTH");
            _IndicationCtgDictionary.Add("Terminüberschreitung", "MSSDDDLN");
            _IndicationCtgDictionary.Add("Thrombophilie", "THRMB");
            _IndicationCtgDictionary.Add("TORCH Infektion", "TRCHINF");
            _IndicationCtgDictionary.Add("vorzeitige Wehen", "PRMCNTRTN");
            _IndicationCtgDictionary.Add("Wachstumsrestriktion", "GRWTHRSTR");
            _IndicationCtgDictionary.Add("ANAEM", "Anämie");
            _IndicationCtgDictionary.Add("ANYTFET", "Arrythmie des Fötus");
            _IndicationCtgDictionary.Add("BLDNG", "Blutung");
            _IndicationCtgDictionary.Add("DBTSMEL", "Diabetes mellitus");
            _IndicationCtgDictionary.Add("HDRMN", "Hydramnion");
            _IndicationCtgDictionary.Add("COLLGN", "Kollagenose");
            _IndicationCtgDictionary.Add("MATCRCINST", "maternale Kreislaufinstabilität");
            _IndicationCtgDictionary.Add("OLGHDRMN", "Oligohydramnion");
            _IndicationCtgDictionary.Add("PTHDPLSNG", "pathologische Dopplersonographie");
            _IndicationCtgDictionary.Add("PTHFTMVM", "pathologische Kindsbewegung");
            _IndicationCtgDictionary.Add("OTH", "Sonstiges");
            _IndicationCtgDictionary.Add("MSSDDDLN", "Terminüberschreitung");
            _IndicationCtgDictionary.Add("THRMB", "Thrombophilie");
            _IndicationCtgDictionary.Add("TRCHINF", "TORCH Infektion");
            _IndicationCtgDictionary.Add("PRMCNTRTN", "vorzeitige Wehen");
            _IndicationCtgDictionary.Add("GRWTHRSTR", "Wachstumsrestriktion");

            //TimelyDevelopment
            _TimelyDevelopmentDictionary = new Dictionary<string, string>();
            // Two-way yes, no and control values; "CONTR" gives "Kontrolle" here.
            _TimelyDevelopmentDictionary.Add("ja", "YES");
            _TimelyDevelopmentDictionary.Add("YES", "ja");
            _TimelyDevelopmentDictionary.Add("nein", "NO");
            _TimelyDevelopmentDictionary.Add("NO", "nein");
            _TimelyDevelopmentDictionary.Add("Kontrolle", "CONTR");
            _TimelyDevelopmentDictionary.Add("CONTR", "Kontrolle");

            //TimelyDevelopmentScreening1
            _TimelyDevelopmentScreening1Dictionary = new Dictionary<string, string>();
            // Same codes as the table above, but "CONTR" gives "Kontrolle angefordert". Plain
            // "Kontrolle" is not a key here, so it passes through unchanged.
            _TimelyDevelopmentScreening1Dictionary.Add("ja", "YES");
            _TimelyDevelopmentScreening1Dictionary.Add("YES", "ja");
            _TimelyDevelopmentScreening1Dictionary.Add("nein", "NO");
            _TimelyDevelopmentScreening1Dictionary.Add("NO", "nein");
            _TimelyDevelopmentScreening1Dictionary.Add("CONTR", "Kontrolle angefordert");
            _TimelyDevelopmentScreening1Dictionary.Add("Kontrolle angefordert", "CONTR");

            //Plazenta-Std.
            _PlacentaDictionary = new Dictionary<string, string>();
            // Two-way: "Kontrolle" gives "CONTR" here just as in the timely-development table, but
            // the two tables stay separate.
            _PlacentaDictionary.Add("normal", "NORM");
            _PlacentaDictionary.Add("NORM", "normal");
            _PlacentaDictionary.Add("Kontrolle", "CONTR");
            _PlacentaDictionary.Add("CONTR", "Kontrolle");

            //Serology
            _SerologyDictionary = new Dictionary<string, string>();
            // Besides result levels, this table also carries glucose tolerance test codes, so
            // TranslateSerology handles both. "OGTT75" gives "OGTT(75g)", and the reverse also
            // works.
            _SerologyDictionary.Add("positiv", "POS");
            _SerologyDictionary.Add("POS", "positiv");
            _SerologyDictionary.Add("negativ", "NEG");
            _SerologyDictionary.Add("NEG", "negativ");
            _SerologyDictionary.Add("schwach positiv", "LOWPOS");
            _SerologyDictionary.Add("LOWPOS", "schwach positiv");
            _SerologyDictionary.Add("grenzwertig", "BORDLN");
            _SerologyDictionary.Add("BORDLN", "grenzwertig");
            _SerologyDictionary.Add("OGTT50", "OGTT(50g)");
            _SerologyDictionary.Add("OGTT75", "OGTT(75g)");
            _SerologyDictionary.Add("OGTT(50g)", "OGTT50");
            _SerologyDictionary.Add("OGTT(75g)", "OGTT75");

            //Quality
            _QualityDictionary = new Dictionary<string, string>();
            // Holds only the positive and negative pairs. "schwach positiv" is a serology key but
            // passes through TranslateQuality unchanged.
            _QualityDictionary.Add("POS", "positiv");
            _QualityDictionary.Add("NEG", "negativ");
            _QualityDictionary.Add("positiv", "POS");
            _QualityDictionary.Add("negativ", "NEG");

            //Mouth of Uterus
            _MouthOfUterusDictionary = new Dictionary<string, string>();
            // Two-way. Codes with a leading digit are distinct keys from those without, so
            // "FNG_PT" and "2FNG_PT" resolve separately.
            _MouthOfUterusDictionary.Add("geschlossen", "CLSD");
            _MouthOfUterusDictionary.Add("CLSD", "geschlossen");
            _MouthOfUterusDictionary.Add("F. einlegbar", "FNG_PI");
            _MouthOfUterusDictionary.Add("FNG_PI", "F. einlegbar");
            _MouthOfUterusDictionary.Add("F. durchgängig", "FNG_PT");
            _MouthOfUterusDictionary.Add("FNG_PT", "F. durchgängig");
            _MouthOfUterusDictionary.Add("2F. durchgängig", "2FNG_PT");
            _MouthOfUterusDictionary.Add("2FNG_PT", "2F. durchgängig");

            //Cervix Konsistenz
            _CervixConsistencyDictionary = new Dictionary<string, string>();
            // Three consistency levels, each text and code mapped both ways.
            _CervixConsistencyDictionary.Add("hart", "HARD");
            _CervixConsistencyDictionary.Add("HARD", "hart");
            _CervixConsistencyDictionary.Add("mittel", "MEDIUM");
            _CervixConsistencyDictionary.Add("MEDIUM", "mittel");
            _CervixConsistencyDictionary.Add("weich", "SOFT");
            _CervixConsistencyDictionary.Add("SOFT", "weich");

            //Cervix
            _CervixDictionary = new Dictionary<string, string>();
            // Position texts and codes both ways, read through TranslateCervixPosition.
            _CervixDictionary.Add("sakral", "SACRAL");
            _CervixDictionary.Add("SACRAL", "sakral");
            _CervixDictionary.Add("mediosakral", "MIDSACR");
            _CervixDictionary.Add("MIDSACR", "mediosakral");
            _CervixDictionary.Add("zentriert", "CENTRD");
            _CervixDictionary.Add("CENTRD", "zentriert");

            //Vagina
            _VaginaDictionary = new Dictionary<string, string>();
            // Two-way, pairing the normal finding and the pathological one with their codes.
            _VaginaDictionary.Add("ohne Befund", "NAD");
            _VaginaDictionary.Add("NAD", "ohne Befund");
            _VaginaDictionary.Add("pathologisch", "PATHOL");
            _VaginaDictionary.Add("PATHOL", "pathologisch");

            //Urin
            _UrinDictionary = new Dictionary<string, string>();
            // Negative plus graded positive results. "negativ" gives "NEG", the same as in the
            // serology table, and "3 fach positiv" gives "3T_POS".
            _UrinDictionary.Add("negativ", "NEG");
            _UrinDictionary.Add("NEG", "negativ");
            _UrinDictionary.Add("unsicher positiv", "UN_POS");
            _UrinDictionary.Add("UN_POS", "unsicher positiv");
            _UrinDictionary.Add("2 fach positiv", "2T_POS");
            _UrinDictionary.Add("2T_POS", "2 fach positiv");
            _UrinDictionary.Add("3 fach positiv", "3T_POS");
            _UrinDictionary.Add("3T_POS", "3 fach positiv");

            //Cancer
            _CancerDictionary = new Dictionary<string, string>();
            // Texts have a space after "PAP" and codes do not; "PAP IVa" gives "PAPIVa" and back.
            // Suffix letters are case-sensitive, so "PAP IVA" is not a key.
            _CancerDictionary.Add("PAP I", "PAPI");
            _CancerDictionary.Add("PAPI", "PAP I");
            _CancerDictionary.Add("PAP II", "PAPII");
            _CancerDictionary.Add("PAPII", "PAP II");
            _CancerDictionary.Add("PAP III", "PAPIII");
            _CancerDictionary.Add("PAPIII", "PAP III");
            _CancerDictionary.Add("PAP IIID", "PAPIIID");
            _CancerDictionary.Add("PAPIIID", "PAP IIID");
            _CancerDictionary.Add("PAP IVa", "PAPIVa");
            _CancerDictionary.Add("PAPIVa", "PAP IVa");
            _CancerDictionary.Add("PAP IVb", "PAPIVb");
            _CancerDictionary.Add("PAPIVb", "PAP IVb");
            _CancerDictionary.Add("PAP V", "PAPV");
            _CancerDictionary.Add("PAPV", "PAP V");

            // SpecialDiagnosis
            _SpecialDiagnosisDictionary = new Dictionary<string, string>();
            // Procedure names and their codes, both ways.
            _SpecialDiagnosisDictionary.Add("Amniozentese", "ACT");
            _SpecialDiagnosisDictionary.Add("ACT", "Amniozentese");
            _SpecialDiagnosisDictionary.Add("Chorionzottenbiopsie", "CVB");
            _SpecialDiagnosisDictionary.Add("CVB", "Chorionzottenbiopsie");
            _SpecialDiagnosisDictionary.Add("Nabelschnurpunktion", "UCP");
            _SpecialDiagnosisDictionary.Add("UCP", "Nabelschnurpunktion");

            // Cranium
            _CraniumDictionary = new Dictionary<string, string>();
            // Codes first, texts after. The texts are spelled with "ae" and "oe" rather than
            // umlauts, and callers must use those spellings.
            _CraniumDictionary.Add("MICRCE", "Mikrocephalie");
            _CraniumDictionary.Add("MACRCE", "Makrocephalie");
            _CraniumDictionary.Add("EPCRGR", "Altersentsprechende Schaedelgroesse");
            _CraniumDictionary.Add("Mikrocephalie", "MICRCE");
            _CraniumDictionary.Add("Makrocephalie", "MACRCE");
            _CraniumDictionary.Add("Altersentsprechende Schaedelgroesse", "EPCRGR");

            // BloodPressure
            _BloodPressureQualityDictionary = new Dictionary<string, string>();
            // Separate from _BloodPressureDictionary and read by TranslateBoodPressureQuality. Its
            // normal text is "NormalRR", so "normal" is not a key here.
            _BloodPressureQualityDictionary.Add("HYPOTN", "Hypotonie");
            _BloodPressureQualityDictionary.Add("HYPETN", "Hypertonie");
            _BloodPressureQualityDictionary.Add("NRMBPR", "NormalRR");
            _BloodPressureQualityDictionary.Add("Hypotonie", "HYPOTN");
            _BloodPressureQualityDictionary.Add("Hypertonie", "HYPETN");
            _BloodPressureQualityDictionary.Add("NormalRR", "NRMBPR");

            // Reaction Patterns
            _ReactionPatternsDictionary = new Dictionary<string, string>();
            // "NONE" gives "keins" here. The same key gives "keine" in the Matthiass table, so the
            // result depends on which translator the caller picks.
            _ReactionPatternsDictionary.Add("APATHY", "Apathie");
            _ReactionPatternsDictionary.Add("SUPAGT", "Übererregbarkeit");
            _ReactionPatternsDictionary.Add("NONE", "keins");
            _ReactionPatternsDictionary.Add("Apathie", "APATHY");
            _ReactionPatternsDictionary.Add("Übererregbarkeit", "SUPAGT");
            _ReactionPatternsDictionary.Add("keins", "NONE");

            // Movement
            _MovementDictionary = new Dictionary<string, string>();
            // Two codes and their texts, both ways.
            _MovementDictionary.Add("RGFMOR", "Bewegungsarmut");
            _MovementDictionary.Add("AKATHS", "Bewegungsunruhe");
            _MovementDictionary.Add("Bewegungsarmut", "RGFMOR");
            _MovementDictionary.Add("Bewegungsunruhe", "AKATHS");

            // Height
            _HeightDictionary = new Dictionary<string, string>();
            // Two codes and their texts, both ways; "Normwuchs" gives "EXPGRO".
            _HeightDictionary.Add("DWARFM", "Minderwuchs");
            _HeightDictionary.Add("EXPGRO", "Normwuchs");
            _HeightDictionary.Add("Minderwuchs", "DWARFM");
            _HeightDictionary.Add("Normwuchs", "EXPGRO");

            //Tannerstadien - Brust/Genitale
            _TannerstadienBgDictionary = new Dictionary<string, string>();
            // Codes for both series share one table, with the forward half first and the reverse
            // half after. Each description occurs once, so the reverse keys never collide.
            _TannerstadienBgDictionary.Add("F.B1", "präpubertär, keine Palpare Drüse");
            _TannerstadienBgDictionary.Add("F.B2", "Brustknospe, Warzenhof im Bereich vorgewölbt");
            _TannerstadienBgDictionary.Add("F.B3", "Drüse grösser als Warzenhof");
            _TannerstadienBgDictionary.Add("F.B4", "Knospenbrust, Drüse hebt sich von Brust ab");
            _TannerstadienBgDictionary.Add("F.B5", "reife Brust, Zurückweichen in Brustkontur");
            _TannerstadienBgDictionary.Add("M.G1", "prädoleszent");
            _TannerstadienBgDictionary.Add("M.G2", "Verlängerung des Penis");
            _TannerstadienBgDictionary.Add("M.G3", "Weiteres Wachstum in Länge und Umfang");
            _TannerstadienBgDictionary.Add("M.G4", "Entwicklung Glans penis, Skrotalhaut dunkler");
            _TannerstadienBgDictionary.Add("M.G5", "erwachsenes Genital");
            _TannerstadienBgDictionary.Add("präpubertär, keine Palpare Drüse", "F.B1");
            _TannerstadienBgDictionary.Add("Brustknospe, Warzenhof im Bereich vorgewölbt", "F.B2");
            _TannerstadienBgDictionary.Add("Drüse grösser als Warzenhof", "F.B3");
            _TannerstadienBgDictionary.Add("Knospenbrust, Drüse hebt sich von Brust ab", "F.B4");
            _TannerstadienBgDictionary.Add("reife Brust, Zurückweichen in Brustkontur", "F.B5");
            _TannerstadienBgDictionary.Add("prädoleszent", "M.G1");
            _TannerstadienBgDictionary.Add("Verlängerung des Penis", "M.G2");
            _TannerstadienBgDictionary.Add("Weiteres Wachstum in Länge und Umfang", "M.G3");
            _TannerstadienBgDictionary.Add("Entwicklung Glans penis, Skrotalhaut dunkler", "M.G4");
            _TannerstadienBgDictionary.Add("erwachsenes Genital", "M.G5");

            //Tannerstadien - Pubes/Hoden
            _TannerstadienPHDictionary = new Dictionary<string, string>();
            // "erwachsenes Genital" is also a key in the table above, but it maps to "M.G5" there
            // and to "P.P5" here. The tables are independent, so no Add conflict arises.
            _TannerstadienPHDictionary.Add("P.P1", "prädoleszent, keine Behaarung");
            _TannerstadienPHDictionary.Add("P.P2", "wenige Haare um Labia majora u. an Penisbasis");
            _TannerstadienPHDictionary.Add("P.P3", "kräftige, lokal umschriebene Behaarung");
            _TannerstadienPHDictionary.Add("P.P4", "kräftige Behaarung, wie beim Erwachsenen");
            _TannerstadienPHDictionary.Add("P.P5", "erwachsenes Genital");
            _TannerstadienPHDictionary.Add("prädoleszent, keine Behaarung", "P.P1");
            _TannerstadienPHDictionary.Add("wenige Haare um Labia majora u. an Penisbasis", "P.P2");
            _TannerstadienPHDictionary.Add("kräftige, lokal umschriebene Behaarung", "P.P3");
            _TannerstadienPHDictionary.Add("kräftige Behaarung, wie beim Erwachsenen", "P.P4");
            _TannerstadienPHDictionary.Add("erwachsenes Genital", "P.P5");

            //Hüftbefund
            _HipDictionary = new Dictionary<string, string>();
            // Codes first, texts after. "keine" gives "NHPADS" here, whereas the Matthiass table
            // maps "keine" to "NONE".
            _HipDictionary.Add("NHPADS", "keine");
            _HipDictionary.Add("KLICKS", "klicken");
            _HipDictionary.Add("SLUXBL", "Subluxierbar");
            _HipDictionary.Add("LUXABL", "Luxierbar");
            _HipDictionary.Add("LUXATD", "Luxiert");
            _HipDictionary.Add("keine", "NHPADS");
            _HipDictionary.Add("klicken", "KLICKS");
            _HipDictionary.Add("Subluxierbar", "SLUXBL");
            _HipDictionary.Add("Luxierbar", "LUXABL");
            _HipDictionary.Add("Luxiert", "LUXATD");

            //Fehlstellungen nach Matthiass
            _MalpositionMatthiassDictionary = new Dictionary<string, string>();
            // Grade codes and "NONE", each mapped both ways.
            _MalpositionMatthiassDictionary.Add("GRADE1", "Grad I");
            _MalpositionMatthiassDictionary.Add("GRADE2", "Grad II");
            _MalpositionMatthiassDictionary.Add("NONE", "keine");
            _MalpositionMatthiassDictionary.Add("Grad I", "GRADE1");
            _MalpositionMatthiassDictionary.Add("Grad II", "GRADE2");
            _MalpositionMatthiassDictionary.Add("keine", "NONE");

            //Hüfttyp (nach Graf)
            _HipTypeDictionary = new Dictionary<string, string>();
            // Maps Graf type labels to numbered codes and back. The b, c and g labels are written
            // "Iib", "Iic" and "Iig" with a lowercase second letter. Matching is case-sensitive,
            // so an input must carry that exact spelling to be found.
            _HipTypeDictionary.Add("Ia", "HNG-TYP-001");
            _HipTypeDictionary.Add("Ib", "HNG-TYP-002");
            _HipTypeDictionary.Add("IIa+", "HNG-TYP-003");
            _HipTypeDictionary.Add("IIa-", "HNG-TYP-004");
            _HipTypeDictionary.Add("Iib", "HNG-TYP-005");
            _HipTypeDictionary.Add("Iic", "HNG-TYP-006");
            _HipTypeDictionary.Add("Iig", "HNG-TYP-007");
            _HipTypeDictionary.Add("IIIa", "HNG-TYP-008");
            _HipTypeDictionary.Add("IIIb", "HNG-TYP-009");
            _HipTypeDictionary.Add("IV", "HNG-TYP-010");
            _HipTypeDictionary.Add("HNG-TYP-001", "Ia");
            _HipTypeDictionary.Add("HNG-TYP-002", "Ib");
            _HipTypeDictionary.Add("HNG-TYP-003", "IIa+");
            _HipTypeDictionary.Add("HNG-TYP-004", "IIa-");
            _HipTypeDictionary.Add("HNG-TYP-005", "Iib");
            _HipTypeDictionary.Add("HNG-TYP-006", "Iic");
            _HipTypeDictionary.Add("HNG-TYP-007", "Iig");
            _HipTypeDictionary.Add("HNG-TYP-008", "IIIa");
            _HipTypeDictionary.Add("HNG-TYP-009", "IIIb");
            _HipTypeDictionary.Add("HNG-TYP-010", "IV");

            //Fundusstand
            _FundStandDictionary = new Dictionary<string, string>();
            // Maps signed position labels to codes and back. The sign is part of the key, so "S-"
            // and "S+" map to "SMN" and "SPL".
            _FundStandDictionary.Add("S-", "SMN");
            _FundStandDictionary.Add("S+", "SPL");
            _FundStandDictionary.Add("Nb-", "NBMN");
            _FundStandDictionary.Add("Nb+", "NBPL");
            _FundStandDictionary.Add("Rb-", "RBMN");
            _FundStandDictionary.Add("SMN", "S-");
            _FundStandDictionary.Add("SPL", "S+");
            _FundStandDictionary.Add("NBMN", "Nb-");
            _FundStandDictionary.Add("NBPL", "Nb+");
            _FundStandDictionary.Add("RBMN", "Rb-");
            
        }

        /// <summary>
        /// Looks pValue up in _QualityDictionary and returns the mapped value, or pValue itself
        /// when it is not a key. A null pValue makes ContainsKey throw ArgumentNullException, and
        /// the catch then returns null. Every method below repeats this pattern against its own
        /// table.
        /// </summary>
        public static string TranslateQuality(string pValue)
        {
            try
            {
                // ContainsKey followed by the indexer costs two hash lookups. The indexer cannot
                // throw KeyNotFoundException, because the key was just checked and the table is no
                // longer written after construction.
                return _QualityDictionary.ContainsKey(pValue) ? _QualityDictionary[pValue] : pValue;
            }
            catch
            {
                // A failed lookup, in practice a null key, ends here and hands the input back, so
                // the caller sees it only as an unchanged value.
                return pValue;
            }
        }

        /// <summary>
        /// Every key maps to itself, so the result equals pValue in all cases, including unknown
        /// values and null.
        /// </summary>
        public static string TranslateBloodType(string pValue)
        {
            try
            {
                return _BloodTypeDictionary.ContainsKey(pValue) ? _BloodTypeDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "RH_neg" gives "Rhesus negativ", and "Rhesus negativ" gives "RH_neg". Blood-table codes
        /// such as "Rh_D_NEG" are not keys here and come back unchanged.
        /// </summary>
        public static string TranslateRhesusFactor(string pValue)
        {
            try
            {
                return _RhesusFactorDictionary.ContainsKey(pValue) ? _RhesusFactorDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Counterpart for the "Rh_D_" codes: "Rhesus positiv" gives "Rh_D_POS" here rather than
        /// "RH_pos".
        /// </summary>
        public static string TranslateRhesusFactorBlood(string pValue)
        {
            try
            {
                return _RhesusFactorBloodDictionary.ContainsKey(pValue) ? _RhesusFactorBloodDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Two-way lookup: "stillt" gives "STILLS" and "STILLS" gives "stillt". Any other string,
        /// such as "Stillt", is returned as given.
        /// </summary>
        public static string TranslateBreastFeeding(string pValue)
        {
            try
            {
                return _BreastFeedingDictionary.ContainsKey(pValue) ? _BreastFeedingDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Translates a lie text to its code or a code to its text. CEPPRE and CEPRES are both
        /// accepted as input codes, but the two shared texts translate back only to CEPRES and
        /// OBPRES respectively.
        /// </summary>
        public static string TranslateFetalLie(string pValue)
        {
            try
            {
                return _FetalLieDictionary.ContainsKey(pValue) ? _FetalLieDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Returns the same results as TranslateWayOfBirth, since both read
        /// _PresentationDictionary; "vaginale OP" gives "VAGOP".
        /// </summary>
        public static string TranslatePresentation(string pValue)
        {
            try
            {
                return _PresentationDictionary.ContainsKey(pValue) ? _PresentationDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Two-way for each listed indication: "Sonstiges" gives "OTH" and "OTH" gives "Sonstiges".
        /// </summary>
        public static string TranslateIndicationCtg(string pValue)
        {
            try
            {
                return _IndicationCtgDictionary.ContainsKey(pValue) ? _IndicationCtgDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Accepts either a US-1D code or its full description. A description spelled differently
        /// falls through and is returned unchanged, so only comparing the result with the input
        /// shows whether a match occurred.
        /// </summary>
        public static string TranslateIndication1d(string pValue)
        {
            try
            {
                return _Indication1dDictionary.ContainsKey(pValue) ? _Indication1dDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Same behaviour as TranslateIndication1d over the US-1C series; "US-1C-008" gives
        /// "Verdacht auf vorzeitige Plazentalösung".
        /// </summary>
        public static string TranslateIndication1c(string pValue)
        {
            try
            {
                return _Indication1cDictionary.ContainsKey(pValue) ? _Indication1cDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Same behaviour over the US-1B series; "Überwachung einer MehrlingsSS" gives "US-1B-005"
        /// and back.
        /// </summary>
        public static string TranslateIndication1b(string pValue)
        {
            try
            {
                return _Indication1bDictionary.ContainsKey(pValue) ? _Indication1bDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "CONTR" gives "Kontrolle", and "ja" and "nein" map to "YES" and "NO" and back.
        /// </summary>
        public static string TranslateTimelyDevelopment(string pValue)
        {
            try
            {
                return _TimelyDevelopmentDictionary.ContainsKey(pValue) ? _TimelyDevelopmentDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Differs from TranslateTimelyDevelopment only in the control text. "CONTR" gives
        /// "Kontrolle angefordert", and "Kontrolle" alone comes back unchanged.
        /// </summary>
        public static string TranslateTimelyDevelopmentScreening1(string pValue)
        {
            try
            {
                // The assignment to pValue changes only the local parameter, so the returned value
                // is the same as in the other methods.
                return pValue = _TimelyDevelopmentScreening1Dictionary.ContainsKey(pValue) ? _TimelyDevelopmentScreening1Dictionary[pValue] : pValue;
            }
            catch
            {
                // If the lookup throws, the assignment above has not happened, so the caller's
                // original value is returned.
                return pValue;
            }
        }

        /// <summary>
        /// "normal" gives "NORM" and "Kontrolle" gives "CONTR", and the reverse also works.
        /// </summary>
        public static string TranslatePlacentaValues(string pValue)
        {
            try
            {
                return _PlacentaDictionary.ContainsKey(pValue) ? _PlacentaDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Two-way. "F. einlegbar" must arrive with its dot and space exactly as stored to be
        /// found.
        /// </summary>
        public static string TranslateMouthOfUterusValues(string pValue)
        {
            try
            {
                return _MouthOfUterusDictionary.ContainsKey(pValue) ? _MouthOfUterusDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "weich" gives "SOFT" and back; "Weich" is not a key and is returned as given.
        /// </summary>
        public static string TranslateCervixConsistency(string pValue)
        {
            try
            {
                return _CervixConsistencyDictionary.ContainsKey(pValue) ? _CervixConsistencyDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Reads _CervixDictionary; "zentriert" gives "CENTRD" and "CENTRD" gives "zentriert".
        /// </summary>
        public static string TranslateCervixPosition(string pValue)
        {
            try
            {
                return _CervixDictionary.ContainsKey(pValue) ? _CervixDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "ohne Befund" gives "NAD", and "NAD" gives "ohne Befund".
        /// </summary>
        public static string TranslateVaginaValues(string pValue)
        {
            try
            {
                return _VaginaDictionary.ContainsKey(pValue) ? _VaginaDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "unsicher positiv" gives "UN_POS", and "2T_POS" gives "2 fach positiv".
        /// </summary>
        public static string TranslateUrinValues(string pValue)
        {
            try
            {
                return _UrinDictionary.ContainsKey(pValue) ? _UrinDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "PAPIIID" gives "PAP IIID". Text and code differ only by the space, so a value without
        /// it is treated as a code.
        /// </summary>
        public static string TranslateCancerClasses(string pValue)
        {
            try
            {
                return _CancerDictionary.ContainsKey(pValue) ? _CancerDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "CVB" gives "Chorionzottenbiopsie", and that text gives "CVB" back.
        /// </summary>
        public static string TranslateSpecialDiagnosis(string pValue)
        {
            try
            {
                return _SpecialDiagnosisDictionary.ContainsKey(pValue) ? _SpecialDiagnosisDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Handles both result levels and OGTT codes from one table; "grenzwertig" gives "BORDLN".
        /// </summary>
        public static string TranslateSerology(string pValue)
        {
            try
            {
                return _SerologyDictionary.ContainsKey(pValue) ? _SerologyDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Unlike the other methods, returns string.Empty when pValue is unknown, so the input
        /// never passes through. "German" gives "D" and "Undefined" gives an empty string; "D" also
        /// gives an empty string, because the table is one-way.
        /// </summary>
        public static string TranslateNationality(string pValue)
        {
            try
            {
                return _NationalityDictionary.ContainsKey(pValue) ? _NationalityDictionary[pValue] : string.Empty;
            }
            catch
            {
                // A null pValue makes ContainsKey throw, and this branch turns that into an empty
                // string as well.
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads _UsageDictionary, shared with TranslateDrugUsage, so both methods give identical
        /// results; "täglich" gives "DAILY".
        /// </summary>
        public static string TranslateAlcoholUsage(string pValue)
        {
            try
            {
                return _UsageDictionary.ContainsKey(pValue) ? _UsageDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Uses the same table and therefore gives the same results as TranslateAlcoholUsage;
        /// "MULTWK" gives "mehrmals/Woche".
        /// </summary>
        public static string TranslateDrugUsage(string pValue)
        {
            try
            {
                return _UsageDictionary.ContainsKey(pValue) ? _UsageDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "kontrollbedürftig" gives "CTRNDD". "normal" gives "NORMAL" and "NORMAL" gives "normal".
        /// </summary>
        public static string TranslateBloodPressure(string pValue)
        {
            try
            {
                return _BloodPressureDictionary.ContainsKey(pValue) ? _BloodPressureDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// One-way: "True" or "TRUE" gives "Ja", and "False" or "FALSE" gives "Nein". "true", "Ja"
        /// and any other string come back unchanged.
        /// </summary>
        public static string TranslateTruthValue(string pValue)
        {
            try
            {
                return _TruthValueDictionary.ContainsKey(pValue) ? _TruthValueDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "NRMWGT" gives "Normalgewicht" and back; an unknown weight class is returned as given.
        /// </summary>
        public static string TranslateWeight(string pValue)
        {
            try
            {
                return _WeightDictionary.ContainsKey(pValue) ? _WeightDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "L" gives "links" and "links" gives "L"; lowercase "l" is not a key.
        /// </summary>
        public static string TranslateLateralPosition(string pValue)
        {
            try
            {
                return _LateralPositionDictionary.ContainsKey(pValue) ? _LateralPositionDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "MICRCE" gives "Mikrocephalie". "Altersentsprechende Schaedelgroesse" gives "EPCRGR"
        /// only when spelled with "ae" and "oe".
        /// </summary>
        public static string TranslateCraniumValue(string pValue)
        {
            try
            {
                return _CraniumDictionary.ContainsKey(pValue) ? _CraniumDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Reads _BloodPressureQualityDictionary, not _BloodPressureDictionary. "HYPETN" gives
        /// "Hypertonie", and "NormalRR" gives "NRMBPR".
        /// </summary>
        public static string TranslateBoodPressureQuality(string pValue)
        {
            try
            {
                return _BloodPressureQualityDictionary.ContainsKey(pValue) ? _BloodPressureQualityDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "NONE" gives "keins" here, unlike TranslateMalpositionMatthiass, where it gives "keine".
        /// </summary>
        public static string TranslateReactionPattern(string pValue)
        {
            try
            {
                return _ReactionPatternsDictionary.ContainsKey(pValue) ? _ReactionPatternsDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "AKATHS" gives "Bewegungsunruhe" and back.
        /// </summary>
        public static string TranslateMovement(string pValue)
        {
            try
            {
                return _MovementDictionary.ContainsKey(pValue) ? _MovementDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "DWARFM" gives "Minderwuchs" and back.
        /// </summary>
        public static string TranslateHeight(string pValue)
        {
            try
            {
                return _HeightDictionary.ContainsKey(pValue) ? _HeightDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Uses the same table as TranslatePresentation, so "SPN" gives "spontan" from either
        /// method.
        /// </summary>
        public static string TranslateWayOfBirth(string pValue)
        {
            try
            {
                return _PresentationDictionary.ContainsKey(pValue) ? _PresentationDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "w" gives "F" and "F" gives "w"; the case of the letter decides the direction of the
        /// translation.
        /// </summary>
        public static string TranslateGender(string pValue)
        {
            try
            {
                return _GenderDictionary.ContainsKey(pValue) ? _GenderDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "u" gives "Undefined", and "Female" gives "w".
        /// </summary>
        public static string TranslateGenderCode(string pValue)
        {
            try
            {
                return _GenderCodeDictionary.ContainsKey(pValue) ? _GenderCodeDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// Translates code to description and back for both the F.B and M.G series. "M.G5" gives
        /// "erwachsenes Genital", which here translates back to "M.G5".
        /// </summary>
        public static string TranslateTannerstadienBg(string pValue)
        {
            try
            {
                return _TannerstadienBgDictionary.ContainsKey(pValue) ? _TannerstadienBgDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// The text "erwachsenes Genital" translates to "P.P5" here but to "M.G5" through
        /// TranslateTannerstadienBg, so the caller must pick the method that matches the field.
        /// </summary>
        public static string TranslateTannerstadienPH(string pValue)
        {
            try
            {
                return _TannerstadienPHDictionary.ContainsKey(pValue) ? _TannerstadienPHDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "SLUXBL" gives "Subluxierbar". "keine" gives "NHPADS" here, not "NONE".
        /// </summary>
        public static string TranslateHipValues(string pValue)
        {
            try
            {
                return _HipDictionary.ContainsKey(pValue) ? _HipDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "GRADE2" gives "Grad II". "keine" gives "NONE" here, not "NHPADS".
        /// </summary>
        public static string TranslateMalpositionMatthiass(string pValue)
        {
            try
            {
                return _MalpositionMatthiassDictionary.ContainsKey(pValue) ? _MalpositionMatthiassDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "IIa+" gives "HNG-TYP-003" and back. The sign is part of the key, so "IIa" without it is
        /// returned unchanged.
        /// </summary>
        public static string TranslateHipTypeValues(string pValue)
        {
            try
            {
                return _HipTypeDictionary.ContainsKey(pValue) ? _HipTypeDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

        /// <summary>
        /// "Nb+" gives "NBPL" and "NBPL" gives "Nb+". A label without its sign is not a key.
        /// </summary>
        public static string TranslateFundStandValues(string pValue)
        {
            try
            {
                return _FundStandDictionary.ContainsKey(pValue) ? _FundStandDictionary[pValue] : pValue;
            }
            catch
            {
                return pValue;
            }
        }

    }
}
