/*
 * Writes the findings of a U9BO into a CDA XmlDocument, one section per internal InsertCDAFor
 * method. Each of those methods creates a detached section element from pCDA and fills that
 * element's section/text child with readable tables through a private InsertLevel1 method. It then
 * adds the coded entries and organizers through the shared CDASection writers, CommonWriter and
 * the helper class, and only at the end appends the finished element to the caller's pSection. The
 * class has no fields, so sections appear in the order the caller invokes these methods. All nodes
 * are created from pCDA, which must be the document that owns pSection. Section F is the
 * exception: it hands pSection directly to CommonWriter and builds no section of its own.
 */
#region Using Directives

using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo;

#endregion

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    // Inside the namespace, so that Common names this helper and not the Dal.Common namespace.
    using Common = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper;

    /// <summary>
    /// Description:    The semantic translation of the KUH U9 form is represented as a CDA document and this class
    ///                 writes the content of a U9BO to a CDA document.
    /// </summary>
    public class CDAWriterU9
    {
        #region Create CDA Methods

        #region - CDA Section A -
        /// <summary>
        /// Writes section A: a section with code ASKFND whose text holds a ten-row yes/no table,
        /// followed by one coded entry per asked finding. Nothing is attached to pSection until the
        /// last line. If any writer throws, pSection is therefore left exactly as it was.
        /// </summary>
        internal void InsertCDAForErfragteBefunde(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // The positional strings are the section code, an OID shared with sections B and C, an
            // empty third argument and the display name twice. They go straight to the helper
            // unchanged, so keep their order when editing.
            XmlElement lCDAForErfragteBefunde = Common.CreateSection(
                "ASKFND",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "", 
                "Erfragte Befunde",
                "Erfragte Befunde",
                pCDA);
            // The narrative table is filled before any coded entry is added. The Level1 method
            // finds its target by the section/text child path, so it depends on the element
            // exactly as CreateSection returned it.
            InsertLevel1CDAForErfragteBefunde(pU9, lCDAForErfragteBefunde, pCDA);
            // Each CDASectionAWriter call receives one U9BO property and the same section element.
            // The ten calls follow the order of the ten rows in the narrative table, so the text
            // and the entries list the findings in the same sequence.
            CDASectionAWriter.InsertAParentsConcerned(pU9.U9BodyElternBesorgtUeberEntwicklung, lCDAForErfragteBefunde, pCDA);
            CDASectionAWriter.InsertAKrampfAnfaelle(pU9.U9BodyKrampfanfaelle, lCDAForErfragteBefunde, pCDA);
            CDASectionAWriter.InsertAInfectedOftenAndLong(pU9.U9BodyGehaeufteLaengerDauerndeInfektionen, lCDAForErfragteBefunde, pCDA);
            CDASectionAWriter.InsertASprachstoerungen(pU9.U9BodySprachstoerungen, lCDAForErfragteBefunde, pCDA);
            CDASectionAWriter.InsertAAussprachestoerungen(pU9.U9BodyAussprachestoerungen, lCDAForErfragteBefunde, pCDA);
            CDASectionAWriter.InsertASprachverstaendnis(pU9.U9BodySprachverstaendnis, lCDAForErfragteBefunde, pCDA);
            CDASectionAWriter.InsertAVerhaltensauffaelligkeiten(pU9.U9BodyVerhaltensauffaelligkeiten, lCDAForErfragteBefunde, pCDA);
            CDASectionAWriter.InsertAAuffMotUngeschicklichkeit(pU9.U9BodyUngeschicklichkeit, lCDAForErfragteBefunde, pCDA);
            CDASectionAWriter.InsertANoPaint(pU9.U9BodyMalt, lCDAForErfragteBefunde, pCDA);
            
            // Atemnot is the last finding, both here and as the last row of the narrative table.
            CDASectionAWriter.InsertAAtemnotInRuheBelastung(pU9.U9BodyAtemnotInRuheBelastung, lCDAForErfragteBefunde, pCDA);
            // The completed section is appended only now. It was built detached, so a partial
            // section never becomes visible in pSection.
            pSection.AppendChild(lCDAForErfragteBefunde);
        }
        #endregion

        #region - CDA Section B -

        /// <summary>
        /// Create CDA for physical and organ examination section (KUH U9)
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        internal void InsertCDAForErhobeneBefunde(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // Section B uses code COMCDF with the same OID and empty third argument as section A.
            XmlElement lCDAForErhobeneBefunde = Common.CreateSection(
                "COMCDF",
                "2.16.840.1.113883.3.37.1.9.10.3.1",
                "", 
                "Erhobene Befunde",
                "Erhobene Befunde",
                pCDA);
            // All fourteen captioned narrative tables are written into the section text before any
            // organizer or entry is created below.
            InsertLevel1CDAForErhobeneBefunde(pU9, lCDAForErhobeneBefunde, pCDA);
            // InsertKoerperangabenBefunde has more finding slots than U9BO fills. U9 supplies only
            // the weight and height flags, in the first and fourth positions, so the second and
            // third positions receive null.
            CommonWriter.InsertKoerperangabenBefunde (pU9.U9BodyPathologischesKoerpergewicht,
                null, 
                null,
                pU9.U9BodyPathologischeKoerpergroesse,
                lCDAForErhobeneBefunde,pCDA);
            // Of the seven finding slots of InsertHautBefunde, U9 fills the third, fifth, sixth
            // and seventh and passes null for the rest. The same four properties make up the Haut
            // narrative table.
            CommonWriter.InsertHautBefunde(null, null, pU9.U9BodyPigmentanomalie, null, pU9.U9BodyHaematome,
                pU9.U9BodyErnsteVerletzungsfolge, pU9.U9BodyHautveraenderung, lCDAForErhobeneBefunde, pCDA);
            //Span Brustorgane
            XmlElement lBrustorganeCDA = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateOrganizer(
                "CHSTOG",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",                        
                "Brustorgane","entry",pCDA);
            // Hals / Herz is a nested organizer. It is created with "component" rather than
            // "entry", filled with the Struma, murmur and rhythm entries, and then placed inside
            // the Brustorgane organizer rather than directly into the section.
            XmlElement lBrustorganeHals = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateOrganizer(
                "NCKHRT",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Hals / Herz", "component", pCDA);
            CDASectionBWriter.InsertBStruma(pU9.U9BodyStruma, lBrustorganeHals, pCDA);
            CDASectionBWriter.InsertBLageUnabhaenigeHerzgeraeusche(pU9.U9BodyHerzgeraeusch, lBrustorganeHals, pCDA);
            CDASectionBWriter.InsertBRhythmusstoerungen(pU9.U9BodyRhythmusstoerungen, lBrustorganeHals, pCDA);

            // The nested organizer is attached before the lung finding is written. Inside
            // Brustorgane, the Hals / Herz block therefore comes before the lung entry.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToOrganizer(lBrustorganeHals, lBrustorganeCDA);
            // The lung finding goes straight into the Brustorgane organizer. The second value slot
            // has no U9 counterpart and receives null.
            CommonWriter.InsertLungenBefunde(pU9.U9BodyPathAuskultationsbefund,null, lBrustorganeCDA, pCDA);
            // Brustorgane is a top-level organizer, so it is added with AddNodeToSection, and only
            // after both of its parts are inside it.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(lBrustorganeCDA, lCDAForErhobeneBefunde);
            // Span Bauchraum 
            CDASectionBWriter.InsertBauchBefunde(lCDAForErhobeneBefunde, pU9.U9BodyHernien, null, pU9.U9BodyLebervergroesserung,pU9.U9BodyMilzvergroesserung,pU9.U9BodyAndererPathBefund, pCDA);

            //Start BauchOrgane
            XmlElement lBauchorgane=  Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateOrganizer(
                "SEXORG",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Bauchorgane","entry",pCDA);
            // The organizer created just above, with code SEXORG, collects the genital findings.
            // Hodenhochstand and Varikozele pass both the yes/no flag and the right/left value,
            // while Phimose and the female genital finding are plain flags.
            CDASectionBWriter.InsertBHodenhochstand(pU9.U9BodyHodenhochstand, pU9.U9BodyHodenhochstandRechtsLinks, lBauchorgane, pCDA);
            CDASectionBWriter.InsertBVarikozele(pU9.U9BodyVarikozele, pU9.U9BodyVarikozeleRechtsLinks, lBauchorgane, pCDA);
            CDASectionBWriter.InsertBPhimose(pU9.U9BodyPhimose, lBauchorgane, pCDA);
            CDASectionBWriter.InsertBAuffWeiblGenitale(pU9.U9BodyAuffaelligkeitenWeiblichenGenitale, lBauchorgane, pCDA);
            // The organizer is attached after its four findings. The urine finding that follows
            // goes straight into the section, so it appears after this organizer in document
            // order.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(lBauchorgane, lCDAForErhobeneBefunde);
            CommonWriter.InsertHarnBefunde(pU9.U9BodyAufaelligerHarnbefund, lCDAForErhobeneBefunde, pCDA);
            //End BauchOrgane

            //Start Skelettsystem
            XmlElement lSkelettsystem=  Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateOrganizer(
                "SKELET",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Skelettsystem","entry",
                pCDA);
            // InsertBrustkorbBefunde takes the target first and then five finding slots. U9 fills
            // only the fourth, Fehlbildung oder Fehlhaltung, and passes null for the others.
            CDASectionBWriter.InsertBrustkorbBefunde(lSkelettsystem, null, null, null, pU9.U9BodyFehlbildungOderFehlhaltung,null, pCDA);
            // The X-Beine/O-Beine flag is the second child of the Skelettsystem organizer, added
            // through the shared CommonWriter rather than the section B writer.
            CommonWriter.InsertGliedmassenXBeineBefunde(pU9.U9BodyXBeineOderOBeine, lSkelettsystem, pCDA);
            // Skelettsystem joins the section after the urine finding, matching the narrative
            // order, where the skeleton tables follow Harn.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(lSkelettsystem, lCDAForErhobeneBefunde);

            //Start Sinnesorgane
            XmlElement lSinnesorgane=  Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateOrganizer(
                "SNSORG",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Sinnesorgane","entry",pCDA);
            // Sinnesorgane holds three nested "component" organizers, Augen, Mund and Ohren. It
            // also holds the nose finding, which is written directly into Sinnesorgane between
            // Mund and Ohren.
            XmlElement lSinnesorganeAugen = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateOrganizer(
                "EYEFND",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Augen", "component", pCDA);
            // Schielen and Sehschwaeche pass a side value together with their flag, while head
            // posture and stereotest are single flags. All four end up in the Augen organizer.
            CDASectionBWriter.InsertBSchielen(pU9.U9BodySchielen, pU9.U9BodySchielenRechtsLinks, lSinnesorganeAugen, pCDA);
            CDASectionBWriter.InsertBAuffKopfhaltungFixieren(pU9.U9BodyAuffaelligeKopfhaltungBeimFixieren, lSinnesorganeAugen, pCDA);
            CDASectionBWriter.InsertBSehschwaeche(pU9.U9BodySehschwaeche, pU9.U9BodySehschwaecheRechtsLinks, lSinnesorganeAugen, pCDA);
            CDASectionBWriter.InsertBAuffStereotest(pU9.U9BodyAuffaelligerStereotest, lSinnesorganeAugen, pCDA);
            // Augen is placed into Sinnesorgane with AddNodeToOrganizer, because it is nested and
            // not a top-level entry of the section.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToOrganizer(lSinnesorganeAugen, lSinnesorgane);
            XmlElement lSinnesorganeMund = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateOrganizer(
                "MOUFND",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Mund", "component", pCDA);
            CDASectionBWriter.InsertBKaries(pU9.U9BodyKaries, lSinnesorganeMund, pCDA);
            CDASectionBWriter.InsertBKieferZahnstellungAnomalie(pU9.U9BodyKieferUndOderZahlstellungsanomalie, lSinnesorganeMund, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToOrganizer(lSinnesorganeMund, lSinnesorgane);
            // The nose has no nested organizer. CommonWriter adds it directly to Sinnesorgane
            // after Mund is attached and before Ohren is created, which fixes its position among
            // the children.
            CommonWriter.InsertNasenBefunde (pU9.U9BodyBehinderteNasenatmung, lSinnesorgane, pCDA);
            XmlElement lSinnesorganeOhr = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateOrganizer(
                "EARFND",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Ohren", "component", pCDA);
            // Hearing is the only finding in the Ohren organizer and carries a side value
            // alongside its flag.
            CDASectionBWriter.InsertBHoerVermoegen(pU9.U9BodyBeeintraechtigesHoervermoegen, pU9.U9BodyBeeintraechtigesHoervermoegenRechtsLinks, lSinnesorganeOhr, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToOrganizer(lSinnesorganeOhr, lSinnesorgane);
            // Sinnesorgane is added to the section only after all three nested organizers and the
            // nose finding are inside it.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(lSinnesorgane, lCDAForErhobeneBefunde);

            //Start Motorik
            XmlElement lMotorikUndNervensystem= Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateOrganizer(
                "MONSFN",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "DORREZO-GEN-ORGANIZER-CODE-DE",
                "Motorik und Nervensystem","entry",pCDA);
            CDASectionBWriter.InsertBGangAsymmetrie(pU9.U9BodyGangasymmetrie, lMotorikUndNervensystem, pCDA);
            CDASectionBWriter.InsertBHuepfenEinBeinUnsicher(pU9.U9BodyHuepfenAufEinemBein, pU9.U9BodyHuepfenAufEinemBeinRechtsLinks, lMotorikUndNervensystem, pCDA);
            CDASectionBWriter.InsertBGehenLinie(pU9.U9BodyGehenAufEinerLinie, lMotorikUndNervensystem, pCDA);
            // The arm and leg calls share the single U9BodyReduzierteMuskelkraft flag and differ
            // only in the side property passed. One yes/no answer is therefore written through two
            // calls.
            CDASectionBWriter.InsertBReduzierteMuskelkraftArme(pU9.U9BodyReduzierteMuskelkraft, pU9.U9BodyReduzierteMuskelkraftArmRechtsLinks, lMotorikUndNervensystem, pCDA);
            CDASectionBWriter.InsertBReduzierteMuskelkraftBeine(pU9.U9BodyReduzierteMuskelkraft, pU9.U9BodyReduzierteMuskelkraftBeinRechtsLinks, lMotorikUndNervensystem, pCDA);
            CDASectionBWriter.InsertBPatellaSehnenReflex(pU9.U9BodyPatellarsehnenreflex, lMotorikUndNervensystem, pCDA);
            CDASectionBWriter.InsertBGeometrischesZeichnen(pU9.U9BodyAbzeichnenGeometrischenFormen, lMotorikUndNervensystem, pCDA);
            // Motorik und Nervensystem is the last top-level organizer, matching its place as the
            // last narrative table.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.AddNodeToSection(lMotorikUndNervensystem, lCDAForErhobeneBefunde);

            // As in section A, the section joins pSection only after every organizer and entry is
            // in place.
            pSection.AppendChild(lCDAForErhobeneBefunde);
        }
        #endregion

        #region - CDA Section C -
        /// <summary>
        /// Insert additional information
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        internal void InsertCDAForErgaenzendeAngaben(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // Section C uses code ADDFND with the same OID and empty third argument as sections A
            // and B.
            XmlElement lCDAForErgaenzendeAngaben = Common.CreateSection(
                "ADDFND", 
                "2.16.840.1.113883.3.37.1.9.10.3.1", "", 
                "Ergaenzende Angaben", 
                "Ergaenzende Angaben", 
                pCDA);
            InsertLevel1CDAForErgaenzendeAngaben(pU9, lCDAForErgaenzendeAngaben, pCDA);
            // The target comes first, followed by four value slots that U9 leaves null. Next come
            // the Frueherkennung flag, its comment and the fluoride flag, the same three values
            // shown in the narrative table, where they are listed fluoride first.
            CDASectionCWriter.InsertErgaenzendeAngaben(
                lCDAForErgaenzendeAngaben,
                null,
                null,
                null,
                null,
                pU9.U9BodyFrueherkennungsuntersuchung,
                pU9.U9BodyKommentarZuFrueherkennung,
                pU9.U9BodyFluoridprophylNichtFortgefuehrt, 
                pCDA);
            // Appended last, so pSection never holds a half-built section C.
            pSection.AppendChild(lCDAForErgaenzendeAngaben);
        }
        #endregion

        #region - CDA Section K -
        /// <summary>
        /// Insert physical examination
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        internal void InsertCDAForKoerperlicheUntersuchung(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // Unlike sections A to C, this section uses CreateSectionWithoutTranslationNode with a
            // LOINC code, passing the LOINC OID and the name "LOINC" explicitly. The fourth
            // argument is empty here, while the diagnosis section passes a title in that position.
            XmlElement lCDAForKoerperlicheUntersuchung = Common.CreateSectionWithoutTranslationNode(
                "10210-3", "2.16.840.1.113883.6.1", 
                "LOINC", "", 
                "Koerperliche Untersuchung", 
                pCDA);
            // The three-row measurement table is written before the coded measurements, following
            // the same text-then-entries order as the other sections.
            InsertLevel1CDAForKoerperlicheUntersuchung(pU9, lCDAForKoerperlicheUntersuchung, pCDA);
            // Weight in grams and length and head circumference in centimetres go to the shared
            // body-measure writer. These are the same three properties the narrative rows print
            // with their unit suffix.
            CommonWriter.InsertKoerperMasse(
                pU9.U9BodyKoerpergewichtG,
                pU9.U9BodyKoerperlaengeCm,
                pU9.U9BodyKopfumfangCm, 
                lCDAForKoerperlicheUntersuchung,
                pCDA);
            pSection.AppendChild(lCDAForKoerperlicheUntersuchung);
        }
        #endregion

        #region - CDA Section D -
        /// <summary>
        /// Insert diagnosis
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        internal void InsertCDAForDiagnosis(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // Built with the same helper as section K but with its own LOINC code. "Diagnosen" is
            // given in both the fourth and fifth positions.
            XmlElement lCDAFordiagnosis = Common.CreateSectionWithoutTranslationNode(
                "29308-4", "2.16.840.1.113883.6.1", 
                "LOINC", "Diagnosen",
                "Diagnosen", pCDA);
            // Fills the text with the impression row and the four-row diagnosis grid before the
            // coded diagnoses are added.
            InsertLevel1CDAForDiagnosis(pU9, lCDAFordiagnosis, pCDA);
            // InsertDiagnose receives the overall impression, then the four confirmed codes, then
            // the four suspected codes. The free-text parts that the narrative table shows in
            // brackets after each code are not passed here.
            CommonWriter.InsertDiagnose(
                pU9.U9BodyGesamteindruck, 
                pU9.U9BodyGesicherteDiagnose1, pU9.U9BodyGesicherteDiagnose2, pU9.U9BodyGesicherteDiagnose3, pU9.U9BodyGesicherteDiagnose4,
                pU9.U9BodyVerdachtsdiagnose1, pU9.U9BodyVerdachtsdiagnose2, pU9.U9BodyVerdachtsdiagnose3, pU9.U9BodyVerdachtsdiagnose4, lCDAFordiagnosis, pCDA);
            pSection.AppendChild(lCDAFordiagnosis);
        }
        #endregion

        #region - CDA Section E -
        /// <summary>
        /// Insert vaccination information
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        internal void InsertCDAForImpfung(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // The vaccination section passes code INOJOP with the OID used by sections A to C, but
            // through the helper without a translation node. Its third and fourth arguments are
            // empty.
            XmlElement lCDAForimpfung = Common.CreateSectionWithoutTranslationNode(
                "INOJOP", 
                "2.16.840.1.113883.3.37.1.9.10.3.1","",string.Empty, "Impfung", pCDA);
            InsertLevel1CDAForImpfungen(pU9, lCDAForimpfung, pCDA);
            // The explanation flag, the done flag and the next appointment go to the shared
            // vaccination writer in the same order as the three narrative rows.
            CommonWriter.InsertImpfungsAngaben(pU9.U9BodyAufklaerungUeberImpfungenErfolgt,pU9.U9BodyImpfungenErfolgt,pU9.U9BodyNaechsterImpftermin, lCDAForimpfung, pCDA);
            pSection.AppendChild(lCDAForimpfung);
        }
        #endregion

        #region - CDA Section F -
        /// <summary>
        /// Insert other notes
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        internal void InsertCDAForSonstigeBemerkungen(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // Section F creates no section element and no narrative table here. The remark text
            // and the caller's pSection go straight to CommonWriter.InsertBemerkung, which leaves
            // the structure of this part entirely to that method.
            CommonWriter.InsertBemerkung(pU9.U9BodyBemerkungen, pSection, pCDA);
        } 
        #endregion

        #endregion
        #region SubCreateMethods
        #region - Section A -
        /// <summary>
        /// Create CDA for section A consisting of a table within the text element of the CDA's section element.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        private void InsertLevel1CDAForErfragteBefunde(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // The indexer returns the first child element with the given name, or null. If the
            // section child is absent, this line already throws a NullReferenceException; if only
            // the text child is absent, the final AppendChild throws instead.
            XmlElement lTextElement = pSection["section"]
                ["text"];
            // This table has a body but no caption, unlike the fourteen section B sub-tables.
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyErfragteBefunde = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);

            // Each row pairs a fixed label with a translated value. TranslateTruthValue receives
            // the property's string form, not the value itself, so it works on whatever ToString
            // yields for the property's type.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Eltern besorgt ueber Entwicklung des Kindes",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyElternBesorgtUeberEntwicklung.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Krampfanfaelle",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyKrampfanfaelle.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("gehaeufte laenger dauernde Infektionen",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator. TranslateTruthValue(pU9.U9BodyGehaeufteLaengerDauerndeInfektionen.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Sprachstoerungen",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodySprachstoerungen.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Aussprachestoerungen",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyAussprachestoerungen.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Sprachverstaendnis",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodySprachverstaendnis.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Verhaltensauffaelligkeiten",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyVerhaltensauffaelligkeiten.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("auffaellige motorische Ungeschicklichkeit",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyUngeschicklichkeit.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            // The U9BodyMalt flag is shown under the label "malt/bastelt nicht oder ungern". Its
            // coded counterpart is written by InsertANoPaint.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("malt/bastelt nicht oder ungern",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyMalt.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Atemnot in Ruhe und/oder bei Belastung",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyAtemnotInRuheBelastung.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            // Rows sit in the body in call order. The body is added to the table, and the table to
            // the text, only after all ten rows exist.
            lTable.AppendChild(lTableBodyErfragteBefunde);
            // The table is appended after any content CreateSection may already have put into the
            // text element.
            lTextElement.AppendChild(lTable);
        } 
        #endregion

        #region - Section B -
        /// <summary>
        /// Create "body organ" CDA part of section B (Körperorgane).
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        private void InsertLevel1CDAForErhobeneBefunde(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // Uses the same section/text lookup as section A, but here the text receives fourteen
            // separate captioned tables instead of one.
            XmlElement lTextElement = pSection["section"]
                ["text"];

            // The order of these appends is the order in which the tables appear in the text. Each
            // Create method builds a fresh, detached table from pCDA and returns it for this call
            // to attach.
            lTextElement.AppendChild(CreateKoerperangabenU9(pU9, pCDA));
            lTextElement.AppendChild(CreateHautU9(pU9, pCDA));
            lTextElement.AppendChild(CreateBrustorganeHerzU9(pU9, pCDA));
            lTextElement.AppendChild(CreateBrustorganeLungeU9(pU9, pCDA));
            lTextElement.AppendChild(CreateBauchorganeU9(pU9, pCDA));
            lTextElement.AppendChild(CreateGeschlechtsorganeU9(pU9, pCDA));
            lTextElement.AppendChild(CreateHarnU9(pU9, pCDA));
            lTextElement.AppendChild(CreateSkelettsystemBustkorbU9(pU9, pCDA));
            lTextElement.AppendChild(CreateSkelettsystemExtremitaetenU9(pU9, pCDA));
            lTextElement.AppendChild(CreateSinnesorganeAugenU9(pU9, pCDA));
            lTextElement.AppendChild(CreateSinnesorganeMundU9(pU9, pCDA));
            lTextElement.AppendChild(CreateSinnesorganeNaseU9(pU9, pCDA));
            lTextElement.AppendChild(CreateSinnesorganeOhrenU9(pU9, pCDA));
            lTextElement.AppendChild(CreateMotorikUndNervensystemU9(pU9, pCDA));
        }
        #region Create Text Subtables
        /// <summary>
        /// Creates "Koerperangaben" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateKoerperangabenU9(U9BO pU9, XmlDocument pCDA)
        {
            // Every sub-table follows the same pattern: create table, body and caption, add rows
            // to the body, then attach the caption and the body in that order.
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyKoerperangaben = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lKoerperangaben = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption("Koerperangaben", pCDA);
            // Weight and height use TranslateWeight and TranslateHeight and receive the properties
            // directly, rather than their ToString form as the yes/no rows do.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Pathologisches Koerpergewicht",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateWeight(pU9.U9BodyPathologischesKoerpergewicht),
                lTableBodyKoerperangaben, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Pathologische Koerpergroesse",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateHeight(pU9.U9BodyPathologischeKoerpergroesse),
                lTableBodyKoerperangaben, pCDA);
            // The caption is appended before the body, so it becomes the first child of the table,
            // which is the position the CDA narrative table model gives to a caption.
            lTable.AppendChild(lKoerperangaben);
            lTable.AppendChild(lTableBodyKoerperangaben);
            return lTable;
        }
        /// <summary>
        /// Creates "Haut" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateHautU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyHaut = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lhaut = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption("Haut", pCDA);
            // These are four plain yes/no rows, built from the same four properties that
            // InsertHautBefunde receives as entries.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Pigmentanomalie",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyPigmentanomalie.ToString()),
                lTableBodyHaut, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Haematome",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyHaematome.ToString()),
                lTableBodyHaut, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("ernste Verletzungsfolge",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyErnsteVerletzungsfolge.ToString()),
                lTableBodyHaut, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("chronisch entzuendliche Hautveraenderung",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyHautveraenderung.ToString()),
                lTableBodyHaut, pCDA);
            lTable.AppendChild(lhaut);
            lTable.AppendChild(lTableBodyHaut);
            return lTable;
        }
        /// <summary>
        /// Creates "Brustorgane (Hals/Herz)" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateBrustorganeHerzU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyHaut = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lBrustorganeHerz = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption(
                "Brustorgane (Hals / Herz)", pCDA);
            // The three rows match the three entries placed in the nested Hals / Herz organizer.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Struma",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyStruma.ToString()),
                lTableBodyHaut, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("lageunabhaengiges Herzgeraeusch",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyHerzgeraeusch.ToString()),
                lTableBodyHaut, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Rhythmusstoerung",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyRhythmusstoerungen.ToString()),
                lTableBodyHaut, pCDA);
            lTable.AppendChild(lBrustorganeHerz);
            lTable.AppendChild(lTableBodyHaut);
            return lTable;
        }
        /// <summary>
        /// Creates "Brustorgane (Lunge)" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateBrustorganeLungeU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyHaut = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lBrustorganeLunge = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption(
                "Brustorgane (Lunge)", pCDA);
            // This table has a single row for the auscultation flag, which is also the flag
            // written into the Brustorgane organizer.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("path. Auskultationsbefund",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyPathAuskultationsbefund.ToString()),
                lTableBodyHaut, pCDA);
            lTable.AppendChild(lBrustorganeLunge);
            lTable.AppendChild(lTableBodyHaut);
            return lTable;
        }
        /// <summary>
        /// Creates "Bauchorgane" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateBauchorganeU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyBauchorgan = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lBauchorgan = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption("Bauchorgane", pCDA);
            // These four flags are the same ones passed to InsertBauchBefunde, which receives the
            // section element itself rather than an organizer.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Hernien",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyHernien.ToString()),
                lTableBodyBauchorgan, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Lebervergroesserung",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyLebervergroesserung.ToString()),
                lTableBodyBauchorgan, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Milzvergroesserung",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyMilzvergroesserung.ToString()),
                lTableBodyBauchorgan, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("anderer pathologischer Befund",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyAndererPathBefund.ToString()),
                lTableBodyBauchorgan, pCDA);
            lTable.AppendChild(lBauchorgan);
            lTable.AppendChild(lTableBodyBauchorgan);
            return lTable;
        }
        /// <summary>
        /// Creates "Geschlechtsorgane" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateGeschlechtsorganeU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyGeschlechtsorgane = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lGeschlechtsorgane = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption(
                "Geschlechtsorgane", pCDA);
            // A row with a side shows the translated side only when the flag compares equal to
            // true. Otherwise it prints the literal "Nein", and the side property is not read. For
            // example, a true flag yields TranslateLateralPosition of the side value, while a
            // false flag yields "Nein" whatever the side holds.
            if (pU9.U9BodyHodenhochstand == true)
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li",
                    Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU9.U9BodyHodenhochstandRechtsLinks),
                    lTableBodyGeschlechtsorgane, pCDA);
            }
            else
            {
                // The label is identical in both branches, so the row is always present and only
                // its value changes.
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li",
                    "Nein",
                    lTableBodyGeschlechtsorgane, pCDA);
            }
            // Varikozele follows the same flag-then-side pattern as Hodenhochstand.
            if (pU9.U9BodyVarikozele == true)
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Varikozele re / li",
                    Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU9.U9BodyVarikozeleRechtsLinks),
                    lTableBodyGeschlechtsorgane, pCDA);
            }
            else
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Varikozele re / li",
                    "Nein",
                    lTableBodyGeschlechtsorgane, pCDA);
            }
            // Plain yes/no rows need no branch, because TranslateTruthValue turns the string form
            // of either answer into the printed value.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Phimose",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyPhimose.ToString()),
                lTableBodyGeschlechtsorgane, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Auffaelligkeiten am aeusseren weiblichen Genitale",
               Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyAuffaelligkeitenWeiblichenGenitale.ToString()),
               lTableBodyGeschlechtsorgane, pCDA);
            // Caption first, then the body with its four rows in the order written above.
            lTable.AppendChild(lGeschlechtsorgane);
            lTable.AppendChild(lTableBodyGeschlechtsorgane);
            return lTable;
        }
        /// <summary>
        /// Creates "Harn" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateHarnU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyHarn = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lHarn = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption("Harn", pCDA);
            // This is the single urine row. Its coded counterpart goes straight into the section
            // after the genital organizer.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("auffaelliger Harnbefund (Mehrfachteststreifen)",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyAufaelligerHarnbefund.ToString()),
                lTableBodyHarn, pCDA);
            lTable.AppendChild(lHarn);
            lTable.AppendChild(lTableBodyHarn);
            return lTable;
        }
        /// <summary>
        /// Creates "Skelettsystem (Bustkorb/Wirbelsäule)" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateSkelettsystemBustkorbU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodySS = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lSS = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption(
                "Skelettsystem (Bustkorb / Wirbelsaeule)", pCDA);
            // The only row here corresponds to the single non-null slot passed to
            // InsertBrustkorbBefunde.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Fehlbildung oder Fehlhaltung",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyFehlbildungOderFehlhaltung.ToString()),
                lTableBodySS, pCDA);
            lTable.AppendChild(lSS);
            lTable.AppendChild(lTableBodySS);
            return lTable;
        }
        /// <summary>
        /// Creates "Skelettsystem (Extremitäten)" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateSkelettsystemExtremitaetenU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyE = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lE = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption(
                "Skelettsystem (Extremitaeten)", pCDA);
            // This single row is the narrative side of the X-Beine/O-Beine entry in the
            // Skelettsystem organizer.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("unphysiologische X-Beine oder O-Beine, Frage: Schuhwerk richtig?",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyXBeineOderOBeine.ToString()),
                lTableBodyE, pCDA);
            lTable.AppendChild(lE);
            lTable.AppendChild(lTableBodyE);
            return lTable;
        }
        /// <summary>
        /// Creates "Sinnesorgane (Augen)" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateSinnesorganeAugenU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyAugen = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lAugen = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption(
                "Sinnesorgane (Augen)", pCDA);
            // Schielen uses the flag-then-side branch; a flag that does not compare equal to true
            // prints "Nein".
            if (pU9.U9BodySchielen == true)
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Schielen re/li",
                    Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU9.U9BodySchielenRechtsLinks),
                    lTableBodyAugen, pCDA);
            }
            else
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Schielen re/li",
                    "Nein",
                    lTableBodyAugen, pCDA);
            }
            // Head posture has no side, so it is a plain translated yes/no row placed between the
            // two side-bearing rows.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("auffaellige Kopfhaltung beim fixieren",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyAuffaelligeKopfhaltungBeimFixieren.ToString()),
                lTableBodyAugen, pCDA);
            // Sehschwaeche uses the same branch pattern, reading U9BodySehschwaecheRechtsLinks
            // only when the flag is true.
            if (pU9.U9BodySehschwaeche == true)
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Sehschwaeche re / li",
                    Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU9.U9BodySehschwaecheRechtsLinks),
                    lTableBodyAugen, pCDA);
            }
            else
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Sehschwaeche re / li",
                    "Nein",
                    lTableBodyAugen, pCDA);
            }
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Auffaelliger Stereotest",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyAuffaelligerStereotest.ToString()),
                lTableBodyAugen, pCDA);
            // The four rows keep the order Schielen, head posture, Sehschwaeche, stereotest, which
            // is the order of the Augen entries.
            lTable.AppendChild(lAugen);
            lTable.AppendChild(lTableBodyAugen);
            return lTable;
        }
        /// <summary>
        /// Creates "Sinnesorgane (Mund)" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateSinnesorganeMundU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyMund = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lMund = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption(
                "Sinnesorgane (Mund)", pCDA);
            // Two plain yes/no rows, matching the two entries in the Mund organizer.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Karies",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyKaries.ToString()),
                lTableBodyMund, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Kiefer- und/oder Zahnstellungsanomalie",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyKieferUndOderZahlstellungsanomalie.ToString()),
                lTableBodyMund, pCDA);
            lTable.AppendChild(lMund);
            lTable.AppendChild(lTableBodyMund);
            return lTable;
        }
        /// <summary>
        /// Creates "Sinnesorgane (Nase)" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateSinnesorganeNaseU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyNase = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lNase = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption(
                "Sinnesorgane (Nase)", pCDA);
            // This single row matches the nose finding written directly into Sinnesorgane.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("behinderte Nasenatmung",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyBehinderteNasenatmung.ToString()),
                lTableBodyNase, pCDA);
            lTable.AppendChild(lNase);
            lTable.AppendChild(lTableBodyNase);
            return lTable;
        }
        /// <summary>
        /// Creates "Sinnesorgane (Ohren)" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateSinnesorganeOhrenU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyOhren = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lOhren = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption(
                "Sinnesorgane (Ohren)", pCDA);
            // Hearing uses the flag-then-side branch. Its label and the "Nein" fallback are the
            // same as for the other side-bearing rows.
            if (pU9.U9BodyBeeintraechtigesHoervermoegen == true)
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("beeintraechtigtes Hoervermoegen re / li",
                    Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU9.U9BodyBeeintraechtigesHoervermoegenRechtsLinks),
                    lTableBodyOhren, pCDA);
            }
            else
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("beeintraechtigtes Hoervermoegen re / li",
                    "Nein",
                    lTableBodyOhren, pCDA);
            }
            lTable.AppendChild(lOhren);
            lTable.AppendChild(lTableBodyOhren);
            return lTable;
        }
        /// <summary>
        /// Creates "Motorik und Nervensystem" part of section B.
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pCDA"></param>
        /// <returns></returns>
        private XmlElement CreateMotorikUndNervensystemU9(U9BO pU9, XmlDocument pCDA)
        {
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyMotorik = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement lMotorik = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateCaption(
                "Motorik und Nervensystem", pCDA);
            // Hopping uses the flag-then-side branch. A false flag prints "Nein" and ignores
            // U9BodyHuepfenAufEinemBeinRechtsLinks.
            if (pU9.U9BodyHuepfenAufEinemBein == true)
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Huepfen auf einem Bein mind. dreimal re/li, unsicher",
                    Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU9.U9BodyHuepfenAufEinemBeinRechtsLinks),
                    lTableBodyMotorik, pCDA);
            }
            else
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Huepfen auf einem Bein mind. dreimal re/li, unsicher",
                    "Nein",
                    lTableBodyMotorik, pCDA);
            }
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Gehen auf einer Linie von 2m Ferse zu Zehe mehr als 3 Abweichungen",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyGehenAufEinerLinie.ToString()),
                lTableBodyMotorik, pCDA);
            // The arm row and the leg row below both test U9BodyReduzierteMuskelkraft. They are
            // therefore either both "Nein" or both show a side, with each row translating its own
            // side property.
            if (pU9.U9BodyReduzierteMuskelkraft == true)
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("reduzierte Muskelkraft Arm re/li",
                    Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU9.U9BodyReduzierteMuskelkraftArmRechtsLinks),
                    lTableBodyMotorik, pCDA);
            }
            else
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("reduzierte Muskelkraft Arm re/li",
                    "Nein",
                    lTableBodyMotorik, pCDA);
            }
            // This test repeats the one above on the same flag; only the leg side property and the
            // label differ.
            if (pU9.U9BodyReduzierteMuskelkraft == true)
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("reduzierte Muskelkraft Bein re/li",
                    Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateLateralPosition(pU9.U9BodyReduzierteMuskelkraftBeinRechtsLinks),
                    lTableBodyMotorik, pCDA);
            }
            else
            {
                Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("reduzierte Muskelkraft Bein re/li",
                    "Nein",
                    lTableBodyMotorik, pCDA);
            }
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Patellarsehnenreflex fehlend oder auff. Seitendiff.",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyPatellarsehnenreflex.ToString()),
                lTableBodyMotorik, pCDA);
            // The drawing row is the last row, matching the last entry in the Motorik organizer.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Abzeichnen von Kreis, Quadrat und Dreieck von Vorlage auffallend fehlerhaft",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyAbzeichnenGeometrischenFormen.ToString()),
                lTableBodyMotorik, pCDA);
            lTable.AppendChild(lMotorik);
            lTable.AppendChild(lTableBodyMotorik);
            return lTable;
        }

        #endregion
        #endregion

        #region - Section C -
        /// <summary>
        /// Insert CDA tables for section C into text element of the section element
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        private void InsertLevel1CDAForErgaenzendeAngaben(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // Uses the same lookup as the other sections. Section C text holds one table of three
            // rows and no caption.
            XmlElement lTextElement = pSection["section"]
                ["text"];
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyErfragteBefunde = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);

            // The fluoride flag comes first here, while InsertErgaenzendeAngaben receives it as
            // its last value.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Fluoridprophyl. nicht fortgefuehrt",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyFluoridprophylNichtFortgefuehrt.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("seit letzter Frueherkennungsuntersuchung entwicklungsgefaehrdende Erkrankung oder Operation",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyFrueherkennungsuntersuchung.ToString()),
                lTableBodyErfragteBefunde, pCDA);
            // The comment is inserted as it stands, without translation and without depending on
            // the flag above, so the row is written whatever the flag says.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("seit letzter Frueherkennungsuntersuchung entwicklungsgefaehrdende Erkrankung oder Operation, welche:",
                pU9.U9BodyKommentarZuFrueherkennung,
                lTableBodyErfragteBefunde, pCDA);

            // The body is attached to the table only after all three rows are in it.
            lTable.AppendChild(lTableBodyErfragteBefunde);
            lTextElement.AppendChild(lTable);
        }
        #endregion

        #region - Section K -
        /// <summary>
        /// Create "Körperliche Unttersuchung" CDA part of section K (Körperliche Untersuchung)
        /// </summary>
        /// <param name="pU9"></param>
        /// <param name="pSection"></param>
        /// <param name="pCDA"></param>
        private void InsertLevel1CDAForKoerperlicheUntersuchung(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // Uses the same section/text lookup as the other sections. Section K holds one
            // uncaptioned three-row table.
            XmlElement lTextElement = pSection["section"]
                ["text"];
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyKoerperlicheUntersuchung = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            // The unit is added by string concatenation, so the value appears in its default
            // ToString form. If the property type is floating point, the decimal separator follows
            // the current culture.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Koerpergewicht", pU9.U9BodyKoerpergewichtG + " g",
                lTableBodyKoerperlicheUntersuchung, pCDA);
            // Length and head circumference both carry the " cm" suffix; only weight uses grams.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Koerpergroesse", pU9.U9BodyKoerperlaengeCm + " cm",
                lTableBodyKoerperlicheUntersuchung, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Kopfumfang", pU9.U9BodyKopfumfangCm + " cm",
                lTableBodyKoerperlicheUntersuchung, pCDA);
            lTable.AppendChild(lTableBodyKoerperlicheUntersuchung);
            lTextElement.AppendChild(lTable);
        } 
        #endregion

        #region - Section D -
        /// <summary>
        /// Builds one table holding the overall-impression row, a row with two header cells, and
        /// then exactly four data rows. Data row i pairs confirmed diagnosis i with suspected
        /// diagnosis i, so each row has two cells.
        /// </summary>
        private void InsertLevel1CDAForDiagnosis(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement lTextElement = pSection["section"]
                ["text"];
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyDiagnosisProtocol = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);
            // The overall impression is a normal label/value row and comes first, above the
            // two-column grid.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Gesamteindruck: Kind altersgemaess entwickelt",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyGesamteindruck.ToString()),
                lTableBodyDiagnosisProtocol, pCDA);
            XmlElement lDiagnoseHeaderRow;
            // The header row is built by hand from CreateTableRow and two CreateTableHeader cells,
            // instead of with InsertRowWithHeader.
            lDiagnoseHeaderRow = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableRow(pCDA);
            XmlElement lDiagnoseHeaderCell;
            lDiagnoseHeaderCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableHeader(
                                     "Gesicherte Diagnosen (ICD)", pCDA);
            lDiagnoseHeaderRow.AppendChild(lDiagnoseHeaderCell);
            // The variable is reused for the second header cell. The first cell was appended just
            // before, so reassigning it loses nothing.
            lDiagnoseHeaderCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableHeader(
                                     "Abzuklaerende Verdachtsdiagnosen (Klartext oder ICD)", pCDA);
            lDiagnoseHeaderRow.AppendChild(lDiagnoseHeaderCell);
            // The header row is appended to the body before the data rows, so it sits directly
            // above them.
            lTableBodyDiagnosisProtocol.AppendChild(lDiagnoseHeaderRow);
            XmlElement lDataRow;
            XmlElement lDataCell;
            lDataRow = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableRow(pCDA);
            // A cell shows "code (text)" only when the code is neither null nor empty; the text
            // part is not checked. C# concatenation turns a null text into nothing, so code X12
            // with null text prints "X12 ()".
            if (pU9.U9BodyGesicherteDiagnose1 != null && string.Empty.Equals(pU9.U9BodyGesicherteDiagnose1) == false)
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU9.U9BodyGesicherteDiagnose1 + " (" + pU9.U9BodyGesicherteDiagnoseText1 + ")", pCDA);
            }
            else
            {
                // The empty cell keeps two cells per row, so a suspected diagnosis stays in the
                // second column even when no confirmed diagnosis exists in that row.
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    string.Empty, pCDA);
            }
            lDataRow.AppendChild(lDataCell);
            // The suspected diagnosis uses the same test and "code (text)" form, and forms the
            // second cell of the row.
            if (pU9.U9BodyVerdachtsdiagnose1 != null && string.Empty.Equals(pU9.U9BodyVerdachtsdiagnose1) == false)
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU9.U9BodyVerdachtsdiagnose1 + " (" + pU9.U9BodyVerdachtsdiagnoseText1 + ")", pCDA);
            }
            else
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    string.Empty, pCDA);
            }
            lDataRow.AppendChild(lDataCell);
            // The row is appended before lDataRow is replaced by a fresh row for the next pair.
            // Reordering these two steps would lose a row.
            lTableBodyDiagnosisProtocol.AppendChild(lDataRow);
            lDataRow = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableRow(pCDA);
            // Pair 2 repeats the same two-cell pattern. All four rows are written even when every
            // code is empty, so the grid always has four data rows.
            if (pU9.U9BodyGesicherteDiagnose2 != null && string.Empty.Equals(pU9.U9BodyGesicherteDiagnose2) == false)
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU9.U9BodyGesicherteDiagnose2 + " (" + pU9.U9BodyGesicherteDiagnoseText2 + ")", pCDA);
            }
            else
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    string.Empty, pCDA);
            }
            lDataRow.AppendChild(lDataCell);
            if (pU9.U9BodyVerdachtsdiagnose2 != null && string.Empty.Equals(pU9.U9BodyVerdachtsdiagnose2) == false)
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU9.U9BodyVerdachtsdiagnose2 + " (" + pU9.U9BodyVerdachtsdiagnoseText2 + ")", pCDA);
            }
            else
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    string.Empty, pCDA);
            }
            lDataRow.AppendChild(lDataCell);
            lTableBodyDiagnosisProtocol.AppendChild(lDataRow);
            lDataRow = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableRow(pCDA);
            // Pair 3 follows the same pattern with the third confirmed and suspected diagnosis
            // properties.
            if (pU9.U9BodyGesicherteDiagnose3 != null && string.Empty.Equals(pU9.U9BodyGesicherteDiagnose3) == false)
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU9.U9BodyGesicherteDiagnose3 + " (" + pU9.U9BodyGesicherteDiagnoseText3 + ")", pCDA);
            }
            else
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    string.Empty, pCDA);
            }
            lDataRow.AppendChild(lDataCell);
            if (pU9.U9BodyVerdachtsdiagnose3 != null && string.Empty.Equals(pU9.U9BodyVerdachtsdiagnose3) == false)
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU9.U9BodyVerdachtsdiagnose3 + " (" + pU9.U9BodyVerdachtsdiagnoseText3 + ")", pCDA);
            }
            else
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    string.Empty, pCDA);
            }
            lDataRow.AppendChild(lDataCell);
            lTableBodyDiagnosisProtocol.AppendChild(lDataRow);
            lDataRow = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableRow(pCDA);
            // Pair 4 is the last pair; no row is created for any further diagnosis.
            if (pU9.U9BodyGesicherteDiagnose4 != null && string.Empty.Equals(pU9.U9BodyGesicherteDiagnose4) == false)
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU9.U9BodyGesicherteDiagnose4 + " (" + pU9.U9BodyGesicherteDiagnoseText4 + ")", pCDA);
            }
            else
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    string.Empty, pCDA);
            }
            lDataRow.AppendChild(lDataCell);
            if (pU9.U9BodyVerdachtsdiagnose4 != null && string.Empty.Equals(pU9.U9BodyVerdachtsdiagnose4) == false)
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    pU9.U9BodyVerdachtsdiagnose4 + " (" + pU9.U9BodyVerdachtsdiagnoseText4 + ")", pCDA);
            }
            else
            {
                lDataCell = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableCell(
                    string.Empty, pCDA);
            }
            lDataRow.AppendChild(lDataCell);
            lTableBodyDiagnosisProtocol.AppendChild(lDataRow);
            // The body, holding one impression row, one header row and four data rows, is attached
            // to the table before the table goes into the text.
            lTable.AppendChild(lTableBodyDiagnosisProtocol);
            lTextElement.AppendChild(lTable);
        }
        #endregion

        #region - Section E -
        /// <summary>
        /// Builds the vaccination table: two translated yes/no rows followed by the appointment
        /// date, all without a caption.
        /// </summary>
        private void InsertLevel1CDAForImpfungen(U9BO pU9, XmlElement pSection, XmlDocument pCDA)
        {
            // The text element is found the same way as in the other sections, through the
            // section/text child path.
            XmlElement lTextElement = pSection["section"]
                ["text"];
            XmlElement lTable = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyImpfungen = Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.CreateTableBody(pCDA);

            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Aufklaerung ueber Impfungen erfolgt",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyAufklaerungUeberImpfungenErfolgt.ToString()),
                lTableBodyImpfungen, pCDA);
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Impfungen altersentsprechend erfolgt",
                Dorrezo.Evlerio.Beo.MutterKindPaket.CodeTranslator.TranslateTruthValue(pU9.U9BodyImpfungenErfolgt.ToString()),
                lTableBodyImpfungen, pCDA);
            // The custom pattern prints a two-digit day, a two-digit month and a four-digit year
            // separated by dots. In a .NET custom format the dot is a literal character, so the
            // separator does not change with culture.
            Dorrezo.Evlerio.Dal.MutterKindPaket.CDAWriterHelper.InsertRowWithHeader("Imfptermin vereinbart",
                pU9.U9BodyNaechsterImpftermin.ToString("dd.MM.yyyy"),
                lTableBodyImpfungen, pCDA);
            // The body is attached to the table only after all three rows are in it, and the table
            // then goes into the text.
            lTable.AppendChild(lTableBodyImpfungen);
            lTextElement.AppendChild(lTable);
    }
        #endregion
        #endregion
    }
}
