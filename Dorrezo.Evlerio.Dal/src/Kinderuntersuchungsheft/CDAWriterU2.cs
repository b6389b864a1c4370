/*
 * Turns a U2BO record of the U2 child examination into sections of a CDA XML document. Each
 * internal Insert method builds one section through CDAWriterHelper and fills the section's
 * narrative "text" element with tables from a private Level1 helper. It then adds coded entries or
 * organizers through CDASectionAWriter, CDASectionBWriter, CDASectionCWriter and CommonWriter, and
 * appends the finished section to the caller's element. Every node is created from the passed
 * XmlDocument, so the caller's element must belong to that same document. The class has no fields,
 * so the methods share only that document and can run in any order; the caller's call order sets
 * the order of sections. Tables and coded entries read the same U2BO properties in matching
 * groups, so a new finding usually needs a table row and a writer call.
 */
using System;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Xml;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// Kinderuntersuchungsheft U2
    /// </summary>
    public class CDAWriterU2
    {
        /// <summary>
        /// Inserts CDA for Erfragte Befunde.
        /// </summary>
        /// <param name="pU2">U2.</param>
        /// <param name="pSection">Section.</param>
        /// <param name="pCDA">XmlDocument.</param>
        internal void InsertCDAForErfragteBefunde(U2BO pU2,
            XmlElement pSection, XmlDocument pCDA)
        {
            // The new section is built detached and only appended to pSection on the last line, so
            // an exception in any step below leaves the caller's element without a partial
            // section. "ASKFND" is the section code; the identifier string is the same one the
            // other two CreateSection calls in this class pass.
            var loSection = CDAWriterHelper.CreateSection(
                "ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1",
                string.Empty, "Erfragte Befunde", "Erfragte Befunde", pCDA);
            // This Level1 helper takes the document before the section, while the other Level1
            // helpers take the section first, so mind the argument order when calling it.
            InsertLevel1CDAForErfragteBefunde(pU2, pCDA, loSection);

            // Both asked findings become coded entries directly under the section, with no
            // organizer, and read the same two properties as the table rows written just above.
            CDASectionAWriter.InsertAAtemstillstandKraempfe(pU2.U2BodyAtemstillstandKraempfe, loSection, pCDA);
            CDASectionAWriter.InsertATrinkenSchluckenstoerung(pU2.U2BodyTrinkenSchluckstoerungen, loSection, pCDA);

            // Attaching happens only now, after text and entries are complete.
            pSection.AppendChild(loSection);
        }

        /// <summary>
        /// Inserts the CDA for Erhobene Befunde. .
        /// </summary>
        /// <param name="pU2">U2.</param>
        /// <param name="pSection">Section.</param>
        /// <param name="pCDA">XmlDocument.</param>
        internal void InsertCDAForErhobeneBefunde(U2BO pU2, XmlElement pSection,
            XmlDocument pCDA)
        {
            // The examined findings form the deepest tree in this class: some groups go straight
            // into the section through CommonWriter or CDASectionBWriter, others are first
            // collected in organizers, and the skeleton and sense-organ organizers hold nested
            // organizers of their own.
            var loSection = CDAWriterHelper.CreateSection(
                "COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1",
                string.Empty, "Erhobene Befunde", "Erhobene Befunde", pCDA);

            // The narrative part gets sixteen captioned tables, one per finding group, listed in
            // the same order as the coded groups written below.
            InsertLevel1CDAForErhobeneBefunde(pU2, pCDA, loSection);

            // The arguments are positional and several share a type, so swapping two would still
            // compile but attach a value to the wrong finding; the null fills the one value slot
            // this writer does not supply from U2BO.
            CommonWriter.InsertKoerperangabenBefunde(pU2.U2BodyPathologischesKoerpergewicht, pU2.U2BodyDisproportion,
                pU2.U2BodyAuffaellGesichtsausdruck, null, loSection, pCDA);

            // Organizers attached straight to the section in this method are created with "entry",
            // and those nested in another organizer with "component"; keep that pairing when
            // adding a group.
            var loRefexOrganizer = CDAWriterHelper.CreateOrganizer(
                "MATSGN", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Reifezeichen", "entry", pCDA);

            // Both maturity findings go into the Reifezeichen organizer rather than the section,
            // and the organizer is attached after they are written.
            CDASectionBWriter.InsertBUnreifezeichen(pU2.U2BodyUnreifezeichen, loRefexOrganizer, pCDA);
            CDASectionBWriter.InsertBUebertragungsZeichen(pU2.U2BodyUebertragungszeichen, loRefexOrganizer, pCDA);

            CDAWriterHelper.AddNodeToSection(loRefexOrganizer, loSection);

            // Skin findings go straight into the section. The ten U2BO values and five nulls fill
            // fixed positions in InsertHautBefunde, so their order here follows that method's
            // parameters, not the row order of the Haut text table.
            CommonWriter.InsertHautBefunde(pU2.U2BodyAuffaelligeBlaesse, pU2.U2BodyCyanose,
                pU2.U2BodyPigmentanomalie, pU2.U2BodyOedem, pU2.U2BodyKephalhaematom, null, null, null, null,
                pU2.U2BodyVerstaerkterOderVerlaengerterIkterus, pU2.U2BodyHaemangiom, pU2.U2BodyExsikkose,
                pU2.U2BodyFistelDermalsinus, pU2.U2BodyHautverletzung, null, loSection, pCDA);

            // One Brustorgane organizer receives both the neck/heart and the lung findings.
            var loCardioOrganizer = CDAWriterHelper.CreateOrganizer(
                "CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Brustorgane", "entry", pCDA);


            // Unlike most writer calls here, InsertHalsHerzBefunde takes the organizer first and a
            // null just before the document.
            CDASectionBWriter.InsertHalsHerzBefunde(loCardioOrganizer, pU2.U2BodyStridor,
                pU2.U2BodyStruma, pU2.U2BodyHerzgeraeusch, pU2.U2BodyHerzaktion, pU2.U2BodyFemoralispulsFehlt, null, pCDA);

            // Lung findings are written into the same organizer after the heart findings, so both
            // groups share one parent.
            CommonWriter.InsertLungenBefunde(pU2.U2BodyPathAuskultationsbefund, pU2.U2BodyDyspnoezeichen,
                pU2.U2BodyAtemfrequenzstoerung, null, loCardioOrganizer, pCDA);

            // The organizer is attached to the section only after both writers have filled it.
            CDAWriterHelper.AddNodeToSection(loCardioOrganizer, loSection);


            // Abdominal findings are gathered in their own organizer in the same order as the rows
            // of the Bauchorgane table.
            var loAbdomenOrganizer = CDAWriterHelper.CreateOrganizer(
                "ADOFND", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Bauchorgane", "entry", pCDA);

            CDASectionBWriter.InsertBMeteorismus(pU2.U2BodyMeteorismus, loAbdomenOrganizer, pCDA);
            CDASectionBWriter.InsertBNabelveraenderungen(pU2.U2BodyNabelveraenderung, loAbdomenOrganizer, pCDA);
            // Both the hernia flag and its side are passed here, while the Bauchorgane table reads
            // the side only when the flag is true.
            CDASectionBWriter.InsertBHernie(pU2.U2BodyHernie, pU2.U2BodyHernieRechtsLinks, loAbdomenOrganizer, pCDA);
            CDASectionBWriter.InsertBLebervergroesserung(pU2.U2BodyLebervergroesserung, loAbdomenOrganizer, pCDA);
            CDASectionBWriter.InsertBMilzvergroesserung(pU2.U2BodyMilzvergroesserung, loAbdomenOrganizer, pCDA);
            CDASectionBWriter.InsertBAnusAbnorm(pU2.U2BodyAnusAbnorm, loAbdomenOrganizer, pCDA);
            CDASectionBWriter.InsertBAndererPathBefund(pU2.U2BodyAndererPathBefund, loAbdomenOrganizer, pCDA);

            CDAWriterHelper.AddNodeToSection(loAbdomenOrganizer, loSection);

            // Genital findings go directly into the section; this writer takes the section as its
            // first argument and a null before the document.
            CDASectionBWriter.InsertGeschlechtsorganeBefunde(loSection, pU2.U2BodyHodenhochstand, pU2.U2BodyHodenhochstandRechtsLinks,
                pU2.U2BodyAndereAnomalien, null, pCDA);

            // The Skelettsystem organizer gets the skull findings written directly into it, then
            // three nested organizers for chest/spine, hips and limbs.
            var loSkystemOrganizer = CDAWriterHelper.CreateOrganizer(
                "SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Skelettsystem", "entry", pCDA);

            // Skull findings are written into the skeleton organizer itself, not into a nested
            // one, so they come before the three nested groups are added.
            CommonWriter.InsertSchaedelBefunde(pU2.U2BodyPathologischeSchaedelgroesse, pU2.U2BodyAuffaelligeKopfform,
                pU2.U2BodyFontanelle, loSkystemOrganizer, pCDA);

            // loHeadOrganizer holds the Brustkorb/Wirbelsaeule findings and is created with
            // "component" because it is nested inside the skeleton organizer.
            var loHeadOrganizer = CDAWriterHelper.CreateOrganizer(
                "CHSTSP", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Brustkorb/Wirbelsaeule", "component", pCDA);

            // The clavicle fracture gets both the flag and the side, like the other laterality
            // findings in this method.
            CDASectionBWriter.InsertBSchluesselbeinBruch(pU2.U2BodySchluesselbeinbruch, pU2.U2BodySchluesselbeinbruchRechtsLinks,
                loHeadOrganizer, pCDA);
            CDASectionBWriter.InsertBFehlbildungFehlhaltungBrustkorb(pU2.U2BodyFehlhaltung, loHeadOrganizer, pCDA);
            CDASectionBWriter.InsertBDeformierungBrustkorb(pU2.U2BodyDeformierung, loHeadOrganizer, pCDA);
            CDASectionBWriter.InsertBSpaltbildungBrustkorb(pU2.U2BodySpaltbildung, loHeadOrganizer, pCDA);

            // AddNodeToOrganizer, not AddNodeToSection, places this group under the skeleton
            // organizer.
            CDAWriterHelper.AddNodeToOrganizer(loHeadOrganizer, loSkystemOrganizer);


            // Hip findings get their own nested organizer, again with "component".
            var loHipOrganizer = CDAWriterHelper.CreateOrganizer(
                "HIPAMB", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Hueftgelenke", "component", pCDA);

            // Both hip findings take a flag and a side; the Hueftgelenke table shows the side only
            // when the flag is true.
            CDASectionBWriter.InsertBOrtolaniZeichen(pU2.U2BodyOrtolaniZeichPos, pU2.U2BodyOrtolaniZeichPosRechtsLinks,
                loHipOrganizer, pCDA);
            CDASectionBWriter.InsertBDysplasieZeichen(pU2.U2BodyAndereDysplasiezeich,
                pU2.U2BodyAndereDysplasiezeichRechtsLinks, loHipOrganizer, pCDA);

            // The hip group follows the chest/spine group inside the skeleton organizer.
            CDAWriterHelper.AddNodeToOrganizer(loHipOrganizer, loSkystemOrganizer);


            // The limb organizer is the third nested group of the skeleton organizer.
            var loExtremOrganizer = CDAWriterHelper.CreateOrganizer(
                "EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Extremitaeten", "component", pCDA);

            // The four limb findings are written in the same order as the rows of the
            // Extremitaeten table.
            CDASectionBWriter.InsertBAbnGelenkBeweglichkeit(pU2.U2BodyAbnGelenkbeweglichkeit, loExtremOrganizer, pCDA);
            CDASectionBWriter.InsertBFehlbildungGliedmassen(pU2.U2BodyFehlbildung, loExtremOrganizer, pCDA);
            CDASectionBWriter.InsertBFehlhaltungDeformierungGliedmassen(pU2.U2BodyFehlhaltOderDeformierung,
                loExtremOrganizer, pCDA);
            CDASectionBWriter.InsertBFrakturGliedmassen(pU2.U2BodyFraktur, loExtremOrganizer, pCDA);

            // The limb group is the last nested group added to the skeleton organizer.
            CDAWriterHelper.AddNodeToOrganizer(loExtremOrganizer, loSkystemOrganizer);

            // The skeleton organizer is attached to the section only after its skull findings and
            // all three nested groups are in place.
            CDAWriterHelper.AddNodeToSection(loSkystemOrganizer, loSection);


            // Sinnesorgane is a parent organizer created with "entry"; eye, mouth, nose and ear
            // findings each get a nested "component" organizer below it.
            var loSensesOrganizer = CDAWriterHelper.CreateOrganizer(
                "SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Sinnesorgane", "entry", pCDA);

            // Eye findings form the first nested group of the sense-organ organizer.
            var loEyesOrganizer = CDAWriterHelper.CreateOrganizer(
                "EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Augen", "component", pCDA);

            // Both eye findings go into the eye organizer, matching the two rows of the Augen
            // table.
            CDASectionBWriter.InsertBMotilitaetStoerung(pU2.U2BodyMotilitaetsstoerung, loEyesOrganizer, pCDA);
            CDASectionBWriter.InsertBAnomalieAugen(pU2.U2BodyAnomalie, loEyesOrganizer, pCDA);

            // Each nested group is attached right after it is filled, and all four are attached
            // before the parent goes into the section.
            CDAWriterHelper.AddNodeToOrganizer(loEyesOrganizer, loSensesOrganizer);


            // The mouth group holds the cleft finding and the large-tongue finding.
            var loMouthOrganizer = CDAWriterHelper.CreateOrganizer(
                "MOUFND", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Mund", "component", pCDA);

            CDASectionBWriter.InsertBKieferGaumenSpalte(pU2.U2BodyLippenKieferGaumenspalte, loMouthOrganizer, pCDA);
            CDASectionBWriter.InsertBGrosseZunge(pU2.U2BodyGrosseZunge, loMouthOrganizer, pCDA);

            // The mouth group follows the eye group under the sense-organ organizer.
            CDAWriterHelper.AddNodeToOrganizer(loMouthOrganizer, loSensesOrganizer);


            // The nose group holds a single laterality finding.
            var loNoseOrganizer = CDAWriterHelper.CreateOrganizer(
                "NOSFND", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Nase", "component", pCDA);

            // The flag and the side are both passed; the Nase table shows "Nein" instead of a side
            // when the flag is false.
            CDASectionBWriter.InsertBNaseUndurchgaengig(pU2.U2BodyNaseUndurchgaengig, pU2.U2BodyNaseUndurchgaengigRechtsLinks,
                loNoseOrganizer, pCDA);

            // The nose group follows the mouth group under the sense-organ organizer.
            CDAWriterHelper.AddNodeToOrganizer(loNoseOrganizer, loSensesOrganizer);


            // The ear group holds a single yes/no finding.
            var loEarOrganizer = CDAWriterHelper.CreateOrganizer(
                "EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Ohren", "component", pCDA);

            CDASectionBWriter.InsertBFehlbildungOhr(pU2.U2BodyFehlbildungDesOhres, loEarOrganizer, pCDA);

            // The ear group is the last nested group under the sense-organ organizer.
            CDAWriterHelper.AddNodeToOrganizer(loEarOrganizer, loSensesOrganizer);

            // The sense-organ organizer is attached to the section only after all four nested
            // groups are in it.
            CDAWriterHelper.AddNodeToSection(loSensesOrganizer, loSection);


            // The Motorik organizer is attached directly to the section, so it uses "entry" like
            // the other top-level organizers.
            var loMotoOrganizer = CDAWriterHelper.CreateOrganizer(
                "MONSFN", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Motorik und Nervensystem", "entry", pCDA);
            // The two nulls fill parameter slots of InsertMotorikBefunde that this writer does not
            // supply from U2BO; the remaining positions must keep this order.
            CommonWriter.InsertMotorikBefunde(pU2.U2BodyHyperHypotonie, null, pU2.U2BodyVerhalten,
                pU2.U2BodyKonstAsymmetrie, null, loMotoOrganizer, pCDA);
            // Peripheral paralysis is added to the same organizer after the CommonWriter findings,
            // matching its position as the last row of the Motorik table.
            CDASectionBWriter.InsertBPeriphereLaehmung(pU2.U2BodyPeriphereLaehmung, loMotoOrganizer, pCDA);

            // The organizer is attached once both writers have filled it.
            CDAWriterHelper.AddNodeToSection(loMotoOrganizer, loSection);

            // The whole examined-findings section reaches the caller only here.
            pSection.AppendChild(loSection);
        }

        /// <summary>
        /// Inserts the CDA for Ergaenzende Angaben.
        /// </summary>
        /// <param name="pU2">U2.</param>
        /// <param name="pSection">Section.</param>
        /// <param name="pCDA">XmlDocument.</param>
        internal void InsertCDAForErgaenzendeAngaben(U2BO pU2, XmlElement pSection, XmlDocument pCDA)
        {
            // This section uses the same CreateSection call shape as the other two local-code
            // sections, with "ADDFND" as its code.
            var loSection =
                CDAWriterHelper.CreateSection("ADDFND",
                    "2.16.840.1.113883.3.37.1.9.10.3.1", string.Empty,
                    "Ergaenzende Angaben", "Ergaenzende Angaben", pCDA);

            // This Level1 helper takes the section before the document, the reverse of the
            // Erfragte Befunde helper.
            InsertLevel1CDAForErgaenzendeAngaben(pU2, loSection, pCDA);

            // Both supplementary answers become entries directly under the section, with no
            // organizer, in the same order as the two table rows.
            CDASectionCWriter.InsertCErweitertesScreening(pU2.U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt,
                loSection, pCDA);
            CDASectionCWriter.InsertCRachitisProphylBesprochen(pU2.U2BodyRachitisFluoridprophylBespr, loSection, pCDA);

            // The section is appended only after text and entries are written.
            pSection.AppendChild(loSection);
        }

        /// <summary>
        /// Inserts the CDA for Koerperliche Untersuchung.
        /// </summary>
        /// <param name="pU2">U2.</param>
        /// <param name="pSection">Section.</param>
        /// <param name="pCDA">XmlDocument.</param>
        internal void InsertCDAForKoerperlicheUntersuchung(U2BO pU2, XmlElement pSection,
            XmlDocument pCDA)
        {
            // This section comes from CreateSectionWithoutTranslationNode with a LOINC code, the
            // code-system string passed next to the "LOINC" name, and an empty string in the
            // fourth slot, where the diagnosis section passes "Diagnosen".
            var loSection = CDAWriterHelper.CreateSectionWithoutTranslationNode("10210-3",
                "2.16.840.1.113883.6.1", "LOINC", string.Empty,
                "Koerperliche Untersuchung", pCDA);

            // The narrative table prints each measurement with its unit appended.
            InsertLevel1CDAForKoerperlicheUntersuchung(pU2, loSection, pCDA);

            // Weight, length and head size are passed to InsertKoerperMasse as nullable values in
            // this order; the parameters are positional.
            CommonWriter.InsertKoerperMasse(pU2.U2BodyKoerpergewichtG ?? default(double?), pU2.U2BodyKoerperlaengeCm ?? default(Int16?),
                pU2.U2BodyKopfumfangCm ?? default(Int16?), loSection, pCDA);

            pSection.AppendChild(loSection);
        }

        /// <summary>
        /// Inserts the CDA for Diagnose.
        /// </summary>
        /// <param name="pU2">U2.</param>
        /// <param name="pSection">Section.</param>
        /// <param name="pCDA">XmlDocument.</param>
        internal void InsertCDAForDiagnosis(U2BO pU2,
            XmlElement pSection, XmlDocument pCDA)
        {
            // Like the examination section, the diagnosis section uses a LOINC code; it passes
            // "Diagnosen" in both title positions.
            var loSection = CDAWriterHelper.CreateSectionWithoutTranslationNode("29308-4",
                "2.16.840.1.113883.6.1", "LOINC", "Diagnosen",
                "Diagnosen", pCDA);

            // The narrative table shows each diagnosis code with its companion text in
            // parentheses.
            InsertLevel1CDAForDiagnosis(pU2, loSection, pCDA);

            // Only the overall impression and the eight diagnosis codes are passed; the ...Text
            // companions used in the narrative table are not handed to InsertDiagnose.
            CommonWriter.InsertDiagnose(pU2.U2BodyGesamteindruck, pU2.U2BodyGesicherteDiagnose1, pU2.U2BodyGesicherteDiagnose2, 
                pU2.U2BodyGesicherteDiagnose3, pU2.U2BodyGesicherteDiagnose4, pU2.U2BodyVerdachtsdiagnose1, 
                pU2.U2BodyVerdachtsdiagnose2, pU2.U2BodyVerdachtsdiagnose3, pU2.U2BodyVerdachtsdiagnose4, loSection, pCDA);

            // The section is attached only after text and entries are complete.
            pSection.AppendChild(loSection);
        }

        /// <summary>
        /// Inserts the CDA for Sonstige Bemerkungen .
        /// </summary>
        /// <param name="pU2">U2.</param>
        /// <param name="pSection">Section.</param>
        /// <param name="pCDA">XmlDocument.</param>
        internal void InsertCDAForSonstigeBemerkungen(U2BO pU2,
            XmlElement pSection, XmlDocument pCDA)
        {
            // Section was already prepared
            CommonWriter.InsertBemerkung(pU2.U2BodyBemerkungen, pSection, pCDA);
        }

        /// <summary>
        /// Writes a single uncaptioned table with two yes/no rows into the section's narrative
        /// text.
        /// </summary>
        private void InsertLevel1CDAForErfragteBefunde(U2BO pU2, XmlDocument pCDA, XmlElement pSection)
        {
            // pSection is the wrapper returned by CreateSection; the XmlElement indexer returns
            // the first child element with that name or null, so a wrapper without a "section"
            // child holding a "text" child makes this line throw a NullReferenceException.
            var loText = pSection["section"]["text"];
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            // TranslateTruthValue receives the property's string form and returns the cell text
            // for the row.
            CDAWriterHelper.InsertRowWithHeader("Atemstillstand oder Kraempfe",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyAtemstillstandKraempfe.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Schwierigkeiten beim Trinken, Schluckstoerungen",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyTrinkenSchluckstoerungen.ToString()),
                loTableBody, pCDA);
            
            // The body goes into the table first, then the table into the narrative text, so the
            // text element gets the finished table.
            loTable.AppendChild(loTableBody);
            loText.AppendChild(loTable);
        }

        /// <summary>
        /// Builds one captioned table per finding group and appends them to the narrative text in
        /// the same order as the coded groups in InsertCDAForErhobeneBefunde.
        /// </summary>
        private void InsertLevel1CDAForErhobeneBefunde(U2BO pU2, XmlDocument pCDA, XmlElement pSection)
        {
            var loText = pSection["section"]["text"];

            // Each Create helper returns a detached table, so the order of these calls alone sets
            // the table order in the text.
            loText.AppendChild(CreateLevel1CDAForKoerperangaben(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForReifezeichen(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForHaut(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForBrustorganeHerz(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForBrustorganeLunge(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForBauchorgane(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForGeschlechtsorgane(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForSkelettsystemSchaedel(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForSkelettsystemBustkorb(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForSkelettsystemHueftgelenke(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForSkelettsystemExtremitaeten(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForSinnesorganeAugen(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForSinnesorganeMund(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForSinnesorganeNase(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForSinnesorganeOhren(pU2, pCDA));
            loText.AppendChild(CreateLevel1CDAForMotorikUndNervensystem(pU2, pCDA));
        }

        /// <summary>
        /// Body-size table: the weight row uses TranslateWeight on the raw property, while the
        /// other two rows go through TranslateTruthValue on a string form.
        /// </summary>
        private XmlElement CreateLevel1CDAForKoerperangaben(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Koerperangaben", pCDA);

            // Unlike the yes/no rows, this property is passed without ToString, so TranslateWeight
            // works on its own type.
            CDAWriterHelper.InsertRowWithHeader("Pathologisches Koerpergewicht",
                CodeTranslator.TranslateWeight(pU2.U2BodyPathologischesKoerpergewicht),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Disproportion",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyDisproportion.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("auffaelliger Gesichtsausdruck",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyAuffaellGesichtsausdruck.ToString()),
                loTableBody, pCDA);

            // The caption is appended before the body so that it is the first child of the table,
            // as the CDA narrative table layout places caption before tbody.
            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Maturity-sign table with two yes/no rows, one for each finding written into the
        /// Reifezeichen organizer.
        /// </summary>
        private XmlElement CreateLevel1CDAForReifezeichen(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Reifezeichen", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Unreifezeichen",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyUnreifezeichen.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Uebertragungszeichen",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyUebertragungszeichen.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Skin table with ten yes/no rows. Its row order is independent of the positional order
        /// used by CommonWriter.InsertHautBefunde.
        /// </summary>
        private XmlElement CreateLevel1CDAForHaut(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Haut", pCDA);

            CDAWriterHelper.InsertRowWithHeader("aufaellige Blaesse",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyAuffaelligeBlaesse.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Cyanose",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyCyanose.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("verstaerkter oder verlaengerter Ikterus",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyVerstaerkterOderVerlaengerterIkterus.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Haemangiom",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyHaemangiom.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Pigmentanomalie",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyPigmentanomalie.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Oedem",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyOedem.ToString()), loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Exsikkose",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyExsikkose.ToString()), loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fisteln (Dermalsinus)",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyFistelDermalsinus.ToString()), loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Hautverletzung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyHautverletzung.ToString()), loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Kephalhaematom",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyKephalhaematom.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Neck and heart table with five yes/no rows, one for each finding given to
        /// InsertHalsHerzBefunde.
        /// </summary>
        private XmlElement CreateLevel1CDAForBrustorganeHerz(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Brustorgane (Hals / Herz)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Stridor",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyStridor.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Struma",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyStruma.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Herzgeraeusch",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyHerzgeraeusch.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Herzaktion beschleunigt, verlangsamt, unregelmaessig",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyHerzaktion.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fermoralispuls fehlt",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyFemoralispulsFehlt.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Lung table with three yes/no rows matching the three values given to
        /// InsertLungenBefunde.
        /// </summary>
        private XmlElement CreateLevel1CDAForBrustorganeLunge(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Brustorgane (Lunge)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("path. Auskultationsbefund",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyPathAuskultationsbefund.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Dyspnoezeichen",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyDyspnoezeichen.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Atemfrequenzstoerung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyAtemfrequenzstoerung.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Abdominal table; the hernia row shows a side or "Nein", and all other rows are yes/no.
        /// </summary>
        private XmlElement CreateLevel1CDAForBauchorgane(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Bauchorgane", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Meteorismus",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyMeteorismus.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Nabelveraenderungen",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyNabelveraenderung.ToString()),
                loTableBody, pCDA);
            // Laterality rows depend on the flag: when true, the cell shows
            // TranslateLateralPosition of the side; when false, the cell is the literal "Nein" and
            // any stored side is ignored, so a false flag with a recorded side still reads "Nein".
            if (pU2.U2BodyHernie)
            {
                CDAWriterHelper.InsertRowWithHeader("Hernie re/li",
                    CodeTranslator.TranslateLateralPosition(pU2.U2BodyHernieRechtsLinks),
                    loTableBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hernie re/li", "Nein", loTableBody, pCDA);
            }
            CDAWriterHelper.InsertRowWithHeader("Lebervergroesserung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyLebervergroesserung.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Milzvergroesserung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyMilzvergroesserung.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Anus abnorm",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyAnusAbnorm.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("anderer path. Befund",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyAndererPathBefund.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Genital table; the undescended-testis row follows the flag-then-side pattern, and the
        /// other row is yes/no.
        /// </summary>
        private XmlElement CreateLevel1CDAForGeschlechtsorgane(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Geschlechtsorgane", pCDA);

            // A true flag shows the translated side, and a false flag shows "Nein" regardless of
            // the stored side.
            if (pU2.U2BodyHodenhochstand)
            {
                CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li",
                    CodeTranslator.TranslateLateralPosition(pU2.U2BodyHodenhochstandRechtsLinks),
                    loTableBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li", "Nein", loTableBody, pCDA);
            }
            CDAWriterHelper.InsertRowWithHeader("andere Anomalie",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyAndereAnomalien.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Skull table; the size row goes through TranslateCraniumValue on the raw property, and
        /// the other two rows are yes/no.
        /// </summary>
        private XmlElement CreateLevel1CDAForSkelettsystemSchaedel(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Schaedel)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Schaedelgroesse",
                CodeTranslator.TranslateCraniumValue(pU2.U2BodyPathologischeSchaedelgroesse),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("auffaellige Kopfform",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyAuffaelligeKopfform.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fontanelle geschlossen oder vorgewoelbt",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyFontanelle.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Chest and spine table; the clavicle row shows a side or "Nein", and three yes/no rows
        /// follow.
        /// </summary>
        private XmlElement CreateLevel1CDAForSkelettsystemBustkorb(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Bustkorb / Wirbelsaeule)", pCDA);

            // The side is read only when the fracture flag is true.
            if (pU2.U2BodySchluesselbeinbruch)
            {
                CDAWriterHelper.InsertRowWithHeader("Schluesselbeinruch re/li",
                    CodeTranslator.TranslateLateralPosition(pU2.U2BodySchluesselbeinbruchRechtsLinks),
                    loTableBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Schluesselbeinruch re/li", "Nein", loTableBody, pCDA);
            }
            CDAWriterHelper.InsertRowWithHeader("Fehlhaltung oder Fehlbildung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyFehlhaltung.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Deformierung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyDeformierung.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Spaltbildung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodySpaltbildung.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Hip table with two laterality rows, each choosing between the translated side and "Nein"
        /// on its own flag.
        /// </summary>
        private XmlElement CreateLevel1CDAForSkelettsystemHueftgelenke(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Hueftgelenke)", pCDA);

            if (pU2.U2BodyOrtolaniZeichPos)
            {
                CDAWriterHelper.InsertRowWithHeader("Ortolani-Zeich. pos. re/li",
                    CodeTranslator.TranslateLateralPosition(pU2.U2BodyOrtolaniZeichPosRechtsLinks),
                    loTableBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Ortolani-Zeich. pos. re/li", "Nein", loTableBody, pCDA);
            }
            // Each hip finding is checked separately, so a row can show a side while the other
            // shows "Nein".
            if (pU2.U2BodyAndereDysplasiezeich)
            {
                CDAWriterHelper.InsertRowWithHeader("andere Dysplasiezeich. re/li",
                    CodeTranslator.TranslateLateralPosition(pU2.U2BodyAndereDysplasiezeichRechtsLinks),
                    loTableBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("andere Dysplasiezeich. re/li", "Nein", loTableBody, pCDA);
            }

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Limb table with four yes/no rows, in the same order as the coded limb findings.
        /// </summary>
        private XmlElement CreateLevel1CDAForSkelettsystemExtremitaeten(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Skelettsystem (Extremitaeten)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("abn. Gelenkbeweglichkeit",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyAbnGelenkbeweglichkeit.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fehlbildung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyFehlbildung.ToString()), loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fehlhaltung oder Deformierung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyFehlhaltOderDeformierung.ToString()), loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fraktur",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyFraktur.ToString()), loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Eye table with two yes/no rows.
        /// </summary>
        private XmlElement CreateLevel1CDAForSinnesorganeAugen(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Sinnesorgane (Augen)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Motilitaetsstoerung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyMotilitaetsstoerung.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Anomalie",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyAnomalie.ToString()), loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Mouth table with two yes/no rows.
        /// </summary>
        private XmlElement CreateLevel1CDAForSinnesorganeMund(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Sinnesorgane (Mund)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Lippen-Kiefer-Gaumen Spalte",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyLippenKieferGaumenspalte.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("grosse Zunge",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyGrosseZunge.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Nose table with a single laterality row.
        /// </summary>
        private XmlElement CreateLevel1CDAForSinnesorganeNase(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Sinnesorgane (Nase)", pCDA);

            // When the flag is false, the row reads "Nein" and the stored side is not used.
            if (pU2.U2BodyNaseUndurchgaengig)
            {
                CDAWriterHelper.InsertRowWithHeader("Nase undurchgaengig re/li",
                    CodeTranslator.TranslateLateralPosition(pU2.U2BodyNaseUndurchgaengigRechtsLinks),
                    loTableBody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Nase undurchgaengig re/li", "Nein", loTableBody, pCDA);
            }

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Ear table with a single yes/no row.
        /// </summary>
        private XmlElement CreateLevel1CDAForSinnesorganeOhren(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Sinnesorgane (Ohren)", pCDA);

            CDAWriterHelper.InsertRowWithHeader("Fehlbildung des Ohres",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyFehlbildungDesOhres.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Motor table; the first two rows use their own translators on the raw properties, and the
        /// last two are yes/no.
        /// </summary>
        private XmlElement CreateLevel1CDAForMotorikUndNervensystem(U2BO pU2, XmlDocument pCDA)
        {
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            var loCaption = CDAWriterHelper.CreateCaption("Motorik und Nervensystem", pCDA);

            // This row passes U2BodyHyperHypotonie to TranslateBoodPressureQuality under the
            // header text shown; the same property is the first value given to
            // InsertMotorikBefunde.
            CDAWriterHelper.InsertRowWithHeader("Blutdruck, qualitativ",
                CodeTranslator.TranslateBoodPressureQuality(pU2.U2BodyHyperHypotonie),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Pathologisches motorisches Reaktionsmuster",
                CodeTranslator.TranslateReactionPattern(pU2.U2BodyVerhalten),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("konstante Asymmetrie von Tonus, Bewegungen, Reflexen",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyKonstAsymmetrie.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Periphere Laehmung",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyPeriphereLaehmung.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loCaption);
            loTable.AppendChild(loTableBody);

            loTable.AppendChild(loTableBody);

            return loTable;
        }

        /// <summary>
        /// Writes one uncaptioned table with two yes/no rows into the narrative text of the
        /// supplementary section.
        /// </summary>
        private void InsertLevel1CDAForErgaenzendeAngaben(U2BO pU2, XmlElement pSection, XmlDocument pCDA)
        {
            // Like the other Level1 helpers, this needs a "section" child with a "text" child
            // under the wrapper, otherwise the indexer yields null and the line throws.
            var loText = pSection["section"]["text"];
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            
            CDAWriterHelper.InsertRowWithHeader("Erweitertes Neugeborenen-Screening durchgefuehrt",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyErweitertesNeugeborenenScreeningDurchgefuehrt.ToString()),
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Rachitis/Fluoridprophyl. besprochen",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyRachitisFluoridprophylBespr.ToString()),
                loTableBody, pCDA);

            loTable.AppendChild(loTableBody);
            loTable.AppendChild(loTableBody);
            
            loText.AppendChild(loTable);
        }

        /// <summary>
        /// Writes the three body measurements as plain text with their units; no translator is
        /// used.
        /// </summary>
        private void InsertLevel1CDAForKoerperlicheUntersuchung(U2BO pU2, XmlElement pSection,
            XmlDocument pCDA)
        {
            var loText = pSection["section"]["text"];
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            // String concatenation formats the value with the current culture, so a weight of 3250
            // gives "3250 g"; a null value concatenates as empty and leaves only " g".
            CDAWriterHelper.InsertRowWithHeader("Koerpergewicht", pU2.U2BodyKoerpergewichtG + " g",
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Koerperlaenge", pU2.U2BodyKoerperlaengeCm + " cm",
                loTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Kopfumfang", pU2.U2BodyKopfumfangCm + " cm",
                loTableBody, pCDA);

            loTable.AppendChild(loTableBody);
            loTable.AppendChild(loTableBody);
            
            loText.AppendChild(loTable);
        }

        /// <summary>
        /// Diagnosis table: one yes/no row for the overall impression, a two-column header row,
        /// then four rows that each pair confirmed diagnosis n (left) with suspected diagnosis n
        /// (right).
        /// </summary>
        private void InsertLevel1CDAForDiagnosis(U2BO pU2, XmlElement pSection, XmlDocument pCDA)
        {
            var loText = pSection["section"]["text"];
            var loTable = CDAWriterHelper.CreateTableNode(pCDA);
            var loTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            CDAWriterHelper.InsertRowWithHeader("Gesamteindruck: Kind altersgemaess entwickelt",
                CodeTranslator.TranslateTruthValue(pU2.U2BodyGesamteindruck.ToString()), loTableBody, pCDA);

            // The header row is built by hand from two th cells because these columns need their
            // own headers, unlike the one-header rows made by InsertRowWithHeader.
            var loRowHeader = CDAWriterHelper.CreateTableRow(pCDA);
            var loCellHeader = CDAWriterHelper.CreateTableHeader("Gesicherte Diagnosen (ICD)", pCDA);
            loRowHeader.AppendChild(loCellHeader);
            loCellHeader = CDAWriterHelper.CreateTableHeader("Abzuklaerende Verdachtsdiagnosen (Klartext oder ICD)", pCDA);
            loRowHeader.AppendChild(loCellHeader);
                        
            loTableBody.AppendChild(loRowHeader);

            var loRow = CDAWriterHelper.CreateTableRow(pCDA);
            XmlElement loCell;

            // A null or empty code gives an empty cell and its ...Text is not shown; otherwise the
            // cell reads "code (text)", so code "A1" with text "Test" becomes "A1 (Test)", and a
            // null text gives "A1 ()".
            if (pU2.U2BodyGesicherteDiagnose1 != null && !String.Empty.Equals(pU2.U2BodyGesicherteDiagnose1))
            {
                loCell = CDAWriterHelper.CreateTableCell(
                    pU2.U2BodyGesicherteDiagnose1 + " (" + pU2.U2BodyGesicherteDiagnoseText1 + ")", pCDA);
            }
            else
            {
                loCell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }

            // The left cell must be appended before the right cell is made, because loCell is
            // reused for both.
            loRow.AppendChild(loCell);
            if (pU2.U2BodyVerdachtsdiagnose1 != null && !String.Empty.Equals(pU2.U2BodyVerdachtsdiagnose1))
            {
                loCell = CDAWriterHelper.CreateTableCell(
                    pU2.U2BodyVerdachtsdiagnose1 + " (" + pU2.U2BodyVerdachtsdiagnoseText1 + ")", pCDA);
            }
            else
            {
                loCell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }

            loRow.AppendChild(loCell);

            loTableBody.AppendChild(loRow);

            // A new row object starts each pair; the previous row is already in the body, so
            // reassigning loRow does not remove it.
            loRow = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU2.U2BodyGesicherteDiagnose2 != null && !String.Empty.Equals(pU2.U2BodyGesicherteDiagnose2))
            {
                loCell = CDAWriterHelper.CreateTableCell(
                    pU2.U2BodyGesicherteDiagnose2 + " (" + pU2.U2BodyGesicherteDiagnoseText2 + ")", pCDA);
            }
            else
            {
                loCell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            
            loRow.AppendChild(loCell);
            if (pU2.U2BodyVerdachtsdiagnose2 != null && !String.Empty.Equals(pU2.U2BodyVerdachtsdiagnose2))
            {
                loCell = CDAWriterHelper.CreateTableCell(
                    pU2.U2BodyVerdachtsdiagnose2 + " (" + pU2.U2BodyVerdachtsdiagnoseText2 + ")", pCDA);
            }
            else
            {
                loCell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }

            loRow.AppendChild(loCell);

            loTableBody.AppendChild(loRow);

            // The third and fourth pairs repeat the same empty-or-"code (text)" rule.
            loRow = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU2.U2BodyGesicherteDiagnose3 != null && !String.Empty.Equals(pU2.U2BodyGesicherteDiagnose3))
            {
                loCell = CDAWriterHelper.CreateTableCell(
                    pU2.U2BodyGesicherteDiagnose3 + " (" + pU2.U2BodyGesicherteDiagnoseText3 + ")", pCDA);
            }
            else
            {
                loCell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }

            loRow.AppendChild(loCell);
            if (pU2.U2BodyVerdachtsdiagnose3 != null && !String.Empty.Equals(pU2.U2BodyVerdachtsdiagnose3))
            {
                loCell = CDAWriterHelper.CreateTableCell(
                    pU2.U2BodyVerdachtsdiagnose3 + " (" + pU2.U2BodyVerdachtsdiagnoseText3 + ")", pCDA);
            }
            else
            {
                loCell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }

            loRow.AppendChild(loCell);

            loTableBody.AppendChild(loRow);

            loRow = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU2.U2BodyGesicherteDiagnose4 != null && !String.Empty.Equals(pU2.U2BodyGesicherteDiagnose4))
            {
                loCell = CDAWriterHelper.CreateTableCell(
                    pU2.U2BodyGesicherteDiagnose4 + " (" + pU2.U2BodyGesicherteDiagnoseText4 + ")", pCDA);
            }
            else
            {
                loCell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }

            loRow.AppendChild(loCell);
            if (pU2.U2BodyVerdachtsdiagnose4 != null && !String.Empty.Equals(pU2.U2BodyVerdachtsdiagnose4))
            {
                loCell = CDAWriterHelper.CreateTableCell(
                    pU2.U2BodyVerdachtsdiagnose4 + " (" + pU2.U2BodyVerdachtsdiagnoseText4 + ")", pCDA);
            }
            else
            {
                loCell = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }

            loRow.AppendChild(loCell);

            // The last pair row is appended before the body goes into the table, and the table
            // goes into the text last.
            loTableBody.AppendChild(loRow);
            loTable.AppendChild(loTableBody);

            loText.AppendChild(loTable);
        }
    }
}
