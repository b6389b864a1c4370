/*
 * Builds the CDA XML sections of one U8 child examination from a U8BO object and writes each
 * section into the caller's XmlDocument. Every InsertCDAFor method except
 * InsertCDAForSonstigeBemerkungen follows the same path. CDAWriterHelper creates a detached
 * section element, and a private InsertLevel1 method fills its text node with readable tables.
 * CDASectionAWriter, CDASectionBWriter, CDASectionCWriter or CommonWriter then add the coded
 * entries, and only then is the finished section appended to the parent element passed in. The
 * class keeps no fields: all data comes from the U8BO argument, and every created node belongs to
 * pCDA. Organizer elements are filled with their findings before they are attached to their parent
 * organizer or section.
 */
using System;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft {
    /// <summary>
    /// The writer has no state, so the InsertCDAFor methods do not depend on each other. Each one
    /// appends its section at the end of the element it receives, so the order of the caller's
    /// calls sets the order of the sections in the document.
    /// </summary>
    public class CDAWriterU8 {
        /// <summary>
        /// Writes the asked-findings section: one caption-less table of seven yes/no answers in the
        /// narrative text, then one coded entry per answer from CDASectionAWriter. The section
        /// stays detached until the last line, so if a writer throws, nothing is attached to
        /// pSection.
        /// </summary>
        internal void InsertCDAForErfragteBefunde(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection,
            System.Xml.XmlDocument pCDA) {
            // section
            var vSection = MutterKindPaket.CDAWriterHelper.CreateSection("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1",
                string.Empty, "Erfragte Befunde", "Erfragte Befunde", pCDA);

            // level 1, one table with results boolean
            InsertLevel1CDAForErfragteBefunde(pU8, vSection, pCDA);

            // Section A - INSERTS
            CDASectionAWriter.InsertAKrampfAnfaelle(pU8.U8BodyKrampfanfaelle, vSection, pCDA);
            // Together with the Krampfanfaelle call just above, these seven calls write the coded
            // entries in the same order as the rows of the narrative table. Each call receives the
            // matching U8BO flag and the detached section as its parent.
            CDASectionAWriter.InsertAMiktionsstoerung(pU8.U8BodyMiktionsstoerungen, vSection, pCDA);
            CDASectionAWriter.InsertAInfectedOften(pU8.U8BodyGehaeufteInfektionen, vSection, pCDA);
            CDASectionAWriter.InsertAAltersgemaesseSprache(pU8.U8BodyAltersgemaesseSpracheFehlt, vSection, pCDA);
            CDASectionAWriter.InsertAAussprachestoerungen(pU8.U8BodyAussprachestoerungen, vSection, pCDA);
            CDASectionAWriter.InsertAVerhaltensauffaelligkeiten(pU8.U8BodyVerhaltensauffaelligkeiten, vSection, pCDA);
            CDASectionAWriter.InsertAAuffMotUngeschicklichkeit(pU8.U8BodyUngeschicklichkeit, vSection, pCDA);

            // add
            pSection.AppendChild(vSection);
        }

        /// <summary>
        /// Writes the collected-findings section, the largest one. Fifteen captioned tables go into
        /// the narrative text, followed by coded entries grouped by body region. Brustorgane,
        /// Skelettsystem, Sinnesorgane and Motorik und Nervensystem each get an "entry" organizer,
        /// and sub-areas such as Hals / Herz, Schaedel, Augen, Mund and Ohren get a nested
        /// "component" organizer. Koerperangaben, Haut, Bauch, Geschlechtsorgane and Harn are
        /// written straight into the section.
        /// </summary>
        internal void InsertCDAForErhobeneBefunde(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection,
            System.Xml.XmlDocument pCDA) {
            // section
            var vSection = MutterKindPaket.CDAWriterHelper.CreateSection("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1",
                string.Empty, "Erhobene Befunde", "Erhobene Befunde", pCDA);

            // level 1, one table with results text values
            InsertLevel1CDAForErhobeneBefunde(pU8, vSection, pCDA);

            // The third argument is null because the U8 record supplies no value for it. Weight,
            // disproportion and height come from the U8BO in that order, which differs from the
            // row order of the Koerperangaben table (weight, height, disproportion).
            CommonWriter.InsertKoerperangabenBefunde(pU8.U8BodyPathologischesKoerpergewicht,
                pU8.U8BodyDisproportion,
                null,
                pU8.U8BodyPathologischeKoerpergroesse,
                vSection, pCDA);
            // The fourth skin parameter receives null. The other six flags are the same ones shown
            // as rows in the table built by CreateHautU8.
            CommonWriter.InsertHautBefunde(pU8.U8BodyAuffaelligeBlaesse, pU8.U8BodyCyanose, pU8.U8BodyPigmentanomalie,
                null, pU8.U8BodyHaematom, pU8.U8BodyErnsteVerletzungsfolge, pU8.U8BodyHautveraenderung, vSection, pCDA);

            // Brustorgane
            var vEntryBrustorgane =
                MutterKindPaket.CDAWriterHelper.CreateOrganizer("CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Brustorgane",
                    "entry", pCDA);

            // Hals / Herz
            var vComponentHals =
                MutterKindPaket.CDAWriterHelper.CreateOrganizer("NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Hals / Herz",
                    "component", pCDA);

            // struma
            CDASectionBWriter.InsertBStruma(pU8.U8BodyStruma, vComponentHals, pCDA);

            // herzgeraeusch
            CDASectionBWriter.InsertBLageUnabhaenigeHerzgeraeusche(pU8.U8BodyHerzgeraeusch, vComponentHals, pCDA);

            // rhytmusstoerungen
            CDASectionBWriter.InsertBRhythmusstoerungen(pU8.U8BodyRhythmusstoerungen, vComponentHals, pCDA);

            // herzspitzenstoss
            CDASectionBWriter.InsertBHebendVerlagertHerzspitzenstoss(pU8.U8BodyHerzspitzenstoss, vComponentHals, pCDA);

            // pulsdifferenz
            CDASectionBWriter.InsertBPulsDifferenzArmBein(pU8.U8BodyPulsdifferenz, vComponentHals, pCDA);
            // The Hals / Herz component is attached only after its five findings have been written
            // into it. The Lunge findings are then written directly into the Brustorgane entry, so
            // inside that entry they come after this component.
            MutterKindPaket.CDAWriterHelper.AddNodeToOrganizer(vComponentHals, vEntryBrustorgane);

            // Brustorgane / Lunge
            CommonWriter.InsertLungenBefunde(pU8.U8BodyPathAuskultationsbefund, null, null, pU8.U8BodyDyspnoezeichen,
                vEntryBrustorgane, pCDA);

            // add to section
            MutterKindPaket.CDAWriterHelper.AddNodeToSection(vEntryBrustorgane, vSection);

            // Bauchorgane
            CDASectionBWriter.InsertBauchBefunde(vSection, pU8.U8BodyHernie, pU8.U8BodyHernieRechtsLinks,
                pU8.U8BodyLebervergroesserung, pU8.U8BodyMilzvergroesserung, pU8.U8BodyAndererPathBefund, pCDA);

            // Geschlechtsorgane
            CDASectionBWriter.InsertGeschlechtsorganeBefunde(vSection, pU8.U8BodyHodenhochstand, pU8.U8BodyHodenhochstandRechtsLinks, pU8.U8BodyAndereAnomalie,
               pU8.U8BodyPhimose, pCDA);

            // Harn
            CommonWriter.InsertHarnBefunde(pU8.U8BodyAuffaelligerHarnbefund, vSection, pCDA);

            // Skelettsystem
            var vEntrySkelettsystem =
                MutterKindPaket.CDAWriterHelper.CreateOrganizer("SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Skelettsystem",
                    "entry", pCDA);

            // Skelettsystem / Schaedel
            var vComponentHals2 =
                MutterKindPaket.CDAWriterHelper.CreateOrganizer("CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Schaedel",
                    "component", pCDA);

            // Schaedel
            CDASectionBWriter.InsertBAbnormerKopfumfang(pU8.U8BodyAbnormalerKopfumfang, vComponentHals2, pCDA);

            // The Schaedel component enters the Skelettsystem entry before the Brustkorb and
            // Gliedmassen findings, which are written straight into the entry.
            // InsertBrustkorbBefunde gets null for every value except the parent, the Fehlbildung
            // flag and pCDA.
            MutterKindPaket.CDAWriterHelper.AddNodeToOrganizer(vComponentHals2, vEntrySkelettsystem);

            // Skelettsystem / Brustkorb
            CDASectionBWriter.InsertBrustkorbBefunde(vEntrySkelettsystem, null, null, null,
                pU8.U8BodyFehlbildungOderFehlhaltung, null, pCDA);

            // Skelettsystem / Gliedmassen
            CommonWriter.InsertGliedmassenXBeineBefunde(pU8.U8BodyXBeineOderOBeine, vEntrySkelettsystem, pCDA);

            // add section level 1
            MutterKindPaket.CDAWriterHelper.AddNodeToSection(vEntrySkelettsystem, vSection);

            // Sinnesorgane
            var vEntrySinnesorge =
                MutterKindPaket.CDAWriterHelper.CreateOrganizer("SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Sinnesorgane",
                    "entry", pCDA);

            // Sinncesorgane / Augen
            var vComponentAugen =
                MutterKindPaket.CDAWriterHelper.CreateOrganizer("EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Augen",
                    "component", pCDA);
            // Schielen and Sehschwaeche each pass a flag together with its side value, while
            // Kopfhaltung passes only a flag. These three calls match the three rows of
            // CreateSinnesorganeAugenU8, in the same order.
            CDASectionBWriter.InsertBSchielen(pU8.U8BodySchielen, pU8.U8BodySchielenRechtsLinks, vComponentAugen, pCDA);
            CDASectionBWriter.InsertBAuffKopfhaltungFixieren(pU8.U8BodyAuffaelligeKopfhaltung, vComponentAugen, pCDA);
            CDASectionBWriter.InsertBSehschwaeche(pU8.U8BodySehschwaeche, pU8.U8BodySehschwaecheRechtsLinks,
                vComponentAugen, pCDA);
            // The attach order fixes the order inside Sinnesorgane: the Augen component, the Mund
            // component, the Nase finding written directly, then the Ohren component.
            MutterKindPaket.CDAWriterHelper.AddNodeToOrganizer(vComponentAugen, vEntrySinnesorge);

            // Sinncesorgane / Mund
            var vComponentMund =
                MutterKindPaket.CDAWriterHelper.CreateOrganizer("MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Mund",
                    "component", pCDA);
            // Karies and the Kiefer- / Zahnstellung finding go into the Mund component in the same
            // order as the rows of the Mund table.
            CDASectionBWriter.InsertBKaries(pU8.U8BodyKaries, vComponentMund, pCDA);
            CDASectionBWriter.InsertBKieferZahnstellungAnomalie(pU8.U8BodyKieferUndOderZahlstellungsanomalie,
                vComponentMund, pCDA);
            MutterKindPaket.CDAWriterHelper.AddNodeToOrganizer(vComponentMund, vEntrySinnesorge);

            // Sinncesorgane / Nase
            CommonWriter.InsertNasenBefunde(pU8.U8BodyBehinderteNasenatmung, vEntrySinnesorge, pCDA);

            // Sinncesorgane / Ohren
            var vComponentOren =
                MutterKindPaket.CDAWriterHelper.CreateOrganizer("EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Ohren",
                    "component", pCDA);
            // Passes the hearing flag together with its side value, just as the Ohren table row
            // reads the side value only when the flag is set.
            CDASectionBWriter.InsertBHoerVermoegen(pU8.U8BodyBeeintraechtigesHoervermoegen,
                pU8.U8BodyBeeintraechtigesHoervermoegenRechtsLinks, vComponentOren, pCDA);
            MutterKindPaket.CDAWriterHelper.AddNodeToOrganizer(vComponentOren, vEntrySinnesorge);
            // The finished Sinnesorgane entry follows the Skelettsystem entry in the section. This
            // keeps the coded regions in the same order as the narrative tables written by
            // InsertLevel1CDAForErhobeneBefunde.
            MutterKindPaket.CDAWriterHelper.AddNodeToSection(vEntrySinnesorge, vSection);

            // Motorik und Nervensystem
            var vEntryMotorik =
                MutterKindPaket.CDAWriterHelper.CreateOrganizer("MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Motorik und Nervensystem",
                    "entry", pCDA);
            // Motorik has no component organizers, so all five writers add straight to the Motorik
            // entry. The order (Gang, Gleichgewicht, Einbeinstand, Asymmetrie, Muskelschwaeche)
            // matches the rows of the Motorik table.
            CDASectionBWriter.InsertBGangAsymmetrie(pU8.U8BodyGangasymmetrie, vEntryMotorik, pCDA);
            CDASectionBWriter.InsertBUnsicheresGleichgewicht(pU8.U8BodyUnsicheresGleichgewicht, vEntryMotorik, pCDA);
            CDASectionBWriter.InsertBEinbeinstand(pU8.U8BodyEinbeinstandWenigerAls3Sek,
                pU8.U8BodyEinbeinstandWenigerAls3SekRechtsLinks, vEntryMotorik, pCDA);
            // Four of the five finding parameters receive null. Only the fourth, the
            // constant-asymmetry flag, is filled from the U8BO.
            CommonWriter.InsertMotorikBefunde(null, null, null, pU8.U8BodyKonstanteAsymmetrie, null, vEntryMotorik, pCDA);
            CDASectionBWriter.InsertBMuskelSchwaeche(pU8.U8BodyMuskelschwaeche, vEntryMotorik, pCDA);
            // The Motorik entry is added last, so it closes the section. After this the section is
            // complete and is appended to pSection.
            MutterKindPaket.CDAWriterHelper.AddNodeToSection(vEntryMotorik, vSection);

            // add
            pSection.AppendChild(vSection);
        }

        /// <summary>
        /// Writes the supplementary-information section: one table of flags with their free-text
        /// comments, then the coded data from CDASectionCWriter.
        /// </summary>
        internal void InsertCDAForErgaenzendeAngaben(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection,
            System.Xml.XmlDocument pCDA) {
            // section
            var vSection = MutterKindPaket.CDAWriterHelper.CreateSection("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1",
                string.Empty,
                "Ergaenzende Angaben", "Ergaenzende Angaben", pCDA);

            // level 1, one table with results text values
            InsertLevel1CDAForErgaenzendeAngaben(pU8, vSection, pCDA);
            // The first two value parameters receive null. The rest pair each flag with its
            // comment (Eltern unzufrieden, Frueherkennungsuntersuchung) and end with the
            // Fluoridprophylaxe flag. In the narrative table, by contrast, the Fluorid row comes
            // first.
            CDASectionCWriter.InsertErgaenzendeAngaben(vSection, null, null, pU8.U8BodyElternUnzufrieden,
                pU8.U8BodyKommentarZuElternUnzufrieden, pU8.U8BodyFrueherkennungsuntersuchung,
                pU8.U8BodyKommentarZuFrueherkennung, pU8.U8BodyFluoridprophylNichtFortgefuehrt, pCDA);

            // add
            pSection.AppendChild(vSection);
        }

        /// <summary>
        /// Writes the physical-examination section with weight, length and head circumference.
        /// Unlike the three findings sections, it is created by CreateSectionWithoutTranslationNode
        /// and coded as LOINC 10210-3 in code system 2.16.840.1.113883.6.1.
        /// </summary>
        internal void InsertCDAForKoerperlicheUntersuchung(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection,
            System.Xml.XmlDocument pCDA) {
            // section
            var vSection = MutterKindPaket.CDAWriterHelper.CreateSectionWithoutTranslationNode("10210-3",
                "2.16.840.1.113883.6.1", "LOINC", string.Empty, "Koerperliche Untersuchung", pCDA);

            // level 1, one table with results text values
            InsertLevel1CDAForKoerperlicheUntersuchung(pU8, vSection, pCDA);

            // create Koerper masse defaults are null
            var vGewicht = pU8.U8BodyKoerpergewichtG != null ? (double?)pU8.U8BodyKoerpergewichtG : null;
            // Each ternary, including the weight line above, gives null for a missing measurement
            // rather than a number, so InsertKoerperMasse receives null and never a default 0.
            // Weight is turned into double?, while length and head circumference are turned into
            // short?.
            var vKoerpergroesse = pU8.U8BodyKoerperlaengeCm != null ? (short?)pU8.U8BodyKoerperlaengeCm : null;
            var vKopfumfang = pU8.U8BodyKopfumfangCm != null ? (short?)pU8.U8BodyKopfumfangCm : null;

            // The values go in as weight, length and head circumference. These are the grams and
            // centimetre figures that InsertLevel1CDAForKoerperlicheUntersuchung prints with " g"
            // and " cm".
            CommonWriter.InsertKoerperMasse(vGewicht, vKoerpergroesse, vKopfumfang,
                vSection, pCDA);

            // add
            pSection.AppendChild(vSection);
        }

        /// <summary>
        /// Writes the diagnosis section, coded as LOINC 29308-4. Its narrative holds the
        /// overall-development flag and a two-column table with up to four confirmed and four
        /// suspected diagnoses.
        /// </summary>
        internal void InsertCDAForDiagnosis(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection,
            System.Xml.XmlDocument pCDA) {
            // section
            var vSection = MutterKindPaket.CDAWriterHelper.CreateSectionWithoutTranslationNode("29308-4",
                "2.16.840.1.113883.6.1", "LOINC", "Diagnosen", "Diagnosen", pCDA);

            // level 1, one table with results text values
            InsertLevel1CDAForDiagnosis(pU8, vSection, pCDA);
            // The arguments are the Gesamteindruck flag, confirmed diagnoses 1 to 4, then
            // suspected diagnoses 1 to 4. Only the code fields are passed here; the narrative
            // table also shows each code's text field.
            CommonWriter.InsertDiagnose(pU8.U8BodyGesamteindruck, pU8.U8BodyGesicherteDiagnose1,
                pU8.U8BodyGesicherteDiagnose2, pU8.U8BodyGesicherteDiagnose3, pU8.U8BodyGesicherteDiagnose4,
                pU8.U8BodyVerdachtsdiagnose1, pU8.U8BodyVerdachtsdiagnose2, pU8.U8BodyVerdachtsdiagnose3,
                pU8.U8BodyVerdachtsdiagnose4, vSection, pCDA);

            // add
            pSection.AppendChild(vSection);
        }

        /// <summary>
        /// Writes the vaccination section: a table of the two vaccination flags and the next
        /// appointment date, then the coded vaccination data from CommonWriter.
        /// </summary>
        internal void InsertCDAForImpfung(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection,
            System.Xml.XmlDocument pCDA) {
            // section
            var vSection = MutterKindPaket.CDAWriterHelper.CreateSectionWithoutTranslationNode("INOJOP",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                string.Empty, string.Empty, "Impfung", pCDA);

            // level 1, one table with result boolean
            InsertLevel1CDAForImpfungen(pU8, vSection, pCDA);

            // The same three values as the narrative table, in the same order: information given,
            // vaccinations age-appropriate, next appointment.
            CommonWriter.InsertImpfungsAngaben(
                pU8.U8BodyAufklaerungUeberImpfungenErfolgt,
                pU8.U8BodyImpfungenErfolgt,
                pU8.U8BodyNaechsterImpftermin, vSection, pCDA);

            // add
            pSection.AppendChild(vSection);
        }

        /// <summary>
        /// Unlike the other methods, this one creates no section of its own.
        /// CommonWriter.InsertBemerkung receives pSection directly, so the remarks end up wherever
        /// that writer places them under the caller's element.
        /// </summary>
        internal void InsertCDAForSonstigeBemerkungen(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection,
            System.Xml.XmlDocument pCDA) {
            CommonWriter.InsertBemerkung(pU8.U8BodyBemerkungen, pSection, pCDA);
        }

        #region Creating and filling in common simple (one table layered in CDA right after its section) tables
        /// <summary>
        /// Inserts the table of the asked findings into the text node of the section.
        /// </summary>
        /// <param name="pCDA">The document content</param>
        private void InsertLevel1CDAForErfragteBefunde(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection, System.Xml.XmlDocument pCDA) {
            // textnode
            var vTextNodeInSection = pSection["section"]["text"];

            // pSection is the element returned by CreateSection, and the lookup above expects it
            // to hold a section child with a text child. If section is missing, that lookup
            // throws. If only text is missing, the final AppendChild throws
            // NullReferenceException. Table and body start detached; rows go into the body, which
            // is put into the table at the end.
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);

            // Each answer is turned into a string with ToString and then mapped to display text by
            // CodeTranslator.TranslateTruthValue. The rows are requested in the same order as the
            // coded entries the caller writes after this table.
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Krampfanfaelle",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyKrampfanfaelle.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Miktionsstoerungen",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyMiktionsstoerungen.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("gehaeufte Infektionen",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyGehaeufteInfektionen.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("altersgemaesse Sprache fehlt",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyAltersgemaesseSpracheFehlt.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Aussprachestoerungen",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyAussprachestoerungen.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Verhaltensauffaelligkeiten",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyVerhaltensauffaelligkeiten.ToString()),
                vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("auffaellige motorische Ungeschicklichkeit",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyUngeschicklichkeit.ToString()), vTableBody,
                pCDA);

            // fill table
            vTable.AppendChild(vTableBody);

            // add to textnode in section
            vTextNodeInSection.AppendChild(vTable);
        }

        /// <summary>
        /// Appends fifteen captioned region tables to the section's text node, in the same region
        /// order that InsertCDAForErhobeneBefunde uses for the coded entries. Each Create method
        /// returns a detached table, so the order of these calls alone decides the layout. The same
        /// section/text lookup rule as in the asked-findings table applies.
        /// </summary>
        private void InsertLevel1CDAForErhobeneBefunde(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection, System.Xml.XmlDocument pCDA) {
            // textnode
            var vTextNodeInSection = pSection["section"]["text"];

            // Koerperangaben
            vTextNodeInSection.AppendChild(CreateKoerperangabenU8(pU8, pCDA));

            // Haut
            vTextNodeInSection.AppendChild(CreateHautU8(pU8, pCDA));

            // Brustorgane / Herz
            vTextNodeInSection.AppendChild(CreateBrustorganeHerzU8(pU8, pCDA));

            // Brustorgane / Lunge
            vTextNodeInSection.AppendChild(CreateBrustorganeLungeU8(pU8, pCDA));

            // Bauchorgane
            vTextNodeInSection.AppendChild(CreateBauchorganeU8(pU8, pCDA));

            // Geschlechtsorgane
            vTextNodeInSection.AppendChild(CreateGeschlechtsorganeU8(pU8, pCDA));

            // Harn
            vTextNodeInSection.AppendChild(CreateHarnU8(pU8, pCDA));

            // Skelettsystem / Schaedel
            vTextNodeInSection.AppendChild(CreateSkelettsystemSchaedelU8(pU8, pCDA));

            // Skelettsystem / Bustkorb
            vTextNodeInSection.AppendChild(CreateSkelettsystemBustkorbU8(pU8, pCDA));

            // Skelettsystem / Extremitaeten
            vTextNodeInSection.AppendChild(CreateSkelettsystemExtremitaetenU8(pU8, pCDA));

            // Sinnesorgane / Augen
            vTextNodeInSection.AppendChild(CreateSinnesorganeAugenU8(pU8, pCDA));

            // Sinnesorgane / Mund
            vTextNodeInSection.AppendChild(CreateSinnesorganeMundU8(pU8, pCDA));

            // Sinnesorgane / Nase
            vTextNodeInSection.AppendChild(CreateSinnesorganeNaseU8(pU8, pCDA));

            // Sinnesorgane / Oren
            vTextNodeInSection.AppendChild(CreateSinnesorganeOhrenU8(pU8, pCDA));

            // Motorik und Nervensystem
            vTextNodeInSection.AppendChild(CreateMotorikUndNervensystemU8(pU8, pCDA));
        }

        /// <summary>
        /// Each Create…U8 method below follows one pattern: create table, body and caption, add one
        /// row per finding to the body, attach caption then body, and return the table for the
        /// caller to append. This one differs by using TranslateWeight and TranslateHeight, which
        /// take the stored values directly instead of a ToString result.
        /// </summary>
        private System.Xml.XmlElement CreateKoerperangabenU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Koerperangaben", pCDA);

            // The row order here is weight, height, disproportion, unlike the argument order given
            // to CommonWriter.InsertKoerperangabenBefunde.
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Pathologisches Koerpergewicht",
                Beo.MutterKindPaket.CodeTranslator.TranslateWeight(pU8.U8BodyPathologischesKoerpergewicht), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Pathologische Koerpergroesse",
                Beo.MutterKindPaket.CodeTranslator.TranslateHeight(pU8.U8BodyPathologischeKoerpergroesse), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Disproportion",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyDisproportion.ToString()), vTableBody, pCDA);

            // add
            vTable.AppendChild(vCaption);
            // The caption is appended before the body because the CDA narrative table model puts
            // caption ahead of tbody. Swapping these two lines would place the caption after the
            // rows.
            vTable.AppendChild(vTableBody);

            return vTable;
        }
        /// <summary>
        /// Six yes/no rows, for the same six flags that InsertCDAForErhobeneBefunde passes to
        /// CommonWriter.InsertHautBefunde.
        /// </summary>
        private System.Xml.XmlElement CreateHautU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Haut", pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("aufaellige Blaesse",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyAuffaelligeBlaesse.ToString()), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Cyanose",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyCyanose.ToString()), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Pigmentanomalie",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyPigmentanomalie.ToString()), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Haematom",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyHaematom.ToString()), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("ernste Verletzungsfolge",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyErnsteVerletzungsfolge.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("chronisch entzuendliche Hautveraenderung",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyHautveraenderung.ToString()), vTableBody, pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// Five yes/no rows. Each matches one CDASectionBWriter call that fills the Hals / Herz
        /// component organizer, in the same order.
        /// </summary>
        private System.Xml.XmlElement CreateBrustorganeHerzU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Brustorgane (Hals / Herz)", pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Struma",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyStruma.ToString()), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("lageunabhaengiges Herzgeraeusch",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyHerzgeraeusch.ToString()), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Rhythmusstoerung",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyRhythmusstoerungen.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("verlagerter oder hebender Herzspitzenstoss",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyHerzspitzenstoss.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Pulsdifferenz zwischen Arm- und Beinarterien",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyPulsdifferenz.ToString()), vTableBody, pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// Two rows, for the only two flags that are not passed as null in the InsertLungenBefunde
        /// call.
        /// </summary>
        private System.Xml.XmlElement CreateBrustorganeLungeU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Brustorgane (Lunge)", pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("path. Auskultationsbefund",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyPathAuskultationsbefund.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Dyspnoezeichen bei Belastung",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyDyspnoezeichen.ToString()), vTableBody, pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// The Hernie row merges a flag and a side value into one cell. The three other rows are
        /// plain yes/no flags.
        /// </summary>
        private System.Xml.XmlElement CreateBauchorganeU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Bauchorgane", pCDA);

            // The side value is read only when U8BodyHernie is true. For example, true gives the
            // cell text from TranslateLateralPosition(U8BodyHernieRechtsLinks), while false gives
            // "Nein" whatever the side field holds.
            if (pU8.U8BodyHernie) {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Hernie re/li",
                    Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU8.U8BodyHernieRechtsLinks), vTableBody, pCDA);
            } else {
                // The literal "Nein" is written directly rather than through TranslateTruthValue,
                // so this cell does not depend on the translator's text for false.
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Hernie re/li", "Nein", vTableBody, pCDA);
            }
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Lebervergroesserung",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyLebervergroesserung.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Milzvergroesserung",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyMilzvergroesserung.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("anderer pathologischer Befund",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyAndererPathBefund.ToString()), vTableBody,
                pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// Hodenhochstand uses the same flag-plus-side rule as Hernie, and Phimose and andere
        /// Anomalie are plain flags. The table lists Phimose first, while
        /// InsertGeschlechtsorganeBefunde receives them in the opposite order.
        /// </summary>
        private System.Xml.XmlElement CreateGeschlechtsorganeU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Geschlechtsorgane", pCDA);

            // RechtsLinks is consulted only when the flag is true; otherwise the row reads "Nein".
            if (pU8.U8BodyHodenhochstand) {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li",
                    Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU8.U8BodyHodenhochstandRechtsLinks), vTableBody,
                    pCDA);
            } else {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li", "Nein", vTableBody, pCDA);
            }
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Phimose",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyPhimose.ToString()), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("andere Anomalie",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyAndereAnomalie.ToString()), vTableBody, pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// A single-row table for the one urine flag, which CommonWriter.InsertHarnBefunde also
        /// writes as a coded entry.
        /// </summary>
        private System.Xml.XmlElement CreateHarnU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Harn", pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("auffaelliger Harnbefund",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyAuffaelligerHarnbefund.ToString()), vTableBody,
                pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// One row for the abnormal head circumference flag, the only finding placed in the
        /// Schaedel component organizer.
        /// </summary>
        private System.Xml.XmlElement CreateSkelettsystemSchaedelU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Skelettsystem (Schaedel)", pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("abnormer Kopfumfang",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyAbnormalerKopfumfang.ToString()), vTableBody,
                pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// One row for the Fehlbildung flag, the only finding passed to InsertBrustkorbBefunde with
        /// a value; the caption text is used as it stands.
        /// </summary>
        private System.Xml.XmlElement CreateSkelettsystemBustkorbU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Skelettsystem (Bustkorb / Wirbelsaeule)", pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Fehlbildung oder Fehlhaltung",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyFehlbildungOderFehlhaltung.ToString()),
                vTableBody,
                pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// One row. Its header label includes a footwear question, and its value comes from the X-
        /// / O-Beine flag.
        /// </summary>
        private System.Xml.XmlElement CreateSkelettsystemExtremitaetenU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Skelettsystem (Extremitaeten)", pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("unphysiologische X-Beine oder O-Beine, Frage: Schuhwerk richtig?",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyXBeineOderOBeine.ToString()), vTableBody, pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// Two of the three rows use the flag-plus-side rule, and Kopfhaltung is a plain flag
        /// between them.
        /// </summary>
        private System.Xml.XmlElement CreateSinnesorganeAugenU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Sinnesorgane (Augen)", pCDA);

            // When Schielen is false the row reads "Nein" and U8BodySchielenRechtsLinks is not
            // read.
            if (pU8.U8BodySchielen) {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Schielen re/li",
                    Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU8.U8BodySchielenRechtsLinks), vTableBody, pCDA);
            } else {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Schielen re/li", "Nein", vTableBody, pCDA);
            }
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("auffaellige Kopfhaltung beim fixieren",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyAuffaelligeKopfhaltung.ToString()), vTableBody, pCDA);
            // This check is independent of Schielen, so each of the two side rows follows only its
            // own flag.
            if (pU8.U8BodySehschwaeche) {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Sehschwaeche re / li",
                    Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU8.U8BodySehschwaecheRechtsLinks), vTableBody,
                    pCDA);
            } else {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Sehschwaeche re / li", "Nein", vTableBody, pCDA);
            }

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// Two plain yes/no rows, in the same order as the two calls that fill the Mund component
        /// organizer.
        /// </summary>
        private System.Xml.XmlElement CreateSinnesorganeMundU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Sinnesorgane (Mund)", pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Karies",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyKaries.ToString()), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Kiefer- und/oder Zahnstellungsanomalie",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyKieferUndOderZahlstellungsanomalie.ToString()),
                vTableBody, pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// One row for the nasal breathing flag, which CommonWriter.InsertNasenBefunde also writes
        /// directly into the Sinnesorgane entry.
        /// </summary>
        private System.Xml.XmlElement CreateSinnesorganeNaseU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Sinnesorgane (Nase)", pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("behinderte Nasenatmung",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyBehinderteNasenatmung.ToString()), vTableBody,
                pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// One flag-plus-side row for hearing.
        /// </summary>
        private System.Xml.XmlElement CreateSinnesorganeOhrenU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Sinnesorgane (Ohren)", pCDA);

            // When the hearing flag is false the row reads "Nein" and the side value is ignored.
            if (pU8.U8BodyBeeintraechtigesHoervermoegen) {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("beeintraechtigtes Hoervermoegen re / li",
                    Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU8.U8BodyBeeintraechtigesHoervermoegenRechtsLinks),
                    vTableBody, pCDA);
            } else {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("beeintraechtigtes Hoervermoegen re / li", "Nein", vTableBody,
                    pCDA);
            }

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// Five rows: Einbeinstand uses the flag-plus-side rule and the other four are plain flags,
        /// in the same order as the coded Motorik entries.
        /// </summary>
        private System.Xml.XmlElement CreateMotorikUndNervensystemU8(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlDocument pCDA) {
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            var vCaption = MutterKindPaket.CDAWriterHelper.CreateCaption("Motorik und Nervensystem", pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Gangasymmetrie",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyGangasymmetrie.ToString()), vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
                "bei Stand mit geschlossenen Augen (10 Sek.) unsicheres Gleichgewicht",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyUnsicheresGleichgewicht.ToString()), vTableBody,
                pCDA);
            // This row translates the stored side value only when the
            // U8BodyEinbeinstandWenigerAls3Sek flag is set, as the other side-specific rows do.
            if (pU8.U8BodyEinbeinstandWenigerAls3Sek) {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Einbeinstand weniger als 3 Sek. re/li",
                    Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU8.U8BodyEinbeinstandWenigerAls3SekRechtsLinks),
                    vTableBody, pCDA);
            } else {
                MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Einbeinstand weniger als 3 Sek. re/li", "Nein", vTableBody, pCDA);
            }
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("konstante Asymmetrie von Tonus, Bewegungen, Reflexen",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyKonstanteAsymmetrie.ToString()), vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Muskelschwaeche",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyMuskelschwaeche.ToString()), vTableBody, pCDA);

            // add
            vTable.AppendChild(vCaption);
            vTable.AppendChild(vTableBody);

            return vTable;
        }

        /// <summary>
        /// Flag rows go through TranslateTruthValue, while the two comment rows pass the stored
        /// text to InsertRowWithHeader as it is. Each comment row directly follows its flag row.
        /// </summary>
        private void InsertLevel1CDAForErgaenzendeAngaben(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection, System.Xml.XmlDocument pCDA) {
            // textnode
            var vTextNodeInSection = pSection["section"]["text"];

            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Fluoridprophyl. nicht fortgefuehrt",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyFluoridprophylNichtFortgefuehrt.ToString()),
                vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Eltern unzufrieden mit Entwicklung und Verhalten des Kindes",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyElternUnzufrieden.ToString()), vTableBody,
                pCDA);
            // The comment row is written whatever the U8BodyElternUnzufrieden flag holds; nothing
            // here ties the two rows together.
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
                "Eltern unzufrieden mit Entwicklung und Verhalten des Kindes, weil:",
                pU8.U8BodyKommentarZuElternUnzufrieden, vTableBody, pCDA);
            // Same pairing as above: the Frueherkennungsuntersuchung flag is translated, and the
            // next row carries its comment untranslated.
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
                "seit letzter Frueherkennungsuntersuchung entwicklungsgefaehrdende Erkrankung oder Operation",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyFrueherkennungsuntersuchung.ToString()),
                vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader(
                "seit letzter Frueherkennungsuntersuchung entwicklungsgefaehrdende Erkrankung oder Operation, welche:",
                pU8.U8BodyKommentarZuFrueherkennung, vTableBody, pCDA);

            // fill table
            vTable.AppendChild(vTableBody);

            // add to textnode in section
            vTextNodeInSection.AppendChild(vTable);
        }

        /// <summary>
        /// Prints the raw measurements with their units. Unlike the coded path in
        /// InsertCDAForKoerperlicheUntersuchung, there is no null check here.
        /// </summary>
        private void InsertLevel1CDAForKoerperlicheUntersuchung(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection, System.Xml.XmlDocument pCDA) {
            // textnode
            var vTextNodeInSection = pSection["section"]["text"];

            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);

            // C# string concatenation treats null as empty, so a missing weight gives the cell "
            // g". A weight of 21500 gives "21500 g".
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Koerpergewicht", pU8.U8BodyKoerpergewichtG + " g", vTableBody,
                pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Koerpergroesse", pU8.U8BodyKoerperlaengeCm + " cm", vTableBody,
                pCDA);
            // Length and head circumference follow the same rule: a value of 52 gives "52 cm", and
            // a missing one gives " cm".
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Kopfumfang", pU8.U8BodyKopfumfangCm + " cm", vTableBody, pCDA);

            // fill table
            vTable.AppendChild(vTableBody);

            // add to textnode in section
            vTextNodeInSection.AppendChild(vTable);
        }

        /// <summary>
        /// The table holds one yes/no row for the overall development, a header row with two header
        /// cells, then four data rows. Each data row puts confirmed diagnosis N in the left column
        /// and suspected diagnosis N in the right.
        /// </summary>
        private void InsertLevel1CDAForDiagnosis(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection, System.Xml.XmlDocument pCDA) {
            // textnode
            var vTextNodeInSection = pSection["section"]["text"];

            // create table for Gesamteindruck beurteilung
            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            // The body is created before any row, so the Gesamteindruck row, the header row and
            // the four data rows all end up in this one tbody in the order they are appended.
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);

            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Gesamteindruck: Kind altersgemaess entwickelt",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyGesamteindruck.ToString()), vTableBody, pCDA);

            // create table row with table headers (bold)
            var vTableTempRow = MutterKindPaket.CDAWriterHelper.CreateTableRow(pCDA);
            // The header row is built by hand from CreateTableRow and CreateTableHeader so that
            // both column titles sit side by side in a single row.
            var vTableTempRowHeader = MutterKindPaket.CDAWriterHelper.CreateTableHeader("Gesicherte Diagnosen (ICD)", pCDA);
            vTableTempRow.AppendChild(vTableTempRowHeader);
            // Reusing the variable is harmless here, because the first header cell is already
            // appended to the row.
            vTableTempRowHeader = MutterKindPaket.CDAWriterHelper.CreateTableHeader(
                "Abzuklaerende Verdachtsdiagnosen (Klartext oder ICD)", pCDA);
            vTableTempRow.AppendChild(vTableTempRowHeader);
            // The header row is added after the Gesamteindruck row, so that yes/no row stays above
            // the two-column part.
            vTableBody.AppendChild(vTableTempRow);

            // table data text
            vTableTempRow = MutterKindPaket.CDAWriterHelper.CreateTableRow(pCDA);
            // vTableCell is reused for every cell. Each branch creates a new element, and it is
            // appended before the variable is overwritten.
            System.Xml.XmlElement vTableCell;
            // A cell shows "code (text)" only when the code is neither null nor empty. The text
            // field is not checked, so code "X" with null text gives "X ()". Otherwise an empty
            // cell is written, which keeps two cells per row so the columns stay aligned.
            if (pU8.U8BodyGesicherteDiagnose1 != null && !string.Empty.Equals(pU8.U8BodyGesicherteDiagnose1)) {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU8.U8BodyGesicherteDiagnose1 + " (" + pU8.U8BodyGesicherteDiagnoseText1 + ")", pCDA);
            } else {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            vTableTempRow.AppendChild(vTableCell);
            // The suspected diagnosis in the right column follows the same rule as the confirmed
            // one on the left.
            if (pU8.U8BodyVerdachtsdiagnose1 != null && !string.Empty.Equals(pU8.U8BodyVerdachtsdiagnose1)) {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU8.U8BodyVerdachtsdiagnose1 + " (" + pU8.U8BodyVerdachtsdiagnoseText1 + ")", pCDA);
            } else {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            vTableTempRow.AppendChild(vTableCell);
            // The row is appended only after both cells have been added, so the left/right order
            // within the row matches the two header cells.
            vTableBody.AppendChild(vTableTempRow);

            // Rows 2 to 4 repeat the same logic for index 2, 3 and 4. There are always four data
            // rows, even when every diagnosis field is null or empty.
            vTableTempRow = MutterKindPaket.CDAWriterHelper.CreateTableRow(pCDA);
            if (pU8.U8BodyGesicherteDiagnose2 != null && !string.Empty.Equals(pU8.U8BodyGesicherteDiagnose2)) {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU8.U8BodyGesicherteDiagnose2 + " (" + pU8.U8BodyGesicherteDiagnoseText2 + ")", pCDA);
            } else {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            vTableTempRow.AppendChild(vTableCell);
            if (pU8.U8BodyVerdachtsdiagnose2 != null && !string.Empty.Equals(pU8.U8BodyVerdachtsdiagnose2)) {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU8.U8BodyVerdachtsdiagnose2 + " (" + pU8.U8BodyVerdachtsdiagnoseText2 + ")", pCDA);
            } else {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            vTableTempRow.AppendChild(vTableCell);
            vTableBody.AppendChild(vTableTempRow);

            // Third pair: confirmed diagnosis 3 on the left, suspected diagnosis 3 on the right,
            // with the same null or empty rule.
            vTableTempRow = MutterKindPaket.CDAWriterHelper.CreateTableRow(pCDA);
            if (pU8.U8BodyGesicherteDiagnose3 != null && !string.Empty.Equals(pU8.U8BodyGesicherteDiagnose3)) {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU8.U8BodyGesicherteDiagnose3 + " (" + pU8.U8BodyGesicherteDiagnoseText3 + ")", pCDA);
            } else {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            vTableTempRow.AppendChild(vTableCell);
            if (pU8.U8BodyVerdachtsdiagnose3 != null && !string.Empty.Equals(pU8.U8BodyVerdachtsdiagnose3)) {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU8.U8BodyVerdachtsdiagnose3 + " (" + pU8.U8BodyVerdachtsdiagnoseText3 + ")", pCDA);
            } else {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            vTableTempRow.AppendChild(vTableCell);
            vTableBody.AppendChild(vTableTempRow);

            // Fourth and last pair. No fifth row exists, so the table shows at most four diagnoses
            // per column.
            vTableTempRow = MutterKindPaket.CDAWriterHelper.CreateTableRow(pCDA);
            if (pU8.U8BodyGesicherteDiagnose4 != null && !string.Empty.Equals(pU8.U8BodyGesicherteDiagnose4)) {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU8.U8BodyGesicherteDiagnose4 + " (" + pU8.U8BodyGesicherteDiagnoseText4 + ")", pCDA);
            } else {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            vTableTempRow.AppendChild(vTableCell);
            if (pU8.U8BodyVerdachtsdiagnose4 != null && !string.Empty.Equals(pU8.U8BodyVerdachtsdiagnose4)) {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU8.U8BodyVerdachtsdiagnose4 + " (" + pU8.U8BodyVerdachtsdiagnoseText4 + ")", pCDA);
            } else {
                vTableCell = MutterKindPaket.CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            vTableTempRow.AppendChild(vTableCell);
            vTableBody.AppendChild(vTableTempRow);

            // fill table
            vTable.AppendChild(vTableBody);

            // add to textnode in section
            vTextNodeInSection.AppendChild(vTable);
        }

        /// <summary>
        /// Builds a caption-less table with the two vaccination flags and the next appointment
        /// date, using the same section/text lookup rule as the other Level1 methods.
        /// </summary>
        private void InsertLevel1CDAForImpfungen(Beo.MutterKindPaket.U8BO pU8, System.Xml.XmlElement pSection, System.Xml.XmlDocument pCDA) {
            // textnode
            var vTextNodeInSection = pSection["section"]["text"];

            var vTable = MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            var vTableBody = MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);

            // Both flags are turned into strings with ToString and mapped by TranslateTruthValue,
            // like every other yes/no row in this class.
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Aufklaerung ueber Impfungen erfolgt",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyAufklaerungUeberImpfungenErfolgt.ToString()),
                vTableBody, pCDA);
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Impfungen altersentsprechend erfolgt",
                Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU8.U8BodyImpfungenErfolgt.ToString()), vTableBody,
                pCDA);
            // The date is formatted with the custom pattern "dd.MM.yyyy": two-digit day and month
            // and a four-digit year, separated by literal dots. A date on the 5th of March prints
            // as "05.03." followed by the year.
            MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Imfptermin vereinbart",
                pU8.U8BodyNaechsterImpftermin.ToString("dd.MM.yyyy"), vTableBody, pCDA);

            // fill table
            vTable.AppendChild(vTableBody);

            // add to textnode in section
            vTextNodeInSection.AppendChild(vTable);
        }
        #endregion
    }
}
