/*
 * Builds the U3 parts of a CDA XML document from one U3BO record. Each internal InsertCDAFor…
 * method creates one section through CDAWriterHelper and fills its narrative text with readable
 * tables through a private Level 1 inserter. It then adds the coded entries through
 * CDASectionAWriter, CDASectionBWriter, CDASectionCWriter or CommonWriter, and finally appends the
 * section to the caller's element pSection. The Level 1 inserters and the Create…U3 table builders
 * only produce table markup, and they find their target by walking pSection["section"]["text"], so
 * they depend on the shape of the element that CreateSection returns. The class has no fields and
 * keeps no state between calls. The order in which the caller invokes the section methods is the
 * order in which the sections are appended under pSection.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// Stellt funktionen zum Erzeugen von CDA-Dokumenten für U3
    /// zur Verfügung.
    /// </summary>
    public class CDAWriterU3
    {
        #region Section A
        /// <summary>
        /// Section A: creates the "Erfragte Befunde" section, writes the narrative table, then adds
        /// one coded entry per asked finding. Every writer is called on every run. Whether a false
        /// or empty value still produces an entry is decided inside the CDASectionAWriter methods,
        /// not here.
        /// </summary>
        internal void InsertCDAForErfragteBefunde(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            // Sections A, B and C pass the same template OID and differ only in their code and
            // display text ("ASKFND", "COMCDF", "ADDFND"). Sections D, Diagnosis and Impfung use
            // CreateSectionWithoutTranslationNode instead.
            XmlElement section = CDAWriterHelper.CreateSection("ASKFND",
                "2.16.840.1.113883.3.37.1.9.10.3.1", string.Empty,
                "Erfragte Befunde", "Erfragte Befunde", pCDA);

            // The new element is passed, not pSection, because the Level 1 inserter looks up a
            // "section" child with a "text" child beneath the element it receives.
            InsertLevel1CDAForErfragteBefunde(pU3, section, pCDA);
            // The five entry writers receive the same properties, in the same order, as the rows
            // of InsertLevel1CDAForErfragteBefunde. A new asked finding must be added in both
            // places, or the text and the coded entries drift apart.
            CDASectionAWriter.InsertAKrampfAnfaelle(pU3.U3BodyKrampfanfaelle, section, pCDA);
            CDASectionAWriter.InsertATrinkenSchluckenstoerung(pU3.U3BodyTrinkenSchluckstoerungen, section, pCDA);
            CDASectionAWriter.InsertAAbnormeStuehle(pU3.U3BodyAbnormeStuehle, section, pCDA);
            CDASectionAWriter.InsertASchrillesSchreien(pU3.U3BodySchreitSchrillOderKraftlos, section, pCDA);
            CDASectionAWriter.InsertAReaktionLeiseGeraeusche(pU3.U3BodyReaktionAufLauteGeraeuscheFehlt, section, pCDA);
            
            // The section is attached only after all writers have run. If any writer throws,
            // pSection is left without this section.
            pSection.AppendChild(section);
        }
        #endregion

        #region Section B
        /// <summary>
        /// Section B: the examination findings. The narrative text gets fourteen captioned tables.
        /// Body and skin findings are written straight into the section by CommonWriter, and
        /// abdomen and genital findings by CDASectionBWriter. Chest, skeleton, sense organ and
        /// motor findings are first collected in organizers, which are then attached to the
        /// section.
        /// </summary>
        internal void InsertCDAForErhobeneBefunde(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement section = CDAWriterHelper.CreateSection("COMCDF",
                    "2.16.840.1.113883.3.37.1.9.10.3.1", string.Empty,
                    "Erhobene Befunde", "Erhobene Befunde", pCDA);

            InsertLevel1CDAForErhobeneBefunde(pU3, section, pCDA);
            // Arguments are positional. The fourth value slot receives null because pU3 supplies
            // nothing for it here; how a null slot is rendered is up to CommonWriter.
            CommonWriter.InsertKoerperangabenBefunde(pU3.U3BodyPathologischesKoerpergewicht,
                                        pU3.U3BodyDisproportion, pU3.U3BodyAuffaellGesichtsausdruck, null, section, pCDA);
            // The slot order is CommonWriter's parameter list, not the row order of CreateHautU3.
            // Ikterus is the last value here but the third row there. When adding a skin finding,
            // match each position against the parameter list, since the many null slots make a
            // shifted argument easy to miss.
            CommonWriter.InsertHautBefunde(pU3.U3BodyAuffaelligeBlaesse,
                pU3.U3BodyCyanose,
                pU3.U3BodyPigmentanomalie,
                pU3.U3BodyOedem,
                null,
                pU3.U3BodyHaematom,
                null,
                pU3.U3BodyEntzuendlicheHautveraenderung,
                null,
                null,
                null,
                null,
                null,
                null,
                                       pU3.U3BodyIkterus, section, pCDA);
            // Organizers attached directly to the section are created with "entry". Organizers
            // nested inside another organizer (Extremitaeten, Augen, Mund, Ohren) are created with
            // "component".
            XmlElement organizer = CDAWriterHelper.CreateOrganizer("CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Brustorgane", "entry", pCDA);
            // Unlike the Section A writers, this CDASectionBWriter method takes its target
            // organizer first and the document last. Its sixth argument, the last value slot, is
            // null.
            CDASectionBWriter.InsertHalsHerzBefunde(organizer, pU3.U3BodyStridor,
                pU3.U3BodyStruma,
                pU3.U3BodyHerzgeraeusch,
                pU3.U3BodyHerzaktion,
                pU3.U3BodyFemoralispulsFehlt,
                null,
                                                        pCDA);
            CommonWriter.InsertLungenBefunde(pU3.U3BodyPathAuskultationsbefund,
                pU3.U3BodyDyspnoezeichen,
                organizer, pCDA);
            // Attached only after both the Hals/Herz writer and the Lungen writer have filled it,
            // so the section receives the complete chest group.
            CDAWriterHelper.AddNodeToSection(organizer, section);

            // Abdomen findings have no organizer of their own. The section itself is the target,
            // and it comes first in this argument list. The Hernie flag and its side value are
            // passed separately, so the writer receives the side even when the flag is false.
            CDASectionBWriter.InsertBauchBefunde(section,
                pU3.U3BodyHernie,
                pU3.U3BodyHernieRechtsLinks,
                pU3.U3BodyLebervergroesserung,
                pU3.U3BodyMilzvergroesserung,
                pU3.U3BodyAndererPathBefund,
                pU3.U3BodyNabelveraenderung,
                                        pCDA);
            // Genital findings also go straight into the section. The Hodenhochstand flag and its
            // side are passed separately, and the last value slot is null.
            CDASectionBWriter.InsertGeschlechtsorganeBefunde(section,
                pU3.U3BodyHodenhochstand,
                pU3.U3BodyHodenhochstandRechtsLinks,
                pU3.U3BodyAndereAnomalie,
                null,
                                                          pCDA);
            
            // The skeleton organizer takes the skull, chest/spine and hip findings directly. It
            // takes the limb findings through the nested Extremitaeten organizer built below.
            XmlElement skelett = CDAWriterHelper.CreateOrganizer("SKELET",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Skelettsystem", "entry", pCDA);
            CommonWriter.InsertSchaedelBefunde(pU3.U3BodyPathologischeSchaedelgroesse,
                pU3.U3BodyAuffaelligeKopfform,
                pU3.U3BodyFontanelle, skelett, pCDA);
            // The two trailing value slots are null; only the three properties shown in
            // CreateSkelettsystemBustkorbU3 carry data.
            CDASectionBWriter.InsertBrustkorbBefunde(skelett, 
                pU3.U3BodyVeraenderungDerKopfnickermuskeln, 
                pU3.U3BodyFehlhaltung, 
                pU3.U3BodyDeformierung,
                null,
                null,
                                                     pCDA);

            // As with Hernie and Hodenhochstand, the flag and its right/left value travel as two
            // arguments.
            CDASectionBWriter.InsertHueftgelenkDyspBefunde(skelett,
                pU3.U3BodyDysplasieOderLuxationszeichen,
                pU3.U3BodyDysplasieOderLuxationszeichenRechtsLinks,
                                                        pCDA);
            // Created with "component" because it is nested into skelett through
            // AddNodeToOrganizer rather than attached to the section.
            XmlElement extremitaeten = CDAWriterHelper.CreateOrganizer("EXTREM",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Extremitaeten", "component", pCDA);
            CDASectionBWriter.InsertBAbnGelenkBeweglichkeit(pU3.U3BodyAbnGelenkbeweglichkeit,
                extremitaeten, pCDA);
            CDASectionBWriter.InsertBFehlbildungGliedmassen(pU3.U3BodyFehlbildung,
                extremitaeten, pCDA);
            CDASectionBWriter.InsertBFehlhaltungDeformierungGliedmassen(pU3.U3BodyFehlhaltOderDeformierung,
                extremitaeten, pCDA);
            // Both steps are needed, nesting first and then attaching skelett. If either is left
            // out, the limb entries or the whole skeleton group stay detached from the document
            // tree.
            CDAWriterHelper.AddNodeToOrganizer(extremitaeten, skelett);
            CDAWriterHelper.AddNodeToSection(skelett, section);

            // This organizer holds no findings of its own, only the three nested organizers for
            // eyes, mouth and ears.
            XmlElement sinnesorg = CDAWriterHelper.CreateOrganizer("SNSORG",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Sinnesorgane", "entry", pCDA);
            // Eyes: two findings, motility disorder and anomaly, matching the two rows of
            // CreateSinnesorganeAugenU3.
            XmlElement augen = CDAWriterHelper.CreateOrganizer("EYEFND",
                "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Augen", "component", pCDA);
            CDASectionBWriter.InsertBMotilitaetStoerung(pU3.U3BodyMotilitaetsstoerung, augen, pCDA);
            CDASectionBWriter.InsertBAnomalieAugen(pU3.U3BodyAnomalie, augen, pCDA);
            // Each nested organizer is filled before it is added to sinnesorg, and sinnesorg is
            // attached to the section only after all three have been added.
            CDAWriterHelper.AddNodeToOrganizer(augen, sinnesorg);

            // Mouth: a single finding.
            XmlElement mund = CDAWriterHelper.CreateOrganizer(
                "MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Mund", "component", pCDA);
            CDASectionBWriter.InsertBGrosseZunge(pU3.U3BodyGrosseZunge, mund, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(mund, sinnesorg);

            // Ears: a single finding, the missing acoustic blink reflex.
            XmlElement ohren = CDAWriterHelper.CreateOrganizer(
                "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Ohren", "component", pCDA);
            CDASectionBWriter.InsertBAkustischerBlinzelReflex(pU3.U3BodyAkustBlinzelreflex, ohren, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(ohren, sinnesorg);

            CDAWriterHelper.AddNodeToSection(sinnesorg, section);
            
            // The motor and nervous system organizer is filled by one CommonWriter call and two
            // CDASectionBWriter calls, in that order.
            XmlElement motorik = CDAWriterHelper.CreateOrganizer("MONSFN",
                    "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE",
                    "Motorik und Nervensystem", "entry", pCDA);
            // The second and fifth slots are null. HyperHypotonie, Verhalten and KonstAsymmetrie
            // are the same properties that CreateMotorikUndNervensystemU3 turns into rows.
            CommonWriter.InsertMotorikBefunde(pU3.U3BodyHyperHypotonie,
                null,
                pU3.U3BodyVerhalten,
                pU3.U3BodyKonstAsymmetrie,
                null,
                                                        motorik, pCDA);
            CDASectionBWriter.InsertBPeriphereLaehmung(pU3.U3BodyPeriphereLaehmung, motorik, pCDA);
            CDASectionBWriter.InsertBKopfKontrolle(pU3.U3BodyKopfkontrolleFehlt, motorik, pCDA);
            CDAWriterHelper.AddNodeToSection(motorik, section);

            // Appended last, after all organizers and direct entries are in place, just like
            // Sections A and C.
            pSection.AppendChild(section);
        }
        #endregion

        #region Section C
        /// <summary>
        /// Section C: supplementary information. It follows the same pattern as Section A: create
        /// the section, fill the narrative table, add four coded entries, then append.
        /// </summary>
        internal void InsertCDAForErgaenzendeAngaben(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement section = CDAWriterHelper.CreateSection("ADDFND",
                "2.16.840.1.113883.3.37.1.9.10.3.1", string.Empty,
                "Ergaenzende Angaben", "Ergaenzende Angaben", pCDA);

            InsertLevel1CDAForErgaenzendeAngaben(pU3, section, pCDA);
            // Each CDASectionCWriter method gets one property plus the section as target and the
            // document last.
            CDASectionCWriter.InsertCHueftSonoDurchgefuehrt(pU3.U3BodyHueftsonographieDurchgefuehrt, section, pCDA);
            CDASectionCWriter.InsertCAltersgemaesseErnaehrung(
                pU3.U3BodyKeineAltersgemErnaehrung, section, pCDA);
            CDASectionCWriter.InsertCRachitisProphylNichtEingeleitet(
                pU3.U3BodyRachitisFluoridprophyl, section, pCDA);
            // The parents' dissatisfaction entry receives both the flag and the free-text comment.
            // Whether a comment is written while the flag is false is left to the writer.
            CDASectionCWriter.InsertCElternUnzufrieden(
                pU3.U3BodyElternUnzufrieden, pU3.U3BodyKommentarZuElternUnzufrieden, section, pCDA);

            pSection.AppendChild(section);

        }
        #endregion

        #region Section D
        /// <summary>
        /// Section D: body measurements. The narrative rows show the values with units attached,
        /// while the coded writer receives the raw properties.
        /// </summary>
        internal void InsertCDAForKoerperlicheUntersuchung(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            // The code system is given both as an OID and by the name "LOINC". The fourth argument
            // is empty here, whereas the Diagnosis section passes "Diagnosen" in that position.
            XmlElement section = CDAWriterHelper.CreateSectionWithoutTranslationNode("10210-3",
                "2.16.840.1.113883.6.1", "LOINC", string.Empty, "Koerperliche Untersuchung", pCDA);

            InsertLevel1CDAForKoerperlicheUntersuchung(pU3, section, pCDA);
            // The argument order is weight in grams, length in cm, head circumference in cm, the
            // same order as the rows in InsertLevel1CDAForKoerperlicheUntersuchung.
            CommonWriter.InsertKoerperMasse(pU3.U3BodyKoerpergewichtG, pU3.U3BodyKoerperlaengeCm, pU3.U3BodyKopfumfangCm, section, pCDA);

            pSection.AppendChild(section);
        }
        #endregion

        #region Section Diagnosis

        /// <summary>
        /// Diagnosis section: the overall impression plus up to four confirmed and four suspected
        /// diagnoses.
        /// </summary>
        internal void InsertCDAForDiagnosis(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement section = CDAWriterHelper.CreateSectionWithoutTranslationNode("29308-4",
                "2.16.840.1.113883.6.1", "LOINC", "Diagnosen", "Diagnosen", pCDA);

            InsertLevel1CDAForDiagnosis(pU3, section, pCDA);
            // Only the diagnosis codes are passed, with no U3BodyGesicherteDiagnoseText or
            // U3BodyVerdachtsdiagnoseText values. Those texts therefore appear only in the
            // narrative table built by InsertLevel1CDAForDiagnosis.
            CommonWriter.InsertDiagnose(pU3.U3BodyGesamteindruck,
                          pU3.U3BodyGesicherteDiagnose1,
                          pU3.U3BodyGesicherteDiagnose2,
                          pU3.U3BodyGesicherteDiagnose3,
                          pU3.U3BodyGesicherteDiagnose4,
                          pU3.U3BodyVerdachtsdiagnose1,
                          pU3.U3BodyVerdachtsdiagnose2,
                          pU3.U3BodyVerdachtsdiagnose3,
                          pU3.U3BodyVerdachtsdiagnose4,
                          section, pCDA);

            pSection.AppendChild(section);
        }

        #endregion

        #region Section Impfung

        /// <summary>
        /// Vaccination section: whether vaccination counselling took place and the next vaccination
        /// appointment.
        /// </summary>
        internal void InsertCDAForImpfung(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            // Uses the local code scheme of sections A to C ("INOJOP" with the same OID), but with
            // the no-translation variant and an empty code system name.
            XmlElement section = CDAWriterHelper.CreateSectionWithoutTranslationNode("INOJOP",
                "2.16.840.1.113883.3.37.1.9.10.3.1", string.Empty,
                string.Empty, "Impfung", pCDA);

            InsertLevel1CDAForImpfungen(pU3, section, pCDA);
            // The second slot is null. The appointment is passed as the typed value, while the
            // narrative row shows it as a formatted string.
            CommonWriter.InsertImpfungsAngaben(pU3.U3BodyAufklaerungUeberImpfungenErfolgt,
                null,
                pU3.U3BodyNaechsterImpftermin,
                section, pCDA);

            pSection.AppendChild(section);
        }

        #endregion

        #region Section Sonstiges

        /// <summary>
        /// Creates no section of its own. The remark writer is given pSection itself, so whatever
        /// it adds lands directly under the caller's element, and no narrative table is built here.
        /// </summary>
        internal void InsertCDAForSonstigeBemerkungen(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            CommonWriter.InsertBemerkung(pU3.U3BodyBemerkungen, pSection, pCDA);
        }

        #endregion
        #region Internal Functions

        #region Level 1 Inserter
        /// <summary>
        /// Level 1 text for Section A: a single table without caption, one row per asked finding.
        /// The XmlElement string indexer returns the first child element with that name, or null.
        /// If the element from CreateSection lacks a "section" child with a "text" child, the
        /// chained lookup or the final AppendChild throws a NullReferenceException.
        /// </summary>
        private void InsertLevel1CDAForErfragteBefunde(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            // Despite its name, this variable holds the text element, and the table is appended to
            // it.
            XmlElement section = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            
            // Each row pairs a fixed German label with the translated string form of the property.
            // TranslateTruthValue receives the ToString result, which for a bool is "True" or
            // "False".
            CDAWriterHelper.InsertRowWithHeader("Krampfanfaelle", 
                CodeTranslator.TranslateTruthValue(pU3.U3BodyKrampfanfaelle.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Schwierigkeiten beim Trinken, Schluckstoerungen", 
                CodeTranslator.TranslateTruthValue(pU3.U3BodyTrinkenSchluckstoerungen.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("abnorme Stuehle", 
                CodeTranslator.TranslateTruthValue(pU3.U3BodyAbnormeStuehle.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("schreit schrill oder kraftlos", 
                CodeTranslator.TranslateTruthValue(pU3.U3BodySchreitSchrillOderKraftlos.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Reaktion auf laute Geraeusche fehlt", 
                CodeTranslator.TranslateTruthValue(pU3.U3BodyReaktionAufLauteGeraeuscheFehlt.ToString()), tableBody, pCDA);
            // The body is attached to the table only after all rows are in it, and the table is
            // attached to the text last. Tables here carry no caption, unlike those from the
            // Create…U3 builders.
            table.AppendChild(tableBody);
            section.AppendChild(table);
        }
        /// <summary>
        /// Appends fourteen captioned tables in a fixed order, one per body region. This order is
        /// the reading order of the rendered text and follows the order of the coded groups in
        /// InsertCDAForErhobeneBefunde.
        /// </summary>
        private void InsertLevel1CDAForErhobeneBefunde(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement section = pSection["section"]["text"];
            section.AppendChild(CreateKoerperangabenU3(pU3, pCDA));
            section.AppendChild(CreateHautU3(pU3, pCDA));
            section.AppendChild(CreateBrustorganeHerzU3(pU3, pCDA));
            section.AppendChild(CreateBrustorganeLungeU3(pU3, pCDA));
            section.AppendChild(CreateBauchorganeU3(pU3, pCDA));
            section.AppendChild(CreateGeschlechtsorganeU3(pU3, pCDA));
            section.AppendChild(CreateSkelettsystemSchaedelU3(pU3, pCDA));
            section.AppendChild(CreateSkelettsystemBustkorbU3(pU3, pCDA));
            section.AppendChild(CreateSkelettsystemHueftgelenkeU3(pU3, pCDA));
            section.AppendChild(CreateSkelettsystemExtremitaetenU3(pU3, pCDA));
            section.AppendChild(CreateSinnesorganeAugenU3(pU3, pCDA));
            section.AppendChild(CreateSinnesorganeMundU3(pU3, pCDA));
            section.AppendChild(CreateSinnesorganeOhrenU3(pU3, pCDA));
            section.AppendChild(CreateMotorikUndNervensystemU3(pU3, pCDA));
        }
        /// <summary>
        /// Body data table. The first row uses TranslateWeight on the property itself rather than
        /// on its string form; the other two rows are truth values.
        /// </summary>
        private XmlElement CreateKoerperangabenU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Koerperangaben", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Pathologisches Koerpergewicht",
                CodeTranslator.TranslateWeight(pU3.U3BodyPathologischesKoerpergewicht), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Disproportion",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyDisproportion.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("auffaelliger Gesichtsausdruck",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyAuffaellGesichtsausdruck.ToString()), tableBody, pCDA);

            // In every Create…U3 builder the caption is appended before the body. CDA narrative
            // tables follow the XHTML table model, where the caption must be the first child, so
            // keep this order.
            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Skin table: seven rows, all truth values. Their order differs from the argument order of
        /// the CommonWriter.InsertHautBefunde call.
        /// </summary>
        private XmlElement CreateHautU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Haut", pCDA);

            CDAWriterHelper.InsertRowWithHeader("aufaellige Blaesse",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyAuffaelligeBlaesse.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Cyanose",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyCyanose.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Ikterus",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyIkterus.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Pigmentanomalie",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyPigmentanomalie.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Haematom",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyHaematom.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Oedem",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyOedem.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("entzuendliche Hautveraenderung",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyEntzuendlicheHautveraenderung.ToString()), tableBody, pCDA);

            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Neck/heart table: five truth-value rows, mirroring the five values passed to
        /// CDASectionBWriter.InsertHalsHerzBefunde.
        /// </summary>
        private XmlElement CreateBrustorganeHerzU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Brustorgane (Hals / Herz)", pCDA);
            
            CDAWriterHelper.InsertRowWithHeader("Stridor",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyStridor.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Struma",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyStruma.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Herzgeraeusch",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyHerzgeraeusch.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Herzaktion beschleunigt, verlangsamt, unregelmaessig",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyHerzaktion.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fermoralispuls fehlt",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyFemoralispulsFehlt.ToString()), tableBody, pCDA);

            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Lung table: two truth-value rows.
        /// </summary>
        private XmlElement CreateBrustorganeLungeU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Brustorgane (Lunge)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("path. Auskultationsbefund",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyPathAuskultationsbefund.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Dyspnoezeichen",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyDyspnoezeichen.ToString()), tableBody, pCDA);

            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Abdomen table: five rows. The hernia row depends on a flag; the others are plain truth
        /// values.
        /// </summary>
        private XmlElement CreateBauchorganeU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Bauchorgane", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Nabelveraenderungen",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyNabelveraenderung.ToString()), tableBody, pCDA);
            // When the flag is set, the row shows the translated side from
            // U3BodyHernieRechtsLinks. When it is false, the row shows the fixed text "Nein" and
            // the side value is ignored. Example: Hernie false with a side set still prints
            // "Nein".
            if (pU3.U3BodyHernie)
            {
                CDAWriterHelper.InsertRowWithHeader("Hernie re/li",
                    CodeTranslator.TranslateLateralPosition(pU3.U3BodyHernieRechtsLinks), tableBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hernie re/li",
                    "Nein", tableBody, pCDA);
            }
            CDAWriterHelper.InsertRowWithHeader("Lebervergroesserung",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyLebervergroesserung.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Milzvergroesserung",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyMilzvergroesserung.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("anderer pathologischer Befund",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyAndererPathBefund.ToString()), tableBody, pCDA);
            
            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Genital table: a conditional undescended-testis row and one truth-value row.
        /// </summary>
        private XmlElement CreateGeschlechtsorganeU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Geschlechtsorgane", pCDA);

            // Same pattern as the hernia row. The side is translated only when
            // U3BodyHodenhochstand is true; otherwise the row reads "Nein".
            if (pU3.U3BodyHodenhochstand)
            {
                CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li",
                    CodeTranslator.TranslateLateralPosition(pU3.U3BodyHodenhochstandRechtsLinks), tableBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li",
                    "Nein", tableBody, pCDA);
            }
            CDAWriterHelper.InsertRowWithHeader("andere Anomalie",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyAndereAnomalie.ToString()), tableBody, pCDA);

            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Skull table. Schaedelgroesse goes through TranslateCraniumValue with the property
        /// itself, not a truth value; the other two rows are flags.
        /// </summary>
        private XmlElement CreateSkelettsystemSchaedelU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Schaedel)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Schaedelgroesse",
                CodeTranslator.TranslateCraniumValue(pU3.U3BodyPathologischeSchaedelgroesse), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("auffaellige Kopfform",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyAuffaelligeKopfform.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fontanelle geschlossen oder vorgewoelbt",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyFontanelle.ToString()), tableBody, pCDA);

            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Chest/spine table: three truth-value rows, matching the three non-null values passed to
        /// CDASectionBWriter.InsertBrustkorbBefunde.
        /// </summary>
        private XmlElement CreateSkelettsystemBustkorbU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Bustkorb / Wirbelsaeule)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("einseitige Veraenderung der Kopfnickermuskeln",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyVeraenderungDerKopfnickermuskeln.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fehlhaltung",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyFehlhaltung.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Deformierung",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyDeformierung.ToString()), tableBody, pCDA);

            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Hip table: one row only, which either shows the translated side or reads "Nein".
        /// </summary>
        private XmlElement CreateSkelettsystemHueftgelenkeU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Hueftgelenke)", pCDA);

            // The side from U3BodyDysplasieOderLuxationszeichenRechtsLinks is used only when the
            // flag is true.
            if (pU3.U3BodyDysplasieOderLuxationszeichen)
            {
                CDAWriterHelper.InsertRowWithHeader("Dysplasie- oder Luxationszeichen re/li",
                    CodeTranslator.TranslateLateralPosition(pU3.U3BodyDysplasieOderLuxationszeichenRechtsLinks), tableBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Dysplasie- oder Luxationszeichen re/li",
                    "Nein", tableBody, pCDA);
            }

            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Limb table: three truth-value rows, the same three properties written into the
        /// Extremitaeten organizer.
        /// </summary>
        private XmlElement CreateSkelettsystemExtremitaetenU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Extremitaeten)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("abn. Gelenkbeweglichkeit",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyAbnGelenkbeweglichkeit.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fehlbildung",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyFehlbildung.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fehlhaltung oder Deformierung",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyFehlhaltOderDeformierung.ToString()), tableBody, pCDA);

            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Eye table: two truth-value rows.
        /// </summary>
        private XmlElement CreateSinnesorganeAugenU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Sinnesorgane (Augen)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Motilitaetsstoerung",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyMotilitaetsstoerung.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Anomalie",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyAnomalie.ToString()), tableBody, pCDA);

            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Mouth table: one truth-value row.
        /// </summary>
        private XmlElement CreateSinnesorganeMundU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Sinnesorgane (Mund)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("grosse Zunge",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyGrosseZunge.ToString()), tableBody, pCDA);
            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Ear table: one truth-value row.
        /// </summary>
        private XmlElement CreateSinnesorganeOhrenU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Sinnesorgane (Ohren)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("akustischer Blinzelreflex auf Haendeklatschen fehlt",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyAkustBlinzelreflex.ToString()), tableBody, pCDA);

            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }
        /// <summary>
        /// Motor and nervous system table: five rows. The first two use their own translators, and
        /// the last three are truth values.
        /// </summary>
        private XmlElement CreateMotorikUndNervensystemU3(U3BO pU3, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement tableCaption = CDAWriterHelper.CreateCaption("Motorik und Nervensystem", pCDA);

            // TranslateBoodPressureQuality and TranslateReactionPattern receive the properties
            // themselves, not their string form. A change to those property types must be matched
            // in CodeTranslator.
            CDAWriterHelper.InsertRowWithHeader("Blutdruck, qualitativ",
                CodeTranslator.TranslateBoodPressureQuality(pU3.U3BodyHyperHypotonie), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Pathologisches motorisches Reaktionsmuster",
                CodeTranslator.TranslateReactionPattern(pU3.U3BodyVerhalten), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("konstante Asymmetrie von Tonus, Bewegungen, Reflexen",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyKonstAsymmetrie.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Periphere Laehmung",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyPeriphereLaehmung.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Kopfkontrolle fehlt",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyKopfkontrolleFehlt.ToString()), tableBody, pCDA);
            
            table.AppendChild(tableCaption);
            table.AppendChild(tableBody);
            return table;
        }

        /// <summary>
        /// Level 1 text for Section C: a single table of four flags followed by the free-text
        /// comment row.
        /// </summary>
        private void InsertLevel1CDAForErgaenzendeAngaben(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement section = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader("Hueftsonographie durchgefuehrt",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyHueftsonographieDurchgefuehrt.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("keine Altersgemaesse Ernaehrung",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyKeineAltersgemErnaehrung.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Rachitis/Fluoridprophyl. nicht eingeleitet",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyRachitisFluoridprophyl.ToString()), tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Eltern unzufrieden mit Entwicklung und Verhalten des Kindes",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyElternUnzufrieden.ToString()), tableBody, pCDA);
            // This row is always written, even when U3BodyElternUnzufrieden is false. It shows the
            // comment untranslated, so an empty comment gives a row with an empty value.
            CDAWriterHelper.InsertRowWithHeader("Eltern unzufrieden mit Entwicklung und Verhalten des Kindes, weil:",
                pU3.U3BodyKommentarZuElternUnzufrieden, tableBody, pCDA);

            table.AppendChild(tableBody);
            section.AppendChild(table);
        }

        /// <summary>
        /// Level 1 text for Section D: three measurement rows.
        /// </summary>
        private void InsertLevel1CDAForKoerperlicheUntersuchung(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement section = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);

            // The value and unit are joined by string concatenation. Example: a weight of 3500
            // gives "3500 g". No rounding or formatting is applied here.
            CDAWriterHelper.InsertRowWithHeader("Koerpergewicht",
                pU3.U3BodyKoerpergewichtG + " g", tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Koerperlaenge",
                pU3.U3BodyKoerperlaengeCm + " cm", tableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Kopfumfang",
                pU3.U3BodyKopfumfangCm + " cm", tableBody, pCDA);

            table.AppendChild(tableBody);
            section.AppendChild(table);
        }

        /// <summary>
        /// Level 1 text for the Diagnosis section. After a single row for the overall impression,
        /// it adds a header row and then four rows. Row n pairs confirmed diagnosis n with
        /// suspected diagnosis n in two columns.
        /// </summary>
        private void InsertLevel1CDAForDiagnosis(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement section = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader("Gesamteindruck: Kind altersgemaess entwickelt",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyGesamteindruck.ToString()), tableBody, pCDA);

            // The header row is built by hand from two header cells, because InsertRowWithHeader
            // is used only for label/value pairs.
            XmlElement row = CDAWriterHelper.CreateTableRow(pCDA);
            XmlElement cell = CDAWriterHelper.CreateTableHeader(
                "Gesicherte Diagnosen (ICD)", pCDA);
            row.AppendChild(cell);
            cell = CDAWriterHelper.CreateTableHeader(
                "Abzuklaerende Verdachtsdiagnosen (Klartext oder ICD)", pCDA);
            row.AppendChild(cell);
            tableBody.AppendChild(row);

            row = CDAWriterHelper.CreateTableRow(pCDA);
            // Only the code is checked, for null and for being empty. The text is not checked, and
            // C# concatenation treats a null string as empty. Example: code "X1" with a null text
            // gives "X1 ()".
            if (pU3.U3BodyGesicherteDiagnose1 != null && !(string.Empty.Equals(pU3.U3BodyGesicherteDiagnose1)))
            {
                cell = CDAWriterHelper.CreateTableCell(pU3.U3BodyGesicherteDiagnose1 + " (" + pU3.U3BodyGesicherteDiagnoseText1 + ")", pCDA);
            }
            else
            {
                // An empty cell is still added, so each row always has two cells and the suspected
                // diagnosis stays in the second column.
                cell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            row.AppendChild(cell);
            // Same rule for suspected diagnosis 1: "code (text)" when the code is non-empty,
            // otherwise an empty cell.
            if (pU3.U3BodyVerdachtsdiagnose1 != null && !(string.Empty.Equals(pU3.U3BodyVerdachtsdiagnose1)))
            {
                cell = CDAWriterHelper.CreateTableCell(pU3.U3BodyVerdachtsdiagnose1 + " (" + pU3.U3BodyVerdachtsdiagnoseText1 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            row.AppendChild(cell);
            tableBody.AppendChild(row);

            // Pair 2, built exactly like pair 1. All four rows are always written, even when every
            // code is empty.
            row = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU3.U3BodyGesicherteDiagnose2 != null && !(string.Empty.Equals(pU3.U3BodyGesicherteDiagnose2)))
            {
                cell = CDAWriterHelper.CreateTableCell(pU3.U3BodyGesicherteDiagnose2 + " (" + pU3.U3BodyGesicherteDiagnoseText2 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            row.AppendChild(cell);
            if (pU3.U3BodyVerdachtsdiagnose2 != null && !(string.Empty.Equals(pU3.U3BodyVerdachtsdiagnose2)))
            {
                cell = CDAWriterHelper.CreateTableCell(pU3.U3BodyVerdachtsdiagnose2 + " (" + pU3.U3BodyVerdachtsdiagnoseText2 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            row.AppendChild(cell);
            tableBody.AppendChild(row);

            // Pair 3, same rules as pair 1.
            row = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU3.U3BodyGesicherteDiagnose3 != null && !(string.Empty.Equals(pU3.U3BodyGesicherteDiagnose3)))
            {
                cell = CDAWriterHelper.CreateTableCell(pU3.U3BodyGesicherteDiagnose3 + " (" + pU3.U3BodyGesicherteDiagnoseText3 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            row.AppendChild(cell);
            if (pU3.U3BodyVerdachtsdiagnose3 != null && !(string.Empty.Equals(pU3.U3BodyVerdachtsdiagnose3)))
            {
                cell = CDAWriterHelper.CreateTableCell(pU3.U3BodyVerdachtsdiagnose3 + " (" + pU3.U3BodyVerdachtsdiagnoseText3 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            row.AppendChild(cell);
            tableBody.AppendChild(row);

            // Pair 4, same rules as pair 1.
            row = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU3.U3BodyGesicherteDiagnose4 != null && !(string.Empty.Equals(pU3.U3BodyGesicherteDiagnose4)))
            {
                cell = CDAWriterHelper.CreateTableCell(pU3.U3BodyGesicherteDiagnose4 + " (" + pU3.U3BodyGesicherteDiagnoseText4 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            row.AppendChild(cell);
            if (pU3.U3BodyVerdachtsdiagnose4 != null && !(string.Empty.Equals(pU3.U3BodyVerdachtsdiagnose4)))
            {
                cell = CDAWriterHelper.CreateTableCell(pU3.U3BodyVerdachtsdiagnose4 + " (" + pU3.U3BodyVerdachtsdiagnoseText4 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            row.AppendChild(cell);
            tableBody.AppendChild(row);

            table.AppendChild(tableBody);
            section.AppendChild(table);
        }

        /// <summary>
        /// Level 1 text for the vaccination section: the counselling flag and the appointment.
        /// </summary>
        private void InsertLevel1CDAForImpfungen(U3BO pU3, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement section = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader("Aufklaerung ueber Impfungen erfolgt",
                CodeTranslator.TranslateTruthValue(pU3.U3BodyAufklaerungUeberImpfungenErfolgt.ToString()), tableBody, pCDA);
            // The custom format gives a two-digit day, a two-digit month and a four-digit year,
            // separated by literal dots. The appointment value is always formatted, with no check
            // for an empty or default value.
            CDAWriterHelper.InsertRowWithHeader("Imfptermin vereinbart",
                pU3.U3BodyNaechsterImpftermin.ToString("dd.MM.yyyy"), tableBody, pCDA);

            table.AppendChild(tableBody);
            section.AppendChild(table);
        }

        #endregion
        #endregion
    }
}
