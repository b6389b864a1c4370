/*
 * Builds the CDA XML sections for a U5 examination record held in a U5BO. Each internal Insert
 * method creates one section in the caller's XmlDocument and appends it to the caller's parent
 * element as its last step. For most sections the flow is the same: CDAWriterHelper creates the
 * section, a private method fills its narrative "text" element with a table of readable rows, and
 * CDASectionAWriter, CDASectionBWriter, CDASectionCWriter or CommonWriter then add structured
 * entries from the same U5BO fields. "Erhobene Befunde" also nests its entries in organizers, with
 * some findings placed directly in the section. The class has no fields, so the methods share no
 * state and the caller's call order sets the order of the sections under the parent.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal
{
    namespace Kinderuntersuchungsheft
    {
        /// <summary>
        /// Its internal methods each take the form data, the parent element and the owning
        /// document. Its private methods build the narrative tables those entry points place into
        /// the sections. Every element is created from the XmlDocument that is passed in, so all
        /// methods must receive the document that owns the parent element.
        /// </summary>
        public class CDAWriterU5
        {
            #region Section "Erfragte Befunde" === "Erfragte Findings" section

            
            /// <summary>
            /// Builds the "Erfragte Befunde" section: a narrative table of eight asked-about
            /// findings, followed by one structured entry per finding in the same order. The
            /// section is built detached and appended to pSection only at the end, so pSection
            /// receives nothing if a step throws first.
            /// </summary>
            internal void InsertCDAForErfragteBefunde(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                // CreateSection gets a local section code, an OID, an empty third argument and the
                // title twice. InsertLevel1CDAForErfragteBefunde later looks up a "section" child
                // with a "text" child inside the returned element, so that structure is required
                // here.
                XmlElement cVnaSection = CDAWriterHelper.CreateSection("ASKFND",
                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                        string.Empty,
                                                        "Erfragte Befunde",
                                                        "Erfragte Befunde",
                                                        pCDA);

                // Sections are very complex on level 2
                // So make a distinction here
                InsertLevel1CDAForErfragteBefunde(pU5, cVnaSection, pCDA);

                // the other level 1 will be handled by the helper class
                CDASectionAWriter.InsertAKrampfAnfaelle(pU5.U5BodyKrampfanfaelle, cVnaSection, pCDA);
                // Each CDASectionAWriter call gets exactly one U5BO field, the same field that
                // feeds the matching row of the narrative table. Adding a finding means adding
                // both a row in InsertLevel1CDAForErfragteBefunde and a call here, or text and
                // entries drift apart.
                CDASectionAWriter.InsertASchluckstoerung(pU5.U5BodyTrinkenSchluckstoerungen, cVnaSection, pCDA);
                CDASectionAWriter.InsertAAbnormeStuehle(pU5.U5BodyAbnormeStuehle, cVnaSection, pCDA);
                CDASectionAWriter.InsertABlickKontakt(pU5.U5BodyBlickkontaktFehlt, cVnaSection, pCDA);
                CDASectionAWriter.InsertAStimmhaftesLachen(pU5.U5BodyStimmmhaftesLachenFehlt, cVnaSection, pCDA);
                CDASectionAWriter.InsertAReaktionAufKlingel(pU5.U5BodyReaktionAufKlingel, cVnaSection, pCDA);
                CDASectionAWriter.InsertAInteresseSpielzeug(pU5.U5BodyInteresseFuerAngebotenesSpielzeug, cVnaSection, pCDA);
                // This is the last of the eight finding writers. The order of these calls follows
                // the row order of the narrative table built above.
                CDASectionAWriter.InsertAAktivesDrehenVRuecken(pU5.U5BodyAktivesDrehenVRuecken, cVnaSection, pCDA);


                // The section is attached only after its narrative table and all entries are
                // written. An exception earlier therefore leaves pSection unchanged rather than
                // holding a half-filled section.
                pSection.AppendChild(cVnaSection);
            }
            #endregion

            #region Section "Erhobene Befunde" === "Surveyed Findings" section

            
            /// <summary>
            /// Builds "Erhobene Befunde", the most nested section. Its narrative text gets fourteen
            /// captioned tables. Its structured part mixes entries placed straight into the section
            /// (body weight, skin, abdomen, genitals) with organizers for chest organs, skeleton
            /// (holding an extremities organizer), sense organs (holding eye and ear organizers)
            /// and motor/nervous system. The structured part follows the same topic order as the
            /// narrative tables.
            /// </summary>
            internal void InsertCDAForErhobeneBefunde(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                // Uses the same OID and empty third argument as the other two locally coded
                // sections; only the code and the titles differ.
                XmlElement cVnaSection = CDAWriterHelper.CreateSection("COMCDF",
                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                        string.Empty,
                                                        "Erhobene Befunde",
                                                        "Erhobene Befunde",
                                                        pCDA);

                // This helper takes (pU5, pCDA, section), whereas the Level1 helpers take the
                // section before the document. Swapping the two arguments does not compile,
                // because XmlDocument and XmlElement cannot stand in for each other.
                InsertLevel2CDAForErhobeneBefundeU5(pU5, pCDA, cVnaSection);          // Create the level 2 sections for this section

                // Insert a body-weight section at level2
                CommonWriter.InsertKoerperangabenBefunde(pU5.U5BodyPathologischesKoerpergewicht, cVnaSection, pCDA);

                // insert a skin-section at level 2
                CommonWriter.InsertHautBefunde(pU5.U5BodyAuffaelligeBlaesse, pU5.U5BodyCyanose,
                                               pU5.U5BodyPigmentanomalie, null, pU5.U5BodyHaematom,
                                               pU5.U5BodyErnsteVerletzungsfolgen, pU5.U5BodyHautveraenderungen,
                                               cVnaSection, pCDA);

                // insert an organizer at level 2 for chest organs
                XmlElement cVnaLevel3Section = CDAWriterHelper.CreateOrganizer("CHSTOG",
                                                                                "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                                "Brustorgane",
                                                                                "entry",
                                                                                pCDA);
                // InsertHalsHerzBefunde takes its target organizer first, while the CommonWriter
                // calls take the target after the findings. The neck and heart values passed here
                // are the same fields that CreateBrustorganeHerzU5 shows in the narrative.
                CDASectionBWriter.InsertHalsHerzBefunde(cVnaLevel3Section,
                                                        pU5.U5BodyStridor, pU5.U5BodyStruma,
                                                        pU5.U5BodyHerzgeraeusch, pU5.U5BodyHerzaktion,
                                                        pU5.U5BodyFemoralispulsFehlt, null,  // not present in this version
                                                        pCDA);

                // Lung findings go into the same chest organizer as the neck and heart findings,
                // so both groups end up under CHSTOG.
                CommonWriter.InsertLungenBefunde(pU5.U5BodyPathAuskultationsbefund, pU5.U5BodyDyspnoezeichen,
                                                 cVnaLevel3Section, pCDA);
                // The chest organizer must be attached here, before cVnaLevel3Section is
                // reassigned to the skeleton organizer further down. Moving this call below that
                // reassignment would leave the chest organizer unattached, and it would never
                // reach the output.
                CDAWriterHelper.AddNodeToSection(cVnaLevel3Section, cVnaSection);

                // Abdominal findings are written straight into the section, not into an organizer.
                // The hernia side value is passed next to its yes/no flag.
                CDASectionBWriter.InsertBauchBefunde(   cVnaSection,
                                                        pU5.U5BodyHernie, pU5.U5BodyHernieRechtsLinks,
                                                        pU5.U5BodyLebervergroesserung, pU5.U5BodyMilzvergroesserung,
                                                        pU5.U5BodyAndererPathBefund,
                                                        pCDA);

                // Genital findings also go straight into the section. The undescended-testis side
                // value travels with its flag, and null takes the fourth finding slot.
                CDASectionBWriter.InsertGeschlechtsorganeBefunde(   cVnaSection,
                                                                    pU5.U5BodyHodenhochstand, pU5.U5BodyHodenhochstandRechtsLinks,
                                                                    pU5.U5BodyAndereAnomalie, null,  // not present in this version
                                                                    pCDA);                                            

                // Reuses cVnaLevel3Section for the skeleton organizer. The chest organizer it held
                // before is already attached, so the reassignment loses nothing.
                cVnaLevel3Section = CDAWriterHelper.CreateOrganizer("SKELET",
                                                                     "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                     "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                     "Skelettsystem",
                                                                     "entry",
                                                                     pCDA);

                // Rickets signs, skull, thorax/spine and hip findings are all written into the
                // skeleton organizer. Extremities get their own nested organizer below.
                CDASectionBWriter.InsertBRachitischeZeichen(pU5.U5BodyRachitischeZeichen, cVnaLevel3Section, pCDA);
                //Skelett (Schaedel)
                CommonWriter.InsertSchaedelBefunde(pU5.U5BodyPathologischeSchaedelgroesse, pU5.U5BodyAuffaelligeKopfform,
                                                   pU5.U5BodyFontanelleGeschlossen, cVnaLevel3Section, pCDA);
                //Skelett (Bustkorb / Wirbelsaeule)
                CDASectionBWriter.InsertBrustkorbBefunde(cVnaLevel3Section, null, pU5.U5BodyFehlhaltung,  // not present in this version
                                                         pU5.U5BodyDeformierung, null, null, pCDA);  // not present in this version
                //Skelett (Hueftgelenke)
                CDASectionBWriter.InsertHueftgelenkDyspBefunde(cVnaLevel3Section,
                                                               pU5.U5BodyDysplasieOderLuxationszeichen, pU5.U5BodyDysplasieOderLuxationszeichenRechtsLinks,
                                                               pCDA);
                //Skelett (Extremitaeten)
                XmlElement cVnaLevel4Section = CDAWriterHelper.CreateOrganizer("EXTREM",
                                                                                "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                                "Extremitaeten",
                                                                                "component",
                                                                                pCDA);

                // Extremity findings go into the level-4 organizer. That organizer is created with
                // "component", whereas organizers added directly to the section are created with
                // "entry"; the eye and ear organizers follow the same split.
                CDASectionBWriter.InsertBAbnGelenkBeweglichkeit(pU5.U5BodyAbnGelenkbeweglichkeit, cVnaLevel4Section, pCDA);
                CDASectionBWriter.InsertBFehlbildungFehlhaltungGliedmassen(pU5.U5BodyFehlbildungOderFehlhaltung,
                                                                           cVnaLevel4Section, pCDA);

                    // Nesting rule used throughout: a level-4 organizer is added to its level-3
                    // organizer with AddNodeToOrganizer, and a level-3 organizer is added to the
                    // section with AddNodeToSection. Here the extremities go into the skeleton
                    // organizer before it is placed in the section.
                    CDAWriterHelper.AddNodeToOrganizer(cVnaLevel4Section, cVnaLevel3Section);
                    // From this point the skeleton organizer is complete, and cVnaLevel3Section is
                    // not used again.
                    CDAWriterHelper.AddNodeToSection(cVnaLevel3Section, cVnaSection);
                    // this ends section Skeleton and thus level 2 of section Erhobene Befunde

                    // Sinnesorgane (Section part level 2)
                    XmlElement cVnaLevel3SectionSns = CDAWriterHelper.CreateOrganizer("SNSORG",
                                                                                       "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                       "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                                       "Sinnesorgane",
                                                                                       "entry",
                                                                                       pCDA);
                    // A separate variable is used for the nested sense-organ organizers, so
                    // cVnaLevel3Section, already attached, is left untouched.
                    XmlElement cVnaLevel4SectionSns;

                    // Sinnesorgane (AUGEN, front organ at level 3)
                    cVnaLevel4SectionSns = CDAWriterHelper.CreateOrganizer("EYEFND",
                                                                            "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                            "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                            "Augen",
                                                                            "component",
                                                                            pCDA);

                    //Sinnesorgane (Augen)
                    CDASectionBWriter.InsertBFixierungBlickverfolgung(pU5.U5BodyFixierungBlickverfolgungFehlt,
                                                                       cVnaLevel4SectionSns, pCDA);
                    // The eye organizer collects five findings. Only the squint call below also
                    // carries a side value.
                    CDASectionBWriter.InsertBMotilitaetStoerung(pU5.U5BodyMotilitaetsstoerung,
                                                                cVnaLevel4SectionSns, pCDA);
                    CDASectionBWriter.InsertBPupillenReflexe(pU5.U5BodyPupillenreflexeFehlen,
                                                              cVnaLevel4SectionSns, pCDA);
                    // Squint passes its flag and its side together. The narrative version of this
                    // finding shows the side only when the flag is true.
                    CDASectionBWriter.InsertBSchielen(pU5.U5BodyKonstantesSchielen, pU5.U5BodyKonstantesSchielenRechtsLinks,
                                                      cVnaLevel4SectionSns, pCDA);
                    CDASectionBWriter.InsertBAnomalieAugen(pU5.U5BodyAnomalie, cVnaLevel4SectionSns, pCDA);

                    // The eye organizer is added to the sense-organ organizer before the ear
                    // organizer is created, matching the eyes-then-ears order of the narrative
                    // tables.
                    CDAWriterHelper.AddNodeToOrganizer(cVnaLevel4SectionSns, cVnaLevel3SectionSns);

                    //Sinnesorgane (Ohren)
                    XmlElement cVnaLevel4SectionDys = CDAWriterHelper.CreateOrganizer("EARFND",
                                                                                       "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                       "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                                       "Ohren",
                                                                                       "component",
                                                                                       pCDA);
                    // The ear organizer holds only the hearing-reaction finding together with its
                    // side value.
                    CDASectionBWriter.InsertBHoerReaktion(pU5.U5BodyHoerreaktionFehlt, pU5.U5BodyHoerreaktionFehltRechtsLinks,
                                                          cVnaLevel4SectionDys, pCDA);
                    CDAWriterHelper.AddNodeToOrganizer(cVnaLevel4SectionDys, cVnaLevel3SectionSns);

                    // The sense-organ organizer joins the section only after both nested
                    // organizers are inside it.
                    CDAWriterHelper.AddNodeToSection(cVnaLevel3SectionSns, cVnaSection);
                    //ende sinnesorgane section-part level2

                    //Motorik und Nervensystem
                    XmlElement cVnaLevel3Section3 = CDAWriterHelper.CreateOrganizer("MONSFN",
                                                                                     "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                     "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                                     "Motorik und Nervensystem",
                                                                                     "entry",
                                                                                     pCDA);
                    // InsertMotorikBefunde gets the HyperHypotonie and Bewegung fields, which the
                    // narrative table labels "Blutdruck, qualitativ" and "Verhalten". Null is
                    // passed in its second and third slots, and the constant-asymmetry flag in its
                    // fourth.
                    CommonWriter.InsertMotorikBefunde(pU5.U5BodyHyperHypotonie, null, null, pU5.U5BodyKonstanteAsymmetrie,
                                                       pU5.U5BodyBewegung, cVnaLevel3Section3, pCDA);
                    
                    // The remaining motor findings are written with CDASectionBWriter calls into
                    // the same organizer. The grasping finding below carries its side value as
                    // well.
                    CDASectionBWriter.InsertBKopfKontrolleAenderungKoerperhaltung(pU5.U5BodyKopfkontrolle, cVnaLevel3Section3, pCDA);
                    CDASectionBWriter.InsertBAbstuetzenMitGeoeffnetenHaenden(pU5.U5BodyAbstuetzenMitGeoeffnetenHaenden, cVnaLevel3Section3, pCDA);
                    CDASectionBWriter.InsertBGezieltesGreifenHand(pU5.U5BodyGezieltesGreifenMitDerHandFehlt,
                                                                   pU5.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks,
                                                                   cVnaLevel3Section3, pCDA);
                    
                    // The motor organizer is the last child added, matching the narrative, where
                    // the motor table also comes last.
                    CDAWriterHelper.AddNodeToSection(cVnaLevel3Section3, cVnaSection);
                    //ende Motorik und Nervensystem section level 2


                // end Section Erhobene Befunde / Level 2
                pSection.AppendChild(cVnaSection);
            }

            #endregion

            #region Section "Ergaenzende Angaben" === "Supplemental Findings" section

            /// <summary>
            /// Creation of section "Ergaenzende Angaben" with structured body
            /// </summary>
            /// <param name="pU5"></param>
            /// <param name="pSection"></param>
            /// <param name="pCDA"></param>
            internal void InsertCDAForErgaenzendeAngaben(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                // Same OID as the other locally coded sections. The narrative table is filled
                // first and the structured entries follow.
                XmlElement cVnaSection = CDAWriterHelper.CreateSection("ADDFND",
                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                        string.Empty,
                                                        "Ergaenzende Angaben",
                                                        "Ergaenzende Angaben",
                                                        pCDA);

                // Sections are very complex on level 2, level 1 only exists
                // Level 3 is inserted by the helper class
                // So make distinctions here
                InsertLevel1CDAForErgaenzendeAngaben(pU5, cVnaSection, pCDA);

                // CDASectionCWriter receives each yes/no finding together with its free-text
                // comment, and null in the last finding slot. The same comment strings appear
                // unchanged in the narrative table.
                CDASectionCWriter.InsertErgaenzendeAngaben(cVnaSection,
                                                             pU5.U5BodyKeineAltersgemErnaehrung,
                                                             pU5.U5BodyRachitisFluoridprophylaxe,
                                                             pU5.U5BodyElternUnzufrieden,
                                                             pU5.U5BodyKommentarZuElternUnzufrieden,
                                                             pU5.U5BodyFrueherkennungsuntersuchung,
                                                             pU5.U5BodyKommentarFrueherkennung,
                                                             null,      // Not present in this version
                                                             pCDA);

                // As in the other sections, the parent receives the section only once it is fully
                // built.
                pSection.AppendChild(cVnaSection);



            }

            #endregion

            #region SECTION "Koerperliche Untersuchung" === "Physical examination" SECTION

            /// <summary>
            /// Creation of section "Koerperliche Untersuchung" with structured body
            /// </summary>
            /// <param name="pU5"></param>
            /// <param name="pSection"></param>
            /// <param name="pCDA"></param>
            internal void InsertCDAForKoerperlicheUntersuchung(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                // This section, like Diagnosen and Impfung, is made with
                // CreateSectionWithoutTranslationNode, passing a code, an OID and a system name.
                // The fourth argument is empty here but holds "Diagnosen" in the diagnosis
                // section.
                XmlElement cVnaSection = CDAWriterHelper.CreateSectionWithoutTranslationNode("10210-3",
                                                                                              "2.16.840.1.113883.6.1",
                                                                                              "LOINC",
                                                                                              string.Empty,
                                                                                              "Koerperliche Untersuchung",
                                                                                              pCDA);

                // everyhting is inserted at level 1
                InsertLevel1CDAForKoerperlicheUntersuchung(pU5, cVnaSection, pCDA);

                // Weight in grams, length and head circumference go to CommonWriter as the raw
                // field values. The narrative table shows the same values with " g" and " cm"
                // appended.
                CommonWriter.InsertKoerperMasse(pU5.U5BodyKoerpergewichtG, pU5.U5BodyKoerperlaengeCm,
                                                 pU5.U5BodyKopfumfangCm, cVnaSection, pCDA);

                // Attached last, after the narrative table and the measurement entries are in
                // place.
                pSection.AppendChild(cVnaSection);
            }

            #endregion

            /// <summary>
            /// Creation of section "Diagnose" with structured body
            /// </summary>
            /// <param name="pU5"></param>
            /// <param name="pSection"></param>
            /// <param name="pCDA"></param>
            internal void InsertCDAForDiagnosis(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                // Same helper and system name as "Koerperliche Untersuchung", with "Diagnosen"
                // passed both as the fourth argument and as the display name.
                XmlElement cVnaSection = CDAWriterHelper.CreateSectionWithoutTranslationNode("29308-4",
                                                                                              "2.16.840.1.113883.6.1",
                                                                                              "LOINC",
                                                                                              "Diagnosen",
                                                                                              "Diagnosen",
                                                                                              pCDA);

                // everyhting is inserted at level 1
                InsertLevel1CDAForDiagnosis(pU5, cVnaSection, pCDA);

                // The structured entries get the overall impression plus the four confirmed and
                // four suspected diagnosis codes. The accompanying free texts
                // (GesicherteDiagnoseText1 and so on) are used only in the narrative table.
                CommonWriter.InsertDiagnose(pU5.U5BodyGesamteindruck, pU5.U5BodyGesicherteDiagnose1,
                                            pU5.U5BodyGesicherteDiagnose2, pU5.U5BodyGesicherteDiagnose3,
                                            pU5.U5BodyGesicherteDiagnose4, pU5.U5BodyVerdachtsdiagnose1,
                                            pU5.U5BodyVerdachtsdiagnose2, pU5.U5BodyVerdachtsdiagnose3,
                                            pU5.U5BodyVerdachtsdiagnose4, cVnaSection, pCDA);

                // The section is appended only after both the narrative table and the entries are
                // written.
                pSection.AppendChild(cVnaSection);
            }

            #region Section "Impfung" === "Vaccination" Section

            
            /// <summary>
            /// Builds the vaccination section from a local code with an empty system name and an
            /// empty fourth argument. Three values are written both as a narrative table and as
            /// structured entries.
            /// </summary>
            internal void InsertCDAForImpfung(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                XmlElement cVnaSection = CDAWriterHelper.CreateSectionWithoutTranslationNode("INOJOP",
                                                                                              "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                              string.Empty,
                                                                                              string.Empty,
                                                                                              "Impfung",
                                                                                              pCDA);

                // everyhting is inserted at level 1
                InsertLevel1CDAForImpfungen(pU5, cVnaSection, pCDA);

                // The next appointment is handed to CommonWriter as the field value itself, while
                // the narrative table prints it through a fixed date pattern.
                CommonWriter.InsertImpfungsAngaben(pU5.U5BodyAufklaerungUeberImpfungenErfolgt, pU5.U5BodyImpfungenErfolgt,
                                                    pU5.U5BodyNaechsterImpftermin, cVnaSection, pCDA);

                pSection.AppendChild(cVnaSection);
            }

            #endregion

            #region Section "Bemerkungen" === "Miscellaneous" section in english

            
            /// <summary>
            /// Unlike every other Insert method here, this one creates no section of its own:
            /// CommonWriter adds the remarks directly to pSection, so whatever element the caller
            /// passes is the direct parent of that output.
            /// </summary>
            internal void InsertCDAForSonstigeBemerkungen(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                CommonWriter.InsertBemerkung(pU5.U5BodyBemerkungen, pSection, pCDA);
            }

            #endregion


   #region sections at/for Level 1
            /// <summary>
            /// Section 'Erfragte Befunde' at level 1 (wrapper, only for sections of themselves)
            /// </summary>
            /// <param name="pU5"></param>
            /// <param name="pSection"></param>
            /// <param name="pCDA"></param>
            private void InsertLevel1CDAForErfragteBefunde(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                // The element passed in is the one CreateSection returned, and its own child is
                // the section. XmlElement's string indexer returns the first child element with
                // that name or null. If that path is absent, this line or the final AppendChild
                // throws a NullReferenceException.
                XmlElement cNarrativetext = pSection["section"]["text"];

                //Tabelle aufbauen
                XmlElement cTable, cTableBody;
                // The table and its body are created separately: rows go into the body, and the
                // body goes into the table only at the end.
                cTable = CDAWriterHelper.CreateTableNode(pCDA);
                cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                
                // now creat the rows in the table for each of them
                CDAWriterHelper.InsertRowWithHeader("Krampfanfaelle", 
                                    CodeTranslator.TranslateTruthValue(pU5.U5BodyKrampfanfaelle.ToString()),
                                    cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Schwierigkeiten beim Trinken und Essen, Erbrechen, Schluckstoerungen",
                                    CodeTranslator.TranslateTruthValue(pU5.U5BodyTrinkenSchluckstoerungen.ToString()),
                                    cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("abnorme Stuehle",
                                    CodeTranslator.TranslateTruthValue(pU5.U5BodyAbnormeStuehle.ToString()),
                                    cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Blickkontakt fehlt",
                                    CodeTranslator.TranslateTruthValue(pU5.U5BodyBlickkontaktFehlt.ToString()),
                                    cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("stimmhaftes Lachen fehlt",
                                    CodeTranslator.TranslateTruthValue(pU5.U5BodyStimmmhaftesLachenFehlt.ToString()),
                                    cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Reaktion auf Klingel/Telefon/Zuruf der Eltern fehlt",
                                    CodeTranslator.TranslateTruthValue(pU5.U5BodyReaktionAufKlingel.ToString()),
                                    cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Interesse fuer angebotenes Spielzeug fehlt",
                                    CodeTranslator.TranslateTruthValue(pU5.U5BodyInteresseFuerAngebotenesSpielzeug.ToString()),
                                    cTableBody, pCDA);
                // The row order here is the same as the order of the CDASectionAWriter calls in
                // InsertCDAForErfragteBefunde.
                CDAWriterHelper.InsertRowWithHeader("aktives Drehen v. Ruecken in Seiten- oder Bauchlage fehlt",
                                    CodeTranslator.TranslateTruthValue(pU5.U5BodyAktivesDrehenVRuecken.ToString()),
                                    cTableBody, pCDA);

                // Append sections
                cTable.AppendChild(cTableBody);
                // The table is attached to the narrative text only once every row is in it.
                cNarrativetext.AppendChild(cTable);
            }

            /// <summary>
            /// Section Erhobene Befunde at level 2 (createable section-part)
            /// </summary>
            /// <param name="pU5"></param>
            /// <param name="pCDA"></param>
            /// <param name="pSection"></param>
            private void InsertLevel2CDAForErhobeneBefundeU5(U5BO pU5, XmlDocument pCDA, XmlElement pSection)
            {
                // Relies on the same section/text path under the element from CreateSection as the
                // Level1 helpers. A different structure yields null and throws on the first
                // append.
                XmlElement cNarrativetext = pSection["section"]["text"];

                // Each Create…U5 method returns a detached, captioned table that is appended here.
                // This order sets the table order in the text and follows the same topic order as
                // the structured part of the section.
                cNarrativetext.AppendChild(CreateKoerperangabenU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateHautU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateBrustorganeHerzU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateBrustorganeLungeU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateBauchorganeU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateGeschlechtsorganeU5(pU5, pCDA));

                // The skeleton appears as five separate tables: general, skull, thorax/spine, hips
                // and extremities. The structured side instead keeps these in one skeleton
                // organizer.
                cNarrativetext.AppendChild(CreateSkelettsystemU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateSkelettsystemSchaedelU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateSkelettsystemBustkorbU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateSkelettsystemHueftgelenkeU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateSkelettsystemExtremitaetenU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateSinnesorganeAugenU5(pU5, pCDA));

                cNarrativetext.AppendChild(CreateSinnesorganeOhrenU5(pU5, pCDA));

                // The motor table is appended last, as the motor organizer is in the structured
                // part.
                cNarrativetext.AppendChild(CreateMotorikUndNervensystemU5(pU5, pCDA));
            }

            /// <summary>
            /// 'Ergaenzende Angaben' in section remains on level 1
            /// </summary>
            /// <param name="pU5"></param>
            /// <param name="pSection"></param>
            /// <param name="pCDA"></param>
            private void InsertLevel1CDAForErgaenzendeAngaben(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                // Uses the same section/text lookup; a missing path throws, as in the other Level1
                // helpers.
                XmlElement cNarrativetext = pSection["section"]["text"];

                //Tabelle aufbauen
                XmlElement cTable, cTableBody;
                cTable = CDAWriterHelper.CreateTableNode(pCDA);
                cTableBody = CDAWriterHelper.CreateTableBody(pCDA);

                // now creat the rows in the table for each of them
                CDAWriterHelper.InsertRowWithHeader("keine altersgemaesse Ernaehrung",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyKeineAltersgemErnaehrung.ToString()),
                            cTableBody, pCDA);
                // Yes/no findings go through TranslateTruthValue. The two comment rows further
                // down pass their strings unchanged.
                CDAWriterHelper.InsertRowWithHeader("Rachitis/Fluoridprophyl. nicht fortgefuehrt",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyRachitisFluoridprophylaxe.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Eltern unzufrieden mit Entwicklung und Verhalten des Kindes",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyElternUnzufrieden.ToString()),
                            cTableBody, pCDA);
                // The free-text reason is passed as stored, with no translation or empty check.
                // Its row is written even when the flag above is false.
                CDAWriterHelper.InsertRowWithHeader("Eltern unzufrieden mit Entwicklung und Verhalten des Kindes, weil:",
                            pU5.U5BodyKommentarZuElternUnzufrieden,
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("seit letzter Frueherkennungsuntersuchung entwicklingsgefaehrdende Erkrankung oder Operationen",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyFrueherkennungsuntersuchung.ToString()),
                            cTableBody, pCDA);
                // Same pattern for the illness/operation comment: the raw string is passed, and
                // the row is always present whether or not the flag is set.
                CDAWriterHelper.InsertRowWithHeader("seit letzter Frueherkennungsuntersuchung entwicklingsgefaehrdende Erkrankung oder Operationen, welche:",
                            pU5.U5BodyKommentarFrueherkennung,
                            cTableBody, pCDA);

                // Append sections
                cTable.AppendChild(cTableBody);
                // The table is attached only after all six rows are added.
                cNarrativetext.AppendChild(cTable);
            }

            /// <summary>
            /// Section "Körperliche Untersuchung" at level 1
            /// this is the last level for this section
            /// </summary>
            /// <param name="pU5"></param>
            /// <param name="pSection"></param>
            /// <param name="pCDA"></param>
            private void InsertLevel1CDAForKoerperlicheUntersuchung(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                // This section's narrative has a single three-row table of body measures.
                XmlElement cNarrativetext = pSection["section"]["text"];

                //Tabelle aufbauen
                XmlElement cTable, cTableBody;
                cTable = CDAWriterHelper.CreateTableNode(pCDA);
                cTableBody = CDAWriterHelper.CreateTableBody(pCDA);

                // now create the rows in the table for each of them
                CDAWriterHelper.InsertRowWithHeader("Koerpergewicht",
                            pU5.U5BodyKoerpergewichtG + " g",
                            cTableBody, pCDA);
                // The value is built by string concatenation, so the field's default string form
                // is followed by the unit. A length of 65 gives "65 cm". A null would concatenate
                // as empty and leave only " cm".
                CDAWriterHelper.InsertRowWithHeader("Koerpergroesse",
                            pU5.U5BodyKoerperlaengeCm + " cm",
                            cTableBody, pCDA);
                // Head circumference uses the same concatenation with " cm". Any formatting of
                // decimals comes from the value's own default string form.
                CDAWriterHelper.InsertRowWithHeader("Kopfumfang",
                            pU5.U5BodyKopfumfangCm + " cm",
                            cTableBody, pCDA);

                // Append sections
                cTable.AppendChild(cTableBody);
                // The measurement table is attached once its three rows are in place.
                cNarrativetext.AppendChild(cTable);
            }

            /// <summary>
            /// Section "Diagnosen" at level 1 (as long as it remains)
            /// </summary>
            /// <param name="pU5"></param>
            /// <param name="pSection"></param>
            /// <param name="pCDA"></param>
            private void InsertLevel1CDAForDiagnosis(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                // The table holds the overall-impression row, a two-column header row, then four
                // rows that pair confirmed diagnosis n with suspected diagnosis n.
                XmlElement cNarrativetext = pSection["section"]["text"];

                //Tabelle aufbauen
                XmlElement cTable, cTableBody, cTableRow, cTableHeaderDiag, cTableDatenDiag;
                // cTableRow, cTableHeaderDiag and cTableDatenDiag are reused for every row and
                // cell, so each must be appended before it is reassigned.
                cTable = CDAWriterHelper.CreateTableNode(pCDA);
                cTableBody = CDAWriterHelper.CreateTableBody(pCDA);

                // Einfuegen Kind entsprechend entwickelt
                CDAWriterHelper.InsertRowWithHeader("Gesamteindruck: Kind altersgemaess entwickelt",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyGesamteindruck.ToString()),
                            cTableBody, pCDA);

                // Diagnosetext
                cTableRow = CDAWriterHelper.CreateTableRow(pCDA);
                // cTableHeaderDiag is reused for both header cells. Each one is appended before
                // the variable is overwritten.
                cTableHeaderDiag = CDAWriterHelper.CreateTableHeader("Gesicherte Diagnosen (ICD)", pCDA);
                cTableRow.AppendChild(cTableHeaderDiag);
                cTableHeaderDiag = CDAWriterHelper.CreateTableHeader("Abzuklaerende Verdachtsdiagnosen (Klartext oder ICD)", pCDA);
                cTableRow.AppendChild(cTableHeaderDiag);

                // Append and create new row
                cTableBody.AppendChild(cTableRow);
                // After a row is appended, a fresh row element is created in the same variable.
                // Reassigning before appending would drop the row.
                cTableRow = CDAWriterHelper.CreateTableRow(pCDA);

                // A cell shows the code, then the free text in parentheses, only when the code is
                // neither null nor empty; whitespace-only counts as filled. For code "X1" and text
                // "abc" the cell reads "X1 (abc)". A null text gives "X1 ()", since concatenation
                // treats null as empty.
                if (pU5.U5BodyGesicherteDiagnose1 != null && !string.Empty.Equals(pU5.U5BodyGesicherteDiagnose1))
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(pU5.U5BodyGesicherteDiagnose1 + " (" + pU5.U5BodyGesicherteDiagnoseText1 + ")", pCDA);
                }
                else
                {
                    // An empty cell is still added, so every data row keeps two cells and the
                    // confirmed and suspected columns stay aligned.
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
                }
                cTableRow.AppendChild(cTableDatenDiag);

                // The suspected diagnosis in the same row follows the same rule: code plus text in
                // parentheses, or an empty cell.
                if (pU5.U5BodyVerdachtsdiagnose1 != null && !string.Empty.Equals(pU5.U5BodyVerdachtsdiagnose1))
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(pU5.U5BodyVerdachtsdiagnose1 + " (" + pU5.U5BodyVerdachtsdiagnoseText1 + ")", pCDA);
                }
                else
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
                }
                cTableRow.AppendChild(cTableDatenDiag);

                cTableBody.AppendChild(cTableRow);
                cTableRow = CDAWriterHelper.CreateTableRow(pCDA);

                // Second row, same rule for confirmed diagnosis 2. Each data row is assembled in
                // full before the next is created.
                if (pU5.U5BodyGesicherteDiagnose2 != null && !string.Empty.Equals(pU5.U5BodyGesicherteDiagnose2))
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(pU5.U5BodyGesicherteDiagnose2 + " (" + pU5.U5BodyGesicherteDiagnoseText2 + ")", pCDA);
                }
                else
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
                }
                cTableRow.AppendChild(cTableDatenDiag);

                if (pU5.U5BodyVerdachtsdiagnose2 != null && !string.Empty.Equals(pU5.U5BodyVerdachtsdiagnose2))
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(pU5.U5BodyVerdachtsdiagnose2 + " (" + pU5.U5BodyVerdachtsdiagnoseText2 + ")", pCDA);
                }
                else
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
                }
                cTableRow.AppendChild(cTableDatenDiag);

                cTableBody.AppendChild(cTableRow);
                cTableRow = CDAWriterHelper.CreateTableRow(pCDA);

                // Third row, same code-and-text rule for confirmed diagnosis 3.
                if (pU5.U5BodyGesicherteDiagnose3 != null && !string.Empty.Equals(pU5.U5BodyGesicherteDiagnose3))
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(pU5.U5BodyGesicherteDiagnose3 + " (" + pU5.U5BodyGesicherteDiagnoseText3 + ")", pCDA);
                }
                else
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
                }
                cTableRow.AppendChild(cTableDatenDiag);

                if (pU5.U5BodyVerdachtsdiagnose3 != null && !string.Empty.Equals(pU5.U5BodyVerdachtsdiagnose3))
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(pU5.U5BodyVerdachtsdiagnose3 + " (" + pU5.U5BodyVerdachtsdiagnoseText3 + ")", pCDA);
                }
                else
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
                }
                cTableRow.AppendChild(cTableDatenDiag);

                cTableBody.AppendChild(cTableRow);
                cTableRow = CDAWriterHelper.CreateTableRow(pCDA);

                // Fourth and last row. Only four confirmed and four suspected slots are shown,
                // matching the eight codes passed to CommonWriter.InsertDiagnose.
                if (pU5.U5BodyGesicherteDiagnose4 != null && !string.Empty.Equals(pU5.U5BodyGesicherteDiagnose4))
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(pU5.U5BodyGesicherteDiagnose4 + " (" + pU5.U5BodyGesicherteDiagnoseText4 + ")", pCDA);
                }
                else
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
                }
                cTableRow.AppendChild(cTableDatenDiag);

                if (pU5.U5BodyVerdachtsdiagnose4 != null && !string.Empty.Equals(pU5.U5BodyVerdachtsdiagnose4))
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(pU5.U5BodyVerdachtsdiagnose4 + " (" + pU5.U5BodyVerdachtsdiagnoseText4 + ")", pCDA);
                }
                else
                {
                    cTableDatenDiag = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
                }
                cTableRow.AppendChild(cTableDatenDiag);

                // The last row is appended without creating a new one, so there is no empty
                // trailing row.
                cTableBody.AppendChild(cTableRow);

                // Append sections
                cTable.AppendChild(cTableBody);
                // The body holds the impression row, the header row and four diagnosis rows before
                // it is attached.
                cNarrativetext.AppendChild(cTable);
            }

            /// <summary>
            /// Section "Impfung" at level 1
            /// </summary>
            /// <param name="pU5"></param>
            /// <param name="pSection"></param>
            /// <param name="pCDA"></param>
            private void InsertLevel1CDAForImpfungen(U5BO pU5, XmlElement pSection, XmlDocument pCDA)
            {
                // The vaccination narrative is a three-row table: two translated yes/no values and
                // one formatted date.
                XmlElement cNarrativetext = pSection["section"]["text"];

                //Tabelle aufbauen
                XmlElement cTable, cTableBody;
                cTable = CDAWriterHelper.CreateTableNode(pCDA);
                cTableBody = CDAWriterHelper.CreateTableBody(pCDA);

                // now creat the rows in the table for each of them
                CDAWriterHelper.InsertRowWithHeader("Aufklaerung ueber Impfungen erfolgt",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyAufklaerungUeberImpfungenErfolgt.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Impfungen altersentsprechend erfolgt",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyImpfungenErfolgt.ToString()),
                            cTableBody, pCDA);
                // The custom pattern writes a two-digit day, a two-digit month and a four-digit
                // year separated by literal dots. Any time of day in the value is not shown.
                CDAWriterHelper.InsertRowWithHeader("Imfptermin vereinbart",
                            pU5.U5BodyNaechsterImpftermin.ToString("dd.MM.yyyy"),
                            cTableBody, pCDA);

                // Append sections
                cTable.AppendChild(cTableBody);
                // The table is attached to the narrative text after its three rows.
                cNarrativetext.AppendChild(cTable);
            }
    #endregion

    #region Level 2 creations of Section "Erhobene Befunde"

            /// <summary>
            /// This region is for the level2 section "Koerperangaben"
            /// Table: "Koerperangaben"
            /// </summary>
            private XmlElement CreateKoerperangabenU5(U5BO pU5, XmlDocument pCDA)
            {
                // Pattern shared by every Create…U5 method: table, body and caption are created
                // detached, rows go into the body, then caption and body are appended to the table
                // in that order, and the table is returned for the caller to place.
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // The caption text is the heading that sets this table apart from the other
                // thirteen in the same narrative text.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Koerperangaben", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                CDAWriterHelper.InsertRowWithHeader("Pathologisches Koerpergewicht",
                            CodeTranslator.TranslateWeight(pU5.U5BodyPathologischesKoerpergewicht),
                            cTableBody, pCDA);

                // section binden
                cTable.AppendChild(cTableCaptionDiag);
                // The caption is appended first so it comes ahead of the body, the position a
                // table caption takes in the narrative table layout.
                cTable.AppendChild(cTableBody);

                // The table is returned unattached; InsertLevel2CDAForErhobeneBefundeU5 appends it
                // to the narrative text.
                return cTable;
            }


            /// <summary>
            /// This region is for the level2 section "Haut"
            /// Table: "Haut"
            /// </summary>
            private XmlElement CreateHautU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // Six yes/no rows, covering the same skin fields passed to
                // CommonWriter.InsertHautBefunde. That call also gets null for one slot that has
                // no row here.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Haut", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                CDAWriterHelper.InsertRowWithHeader("aufaellige Blaesse",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyAuffaelligeBlaesse.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Cyanose",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyCyanose.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Pigmentanomalie",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyPigmentanomalie.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Haematom",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyHaematom.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("ernste Verletzungsfolge",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyErnsteVerletzungsfolgen.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("chronisch entzuendliche Hautveraenderung",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyHautveraenderungen.ToString()),
                            cTableBody, pCDA);

                // section binden
                cTable.AppendChild(cTableCaptionDiag);
                // The body is appended after the caption, following the shared table pattern.
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Brustorgan Herz"
            /// Table: "Brustorgane (Herz/Hals)"
            /// </summary>
            private XmlElement CreateBrustorganeHerzU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // Five yes/no rows, using the same fields as InsertHalsHerzBefunde.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Brustorgane (Hals / Herz)", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                CDAWriterHelper.InsertRowWithHeader("Stridor",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyStridor.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Struma",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyStruma.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Herzgeraeusch",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyHerzgeraeusch.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Herzaktion beschleunigt, verlangsamt, unregelmaessig",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyHerzaktion.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Fermoralispuls fehlt",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyFemoralispulsFehlt.ToString()),
                            cTableBody, pCDA);

                // section binden
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }


            /// <summary>
            /// This region is for the level2 section "Brustorgan Lunge"
            /// Table "Brustorgane (Lunge)"
            /// </summary>
            private XmlElement CreateBrustorganeLungeU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // Two rows, taken from the same fields as CommonWriter.InsertLungenBefunde.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Brustorgane (Lunge)", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                CDAWriterHelper.InsertRowWithHeader("path. Auskultationsbefund",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyPathAuskultationsbefund.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Dyspnoezeichen bei Belastung",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyDyspnoezeichen.ToString()),
                            cTableBody, pCDA);

                // section binden
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Bauchorgane"
            /// Table "Bauchorgane"
            /// </summary>
            private XmlElement CreateBauchorganeU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // The hernia row depends on two fields: a flag and a side value.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Bauchorgane", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                if (true == pU5.U5BodyHernie)
                {
                    CDAWriterHelper.InsertRowWithHeader("Hernie re/li",
                                CodeTranslator.TranslateLateralPosition(pU5.U5BodyHernieRechtsLinks),
                                cTableBody, pCDA);
                }
                else
                {
                    // The label matches the true branch, so the table always has exactly one
                    // hernia row.
                    CDAWriterHelper.InsertRowWithHeader("Hernie re/li",
                                "Nein",
                                cTableBody, pCDA);
                }

                CDAWriterHelper.InsertRowWithHeader("Lebervergroesserung",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyLebervergroesserung.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Milzvergroesserung",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyMilzvergroesserung.ToString()),
                            cTableBody, pCDA);
                // The remaining three rows are plain yes/no values through TranslateTruthValue.
                CDAWriterHelper.InsertRowWithHeader("anderer pathologischer Befund",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyAndererPathBefund.ToString()),
                            cTableBody, pCDA);

                // section binden
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Geschlechtsorgane"
            /// Table "Geschlechtsorgane"
            /// </summary>
            private XmlElement CreateGeschlechtsorganeU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Geschlechtsorgane", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                if (true == pU5.U5BodyHodenhochstand)
                {
                    CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li",
                                CodeTranslator.TranslateLateralPosition(pU5.U5BodyHodenhochstandRechtsLinks),
                                cTableBody, pCDA);
                }
                else
                {
                    // The false branch uses the same label, so exactly one undescended-testis row
                    // is written either way.
                    CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li",
                                "Nein",
                                cTableBody, pCDA);
                }

                CDAWriterHelper.InsertRowWithHeader("andere Anomalie",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyAndereAnomalie.ToString()),
                            cTableBody, pCDA);

                // section binden
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Skelettsystem" on level 2
            /// Table "Skelettsystem"
            /// </summary>
            private XmlElement CreateSkelettsystemU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // The general skeleton table has only the rickets row. The skull, thorax, hip and
                // extremity findings have their own tables.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Skelettsystem", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                CDAWriterHelper.InsertRowWithHeader("Rachitische Zeichen",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyRachitischeZeichen.ToString()),
                            cTableBody, pCDA);

                // Abschluss
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Skelettsystem" on level 2
            /// Table "Skelettsystem (Schaedel)"
            /// </summary>
            private XmlElement CreateSkelettsystemSchaedelU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Skelettsystem (Schaedel)", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                CDAWriterHelper.InsertRowWithHeader("Schaedelgroesse",
                            CodeTranslator.TranslateCraniumValue(pU5.U5BodyPathologischeSchaedelgroesse),
                            cTableBody, pCDA);

                CDAWriterHelper.InsertRowWithHeader("auffaellige Kopfform",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyAuffaelligeKopfform.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Fontanelle geschlossen",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyFontanelleGeschlossen.ToString()),
                            cTableBody, pCDA);

                // Abschluss
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Skelettsystem" on level 2
            /// Table "Skelettsystem (Bustkorb / Wirbelsaeule)"
            /// </summary>
            private XmlElement CreateSkelettsystemBustkorbU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // Only posture and deformity rows are shown, the two values given to
                // InsertBrustkorbBefunde alongside its null slots.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Skelettsystem (Bustkorb / Wirbelsaeule)", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                CDAWriterHelper.InsertRowWithHeader("Fehlhaltung",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyFehlhaltung.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Deformierung",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyDeformierung.ToString()),
                            cTableBody, pCDA);

                // Abschluss
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Skelettsystem" on level 2
            /// Table "Skelettsystem (Hueftgelenke)"
            /// </summary>
            private XmlElement CreateSkelettsystemHueftgelenkeU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Skelettsystem (Hueftgelenke)", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                if (true == pU5.U5BodyDysplasieOderLuxationszeichen)
                {
                    CDAWriterHelper.InsertRowWithHeader("Dysplasie- oder Luxationszeichen re/li",
                                CodeTranslator.TranslateLateralPosition(pU5.U5BodyDysplasieOderLuxationszeichenRechtsLinks),
                                cTableBody, pCDA);
                }
                else
                {
                    // The same label in both branches keeps one hip row in the table.
                    CDAWriterHelper.InsertRowWithHeader("Dysplasie- oder Luxationszeichen re/li",
                                "Nein",
                                cTableBody, pCDA);
                }

                // Abschluss
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Skelettsystem (Extremitaeten)" on level 2
            /// Table "Skelettsystem (Extremitaeten)"
            /// </summary>
            private XmlElement CreateSkelettsystemExtremitaetenU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // Two yes/no rows, the same fields that go into the extremities organizer.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Skelettsystem (Extremitaeten)", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                CDAWriterHelper.InsertRowWithHeader("Abnormale Gelenkbeweglichkeit",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyAbnGelenkbeweglichkeit.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Fehlbildung oder Fehlhaltung",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyFehlbildungOderFehlhaltung.ToString()),
                            cTableBody, pCDA);

                // Abschluss
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Sinnesorgane (Augen)" on level 2
            /// Table "Sinnesorgane (Augen)"
            /// </summary>
            private XmlElement CreateSinnesorganeAugenU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // Five rows for the eyes; only the squint row depends on a side value.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Sinnesorgane (Augen)", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                CDAWriterHelper.InsertRowWithHeader("Fixieren und/oder Blickverfolgung fehlt",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyFixierungBlickverfolgungFehlt.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Motilitaetsstoerung",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyMotilitaetsstoerung.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Pupillenreflexe fehlen",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyPupillenreflexeFehlen.ToString()),
                            cTableBody, pCDA);
                // Squint uses the flag-then-side rule. The other eye rows are plain translated
                // yes/no values.
                if (true == pU5.U5BodyKonstantesSchielen)
                {
                    CDAWriterHelper.InsertRowWithHeader("konstantes Schielen re/li",
                                CodeTranslator.TranslateLateralPosition(pU5.U5BodyKonstantesSchielenRechtsLinks),
                                cTableBody, pCDA);
                }
                else
                {
                    // The "Nein" branch keeps the same label, so the eye table always has five
                    // rows.
                    CDAWriterHelper.InsertRowWithHeader("konstantes Schielen re/li",
                                "Nein",
                                cTableBody, pCDA);
                }

                CDAWriterHelper.InsertRowWithHeader("Anomalie",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyAnomalie.ToString()),
                            cTableBody, pCDA);

                // Abschluss
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Sinnesorgane (Ohren)" on level 2
            /// Table "Sinnesorgane (Ohren)"
            /// </summary>
            private XmlElement CreateSinnesorganeOhrenU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // The ear table has one row, built with the flag-then-side rule.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Sinnesorgane (Ohren)", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                if (true == pU5.U5BodyHoerreaktionFehlt)
                {
                    CDAWriterHelper.InsertRowWithHeader("Hoerreaktion fehlt re / li",
                                CodeTranslator.TranslateLateralPosition(pU5.U5BodyHoerreaktionFehltRechtsLinks),
                                cTableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Hoerreaktion fehlt re / li",
                                "Nein",
                                cTableBody, pCDA);
                }

                // Abschluss
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                return cTable;
            }

            /// <summary>
            /// This region is for the level2 section "Motorik und Nervensystem" on level 2
            /// Table "Motorik und Nervensystem"
            /// </summary>
            private XmlElement CreateMotorikUndNervensystemU5(U5BO pU5, XmlDocument pCDA)
            {
                XmlElement cTable = CDAWriterHelper.CreateTableNode(pCDA);
                XmlElement cTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                // Six rows. The first two use dedicated translators on the field values; the rest
                // are yes/no values or the flag-then-side rule.
                XmlElement cTableCaptionDiag = CDAWriterHelper.CreateCaption("Motorik und Nervensystem", pCDA);

                // Einfuegen der entsprechenden Reihen der Tabelle
                CDAWriterHelper.InsertRowWithHeader("Blutdruck, qualitativ",
                            CodeTranslator.TranslateBoodPressureQuality(pU5.U5BodyHyperHypotonie),
                            cTableBody, pCDA);
                // The row labelled "Verhalten" takes its value from the Bewegung field through
                // TranslateMovement, the same field passed to CommonWriter.InsertMotorikBefunde.
                CDAWriterHelper.InsertRowWithHeader("Verhalten",
                            CodeTranslator.TranslateMovement(pU5.U5BodyBewegung),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("konstante Asymmetrie von Tonus, Bewegungen, Reflexen",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyKonstanteAsymmetrie.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Kopfkontrolle bei Aenderung der Koerperhaltung fehlt",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyKopfkontrolle.ToString()),
                            cTableBody, pCDA);
                CDAWriterHelper.InsertRowWithHeader("Abstuetzen mit geoeffneten Haenden bei aufrechter Kopfhaltung in Bauchlage fehlt",
                            CodeTranslator.TranslateTruthValue(pU5.U5BodyAbstuetzenMitGeoeffnetenHaenden.ToString()),
                            cTableBody, pCDA);
                // Grasping follows the flag-then-side rule and, like every other table, one row is
                // written whichever branch runs.
                if (true == pU5.U5BodyGezieltesGreifenMitDerHandFehlt)
                {
                    CDAWriterHelper.InsertRowWithHeader("gezieltes Greifen mit der ganzen Hand fehlt re/li",
                                CodeTranslator.TranslateLateralPosition(pU5.U5BodyGezieltesGreifenMitDerHandFehltRechtsLinks),
                                cTableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("gezieltes Greifen mit der ganzen Hand fehlt re/li",
                                "Nein",
                                cTableBody, pCDA);
                }

                // Abschluss
                cTable.AppendChild(cTableCaptionDiag);
                cTable.AppendChild(cTableBody);

                // Returned detached; the caller adds it as the last table of the section's
                // narrative text.
                return cTable;
            }
    #endregion
        }
    }
}
