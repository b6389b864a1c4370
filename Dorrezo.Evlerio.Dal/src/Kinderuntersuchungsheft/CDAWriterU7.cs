/*
 * Converts one U7 examination record (U7BO) into CDA XML. Each internal InsertCDAFor… method
 * builds one section: it creates the section element, fills its text element with human-readable
 * tables, adds coded entries through the shared section writers, and finally appends the section
 * to the caller's parent element. The private level-1 helpers read the same U7BO properties that
 * the coded calls use. Every node is created from the one XmlDocument passed in and attached with
 * AppendChild, so the order in which the caller invokes the section methods is the order of the
 * sections in the output. The class has no fields; all context arrives through parameters.
 */
namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    using System;
    using System.Xml;
    using Beo.MutterKindPaket;
    using MutterKindPaket;

    /// <summary>
    /// Writer for the U7 sections. It has no fields, so one instance can be reused for any number
    /// of records, and concurrent calls share nothing but their arguments.
    /// </summary>
    public class CDAWriterU7
    {


        /// <summary>
        /// Builds the reported-findings section. The narrative table comes first, then one coded
        /// entry per finding, in the same ten-item order as the table rows. Everything is assembled
        /// inside the new section element before that element is attached to pSection.
        /// </summary>
        internal void InsertCDAForErfragteBefunde(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement entry;
            // CreateSection must return a wrapper that contains a section element with a text
            // child. The level-1 helper reaches that text through pSection["section"]["text"] and
            // would throw NullReferenceException if either child were missing.
            entry = CDAWriterHelper.CreateSection("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "", "Erfragte Befunde", "Erfragte Befunde", pCDA);
            // The narrative is filled before the coded entries are added. All calls here take
            // entry, the new wrapper, rather than pSection.
            InsertLevel1CDAForErfragteBefunde(pU7, entry, pCDA);
            CDASectionAWriter.InsertAKrampfAnfaelle(pU7.U7BodyKrampfanfaelle, entry, pCDA);
            CDASectionAWriter.InsertASchluckstoerung(pU7.U7BodyTrinkenSchluckstoerungen, entry, pCDA);
            CDASectionAWriter.InsertAAbnormeStuehle(pU7.U7BodyAbnormeStuehle, entry, pCDA);
            CDASectionAWriter.InsertAMiktionsstoerung(pU7.U7BodyMiktionsstoerungen, entry, pCDA);
            CDASectionAWriter.InsertAInfectedOften(pU7.U7BodyGehaeufteInfektionen, entry, pCDA);
            CDASectionAWriter.InsertAAltersgemaesseSprache(pU7.U7BodyAltersgemaesseSpracheFehlt, entry, pCDA);
            CDASectionAWriter.InsertAAltersgemaesseSprachverstaendnis(pU7.U7BodySprachverstaendnisFehlt, entry, pCDA);
            CDASectionAWriter.InsertAVerhaltensauffaelligkeiten(pU7.U7BodyVerhaltensauffaelligkeiten, entry, pCDA);
            CDASectionAWriter.InsertAErsteSchritte(pU7.U7BodyErsteSchritteNach15Lebensmonat, entry, pCDA);
            CDASectionAWriter.InsertATreppenSteigen(pU7.U7BodyTreppensteigen, entry, pCDA);
            // Attaching happens last, so an exception in any helper above leaves pSection
            // unchanged.
            pSection.AppendChild(entry);
        }

        /// <summary>
        /// Builds the examined-findings section. Coded output is grouped into organizers. Top-level
        /// organizers are created with the "entry" argument and added to the section with
        /// AddNodeToSection. Nested ones are created with "component" and added to their parent
        /// with AddNodeToOrganizer. Each nested organizer is filled before it is attached, and a
        /// parent joins the section only after all its children, so the tree is built bottom-up and
        /// append order fixes the output order.
        /// </summary>
        internal void InsertCDAForErhobeneBefunde(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement entry;
            entry = CDAWriterHelper.CreateSection("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", "", "Erhobene Befunde", "Erhobene Befunde", pCDA);
            InsertLevel1CDAForErhobeneBefunde(pU7, entry, pCDA);

            // Body-measure and skin findings go straight into the section, without an organizer.
            // Null fills the CommonWriter argument slots for which this form passes no U7
            // property.
            CommonWriter.InsertKoerperangabenBefunde(pU7.U7BodyPathologischesKoerpergewicht, pU7.U7BodyDisproportion, null, pU7.U7BodyPathologischeKoerpergroesse, entry, pCDA);
            CommonWriter.InsertHautBefunde(pU7.U7BodyAuffaelligeBlaesse, pU7.U7BodyCyanose, pU7.U7BodyPigmentanomalie, null, pU7.U7BodyHaematom, pU7.U7BodyErnsteVerletzungsfolge, pU7.U7BodyHautveraenderung, entry, pCDA);

            // The chest-organ group first receives the neck/heart component and then the lung
            // findings, so the component comes first among its children.
            XmlElement brustorgane = CDAWriterHelper.CreateOrganizer("CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Brustorgane", "entry", pCDA);
            XmlElement halsUndHerz = CDAWriterHelper.CreateOrganizer("NCKHRT", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Hals / Herz", "component", pCDA);

            // These five findings go into the nested neck/heart organizer, not into the section.
            CDASectionBWriter.InsertBStruma(pU7.U7BodyStruma, halsUndHerz, pCDA);
            CDASectionBWriter.InsertBLageUnabhaenigeHerzgeraeusche(pU7.U7BodyLageunabhaengigeHerzgeraeusch, halsUndHerz, pCDA);
            CDASectionBWriter.InsertBHerzAktion(pU7.U7BodyHerzaktion, halsUndHerz, pCDA);
            CDASectionBWriter.InsertBHebendVerlagertHerzspitzenstoss(pU7.U7BodyHerzspitzenstoss, halsUndHerz, pCDA);
            CDASectionBWriter.InsertBFemoralisPuls(pU7.U7BodyFemoralispulsFehlt, halsUndHerz, pCDA);

            // This must run after the five heart findings above and before the lung call, because
            // that sequence fixes the child order inside brustorgane.
            CDAWriterHelper.AddNodeToOrganizer(halsUndHerz, brustorgane);

            // Only auscultation and dyspnoea come from the record; the two middle slots are null.
            CommonWriter.InsertLungenBefunde(pU7.U7BodyPathAuskultationsbefund, null, null, pU7.U7BodyDyspnoezeichenBeiBelastung, brustorgane, pCDA);

            CDAWriterHelper.AddNodeToSection(brustorgane, entry);

            // Abdominal and genital findings take the section itself as their first argument and
            // write directly into it. They therefore land between the chest and skeleton
            // organizers.
            CDASectionBWriter.InsertBauchBefunde(entry, pU7.U7BodyHernie, pU7.U7BodyHernieRechtsLinks, pU7.U7BodyLebervergroesserung, pU7.U7BodyMilzvergroesserung, pU7.U7BodyAndererPathBefund, pCDA);
            CDASectionBWriter.InsertGeschlechtsorganeBefunde(entry, pU7.U7BodyHodenhochstand, pU7.U7BodyHodenhochstandRechtsLinks, pU7.U7BodyAndereAnomalie, null, pCDA);

            // Skeleton group: the skull is a nested component, while thorax and limb findings are
            // written directly into the skeleton organizer after it.
            XmlElement skelettsystem = CDAWriterHelper.CreateOrganizer("SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Skelettsystem", "entry", pCDA);
            XmlElement schaedel = CDAWriterHelper.CreateOrganizer("CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Schaedel", "component", pCDA);

            // Head circumference is the only finding in the skull component.
            CDASectionBWriter.InsertBAbnormerKopfumfang(pU7.U7BodyAbnormalerKopfumfang, schaedel, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(schaedel, skelettsystem);

            // Only the malformation-or-posture value is passed; the other four value slots are
            // null.
            CDASectionBWriter.InsertBrustkorbBefunde(skelettsystem, null, null, null, pU7.U7BodyFehlbildungOderFehlhaltung, null, pCDA);
            CommonWriter.InsertGliedmassenXBeineBefunde(pU7.U7BodyXBeineOderOBeine, skelettsystem, pCDA);

            CDAWriterHelper.AddNodeToSection(skelettsystem, entry);

            // Sense-organ group, built in this order: eyes, mouth, nose, ears.
            XmlElement sinnesorgane = CDAWriterHelper.CreateOrganizer("SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Sinnesorgane", "entry", pCDA);
            XmlElement augen = CDAWriterHelper.CreateOrganizer("EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Augen", "component", pCDA);

            // Each lateral finding passes its yes/no flag together with its side value.
            CDASectionBWriter.InsertBSchielen(pU7.U7BodySchielen, pU7.U7BodySchielenRechtsLinks, augen, pCDA);
            CDASectionBWriter.InsertBAuffKopfhaltungFixieren(pU7.U7BodyAuffaelligeKopfhaltung, augen, pCDA);
            CDASectionBWriter.InsertBSehschwaeche(pU7.U7BodySehschwaecheOderBlindheit, pU7.U7BodySehschwaecheOderBlindheitRechtsLinks, augen, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(augen, sinnesorgane);

            XmlElement mund = CDAWriterHelper.CreateOrganizer("MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Mund", "component", pCDA);

            CDASectionBWriter.InsertBKaries(pU7.U7BodyKaries, mund, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(mund, sinnesorgane);

            // Nose has no nested organizer, so its finding is added directly to sinnesorgane,
            // after the mouth component and before the ears.
            CommonWriter.InsertNasenBefunde(pU7.U7BodyBehinderteNasenatmung, sinnesorgane, pCDA);

            XmlElement ohren = CDAWriterHelper.CreateOrganizer("EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Ohren", "component", pCDA);

            CDASectionBWriter.InsertBHoerReaktion(pU7.U7BodyHoerreaktionFehlt, pU7.U7BodyHoerreaktionFehltRechtsLinks, ohren, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(ohren, sinnesorgane);

            // Sinnesorgane is attached only after the ears component, its last child, has been
            // added.
            CDAWriterHelper.AddNodeToSection(sinnesorgane, entry);


            // Motor and nervous-system findings use a single organizer with no nesting. The three
            // B-writer findings come before the CommonWriter motor block.
            XmlElement motorikUndNervensystem = CDAWriterHelper.CreateOrganizer("MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Motorik und Nervensystem", "entry", pCDA);

            CDASectionBWriter.InsertBFreiesgehen(pU7.U7BodyFreiesGehen, motorikUndNervensystem, pCDA);
            CDASectionBWriter.InsertBFreiesBuecken(pU7.U7BodyFreiesBuecken, motorikUndNervensystem, pCDA);
            CDASectionBWriter.InsertBGezieltesGreifenDaumen(pU7.U7BodyGezieltesGreifenMitDaumen, motorikUndNervensystem, pCDA);

            // The first and third slots are null; tone, asymmetry and movement pattern come from
            // the record.
            CommonWriter.InsertMotorikBefunde(null, pU7.U7BodyHyperHypotonie, null, pU7.U7BodyKonstanteAsymmetrie, pU7.U7BodyBewegung, motorikUndNervensystem, pCDA);
            // This is the last organizer, and the whole section is appended to pSection right
            // after it.
            CDAWriterHelper.AddNodeToSection(motorikUndNervensystem, entry);
            pSection.AppendChild(entry);
        }

        /// <summary>
        /// Builds the supplementary-information section: one narrative table, then a single coded
        /// call that carries the flags together with their free-text comments.
        /// </summary>
        internal void InsertCDAForErgaenzendeAngaben(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement entry;
            entry = CDAWriterHelper.CreateSection("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "", "Ergaenzende Angaben", "Ergaenzende Angaben", pCDA);
            InsertLevel1CDAForErgaenzendeAngaben(pU7, entry, pCDA);
            // The first two value slots are null. The parent-dissatisfaction flag and the
            // previous-screening flag are each followed by their comment, and the fluoride flag
            // comes last. The narrative table lists the fluoride flag first.
            CDASectionCWriter.InsertErgaenzendeAngaben(entry, null, null, pU7.U7BodyElternUnzufrieden, pU7.U7BodyKommentarZuElternUnzufrieden, pU7.U7BodyFrueherkennungsuntersuchung, pU7.U7BodyKommentarZuFrueherkennung, pU7.U7BodyFluoridprophylNichtFortgefuehrt, pCDA);
            pSection.AppendChild(entry);
        }

        /// <summary>
        /// Builds the physical-examination section under a LOINC code. The narrative lists the
        /// measurements, and CommonWriter adds them as coded weight, length and head circumference.
        /// </summary>
        internal void InsertCDAForKoerperlicheUntersuchung(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement entry;
            // LOINC 10210-3: Physical findings
            entry = CDAWriterHelper.CreateSectionWithoutTranslationNode("10210-3", "2.16.840.1.113883.6.1", "LOINC", "", "Koerperliche Untersuchung", pCDA);
            // The narrative table concatenates units onto the values, while the coded call below
            // receives the raw values.
            InsertLevel1CDAForKoerperlicheUntersuchung(pU7, entry, pCDA);

            // Weight is passed in grams and both lengths in centimetres, the same units the
            // narrative table appends.
            CommonWriter.InsertKoerperMasse(pU7.U7BodyKoerpergewichtG ?? null, pU7.U7BodyKoerperlaengeCm ?? null, pU7.U7BodyKopfumfangCm ?? null, entry, pCDA);
            pSection.AppendChild(entry);
        }

        /// <summary>
        /// Builds the diagnoses section. InsertDiagnose receives the overall impression plus the
        /// four confirmed and four suspected diagnosis codes. The free-text companions of those
        /// codes appear only in the narrative table.
        /// </summary>
        internal void InsertCDAForDiagnosis(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement entry;
            // Uses LOINC code 29308-4 with the LOINC code-system OID. Here the display text fills
            // both of the last two string slots, whereas the physical-examination section leaves
            // the first of them empty.
            entry = CDAWriterHelper.CreateSectionWithoutTranslationNode("29308-4", "2.16.840.1.113883.6.1", "LOINC", "Diagnosen", "Diagnosen", pCDA);
            InsertLevel1CDAForDiagnosis(pU7, entry, pCDA);
            CommonWriter.InsertDiagnose(pU7.U7BodyGesamteindruck, pU7.U7BodyGesicherteDiagnose1, pU7.U7BodyGesicherteDiagnose2, pU7.U7BodyGesicherteDiagnose3, pU7.U7BodyGesicherteDiagnose4, pU7.U7BodyVerdachtsdiagnose1, pU7.U7BodyVerdachtsdiagnose2, pU7.U7BodyVerdachtsdiagnose3, pU7.U7BodyVerdachtsdiagnose4, entry, pCDA);
            pSection.AppendChild(entry);
        }

        /// <summary>
        /// Builds the vaccination section: the counselling flag, the age-appropriate-vaccination
        /// flag and the next appointment, shown in a table and then coded.
        /// </summary>
        internal void InsertCDAForImpfungen(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement entry;
            entry = CDAWriterHelper.CreateSectionWithoutTranslationNode("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", "", "", "Impfung", pCDA);
            InsertLevel1CDAForImpfungen(pU7, entry, pCDA);
            CommonWriter.InsertImpfungsAngaben(pU7.U7BodyAufklaerungUeberImpfungenErfolgt, pU7.U7BodyImpfungenErfolgt, pU7.U7BodyNaechsterImpftermin, entry, pCDA);
            pSection.AppendChild(entry);
        }

        /// <summary>
        /// Unlike the other section methods, this one creates no section of its own. CommonWriter
        /// writes the remarks straight into the element the caller passes, so pSection must already
        /// be the intended target. Being protected internal, it can also be called from derived
        /// classes.
        /// </summary>
        protected internal void InsertCDAForSonstigeBemerkungen(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            CommonWriter.InsertBemerkung(pU7.U7BodyBemerkungen, pSection, pCDA);
        }



        // level 1 sections

        private void InsertLevel1CDAForErfragteBefunde(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            // Takes the wrapper's first section child and that element's first text child. Both
            // must exist, because the XmlElement indexer returns null for a missing child and the
            // chained access would then throw.
            XmlElement text = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);

            // Each yes/no value is passed as its ToString() form to TranslateTruthValue, whose
            // result becomes the row's value cell. The rows follow the order of the coded entries
            // in InsertCDAForErfragteBefunde.
            CDAWriterHelper.InsertRowWithHeader("Krampfanfaelle", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyKrampfanfaelle.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Schwierigkeiten beim Trinken und Essen, Erbrechen, Schluckstoerungen", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyTrinkenSchluckstoerungen.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("abnorme Stuehle", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyAbnormeStuehle.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Miktionsstoerungen", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyMiktionsstoerungen.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("gehaeufte Infektionen", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyGehaeufteInfektionen.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("altersgemaesse Sprache fehlt", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyAltersgemaesseSpracheFehlt.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("altersgemaesses Sprachverstaendnis fehlt", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodySprachverstaendnisFehlt.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Verhaltensauffaelligkeiten", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyVerhaltensauffaelligkeiten.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("erste freie Schritte nach 15. Lebensmonat", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyErsteSchritteNach15Lebensmonat.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Treppensteigen mit Festhalten am Gelaender fehlt", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyTreppensteigen.ToString()), tbody, pCDA);
            // tbody is attached only after all rows are filled, and the table only after its body,
            // so the narrative appears in text in one append.
            table.AppendChild(tbody);
            text.AppendChild(table);
        }

        /// <summary>
        /// Appends fourteen captioned tables to the text element, one per body area or sub-area.
        /// They follow the same order as the coded organizers in InsertCDAForErhobeneBefunde, with
        /// every nested organizer getting a table of its own.
        /// </summary>
        private void InsertLevel1CDAForErhobeneBefunde(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement text = pSection["section"]["text"];

            // Each Create… helper returns a detached table, so nothing reaches text until the
            // matching AppendChild runs.
            text.AppendChild(CreateKoerperangabenU7(pU7, pCDA));
            text.AppendChild(CreateHautU7(pU7, pCDA));
            text.AppendChild(CreateBrustorganeHerzU7(pU7, pCDA));
            text.AppendChild(CreateBrustorganeLungeU7(pU7, pCDA));
            text.AppendChild(CreateBauchorganeU7(pU7, pCDA));
            text.AppendChild(CreateGeschlechtsorganeU7(pU7, pCDA));
            text.AppendChild(CreateSkelettsystemSchaedelU7(pU7, pCDA));
            text.AppendChild(CreateSkelettsystemBustkorbU7(pU7, pCDA));
            text.AppendChild(CreateSkelettsystemExtremitaetenU7(pU7, pCDA));
            text.AppendChild(CreateSinnesorganeAugenU7(pU7, pCDA));
            text.AppendChild(CreateSinnesorganeMundU7(pU7, pCDA));
            text.AppendChild(CreateSinnesorganeNaseU7(pU7, pCDA));
            text.AppendChild(CreateSinnesorganeOhrenU7(pU7, pCDA));
            text.AppendChild(CreateMotorikUndNervensystemU7(pU7, pCDA));
        }

        /// <summary>
        /// Body-measure table. Weight and height findings go through their own translators,
        /// TranslateWeight and TranslateHeight, rather than through ToString() and the yes/no
        /// translator.
        /// </summary>
        private XmlElement CreateKoerperangabenU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Koerperangaben", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Pathologisches Koerpergewicht", Beo.MutterKindPaket.CodeTranslator.TranslateWeight(pU7.U7BodyPathologischesKoerpergewicht), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Pathologische Koerpergroesse", Beo.MutterKindPaket.CodeTranslator.TranslateHeight(pU7.U7BodyPathologischeKoerpergroesse), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Disproportion", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyDisproportion.ToString()), tbody, pCDA);

            // The caption is appended before tbody so that it is the table's first child. When the
            // caption was created does not matter; only the append order counts.
            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Skin table with six yes/no rows. The same six properties feed InsertHautBefunde, where
        /// an extra null slot sits between the pigment anomaly and the haematoma.
        /// </summary>
        private XmlElement CreateHautU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Haut", pCDA);

            CDAWriterHelper.InsertRowWithHeader("aufaellige Blaesse", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyAuffaelligeBlaesse.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Cyanose", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyCyanose.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Pigmentanomalie", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyPigmentanomalie.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Haematom", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyHaematom.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("ernste Verletzungsfolge", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyErnsteVerletzungsfolge.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("chronisch entzuendliche Hautveraenderung", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyHautveraenderung.ToString()), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Neck and heart table; its five rows match the five findings added to the halsUndHerz
        /// organizer.
        /// </summary>
        private XmlElement CreateBrustorganeHerzU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Brustorgane (Hals / Herz)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Struma", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyStruma.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("lageunabhaengiges Herzgeraeusch", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyLageunabhaengigeHerzgeraeusch.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Herzaktion beschleunigt, verlangsamt, unregelmaessig", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyHerzaktion.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("verlagerter oder hebender Herzspitzenstoss", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyHerzspitzenstoss.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fermoralispuls fehlt", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyFemoralispulsFehlt.ToString()), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Lung table holding the two values passed to InsertLungenBefunde; the two null slots of
        /// that call have no row here.
        /// </summary>
        private XmlElement CreateBrustorganeLungeU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Brustorgane (Lunge)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("path. Auskultationsbefund", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyPathAuskultationsbefund.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Dyspnoezeichen bei Belastung", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyDyspnoezeichenBeiBelastung.ToString()), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Abdominal table. The hernia row depends on its flag: when the flag is true, the side
        /// value is translated by TranslateLateralPosition; when it is false, the fixed text "Nein"
        /// is written and the side value is not read.
        /// </summary>
        private XmlElement CreateBauchorganeU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Bauchorgane", pCDA);

            // Example: with the flag false, any stored side value still yields the row "Hernie
            // re/li" with "Nein".
            if (pU7.U7BodyHernie)
            {
                CDAWriterHelper.InsertRowWithHeader("Hernie re/li", Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU7.U7BodyHernieRechtsLinks), tbody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hernie re/li", "Nein", tbody, pCDA);
            }
            CDAWriterHelper.InsertRowWithHeader("Lebervergroesserung", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyLebervergroesserung.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Milzvergroesserung", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyMilzvergroesserung.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("anderer pathologischer Befund", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyAndererPathBefund.ToString()), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Genital table. The undescended-testis row follows the same rule as the hernia row: the
        /// side is shown when the flag is set, "Nein" otherwise.
        /// </summary>
        private XmlElement CreateGeschlechtsorganeU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Geschlechtsorgane", pCDA);

            if (pU7.U7BodyHodenhochstand)
            {
                CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li", Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU7.U7BodyHodenhochstandRechtsLinks), tbody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li", "Nein", tbody, pCDA);
            }
            // Without a side attached, this finding uses the plain yes/no translator.
            CDAWriterHelper.InsertRowWithHeader("andere Anomalie", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyAndereAnomalie.ToString()), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Single-row table for the skull component.
        /// </summary>
        private XmlElement CreateSkelettsystemSchaedelU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Skelettsystem (Schaedel)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("abnormer Kopfumfang", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyAbnormalerKopfumfang.ToString()), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Single-row table matching the one non-null value passed to InsertBrustkorbBefunde.
        /// </summary>
        private XmlElement CreateSkelettsystemBustkorbU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Skelettsystem (Bustkorb / Wirbelsaeule)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Fehlbildung oder Fehlhaltung", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyFehlbildungOderFehlhaltung.ToString()), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Single-row table for the limb finding that InsertGliedmassenXBeineBefunde codes.
        /// </summary>
        private XmlElement CreateSkelettsystemExtremitaetenU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Skelettsystem (Extremitaeten)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("unphysiologische X-Beine oder O-Beine, Frage: Schuhwerk richtig?", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyXBeineOderOBeine.ToString()), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Eye table with two lateral rows, squint and visual impairment, around one yes/no row.
        /// Each lateral row prints "Nein" when its flag is false and otherwise the translated side.
        /// </summary>
        private XmlElement CreateSinnesorganeAugenU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Sinnesorgane (Augen)", pCDA);

            if (pU7.U7BodySchielen)
            {
                CDAWriterHelper.InsertRowWithHeader("Schielen re/li", Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU7.U7BodySchielenRechtsLinks), tbody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Schielen re/li", "Nein", tbody, pCDA);
            }
            CDAWriterHelper.InsertRowWithHeader("auffaellige Kopfhaltung beim fixieren", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyAuffaelligeKopfhaltung.ToString()), tbody, pCDA);
            if (pU7.U7BodySehschwaecheOderBlindheit)
            {
                CDAWriterHelper.InsertRowWithHeader("Sehschwaeche oder Blindheit re / li", Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU7.U7BodySehschwaecheOderBlindheitRechtsLinks), tbody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Sehschwaeche oder Blindheit re / li", "Nein", tbody, pCDA);
            }

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Single-row mouth table for caries.
        /// </summary>
        private XmlElement CreateSinnesorganeMundU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Sinnesorgane (Mund)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Karies", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyKaries.ToString()), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Single-row nose table, matching the nose finding written directly into the sense-organ
        /// organizer.
        /// </summary>
        private XmlElement CreateSinnesorganeNaseU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Sinnesorgane (Nase)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("behinderte Nasenatmung", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyBehinderteNasenatmung.ToString()), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Ear table with one lateral row; as with the other lateral rows, the side is translated
        /// only when the flag is true.
        /// </summary>
        private XmlElement CreateSinnesorganeOhrenU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Sinnesorgane (Ohren)", pCDA);

            if (pU7.U7BodyHoerreaktionFehlt)
            {
                CDAWriterHelper.InsertRowWithHeader("Hoerreaktion fehlt re / li", Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU7.U7BodyHoerreaktionFehltRechtsLinks), tbody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hoerreaktion fehlt re / li", "Nein", tbody, pCDA);
            }

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Motor table with three yes/no rows, then the movement pattern through TranslateMovement,
        /// the asymmetry flag, and the HyperHypotonie value through TranslateBoodPressureQuality.
        /// The row order differs from the coded InsertMotorikBefunde call, which takes tone before
        /// asymmetry and movement.
        /// </summary>
        private XmlElement CreateMotorikUndNervensystemU7(U7BO pU7, XmlDocument pCDA)
        {
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement caption = CDAWriterHelper.CreateCaption("Motorik und Nervensystem", pCDA);

            CDAWriterHelper.InsertRowWithHeader("freies Gehen fehlt bzw. auffaelliges Gangbild", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyFreiesGehen.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("freies Buecken (Hocke) und Wiederhochkommen fehlen", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyFreiesBuecken.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("gezieltes Greifen mit Daumen - und Zeigefingespitzen fehlt", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyGezieltesGreifenMitDaumen.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("pathologisches, motorisches Reaktionsmuster", Beo.MutterKindPaket.CodeTranslator.TranslateMovement(pU7.U7BodyBewegung), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("konstante Asymmetrie von Tonus, Bewegungen, Reflexen", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyKonstanteAsymmetrie.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Blutdruckzeichen qualitativ", Beo.MutterKindPaket.CodeTranslator.TranslateBoodPressureQuality(pU7.U7BodyHyperHypotonie), tbody, pCDA);

            table.AppendChild(caption);
            table.AppendChild(tbody);

            return table;
        }

        /// <summary>
        /// Supplementary table. Each comment row directly follows its flag, and the two comment
        /// rows pass the free text unchanged, with no translator.
        /// </summary>
        private void InsertLevel1CDAForErgaenzendeAngaben(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement text = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader("Fluoridprophyl. nicht fortgefuehrt", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyFluoridprophylNichtFortgefuehrt.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Eltern unzufrieden mit Entwicklung und Verhalten des Kindes", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyElternUnzufrieden.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Eltern unzufrieden mit Entwicklung und Verhalten des Kindes, weil:", pU7.U7BodyKommentarZuElternUnzufrieden, tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("seit letzter Frueherkennungsuntersuchung entwicklungsgefaehrdende Erkrankung oder Operation", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyFrueherkennungsuntersuchung.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("seit letzter Frueherkennungsuntersuchung entwicklungsgefaehrdende Erkrankung oder Operation, welche:", pU7.U7BodyKommentarZuFrueherkennung, tbody, pCDA);
            table.AppendChild(tbody);
            text.AppendChild(table);
        }

        /// <summary>
        /// Measurement table built by string concatenation: a weight of 12500 gives "12500 g" and a
        /// length of 86 gives "86 cm". A null value concatenates as an empty string, leaving only
        /// the unit, e.g. " g".
        /// </summary>
        private void InsertLevel1CDAForKoerperlicheUntersuchung(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement text = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader("Koerpergewicht", pU7.U7BodyKoerpergewichtG + " g", tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Koerpergroesse", pU7.U7BodyKoerperlaengeCm + " cm", tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Kopfumfang", pU7.U7BodyKopfumfangCm + " cm", tbody, pCDA);
            table.AppendChild(tbody);
            text.AppendChild(table);
        }

        /// <summary>
        /// Diagnosis table: a yes/no row for the overall impression, a header row with two column
        /// headings, then four rows. Row n pairs confirmed diagnosis n with suspected diagnosis n.
        /// </summary>
        private void InsertLevel1CDAForDiagnosis(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement text = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader("Gesamteindruck: Kind altersgemaess entwickelt", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyGesamteindruck.ToString()), tbody, pCDA);

            // This row is built by hand instead of with InsertRowWithHeader because it needs two
            // header cells; the header variable is reused for the second one.
            XmlElement headRow = CDAWriterHelper.CreateTableRow(pCDA);
            XmlElement header = CDAWriterHelper.CreateTableHeader("Gesicherte Diagnosen (ICD)", pCDA);
            headRow.AppendChild(header);
            header = CDAWriterHelper.CreateTableHeader("Abzuklaerende Verdachtsdiagnosen (Klartext oder ICD)", pCDA);
            headRow.AppendChild(header);
            tbody.AppendChild(headRow);

            XmlElement diagRow = CDAWriterHelper.CreateTableRow(pCDA);
            XmlElement cell;
            // A cell gets text only when the code is neither null nor empty. It then reads the
            // code, a space and the matching text in parentheses: code A with text B gives "A
            // (B)", and a null text gives "A ()". Otherwise an empty cell is written, so every row
            // keeps both columns.
            if (pU7.U7BodyGesicherteDiagnose1 != null && !String.Empty.Equals(pU7.U7BodyGesicherteDiagnose1))
            {
                cell = CDAWriterHelper.CreateTableCell(pU7.U7BodyGesicherteDiagnose1 + " (" + pU7.U7BodyGesicherteDiagnoseText1 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            }
            diagRow.AppendChild(cell);
            if (pU7.U7BodyVerdachtsdiagnose1 != null && !String.Empty.Equals(pU7.U7BodyVerdachtsdiagnose1))
            {
                cell = CDAWriterHelper.CreateTableCell(pU7.U7BodyVerdachtsdiagnose1 + " (" + pU7.U7BodyVerdachtsdiagnoseText1 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            }
            diagRow.AppendChild(cell);
            tbody.AppendChild(diagRow);

            // Rows two to four apply the same rule to indices 2, 3 and 4. diagRow gets a fresh row
            // element each time, while the cell variable is simply reassigned.
            diagRow = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU7.U7BodyGesicherteDiagnose2 != null && !String.Empty.Equals(pU7.U7BodyGesicherteDiagnose2))
            {
                cell = CDAWriterHelper.CreateTableCell(pU7.U7BodyGesicherteDiagnose2 + " (" + pU7.U7BodyGesicherteDiagnoseText2 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            }
            diagRow.AppendChild(cell);
            if (pU7.U7BodyVerdachtsdiagnose2 != null && !String.Empty.Equals(pU7.U7BodyVerdachtsdiagnose2))
            {
                cell = CDAWriterHelper.CreateTableCell(pU7.U7BodyVerdachtsdiagnose2 + " (" + pU7.U7BodyVerdachtsdiagnoseText2 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            }
            diagRow.AppendChild(cell);
            tbody.AppendChild(diagRow);

            diagRow = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU7.U7BodyGesicherteDiagnose3 != null && !String.Empty.Equals(pU7.U7BodyGesicherteDiagnose3))
            {
                cell = CDAWriterHelper.CreateTableCell(pU7.U7BodyGesicherteDiagnose3 + " (" + pU7.U7BodyGesicherteDiagnoseText3 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            }
            diagRow.AppendChild(cell);
            if (pU7.U7BodyVerdachtsdiagnose3 != null && !String.Empty.Equals(pU7.U7BodyVerdachtsdiagnose3))
            {
                cell = CDAWriterHelper.CreateTableCell(pU7.U7BodyVerdachtsdiagnose3 + " (" + pU7.U7BodyVerdachtsdiagnoseText3 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            }
            diagRow.AppendChild(cell);
            tbody.AppendChild(diagRow);

            diagRow = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU7.U7BodyGesicherteDiagnose4 != null && !String.Empty.Equals(pU7.U7BodyGesicherteDiagnose4))
            {
                cell = CDAWriterHelper.CreateTableCell(pU7.U7BodyGesicherteDiagnose4 + " (" + pU7.U7BodyGesicherteDiagnoseText4 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            }
            diagRow.AppendChild(cell);
            if (pU7.U7BodyVerdachtsdiagnose4 != null && !String.Empty.Equals(pU7.U7BodyVerdachtsdiagnose4))
            {
                cell = CDAWriterHelper.CreateTableCell(pU7.U7BodyVerdachtsdiagnose4 + " (" + pU7.U7BodyVerdachtsdiagnoseText4 + ")", pCDA);
            }
            else
            {
                cell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            }
            diagRow.AppendChild(cell);
            // All four rows are in place before tbody and the table are attached, matching the
            // other level-1 helpers.
            tbody.AppendChild(diagRow);
            table.AppendChild(tbody);
            text.AppendChild(table);
        }

        /// <summary>
        /// Vaccination table: two yes/no rows followed by the next appointment date.
        /// </summary>
        private void InsertLevel1CDAForImpfungen(U7BO pU7, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement text = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader("Aufklaerung ueber Impfungen erfolgt", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyAufklaerungUeberImpfungenErfolgt.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Impfungen altersentsprechend erfolgt", Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU7.U7BodyImpfungenErfolgt.ToString()), tbody, pCDA);
            // The date uses the custom pattern dd.MM.yyyy: two-digit day and month and a
            // four-digit year, with the dots written as literal separators.
            CDAWriterHelper.InsertRowWithHeader("Imfptermin vereinbart", pU7.U7BodyNaechsterImpftermin.ToString("dd.MM.yyyy"), tbody, pCDA);
            table.AppendChild(tbody);
            text.AppendChild(table);
        }
    }
}
