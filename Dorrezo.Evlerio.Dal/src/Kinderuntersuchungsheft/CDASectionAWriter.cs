using System;
using System.Xml;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// Each method adds one yes/no observation entry to the given section. All of them use the same
    /// OID and template name and differ only in the short code and display text. Keep code and text
    /// together when editing, because the code identifies the finding.
    /// </summary>
    internal static class CDASectionAWriter
    {
        # region --> protected void SectionABeschwerden <--

        /// <summary> Eltern sind wegen der Entwicklung des Kindes besorgt ja/nein </summary>
        internal static void InsertAParentsConcerned(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // pCDA is passed so the entry is created by the document that holds pSection.
            // XmlDocument rejects appending a node that belongs to another document.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("PRCNCD", // Code aus BKV 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Eltern besorgt ueber Entwicklung des Kindes",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // The entry is added after it is fully built. Each call adds a new entry, so calling
            // the method twice records the finding twice.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        # endregion --> protected void SectionABeschwerden <--

        # region --> protected void SectionAAnamnese <--

        /// <summary> Krampfanfälle, Fieberkrämpfe ja/nein </summary>
        internal static void InsertAKrampfAnfaelle(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // CRPBOU covers both seizures and febrile seizures in one entry; there is no separate
            // code for febrile seizures.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("CRPBOU", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Krampfanfaelle",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // Entries land in the section in the order the callers invoke these methods.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Häufig und lang andauernde Infekte ja/nein  </summary>
        internal static void InsertAInfectedOftenAndLong(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // PLLINF means frequent and long-lasting infections. InsertAInfectedOften writes
            // PLDINF for frequent infections only. The two are separate findings and must not be
            // swapped.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("PLLINF", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "gehaeufte laenger dauernde Infektionen",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // Added to the same section as the other history findings, one entry per call.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Sprachentwicklungsstörungen ja/nein  </summary>
        internal static void InsertASprachstoerungen(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // SPCDIT is general speech development disorder. It is distinct from SPCDFS for
            // pronunciation, LANGCP for comprehension and RTSPPG for delayed speech development.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("SPCDIT", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Sprachstoerungen",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary>Aussprachestörungen? ja/nein  </summary>
        internal static void InsertAAussprachestoerungen(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // SPCDFS is pronunciation only. Use SPCDIT for general speech disorders.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("SPCDFS", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Aussprachestoerungen",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary>Sprachverständnissstörungen ja/nein </summary>
        internal static void InsertASprachverstaendnis(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // LANGCP is comprehension in general. The age-specific missing-comprehension finding
            // uses NASPCP instead.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("LANGCP", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Sprachverstaendnis",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Verhaltensauffälligkeiten (z.B. Schlafstörungen) ja/nein  </summary>
        internal static void InsertAVerhaltensauffaelligkeiten(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // The display text gives sleep disorders only as an example. The code BEHCNP records
            // behavioural abnormality in general.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("BEHCNP", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Verhaltensauffaelligkeiten ( z.B Schlafstoerungen )",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Auffällige motorische Ungeschicklichkeit ja/nein  </summary>
        internal static void InsertAAuffMotUngeschicklichkeit(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // CNPMCL records noticeable motor clumsiness as a yes/no finding.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("CNPMCL", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "auffaellige motorische Ungeschicklichkeit",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> malt/bastelt nicht oder ungern ja/nein  </summary>
        internal static void InsertANoPaint(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // The finding is phrased negatively: true means the child does not draw or craft, or
            // does so reluctantly.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NODRAW", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "malt/bastelt nicht oder ungern",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Atemnot in Ruhe und/oder bei Belastung ja/nein </summary>
        internal static void InsertAAtemnotInRuheBelastung(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // One code covers shortness of breath both at rest and under exertion; the two are not
            // distinguished.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("DYSPNO", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Atemnot in Ruhe und/oder bei Belastung",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Miktionsstörungen ja/nein </summary>
        internal static void InsertAMiktionsstoerung(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // The display text is written into the entry as given. Changing it changes the stored
            // text, not the code MICTDO.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("MICTDO", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Miktionsstoerungen",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Häufig bzw. habituelle Infekte (U3,U6,U7,U8-Untersuchung) ja/nein  </summary>
        internal static void InsertAInfectedOften(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // PLDINF is frequent infections without the duration criterion. Compare PLLINF in
            // InsertAInfectedOftenAndLong.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("PLDINF", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "gehaeufte Infektionen",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> U3: Altersgemäße Sprache fehlt (z.B. keine Zweiwortsätze, kein Sprechen in 3. Person wie "Peter Essen") ja/nein  </summary>
        internal static void InsertAAltersgemaesseSprache(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // The finding is negative: true means age-appropriate speech is missing. The text uses
            // plain quotes so no escaping is needed inside the C# literal.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NAPSPC", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "altersgemaesse Sprache fehlt (z.B. keine Zweiwortsaetze, kein Sprechen in 3. Person wie 'Peter Essen')",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> U5: Beschwerden beim Schlucken ja/nein  </summary>
        internal static void InsertASchluckstoerung(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // DFCVOR covers drinking, eating, vomiting and swallowing problems.
            // InsertATrinkenSchluckenstoerung writes the narrower DFCSWL for drinking and
            // swallowing only.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("DFCVOR", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Schwierigkeiten beim Trinken und Essen, Erbrechen, Schluckstoerungen",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> U7: Abnorme Stühle (voluminös, fette/glänzicher Belag etc.) ja/nein </summary>
        internal static void InsertAAbnormeStuehle(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // ABNSTOL has seven characters, unlike the six-character codes around it. Match it
            // exactly wherever the code is looked up.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("ABNSTOL", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "abnorme Stuehle",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> U3: Altersgemäßes Sprachverständnis fehlt (z.B kein Zeigen auf Körperteile nach Befragen, keine Befolgung einfacher Aufforderungen) ja/nein  </summary>
        internal static void InsertAAltersgemaesseSprachverstaendnis(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // The finding is negative: true means age-appropriate comprehension is missing. It is
            // separate from the general LANGCP entry.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NASPCP", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "altersgemaesses Sprachverstaendnis fehlt (z.B kein Zeigen auf Koerperteile nach Befragen, keine Befolgung einfacher Aufforderungen",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }
        
        # endregion --> protected void SectionAAnamnese <--
        #region -- Kinderuntersuchung Antwort speichern --

        /// <summary> erste freie Schritte nach 15. Lebensmonat ja/nein  </summary>
        internal static void InsertAErsteSchritte(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True means the first free steps came after the 15th month of life, i.e. late
            // walking.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("1STP15", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "erste freie Schritte nach 15. Lebensmonat",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Treppensteigen mit Festhalten am Geländer ja/nein </summary>
        internal static void InsertATreppenSteigen(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // The display text ends in "fehlt", so true records that climbing stairs while holding
            // the rail is missing, not that it happens.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NSTAIR", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Treppensteigen mit Festhalten am Gelaender fehlt",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }
        /// <summary> Blickkontakt fehlt ja/nein </summary>
        internal static void InsertABlickKontakt(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True records missing eye contact.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NVWCTC", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Blickkontakt fehlt",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> verzögerte Sprachentwicklung ja/nein </summary>
        internal static void InsertASprachentwicklungVerzoegert(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // RTSPPG records delayed speech development, separate from SPCDIT for speech
            // disorders.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("RTSPPG", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "verzoegerte Sprachentwicklung",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Reaktion auf leise Geräusche fehlt ja/nein </summary>
        internal static void InsertAReaktionLeiseGeraeusche(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True records that the child shows no reaction to quiet sounds. The separate NRCBPA
            // covers bell, telephone or parents calling.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("RCTNOI", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Reaktion auf leise Geraeusche fehlt",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary>
        /// Stereotypien ja/nein
        /// </summary>
        /// <param name="pValue"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        internal static void InsertAStereotypen(bool pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True records that stereotypies are present; this finding is phrased positively.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("STERTP", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Stereotypien",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> stimmhaftes Lachen fehlt ja/nein </summary>
        internal static void InsertAStimmhaftesLachen(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True records that voiced laughter is missing.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NVOLTH", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "stimmhaftes Lachen fehlt",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Reaktion auf Klingel/Telefon/Zuruf der Eltern fehlt ja/nein </summary>
        internal static void InsertAReaktionAufKlingel(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True records no reaction to bell, telephone or the parents calling. Quiet sounds use
            // RCTNOI.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NRCBPA", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Reaktion auf Klingel/Telefon/Zuruf der Eltern fehlt",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Interesse für angebotenes Spielzeug fehlt ja/nein </summary>
        internal static void InsertAInteresseSpielzeug(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True records missing interest in offered toys.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NTOYIT", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Interesse fuer angebotenes Spielzeug fehlt",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> aktives drehen von Rücken in Seiten - oder Bauchlage fehlt ja/nein </summary>
        internal static void InsertAAktivesDrehenVRuecken(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True records that rolling from back to side or front is missing.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NACTVS", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "aktives drehen von Ruecken in Seiten- oder Bauchlage fehlt",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Schwierigkeiten beim Trinken, Schluckstörungen ja/nein </summary>
        internal static void InsertATrinkenSchluckenstoerung(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // DFCSWL is the narrower drinking and swallowing finding. DFCVOR also covers eating
            // and vomiting.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("DFCSWL", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Schwierigkeiten beim Trinken, Schluckstoerungen",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> reaktives Lächeln fehlt ja/nein </summary>
        internal static void InsertAReaktivesLaecheln(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True records that responsive smiling is missing.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NRCSML", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "reaktives Laecheln fehlt",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Kopfbewegung zur Schallquelle fehlt ja/nein </summary>
        internal static void InsertAKopfbewegungZumSchall(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True records that the child does not turn its head toward a sound source.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NHM2NS", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Kopfbewegung zur Schallquelle fehlt",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Zusammenführen der Hände in der Mittellinie fehlt ja/nein </summary>
        internal static void InsertAZusammenfuehrenHaende(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // True records that bringing the hands together at the midline is missing.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("NMGHND", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Zusammenfuehren der Haende in der Mittellinie fehlt",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> schreit schrill oder kraftlos ja/nein </summary>
        internal static void InsertASchrillesSchreien(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // One code covers both a shrill cry and a weak cry; the two are not told apart.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("CRYSHR", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "schreit schrill oder kraftlos",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        /// <summary> Atemstillstand oder Krämpfe ja/nein </summary>
        internal static void InsertAAtemstillstandKraempfe(Boolean pValue, XmlElement pSection, XmlDocument pCDA)
        {
            // BRTSTP covers both breathing stops and seizures in one entry. Seizures in the
            // history part use CRPBOU instead.
            XmlElement lEntry = CDAWriterHelper.CreateBLObservation("BRTSTP", // Code aus LOINC 
                                                                    "2.16.840.1.113883.3.37.1.9.11.3", //  CDA-Document OID,
                                                                    "DORREZO-GEN-OBSERVATION-ANAMNESTIC-RESULTS",
                                                                    "Atemstillstand oder Kraempfe",  // ValueCode
                                                                    pValue, // TRUE/FALSE/null
                                                                    "entry", // XML-Element (1. Ebene unter section) - koennte man per Reflection machen
                                                                    pCDA);

            // One entry per call; repeat calls are not merged.
            CDAWriterHelper.AddNodeToSection(lEntry, pSection);
        }

        #endregion
    }
}
