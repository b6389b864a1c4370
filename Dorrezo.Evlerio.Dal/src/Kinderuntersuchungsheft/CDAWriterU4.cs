/*
 * Turns the U4 child-examination record held in a U4BO into sections of an XML CDA document. Six
 * of the internal methods share one pattern. A helper creates an empty section element, and a
 * private Level-1 method writes a readable table into that section's text element.
 * CDASectionAWriter, CDASectionBWriter, CDASectionCWriter and CommonWriter then add the coded
 * entries, and only then is the finished element appended to the caller's pSection. The remarks
 * method instead hands pSection straight to CommonWriter. Every node is created from pCDA, so
 * pSection must belong to that same XmlDocument or AppendChild rejects the node.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// The class holds no fields, so its methods do not depend on one another. Sections appear
    /// under pSection in the order the caller invokes the methods, because each builder ends by
    /// appending its finished element.
    /// </summary>
    public class CDAWriterU4
    {
        /// <summary>
        /// Builds section A, the asked findings. The narrative table comes first, then one coded
        /// entry for each of A1 to A6, and both read the same six U4BO properties. A new finding
        /// therefore has to be added both to InsertLevel1CDAForErfragteBefunde and to the writer
        /// calls here, or text and entries drift apart.
        /// </summary>
        internal void InsertCDAForErfragteBefunde(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            // Create empty Abschnitt A of U4
            XmlElement outNodeA = CDAWriterHelper.CreateSection("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", String.Empty, "Erfragte Befunde", "Erfragte Befunde", pCDA);

            // Content for level 1
            this.InsertLevel1CDAForErfragteBefunde(pU4, outNodeA, pCDA);

            // Content for A1
            CDASectionAWriter.InsertAKrampfAnfaelle(pU4.U4BodyKrampfanfaelle, outNodeA, pCDA);

            // Content for A2
            CDASectionAWriter.InsertATrinkenSchluckenstoerung(pU4.U4BodyTrinkenSchluckstoerungen, outNodeA, pCDA);

            // Content for A3
            CDASectionAWriter.InsertAAbnormeStuehle(pU4.U4BodyAbnormeStuehle, outNodeA, pCDA);

            // Content for A4
            CDASectionAWriter.InsertAReaktivesLaecheln(pU4.U4BodyReaktivesLaechelnFehlt, outNodeA, pCDA);

            // Content for A5
            CDASectionAWriter.InsertAKopfbewegungZumSchall(pU4.U4BodyKopfbewegungZurSchallquelleFehlt, outNodeA, pCDA);

            // Content for A6
            CDASectionAWriter.InsertAZusammenfuehrenHaende(pU4.U4BodyZusammenfuehrenDerHaendeFehlt, outNodeA, pCDA);

            // Appending comes last, so pSection receives section A only once it is complete. If
            // any writer above throws, nothing of this section has been attached.
            pSection.AppendChild(outNodeA);
        }

        /// <summary>
        /// Builds section B, the examined findings. B1, B2, B4 and B5 write directly into the
        /// section, while B3, B6, B7 and B8 each create an organizer, fill it and attach it. The
        /// narrative from InsertLevel1CDAForErhobeneBefunde splits several of these groups into
        /// separate tables, so narrative tables and organizers do not match one to one.
        /// </summary>
        internal void InsertCDAForErhobeneBefunde(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            // Create empty Abschnitt B of U4
            XmlElement outNodeB = CDAWriterHelper.CreateSection("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1", String.Empty, "Erhobene Befunde", "Erhobene Befunde", pCDA);

            // Content for level 1
            this.InsertLevel1CDAForErhobeneBefunde(pU4, outNodeB, pCDA);

            // Content for B1
            CommonWriter.InsertKoerperangabenBefunde(pU4.U4BodyPathologischesKoerpergewicht, outNodeB, pCDA);

            // Content for B2
            CommonWriter.InsertHautBefunde(pU4.U4BodyAuffaelligeBlaesse, pU4.U4BodyCyanose, pU4.U4BodyPigmentanomalie, pU4.U4BodyOedem, pU4.U4BodyHaematom, pU4.U4BodyErnsteVerletzungsfolgen, pU4.U4BodyHautveraenderungen, outNodeB, pCDA);

            // Content for B3
            XmlElement Brusthalsorgane = CDAWriterHelper.CreateOrganizer("CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Brustorgane", "entry", pCDA);
            // Neck and heart findings, and after them lung findings, all go into the same chest
            // organizer. The trailing null fills a parameter that U4 gives no value for.
            CDASectionBWriter.InsertHalsHerzBefunde(
                Brusthalsorgane,
                pU4.U4BodyStridor,
                pU4.U4BodyStruma,
                pU4.U4BodyHerzgeraeusch,
                pU4.U4BodyHerzaktion,
                pU4.U4BodyFemoralispulsFehlt,
                null,
                pCDA);
            CommonWriter.InsertLungenBefunde(pU4.U4BodyPathAuskultationsbefund, pU4.U4BodyDyspnoezeichen, Brusthalsorgane, pCDA);
            // This organizer, like every organizer in this method that is attached straight to the
            // section, was created with "entry" as its last argument. The organizers nested inside
            // another organizer are created with "component" instead.
            CDAWriterHelper.AddNodeToSection(Brusthalsorgane, outNodeB);

            // Content for B4
            CDASectionBWriter.InsertBauchBefunde(outNodeB, pU4.U4BodyHernie, pU4.U4BodyHernieRechtsLinks, pU4.U4BodyLebervergroesserung, pU4.U4BodyMilzvergroesserung, pU4.U4BodyAndererPathBefund, pCDA);

            // Content for B5
            CDASectionBWriter.InsertGeschlechtsorganeBefunde(outNodeB, pU4.U4BodyHodenhochstand, pU4.U4BodyHodenhochstandRechtsLinks, pU4.U4BodyAndereAnomalie, null, pCDA);

            // Content for B6
            XmlElement outOrgSkelettsystem = CDAWriterHelper.CreateOrganizer("SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Skelettsystem", "entry", pCDA);
            // Skull, chest/spine and hip findings are written straight into the skeleton
            // organizer. Limb findings get their own nested organizer inside it.
            CommonWriter.InsertSchaedelBefunde(pU4.U4BodyPathologischeSchaedelgroesse, pU4.U4BodyAuffaelligeKopfform, pU4.U4BodyFontanelleGeschlOderVorgewoelbt, outOrgSkelettsystem, pCDA);
            // Only Fehlhaltung and Deformierung come from the U4 record here; the other three
            // value arguments are passed as null.
            CDASectionBWriter.InsertBrustkorbBefunde(outOrgSkelettsystem, null, pU4.U4BodyFehlhaltung, pU4.U4BodyDeformierung, null, null, pCDA);
            // Both the hip flag and the side value are passed to the writer. The narrative in
            // CreateSkelettsystemHueftgelenkeU4 shows the side only when the flag is true.
            CDASectionBWriter.InsertHueftgelenkDyspBefunde(outOrgSkelettsystem, pU4.U4BodyDysplasieOderLuxationszeichen, pU4.U4BodyDysplasieOderLuxationszeichenRechtsLinks, pCDA);
            // Uses "component" because this organizer is nested inside the skeleton organizer
            // rather than attached to the section.
            XmlElement Extremitaeten = CDAWriterHelper.CreateOrganizer("EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Extremitaeten", "component", pCDA);
            CDASectionBWriter.InsertBAbnGelenkBeweglichkeit(pU4.U4BodyAbnGelenkbeweglichkeit, Extremitaeten, pCDA);
            CDASectionBWriter.InsertBFehlbildungGliedmassen(pU4.U4BodyFehlbildung, Extremitaeten, pCDA);
            CDASectionBWriter.InsertBFehlhaltungDeformierungGliedmassen(pU4.U4BodyFehlhaltOderDeformierung, Extremitaeten, pCDA);
            // The limb organizer is added to the skeleton organizer after its three findings are
            // written. The skeleton organizer is attached to section B only after that.
            CDAWriterHelper.AddNodeToOrganizer(Extremitaeten, outOrgSkelettsystem);
            CDAWriterHelper.AddNodeToSection(outOrgSkelettsystem, outNodeB);

            // Content for B7
            XmlElement outOrgSinnesorgane = CDAWriterHelper.CreateOrganizer("SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Sinnesorgane", "entry", pCDA);
            // Eye, mouth and ear findings each get their own nested "component" organizer inside
            // the sense-organ organizer. This matches the three separate Augen, Mund and Ohren
            // tables in the narrative.
            XmlElement Augen = CDAWriterHelper.CreateOrganizer("EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Augen", "component", pCDA);
            CDASectionBWriter.InsertBFixierungBlickverfolgung(pU4.U4BodyFixierungUndOderBlickverfolgung, Augen, pCDA);
            CDASectionBWriter.InsertBMotilitaetStoerung(pU4.U4BodyMotilitaetsstoerung, Augen, pCDA);
            CDASectionBWriter.InsertBAnomalieAugen(pU4.U4BodyAnomalie, Augen, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(Augen, outOrgSinnesorgane);

            XmlElement Mund = CDAWriterHelper.CreateOrganizer("MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Mund", "component", pCDA);
            CDASectionBWriter.InsertBGrosseZunge(pU4.U4BodyGrosseZunge, Mund, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(Mund, outOrgSinnesorgane);

            XmlElement Ohren = CDAWriterHelper.CreateOrganizer("EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Ohren", "component", pCDA);
            CDASectionBWriter.InsertBReaktionAkustischerReiz(pU4.U4BodyReaktionAufAkustischenReizFehlt, Ohren, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(Ohren, outOrgSinnesorgane);
            // The sense-organ organizer is attached to section B only once all three nested
            // organizers have been added to it.
            CDAWriterHelper.AddNodeToSection(outOrgSinnesorgane, outNodeB);

            // Content for B8
            XmlElement outOrgMotorik = CDAWriterHelper.CreateOrganizer("MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Motorik und Nervensystem", "entry", pCDA);
            // Only HyperHypotonie, KonstAsymmetrie and Bewegung come from U4BO. The two null
            // arguments fill parameters for which U4 supplies no value.
            CommonWriter.InsertMotorikBefunde(pU4.U4BodyHyperHypotonie, null, null, pU4.U4BodyKonstAsymmetrie, pU4.U4BodyBewegung, outOrgMotorik, pCDA);
            // Head control is written into the same motor organizer, and
            // CreateMotorikUndNervensystemU4 lists it in the same narrative table.
            CDASectionBWriter.InsertBKopfkontrolleSitzen(pU4.U4BodyKopfkontrolle, outOrgMotorik, pCDA);
            CDAWriterHelper.AddNodeToSection(outOrgMotorik, outNodeB);

            // As with section A, pSection receives section B only after all its organizers are
            // complete.
            pSection.AppendChild(outNodeB);
        }

        /// <summary>
        /// Builds section C, the supplementary information. After the narrative table, a single
        /// CDASectionCWriter call receives the yes/no flags together with their free-text comments.
        /// Its last argument is passed as null.
        /// </summary>
        internal void InsertCDAForErgaenzendeAngaben(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            // Create empty Abschnitt C of U4

            XmlElement outNodeC = CDAWriterHelper.CreateSection("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1", String.Empty, "Ergaenzende Angaben", "Ergaenzende Angaben", pCDA);

            // Content for level 1
            this.InsertLevel1CDAForErgaenzendeAngaben(pU4, outNodeC, pCDA);

            // Content for C1
            CDASectionCWriter.InsertErgaenzendeAngaben(outNodeC, pU4.U4BodyKeineAltersgemErnaehrung, pU4.U4BodyRachitisFluoridprophylaxe, pU4.U4BodyElternUnzufrieden, pU4.U4BodyKommentarZuElternUnzufrieden, pU4.U4BodyFrueherkennungsuntersuchung, pU4.U4BodyKommentarFrueherkennung, null, pCDA);

            pSection.AppendChild(outNodeC);
        }

        /// <summary>
        /// Builds the body-measurement section. It uses CreateSectionWithoutTranslationNode with
        /// LOINC code 10210-3 and the code system's name, whereas sections A to C use CreateSection
        /// with local codes.
        /// </summary>
        internal void InsertCDAForKoerperlicheUntersuchung(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement outNode = CDAWriterHelper.CreateSectionWithoutTranslationNode("10210-3", "2.16.840.1.113883.6.1", "LOINC", String.Empty, "Koerperliche Untersuchung", pCDA);

            // The narrative table is written before InsertKoerperMasse adds the coded
            // measurements, the same order as in the other sections.
            this.InsertLevel1CDAForKoerperlicheUntersuchung(pU4, outNode, pCDA);

            // Each conditional expression yields the property itself whether or not it is null.
            // InsertKoerperMasse therefore receives the three measurements as they are, nulls
            // included.
            CommonWriter.InsertKoerperMasse(pU4.U4BodyKoerpergewichtG != null ? pU4.U4BodyKoerpergewichtG : null, pU4.U4BodyKoerperlaengeCm != null ? pU4.U4BodyKoerperlaengeCm : null, pU4.U4BodyKopfumfangCm != null ? pU4.U4BodyKopfumfangCm : null, outNode, pCDA);

            pSection.AppendChild(outNode);
        }

        /// <summary>
        /// Builds the diagnoses section under LOINC code 29308-4. Its narrative holds the overall
        /// impression and up to four confirmed and four suspected diagnoses.
        /// </summary>
        internal void InsertCDAForDiagnosis(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement outNode = CDAWriterHelper.CreateSectionWithoutTranslationNode("29308-4", "2.16.840.1.113883.6.1", "LOINC", "Diagnosen", "Diagnosen", pCDA);

            this.InsertLevel1CDAForDiagnosis(pU4, outNode, pCDA);

            // The coded entries receive the overall impression and the diagnosis codes only. The
            // GesicherteDiagnoseText and VerdachtsdiagnoseText properties reach only the narrative
            // table.
            CommonWriter.InsertDiagnose(pU4.U4BodyGesamteindruck, pU4.U4BodyGesicherteDiagnose1, pU4.U4BodyGesicherteDiagnose2, pU4.U4BodyGesicherteDiagnose3,
                                            pU4.U4BodyGesicherteDiagnose4, pU4.U4BodyVerdachtsdiagnose1, pU4.U4BodyVerdachtsdiagnose2, pU4.U4BodyVerdachtsdiagnose3,
                                            pU4.U4BodyVerdachtsdiagnose4, outNode, pCDA);

            pSection.AppendChild(outNode);
        }

        /// <summary>
        /// Builds the vaccination section under local code INOJOP, with the same code system as
        /// sections A to C. Its narrative and the CommonWriter entries both read the counselling
        /// flag, the vaccination flag and the next appointment.
        /// </summary>
        internal void InsertCDAForImpfung(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            // Create empty Impfung section of U4
            XmlElement outNodeC = CDAWriterHelper.CreateSectionWithoutTranslationNode("INOJOP", "2.16.840.1.113883.3.37.1.9.10.3.1", String.Empty, String.Empty, "Impfung", pCDA);

            // Content for level 1
            this.InsertLevel1CDAForImpfungen(pU4, outNodeC, pCDA);

            // Content for Impfung
            CommonWriter.InsertImpfungsAngaben(pU4.U4BodyAufklaerungUeberImpfungenErfolgt, pU4.U4BodyImpfungenErfolgt, pU4.U4BodyNaechsterImpftermin, outNodeC, pCDA);

            pSection.AppendChild(outNodeC);
        }

        /// <summary>
        /// Creates no section of its own. CommonWriter.InsertBemerkung writes the remarks directly
        /// into pSection, so where they land depends on what the caller passes.
        /// </summary>
        internal void InsertCDAForSonstigeBemerkungen(U4BO pU4, System.Xml.XmlElement pSection, System.Xml.XmlDocument pCDA)
        {
            CommonWriter.InsertBemerkung(pU4.U4BodyBemerkungen, pSection, pCDA);
        }


        //----------------------------------------------------------------------
        private void InsertLevel1CDAForErfragteBefunde(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            //Reference:  abschnitt erfragte befunde (Med2002, 10-51.2):
            XmlElement outNodeText = pSection["section"]["text"];

            // pSection is the element returned by CreateSection, and its "section" child must
            // already contain a "text" element. Otherwise the indexer lookup above yields null and
            // appending the table throws a NullReferenceException. This table has no caption, only
            // six rows in the order A1 to A6.
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);

            // Each row pairs a German label with CodeTranslator.TranslateTruthValue applied to the
            // property's ToString() text. The cell therefore shows the translator's wording, not
            // the raw value.
            CDAWriterHelper.InsertRowWithHeader("Krampfanfaelle", CodeTranslator.TranslateTruthValue(pU4.U4BodyKrampfanfaelle.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Schwierigkeiten beim Trinken und Fuettern, Erbrechen, Schluckstoerungen", CodeTranslator.TranslateTruthValue(pU4.U4BodyTrinkenSchluckstoerungen.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("abnorme Stuehle", CodeTranslator.TranslateTruthValue(pU4.U4BodyAbnormeStuehle.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("reaktives Laecheln fehlt", CodeTranslator.TranslateTruthValue(pU4.U4BodyReaktivesLaechelnFehlt.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Kopfbewegung zur Schallquelle fehlt", CodeTranslator.TranslateTruthValue(pU4.U4BodyKopfbewegungZurSchallquelleFehlt.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Zusammenfuehren der Haende in der Mittellinie fehlt", CodeTranslator.TranslateTruthValue(pU4.U4BodyZusammenfuehrenDerHaendeFehlt.ToString()), outNodeTBody, pCDA);

            // The rows are completed first; the table is then put into the section's text element.
            outNodeTable.AppendChild(outNodeTBody);
            outNodeText.AppendChild(outNodeTable);
        }

        /// <summary>
        /// Relies on the same section/text lookup as the other Level-1 methods. Instead of one
        /// table, it appends fourteen captioned tables, one per body area, and their order here is
        /// the order a reader sees.
        /// </summary>
        private void InsertLevel1CDAForErhobeneBefunde(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            //Reference:  abschnitt erhobene Befunde (Med2002, 10-51.3):
            XmlElement outNodeText = pSection["section"]["text"];

            // Each Create...U4 helper returns an unattached table built from pCDA. Only this
            // AppendChild puts it into the document.
            outNodeText.AppendChild(CreateKoerperangabenU4(pU4, pCDA));
            outNodeText.AppendChild(CreateHautU4(pU4, pCDA));
            // Heart/neck and lung get separate tables here, although their coded entries share one
            // chest organizer.
            outNodeText.AppendChild(CreateBrustorganeHerzU4(pU4, pCDA));
            outNodeText.AppendChild(CreateBrustorganeLungeU4(pU4, pCDA));
            outNodeText.AppendChild(CreateBauchorganeU4(pU4, pCDA));
            outNodeText.AppendChild(CreateGeschlechtsorganeU4(pU4, pCDA));
            // The skeleton group is split into skull, chest/spine, hip and limb tables, while the
            // coded entries use one skeleton organizer with a nested limb organizer.
            outNodeText.AppendChild(CreateSkelettsystemSchaedelU4(pU4, pCDA));
            outNodeText.AppendChild(CreateSkelettsystemBustkorbU4(pU4, pCDA));
            outNodeText.AppendChild(CreateSkelettsystemHueftgelenkeU4(pU4, pCDA));
            outNodeText.AppendChild(CreateSkelettsystemExtremitaetenU4(pU4, pCDA));
            outNodeText.AppendChild(CreateSinnesorganeAugenU4(pU4, pCDA));
            outNodeText.AppendChild(CreateSinnesorganeMundU4(pU4, pCDA));
            outNodeText.AppendChild(CreateSinnesorganeOhrenU4(pU4, pCDA));
            outNodeText.AppendChild(CreateMotorikUndNervensystemU4(pU4, pCDA));
        }

        /// <summary>
        /// The body-data table has a single row. Its value comes from
        /// CodeTranslator.TranslateWeight applied to the property directly, not from
        /// TranslateTruthValue on a ToString() text.
        /// </summary>
        private XmlElement CreateKoerperangabenU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Koerperangaben", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Pathologisches Koerpergewicht", CodeTranslator.TranslateWeight(pU4.U4BodyPathologischesKoerpergewicht), outNodeTBody, pCDA);
            // The caption is appended before the tbody, because the CDA narrative table model
            // expects the caption as the table's first child. Every Create...U4 helper keeps this
            // order.
            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// The skin table has seven yes/no rows. Haematom is listed before Oedem here, while
        /// InsertHautBefunde receives Oedem first, so row order and entry order differ.
        /// </summary>
        private XmlElement CreateHautU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Haut", pCDA);

            CDAWriterHelper.InsertRowWithHeader("aufaellige Blaesse", CodeTranslator.TranslateTruthValue(pU4.U4BodyAuffaelligeBlaesse.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Cyanose", CodeTranslator.TranslateTruthValue(pU4.U4BodyCyanose.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Pigmentanomalie", CodeTranslator.TranslateTruthValue(pU4.U4BodyPigmentanomalie.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Haematom", CodeTranslator.TranslateTruthValue(pU4.U4BodyHaematom.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Oedem", CodeTranslator.TranslateTruthValue(pU4.U4BodyOedem.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("ernste Verletzungsfolge", CodeTranslator.TranslateTruthValue(pU4.U4BodyErnsteVerletzungsfolgen.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("chronisch entzuendliche Hautveraenderung", CodeTranslator.TranslateTruthValue(pU4.U4BodyHautveraenderungen.ToString()), outNodeTBody, pCDA);
            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// Five yes/no rows, from the same properties that InsertHalsHerzBefunde receives.
        /// </summary>
        private XmlElement CreateBrustorganeHerzU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Brustorgane (Hals / Herz)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Stridor", CodeTranslator.TranslateTruthValue(pU4.U4BodyStridor.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Struma", CodeTranslator.TranslateTruthValue(pU4.U4BodyStruma.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Herzgeraeusch", CodeTranslator.TranslateTruthValue(pU4.U4BodyHerzgeraeusch.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Herzaktion beschleunigt, verlangsamt, unregelmaessig", CodeTranslator.TranslateTruthValue(pU4.U4BodyHerzaktion.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fermoralispuls fehlt", CodeTranslator.TranslateTruthValue(pU4.U4BodyFemoralispulsFehlt.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// Two yes/no rows, from the same properties that InsertLungenBefunde receives.
        /// </summary>
        private XmlElement CreateBrustorganeLungeU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Brustorgane (Lunge)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("path. Auskultationsbefund", CodeTranslator.TranslateTruthValue(pU4.U4BodyPathAuskultationsbefund.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Dyspnoezeichen", CodeTranslator.TranslateTruthValue(pU4.U4BodyDyspnoezeichen.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// The abdomen table starts with a hernia row built from the flag and the side, followed by
        /// three yes/no rows.
        /// </summary>
        private XmlElement CreateBauchorganeU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Bauchorgane", pCDA);

            // When U4BodyHernie is true, the cell holds CodeTranslator.TranslateLateralPosition of
            // U4BodyHernieRechtsLinks. When it is false, the cell holds the literal "Nein" and the
            // side property is not read, so a leftover side value never appears.
            if (pU4.U4BodyHernie)
            {
                CDAWriterHelper.InsertRowWithHeader("Hernie re/li", CodeTranslator.TranslateLateralPosition(pU4.U4BodyHernieRechtsLinks), outNodeTBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hernie re/li", "Nein", outNodeTBody, pCDA);
            }

            CDAWriterHelper.InsertRowWithHeader("Lebervergroesserung", CodeTranslator.TranslateTruthValue(pU4.U4BodyLebervergroesserung.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Milzvergroesserung", CodeTranslator.TranslateTruthValue(pU4.U4BodyMilzvergroesserung.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("anderer pathologischer Befund", CodeTranslator.TranslateTruthValue(pU4.U4BodyAndererPathBefund.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// The undescended-testis row follows the same flag-then-side rule as the hernia row, plus
        /// one yes/no row for other anomalies.
        /// </summary>
        private XmlElement CreateGeschlechtsorganeU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Geschlechtsorgane", pCDA);

            // When false, the row shows "Nein" whatever U4BodyHodenhochstandRechtsLinks holds.
            if (pU4.U4BodyHodenhochstand)
            {
                CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li", CodeTranslator.TranslateLateralPosition(pU4.U4BodyHodenhochstandRechtsLinks), outNodeTBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li", "Nein", outNodeTBody, pCDA);
            }

            CDAWriterHelper.InsertRowWithHeader("andere Anomalie", CodeTranslator.TranslateTruthValue(pU4.U4BodyAndereAnomalie.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// Skull size goes through CodeTranslator.TranslateCraniumValue on the property directly.
        /// Head shape and fontanelle go through TranslateTruthValue.
        /// </summary>
        private XmlElement CreateSkelettsystemSchaedelU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Schaedel)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Schaedelgroesse", CodeTranslator.TranslateCraniumValue(pU4.U4BodyPathologischeSchaedelgroesse), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("auffaellige Kopfform", CodeTranslator.TranslateTruthValue(pU4.U4BodyAuffaelligeKopfform.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fontanelle geschlossen oder vorgewoelbt", CodeTranslator.TranslateTruthValue(pU4.U4BodyFontanelleGeschlOderVorgewoelbt.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// Holds the same two values that are passed to InsertBrustkorbBefunde.
        /// </summary>
        private XmlElement CreateSkelettsystemBustkorbU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Bustkorb / Wirbelsaeule)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Fehlhaltung", CodeTranslator.TranslateTruthValue(pU4.U4BodyFehlhaltung.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Deformierung", CodeTranslator.TranslateTruthValue(pU4.U4BodyDeformierung.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// A single row following the flag-then-side rule. When U4BodyDysplasieOderLuxationszeichen
        /// is false, the cell reads "Nein".
        /// </summary>
        private XmlElement CreateSkelettsystemHueftgelenkeU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Hueftgelenke)", pCDA);

            if (pU4.U4BodyDysplasieOderLuxationszeichen)
            {
                CDAWriterHelper.InsertRowWithHeader("Dysplasie- oder Luxationszeichen re/li", CodeTranslator.TranslateLateralPosition(pU4.U4BodyDysplasieOderLuxationszeichenRechtsLinks), outNodeTBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Dysplasie- oder Luxationszeichen re/li", "Nein", outNodeTBody, pCDA);
            }

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// The same three properties that the nested limb organizer receives in section B.
        /// </summary>
        private XmlElement CreateSkelettsystemExtremitaetenU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Extremitaeten)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("abn. Gelenkbeweglichkeit", CodeTranslator.TranslateTruthValue(pU4.U4BodyAbnGelenkbeweglichkeit.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fehlbildung", CodeTranslator.TranslateTruthValue(pU4.U4BodyFehlbildung.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fehlhaltung oder Deformierung", CodeTranslator.TranslateTruthValue(pU4.U4BodyFehlhaltOderDeformierung.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// The same three properties that the eye organizer receives in section B.
        /// </summary>
        private XmlElement CreateSinnesorganeAugenU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Sinnesorgane (Augen)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Fixieren und/oder Blickverfolgung fehlt", CodeTranslator.TranslateTruthValue(pU4.U4BodyFixierungUndOderBlickverfolgung.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Motilitaetsstoerung", CodeTranslator.TranslateTruthValue(pU4.U4BodyMotilitaetsstoerung.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Anomalie", CodeTranslator.TranslateTruthValue(pU4.U4BodyAnomalie.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// A single yes/no row, matching the one entry in the mouth organizer.
        /// </summary>
        private XmlElement CreateSinnesorganeMundU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Sinnesorgane (Mund)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("grosse Zunge", CodeTranslator.TranslateTruthValue(pU4.U4BodyGrosseZunge.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// A single yes/no row, matching the one entry in the ear organizer.
        /// </summary>
        private XmlElement CreateSinnesorganeOhrenU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Sinnesorgane (Ohren)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Reaktion auf akustischen Reiz fehlt", CodeTranslator.TranslateTruthValue(pU4.U4BodyReaktionAufAkustischenReizFehlt.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// Two rows use dedicated translators: TranslateBoodPressureQuality for
        /// U4BodyHyperHypotonie and TranslateMovement for U4BodyBewegung. The other two rows use
        /// TranslateTruthValue. All four values also feed the motor organizer.
        /// </summary>
        private XmlElement CreateMotorikUndNervensystemU4(U4BO pU4, XmlDocument pCDA)
        {
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement outNodeCaption = CDAWriterHelper.CreateCaption("Motorik und Nervensystem", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Blutdruck, qualitativ", CodeTranslator.TranslateBoodPressureQuality(pU4.U4BodyHyperHypotonie), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Verhalten", CodeTranslator.TranslateMovement(pU4.U4BodyBewegung), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("konstante Asymmetrie von Tonus, Bewegungen, Reflexen", CodeTranslator.TranslateTruthValue(pU4.U4BodyKonstAsymmetrie.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Kopfkontrolle fehlt", CodeTranslator.TranslateTruthValue(pU4.U4BodyKopfkontrolle.ToString()), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeCaption);
            outNodeTable.AppendChild(outNodeTBody);
            return outNodeTable;
        }

        /// <summary>
        /// The section C narrative has four yes/no rows and two free-text rows. Each comment row
        /// directly follows the flag it explains.
        /// </summary>
        private void InsertLevel1CDAForErgaenzendeAngaben(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            // Reference:  abschnitt ergaenzende Angaben (Med2002, 10-51.5):

            XmlElement outNodeText = pSection["section"]["text"];
            // Like the section A table, this one has no caption.
            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader("keine Altersgemaesse Ernaehrung", CodeTranslator.TranslateTruthValue(pU4.U4BodyKeineAltersgemErnaehrung.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Rachitis/Fluoridprophyl. nicht fortgefuehrt", CodeTranslator.TranslateTruthValue(pU4.U4BodyRachitisFluoridprophylaxe.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Eltern unzufrieden mit Entwicklung und Verhalten des Kindes", CodeTranslator.TranslateTruthValue(pU4.U4BodyElternUnzufrieden.ToString()), outNodeTBody, pCDA);
            // The comment text goes in as it is, without CodeTranslator. The row is added even
            // when the flag above is false or the comment is empty.
            CDAWriterHelper.InsertRowWithHeader("Eltern unzufrieden mit Entwicklung und Verhalten des Kindes, weil:", pU4.U4BodyKommentarZuElternUnzufrieden, outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("seit letzter Frueherkennungsuntersuchung entwicklingsgefaehrdende Erkrankung oder Operationen", CodeTranslator.TranslateTruthValue(pU4.U4BodyFrueherkennungsuntersuchung.ToString()), outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("seit letzter Frueherkennungsuntersuchung entwicklingsgefaehrdende Erkrankung oder Operationen, welche:", pU4.U4BodyKommentarFrueherkennung, outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeTBody);
            outNodeText.AppendChild(outNodeTable);
        }

        /// <summary>
        /// Builds three measurement rows whose values are plain string concatenations with a unit.
        /// </summary>
        private void InsertLevel1CDAForKoerperlicheUntersuchung(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement outNodeText = pSection["section"]["text"];

            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);

            // String concatenation turns a null into an empty string. A weight of 5800 shows as
            // "5800 g", while a null weight shows as " g".
            CDAWriterHelper.InsertRowWithHeader("Koerpergewicht", pU4.U4BodyKoerpergewichtG + " g", outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Koerperlaenge", pU4.U4BodyKoerperlaengeCm + " cm", outNodeTBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Kopfumfang", pU4.U4BodyKopfumfangCm + " cm", outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeTBody);
            outNodeText.AppendChild(outNodeTable);
        }

        /// <summary>
        /// The diagnoses narrative has one yes/no row and a two-cell header row. Four rows follow,
        /// each pairing confirmed diagnosis i with suspected diagnosis i in two columns.
        /// </summary>
        private void InsertLevel1CDAForDiagnosis(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement outNodeText = pSection["section"]["text"];

            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader("Gesamteindruck: Kind altersgemaess entwickelt", CodeTranslator.TranslateTruthValue(pU4.U4BodyGesamteindruck.ToString()), outNodeTBody, pCDA);

            // This row is built by hand with two CreateTableHeader cells, which give the column
            // titles for the four rows after it.
            XmlElement outNodeRow = CDAWriterHelper.CreateTableRow(pCDA);
            XmlElement outNodeCell = CDAWriterHelper.CreateTableHeader("Gesicherte Diagnosen (ICD)", pCDA);
            outNodeRow.AppendChild(outNodeCell);
            outNodeCell = CDAWriterHelper.CreateTableHeader("Abzuklaerende Verdachtsdiagnosen (Klartext oder ICD)", pCDA);
            outNodeRow.AppendChild(outNodeCell);
            outNodeTBody.AppendChild(outNodeRow);

            // A cell holds "code (text)" when the code is neither null nor empty; for example,
            // code "A" with text "B" gives "A (B)". Otherwise an empty cell keeps both columns
            // aligned. Only the code is checked, so a code with a null text gives "A ()".
            outNodeRow = CDAWriterHelper.CreateTableRow(pCDA);
            // String.Empty.Equals(null) returns false. Without the null check, a null code would
            // pass and produce the cell " ()".
            if ((pU4.U4BodyGesicherteDiagnose1 != null) && (!String.Empty.Equals(pU4.U4BodyGesicherteDiagnose1)))
                outNodeCell = CDAWriterHelper.CreateTableCell(pU4.U4BodyGesicherteDiagnose1 + " (" + pU4.U4BodyGesicherteDiagnoseText1 + ")", pCDA);
            else
                outNodeCell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            outNodeRow.AppendChild(outNodeCell);
            if ((pU4.U4BodyVerdachtsdiagnose1 != null) && (!String.Empty.Equals(pU4.U4BodyVerdachtsdiagnose1)))
                outNodeCell = CDAWriterHelper.CreateTableCell(pU4.U4BodyVerdachtsdiagnose1 + " (" + pU4.U4BodyVerdachtsdiagnoseText1 + ")", pCDA);
            else
                outNodeCell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            outNodeRow.AppendChild(outNodeCell);
            outNodeTBody.AppendChild(outNodeRow);

            outNodeRow = CDAWriterHelper.CreateTableRow(pCDA);
            if ((pU4.U4BodyGesicherteDiagnose2 != null) && (!String.Empty.Equals(pU4.U4BodyGesicherteDiagnose2)))
                outNodeCell = CDAWriterHelper.CreateTableCell(pU4.U4BodyGesicherteDiagnose2 + " (" + pU4.U4BodyGesicherteDiagnoseText2 + ")", pCDA);
            else
                outNodeCell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            outNodeRow.AppendChild(outNodeCell);
            if ((pU4.U4BodyVerdachtsdiagnose2 != null) && (!String.Empty.Equals(pU4.U4BodyVerdachtsdiagnose2)))
                outNodeCell = CDAWriterHelper.CreateTableCell(pU4.U4BodyVerdachtsdiagnose2 + " (" + pU4.U4BodyVerdachtsdiagnoseText2 + ")", pCDA);
            else
                outNodeCell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            outNodeRow.AppendChild(outNodeCell);
            outNodeTBody.AppendChild(outNodeRow);

            outNodeRow = CDAWriterHelper.CreateTableRow(pCDA);
            if ((pU4.U4BodyGesicherteDiagnose3 != null) && (!String.Empty.Equals(pU4.U4BodyGesicherteDiagnose3)))
                outNodeCell = CDAWriterHelper.CreateTableCell(pU4.U4BodyGesicherteDiagnose3 + " (" + pU4.U4BodyGesicherteDiagnoseText3 + ")", pCDA);
            else
                outNodeCell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            outNodeRow.AppendChild(outNodeCell);
            if ((pU4.U4BodyVerdachtsdiagnose3 != null) && (!String.Empty.Equals(pU4.U4BodyVerdachtsdiagnose3)))
                outNodeCell = CDAWriterHelper.CreateTableCell(pU4.U4BodyVerdachtsdiagnose3 + " (" + pU4.U4BodyVerdachtsdiagnoseText3 + ")", pCDA);
            else
                outNodeCell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            outNodeRow.AppendChild(outNodeCell);
            outNodeTBody.AppendChild(outNodeRow);

            // This fourth row uses braces but follows the same rule as the first three.
            outNodeRow = CDAWriterHelper.CreateTableRow(pCDA);
            if ((pU4.U4BodyGesicherteDiagnose4 != null) && (!String.Empty.Equals(pU4.U4BodyGesicherteDiagnose4)))
            {
                outNodeCell = CDAWriterHelper.CreateTableCell(pU4.U4BodyGesicherteDiagnose4 + " (" + pU4.U4BodyGesicherteDiagnoseText4 + ")", pCDA);
            }
            else
            {
                outNodeCell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            }
            outNodeRow.AppendChild(outNodeCell);
            if ((pU4.U4BodyVerdachtsdiagnose4 != null) && (!String.Empty.Equals(pU4.U4BodyVerdachtsdiagnose4)))
                outNodeCell = CDAWriterHelper.CreateTableCell(pU4.U4BodyVerdachtsdiagnose4 + " (" + pU4.U4BodyVerdachtsdiagnoseText4 + ")", pCDA);
            else
                outNodeCell = CDAWriterHelper.CreateTableCell(String.Empty, pCDA);
            outNodeRow.AppendChild(outNodeCell);
            outNodeTBody.AppendChild(outNodeRow);

            // The table is attached once all six rows are in the tbody.
            outNodeTable.AppendChild(outNodeTBody);
            outNodeText.AppendChild(outNodeTable);
        }

        /// <summary>
        /// Vaccination narrative: two yes/no rows and the agreed appointment date.
        /// </summary>
        private void InsertLevel1CDAForImpfungen(U4BO pU4, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement outNodeText = pSection["section"]["text"];

            XmlElement outNodeTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement outNodeTBody = CDAWriterHelper.CreateTableBody(pCDA);

            // Reference:  abschnitt impfung (Med2002, 10-51.7):

            //Aufklaerung:
            CDAWriterHelper.InsertRowWithHeader("Aufklaerung ueber Impfungen erfolgt", CodeTranslator.TranslateTruthValue(pU4.U4BodyAufklaerungUeberImpfungenErfolgt.ToString()), outNodeTBody, pCDA);

            //Impfung erfolgt:
            CDAWriterHelper.InsertRowWithHeader("Impfungen altersentsprechend erfolgt", CodeTranslator.TranslateTruthValue(pU4.U4BodyImpfungenErfolgt.ToString()), outNodeTBody, pCDA);

            // The custom format "dd.MM.yyyy" writes a two-digit day and month and a four-digit
            // year, separated by literal dots whatever the culture's date separator. Unlike the
            // other rows, this value bypasses CodeTranslator.
            CDAWriterHelper.InsertRowWithHeader("Imfptermin vereinbart", pU4.U4BodyNaechsterImpftermin.ToString("dd.MM.yyyy"), outNodeTBody, pCDA);

            outNodeTable.AppendChild(outNodeTBody);
            outNodeText.AppendChild(outNodeTable);
        }
    }
}
