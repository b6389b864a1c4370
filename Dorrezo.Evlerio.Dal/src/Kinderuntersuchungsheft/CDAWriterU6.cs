/*
 * Turns one U6 examination record (U6BO) into parts of an HL7 CDA XML document. Each internal
 * Insert…For… method creates one section in the caller's XmlDocument. It fills the section's
 * narrative text with a table drawn by a private Level 1 helper, then passes the same record
 * fields to the shared writers (CDASectionAWriter, CDASectionBWriter, CDASectionCWriter,
 * CommonWriter) for the coded entries. Last, it appends the section to the parent element it was
 * given. CodeTranslator turns raw field values into the display strings used in the tables, and
 * the order in which callers invoke the section methods sets the order of the sections they
 * append.
 */
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// This class is used to ensure the compliance with the HL7 Standard Kinderuntersuchungsheft
    /// </summary>
    public class CDAWriterU6
    {
        #region CDA Level 1 PER SECTION

        #region W

        /// <summary>
        /// Builds the asked-about findings section. The narrative table comes first, then one coded
        /// entry per finding from CDASectionAWriter, in the same nine-item order as the table rows.
        /// The finished section is attached to pSection.
        /// </summary>
        internal void InsertCDAForErfragteBefunde(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            // The returned element is a wrapper whose child "section" holds a "text" element, and
            // InsertLevel1CDAForErfragteBefunde expects exactly that shape. The code-system-name
            // argument is empty here, unlike the LOINC-coded sections further down.
            XmlElement sectionErfragteBefunde = CDAWriterHelper.CreateSection("ASKFND", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                              string.Empty, "Erfragte Befunde",
                                                                              "Erfragte Befunde", pCDA);
            // The narrative table is written into the section's existing text element before any
            // coded entry is added, so both forms are built from the same field values within one
            // call.
            InsertLevel1CDAForErfragteBefunde(pU6, sectionErfragteBefunde, pCDA);
            // Each A-writer call gets the single field it encodes plus the section to put its
            // entry in. The narrative rows and the coded entries match only while both lists are
            // edited together, field for field.
            CDASectionAWriter.InsertAKrampfAnfaelle(pU6.U6BodyKrampfanfaelle, sectionErfragteBefunde, pCDA);
            CDASectionAWriter.InsertASchluckstoerung(pU6.U6BodyTrinkenSchluckstoerungen, sectionErfragteBefunde, pCDA);
            CDASectionAWriter.InsertAAbnormeStuehle(pU6.U6BodyAbnormeStuehle, sectionErfragteBefunde, pCDA);
            CDASectionAWriter.InsertAMiktionsstoerung(pU6.U6BodyMiktionsstoerungen, sectionErfragteBefunde, pCDA);
            CDASectionAWriter.InsertAInfectedOften(pU6.U6BodyGehaeufteInfektionen, sectionErfragteBefunde, pCDA);
            CDASectionAWriter.InsertABlickKontakt(pU6.U6BodyBlickkontaktFehlt, sectionErfragteBefunde, pCDA);
            CDASectionAWriter.InsertASprachentwicklungVerzoegert(pU6.U6BodyVerzoegerteSprachentwicklung,
                                                                 sectionErfragteBefunde, pCDA);
            CDASectionAWriter.InsertAReaktionLeiseGeraeusche(pU6.U6BodyReaktionAufLeiseGeraeuscheFehlt,
                                                             sectionErfragteBefunde, pCDA);
            CDASectionAWriter.InsertAStereotypen(pU6.U6BodyStereotypien, sectionErfragteBefunde, pCDA);
            // The section is attached only after it is complete. pSection must belong to pCDA as
            // well.
            pSection.AppendChild(sectionErfragteBefunde);
        }


        #endregion

        #region B

        /// <summary>
        /// Builds the examined-findings section. Flat findings (body weight, skin, abdomen,
        /// genitals) go straight into the section. Chest, skeleton, sense-organ and motor findings
        /// are first grouped into organizer elements, some nested two levels deep, and the groups
        /// are attached afterwards.
        /// </summary>
        internal void InsertCDAForErhobeneBefunde(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            // Uses the same template OID string as the other two non-LOINC sections; only the code
            // and the titles differ.
            XmlElement sectionErhobeneBefunde = CDAWriterHelper.CreateSection("COMCDF", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                              string.Empty, "Erhobene Befunde",
                                                                              "Erhobene Befunde", pCDA);

            // The fourteen captioned narrative tables are written first; see
            // InsertLevel1CDAForErhobeneBefunde for their order.
            InsertLevel1CDAForErhobeneBefunde(pU6, sectionErhobeneBefunde, pCDA);
            // Body weight goes straight into the section, ahead of any organizer, so it precedes
            // the grouped findings if each writer appends to the end.
            CommonWriter.InsertKoerperangabenBefunde(pU6.U6BodyPathologischesKoerpergewicht, sectionErhobeneBefunde, pCDA);
            // The skin writer takes seven finding slots. The fourth gets null because the U6
            // record has no field for it, and the narrative Haut table likewise shows only the six
            // supplied findings.
            CommonWriter.InsertHautBefunde(pU6.U6BodyAuffaelligeBlaesse, pU6.U6BodyCyanose,
                                           pU6.U6BodyPigmentanomalie, null, pU6.U6BodyHaematom,
                                           pU6.U6BodyErnsteVerletzungsfolgen, pU6.U6BodyChronEntzuendHautveraender,
                                           sectionErhobeneBefunde, pCDA);
            // Organizers attached to the section are created with "entry" and added via
            // AddNodeToSection. Organizers nested in another organizer are created with
            // "component" and added via AddNodeToOrganizer. Keep that pairing when adding a group.
            XmlElement organizerBrustorgane = CDAWriterHelper.CreateOrganizer("CHSTOG", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                              "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                              "Brustorgane", "entry", pCDA);
            // Six neck and heart findings, including stridor, go into the chest organizer rather
            // than into the section itself.
            CDASectionBWriter.InsertHalsHerzBefunde(organizerBrustorgane, pU6.U6BodyStridor, pU6.U6BodyStruma,
                                                    pU6.U6BodyHerzgeraeusch, pU6.U6BodyHerzaktion,
                                                    pU6.U6BodyFemoralispulsFehlt, pU6.U6BodyHerzspitzenstoss, pCDA);
            // Lung findings land in the same chest organizer. That organizer is attached to the
            // section only after both writers have filled it.
            CommonWriter.InsertLungenBefunde(pU6.U6BodyPathAuskultationsbefund, pU6.U6BodyDyspnoezeichen,
                                             organizerBrustorgane, pCDA);
            CDAWriterHelper.AddNodeToSection(organizerBrustorgane, sectionErhobeneBefunde);
            // Abdominal findings go directly into the section with no organizer. The hernia flag
            // and its side value are passed separately, just as the narrative Bauchorgane table
            // uses the side only when the flag is set.
            CDASectionBWriter.InsertBauchBefunde(sectionErhobeneBefunde, pU6.U6BodyHernie,
                                                 pU6.U6BodyHernieRechtsLinks, pU6.U6BodyLebervergroesserung,
                                                 pU6.U6BodyMilzvergroesserung, pU6.U6BodyAndererPathBefund, pCDA);
            // The last finding slot is null. The U6 record supplies only undescended testis with
            // its side plus one other anomaly flag.
            CDASectionBWriter.InsertGeschlechtsorganeBefunde(sectionErhobeneBefunde, pU6.U6BodyHodenhochstand,
                                                             pU6.U6BodyHodenhochstandRechtsLinks,
                                                             pU6.U6BodyAndereAnomalie,
                                                             null, pCDA);
            // If every helper appends to the end, the skeleton organizer ends up holding, in
            // order: rachitic signs, the skull sub-organizer, chest and spine findings, hip
            // findings, then the limbs sub-organizer.
            XmlElement organizerSkeletsystem = CDAWriterHelper.CreateOrganizer("SKELET", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                               "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                               "Skelettsystem", "entry", pCDA);
            CDASectionBWriter.InsertBRachitischeZeichen(pU6.U6BodyRachitischezeichen, organizerSkeletsystem, pCDA);
            // The skull organizer is nested, hence "component", and it is the only organizer here
            // created with a different template OID string.
            XmlElement organizerSchaedel = CDAWriterHelper.CreateOrganizer("CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1",
                                                                           "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                           "Schaedel", "component", pCDA);
            CDASectionBWriter.InsertBAuffKopfumpfang(pU6.U6BodyAuffaelligeKopfumfang, organizerSchaedel, pCDA);
            CDASectionBWriter.InsertBAuffKopfform(pU6.U6BodyAuffaelligeKopfform, organizerSchaedel, pCDA);
            // The skull group joins the skeleton organizer only once both head findings are inside
            // it.
            CDAWriterHelper.AddNodeToOrganizer(organizerSchaedel, organizerSkeletsystem);
            // The first three chest slots are null. For this part, U6 records only chest
            // malformation or bad posture and restricted spine mobility.
            CDASectionBWriter.InsertBrustkorbBefunde(organizerSkeletsystem, null, null, null,
                                                     pU6.U6BodyFehlbildungFehlhaltungBrustkorb,
                                                     pU6.U6BodyBeweglichkeitDerWirbelsaeule, pCDA);
            // Hip dysplasia or luxation signs are passed with their side value, like the other
            // laterality findings.
            CDASectionBWriter.InsertHueftgelenkDyspBefunde(organizerSkeletsystem, pU6.U6BodyDysplasieOderLuxationszeichen,
                                                           pU6.U6BodyDysplasieOderLuxationszeichenRechtsLinks, pCDA);
            // The limbs organizer is nested under the skeleton organizer, so it is created with
            // "component".
            XmlElement organizerExtremitaeten = CDAWriterHelper.CreateOrganizer("EXTREM",
                                                                                "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                                "Extremitaeten", "component", pCDA);
            CDASectionBWriter.InsertBFehlbildungFehlhaltungGliedmassen(pU6.U6BodyFehlbildungFehlhaltungGliedmassen,
                                                                       organizerExtremitaeten, pCDA);
            // Added after the hip findings, so the limbs group follows them inside the skeleton
            // organizer.
            CDAWriterHelper.AddNodeToOrganizer(organizerExtremitaeten, organizerSkeletsystem);
            // The skeleton organizer joins the section only after its own entries and both nested
            // organizers are in place.
            CDAWriterHelper.AddNodeToSection(organizerSkeletsystem, sectionErhobeneBefunde);
            // The sense-organ organizer is top level, "entry", and holds two nested organizers:
            // eyes, then ears.
            XmlElement organizerSinnesorgane = CDAWriterHelper.CreateOrganizer("SNSORG", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                               "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                               "Sinnesorgane", "entry", pCDA);
            // The eyes organizer is nested, so it uses "component"; it receives five eye findings
            // before it is attached.
            XmlElement organizerAugen = CDAWriterHelper.CreateOrganizer("EYEFND", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "DORREZO-GEN-ORGANIZER-CODE-DE", "Augen",
                                                                        "component", pCDA);
            CDASectionBWriter.InsertBFixierungBlickverfolgung(pU6.U6BodyFixierungBlickverfolgungFehlt, organizerAugen,
                                                              pCDA);
            CDASectionBWriter.InsertBMotilitaetStoerung(pU6.U6BodyMotilitaetsstoerung, organizerAugen, pCDA);
            CDASectionBWriter.InsertBPupillenReflexe(pU6.U6BodyPupillenreflexeFehlen, organizerAugen, pCDA);
            // Squint is the one eye finding that carries a side value next to its flag.
            CDASectionBWriter.InsertBSchielen(pU6.U6BodySchielen, pU6.U6BodySchielenRechtsLinks, organizerAugen, pCDA);
            CDASectionBWriter.InsertBAnomalieAugen(pU6.U6BodyAnomalie, organizerAugen, pCDA);
            // The eyes group is attached first, so it precedes the ears group inside Sinnesorgane.
            CDAWriterHelper.AddNodeToOrganizer(organizerAugen, organizerSinnesorgane);
            XmlElement organizerOhren = CDAWriterHelper.CreateOrganizer("EARFND", "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "DORREZO-GEN-ORGANIZER-CODE-DE", "Ohren",
                                                                        "component", pCDA);
            // The hearing-reaction flag and its side value are passed together. The ears organizer
            // holds only this finding.
            CDASectionBWriter.InsertBHoerReaktion(pU6.U6BodyHoerreaktionFehlt, pU6.U6BodyHoerreaktionFehltRechtsLinks,
                                                  organizerOhren, pCDA);
            CDAWriterHelper.AddNodeToOrganizer(organizerOhren, organizerSinnesorgane);
            // The sense-organ organizer is attached after both of its nested groups are complete.
            CDAWriterHelper.AddNodeToSection(organizerSinnesorgane, sectionErhobeneBefunde);
            // The motor organizer is top level ("entry") and has no nested organizers. Its
            // findings are added straight into it.
            XmlElement organizerMotorikUndNervensystem = CDAWriterHelper.CreateOrganizer("MONSFN",
                                                                                         "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                                         "DORREZO-GEN-ORGANIZER-CODE-DE",
                                                                                         "Motorik und Nervensystem",
                                                                                         "entry", pCDA);
            // Four milestone findings (crawling, pulling up to stand, free sitting, pincer grasp)
            // are each written by their own B-writer call.
            CDASectionBWriter.InsertBKoordiniertesKrabbeln(pU6.U6BodyKoordiniertesKrabbeln,
                                                           organizerMotorikUndNervensystem, pCDA);
            CDASectionBWriter.InsertBHochziehenZumStehen(pU6.U6BodyHochziehenZumStehenFehlt,
                                                         organizerMotorikUndNervensystem, pCDA);
            CDASectionBWriter.InsertBFreierSitzMitGrademRuecken(pU6.U6BodyFreierSitzMitGerademRuecken,
                                                                organizerMotorikUndNervensystem, pCDA);
            CDASectionBWriter.InsertBGezieltesGreifenDaumen(pU6.U6BodyGezieltesGreifen,
                                                            organizerMotorikUndNervensystem, pCDA);
            // CommonWriter.InsertMotorikBefunde takes five slots. The first and third stay null,
            // so U6 contributes muscle tone, constant asymmetry and the movement-pattern value.
            CommonWriter.InsertMotorikBefunde(null, pU6.U6BodyHyperHypotonie, null,
                                              pU6.U6BodyKonstanteAsymmetrie, pU6.U6BodyBewegung,
                                              organizerMotorikUndNervensystem, pCDA);
            // The motor organizer goes in last, so it follows the sense-organ group in the section
            // if AddNodeToSection appends.
            CDAWriterHelper.AddNodeToSection(organizerMotorikUndNervensystem, sectionErhobeneBefunde);
            // The completed examined-findings section is appended to the parent element given by
            // the caller.
            pSection.AppendChild(sectionErhobeneBefunde);
        }

        #endregion

        #region C

        /// <summary>
        /// Builds the supplementary-information section: a narrative table, then coded entries from
        /// CDASectionCWriter, then the section is attached to pSection.
        /// </summary>
        internal void InsertCDAForErgaenzendeAngaben(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement sectionErgaenzendeAngaben = CDAWriterHelper.CreateSection("ADDFND", "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                 string.Empty, "Ergaenzende Angaben",
                                                                                 "Ergaenzende Angaben", pCDA);
            InsertLevel1CDAForErgaenzendeAngaben(pU6, sectionErgaenzendeAngaben, pCDA);
            // The narrative table shows only the free-text reasons. The coded writer, by contrast,
            // receives both the parents-unhappy flag and the prior-check flag together with their
            // comments. Its last slot is null.
            CDASectionCWriter.InsertErgaenzendeAngaben(sectionErgaenzendeAngaben,
                                                       pU6.U6BodyKeineAltersgemErnaehrung,
                                                       pU6.U6BodyRachitisFluoridprophylaxe,
                                                       pU6.U6BodyElternUnzufrieden, pU6.U6BodyKommentarZuElternUnzufrieden,
                                                       pU6.U6BodyFrueherkennungsuntersuchung, pU6.U6BodyKommentarZuFrueherkennung,
                                                       null, pCDA);
            pSection.AppendChild(sectionErgaenzendeAngaben);
        }

        #endregion

        #region K

        /// <summary>
        /// Builds the physical-examination section that carries the three body measurements.
        /// </summary>
        internal void InsertCDAForKoerperlicheUntersuchung(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            // The section is coded with LOINC, whose OID string and name are passed alongside.
            // This helper variant is used for the LOINC sections and for the vaccination section.
            XmlElement sectionKoerperlicheUntersuchung = CDAWriterHelper.CreateSectionWithoutTranslationNode("10210-3",
                                                                                                              "2.16.840.1.113883.6.1",
                                                                                                              "LOINC",
                                                                                                              string.Empty,
                                                                                                              "Koerperliche Untersuchung",
                                                                                                              pCDA);
            InsertLevel1CDAForKoerperlicheUntersuchung(pU6, sectionKoerperlicheUntersuchung, pCDA);

            // The three measurements are nullable. Since x ?? null evaluates to x, each value
            // reaches InsertKoerperMasse exactly as stored, null included.
            CommonWriter.InsertKoerperMasse(pU6.U6BodyKoerpergewichtG ?? null, pU6.U6BodyKoerperlaengeCm ?? null,
                                            pU6.U6BodyKopfumfangCm ?? null, sectionKoerperlicheUntersuchung, pCDA);
            pSection.AppendChild(sectionKoerperlicheUntersuchung);
        }

        #endregion

        #region D

        /// <summary>
        /// Builds the diagnoses section from the overall impression and four confirmed and four
        /// suspected diagnosis slots.
        /// </summary>
        internal void InsertCDAForDiagnosis(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            // Here the title and display arguments are both "Diagnosen", unlike the
            // physical-examination section, whose title argument is empty.
            XmlElement sectionDiagnose = CDAWriterHelper.CreateSectionWithoutTranslationNode("29308-4",
                                                                                             "2.16.840.1.113883.6.1",
                                                                                             "LOINC",
                                                                                             "Diagnosen", "Diagnosen",
                                                                                             pCDA);
            InsertLevel1CDAForDiagnosis(pU6, sectionDiagnose, pCDA);
            // The coded writer receives only the overall impression and the eight diagnosis codes.
            // The description texts that the narrative table prints in parentheses are not passed
            // to it.
            CommonWriter.InsertDiagnose(pU6.U6BodyGesamteindruck, pU6.U6BodyGesicherteDiagnose1,
                                        pU6.U6BodyGesicherteDiagnose2,
                                        pU6.U6BodyGesicherteDiagnose3, pU6.U6BodyGesicherteDiagnose4, pU6.U6BodyVerdachtsdiagnose1,
                                        pU6.U6BodyVerdachtsdiagnose2, pU6.U6BodyVerdachtsdiagnose3,
                                        pU6.U6BodyVerdachtsdiagnose4, sectionDiagnose, pCDA);
            pSection.AppendChild(sectionDiagnose);
        }

        #endregion

        #region I

        /// <summary>
        /// Builds the vaccination section from two yes/no fields and the next vaccination date.
        /// </summary>
        internal void InsertCDAForImpfung(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            // The code-system-name and title arguments are both empty here; only the code, the OID
            // string and the display text "Impfung" are given.
            XmlElement sectionImpfungen = CDAWriterHelper.CreateSectionWithoutTranslationNode("INOJOP",
                                                                                              "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                                              string.Empty,
                                                                                              string.Empty,
                                                                                              "Impfung", pCDA);
            InsertLevel1CDAForImpfungen(pU6, sectionImpfungen, pCDA);
            // The same three fields as the narrative table are passed on to the coded writer, with
            // the date still unformatted.
            CommonWriter.InsertImpfungsAngaben(pU6.U6BodyAufklaerungUeberImpfungenErfolgt, pU6.U6BodyImpfungenErfolgt,
                                               pU6.U6BodyNaechsterImpftermin,
                                               sectionImpfungen, pCDA);
            pSection.AppendChild(sectionImpfungen);
        }

        #endregion

        #region S

        /// <summary>
        /// Creates no section of its own and builds no narrative table. The remarks field goes
        /// straight to the parent element given.
        /// </summary>
        internal void InsertCDAForSonstigeBemerkungen(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            CommonWriter.InsertBemerkung(pU6.U6BodyBemerkungen, pSection, pCDA);
        }

        #endregion

        #endregion

        #region Level 1 CDA per Section

        #region W

        /// <summary>
        /// Writes one caption-less table of nine rows, one per asked-about finding, in the order
        /// CDASectionAWriter entries are later added.
        /// </summary>
        private void InsertLevel1CDAForErfragteBefunde(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            // The XmlElement string indexer returns the first child element with that name, or
            // null. If the wrapper has no section child with a text child, the next AppendChild
            // fails with a NullReferenceException.
            XmlElement textNode = pSection["section"]["text"];
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            // Each row pairs a fixed German label with CodeTranslator.TranslateTruthValue applied
            // to the field's string form; for a bool, that string is "True" or "False".
            CDAWriterHelper.InsertRowWithHeader("Krampfanfaelle",
                                                CodeTranslator.TranslateTruthValue(pU6.U6BodyKrampfanfaelle.ToString()),
                                                tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Schwierigkeiten beim Trinken und Essen, Erbrechen, Schluckstoerungen",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyTrinkenSchluckstoerungen.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("abnorme Stuehle",
                                                CodeTranslator.TranslateTruthValue(pU6.U6BodyAbnormeStuehle.ToString()),
                                                tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Miktionsstoerungen",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyMiktionsstoerungen.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("gehaeufte Infektionen",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyGehaeufteInfektionen.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Blickkontakt fehlt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyBlickkontaktFehlt.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("verzoegerte Sprachentwicklung",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyVerzoegerteSprachentwicklung.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Reaktion auf leise Geraeusche fehlt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyReaktionAufLeiseGeraeuscheFehlt.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Stereotypien",
                                                CodeTranslator.TranslateTruthValue(pU6.U6BodyStereotypien.ToString()),
                                                tbody, pCDA);
            // The tbody is complete before it goes into the table. The table then becomes the text
            // element's last child.
            tableElement.AppendChild(tbody);
            textNode.AppendChild(tableElement);
        }

        #endregion

        #region B

        /// <summary>
        /// Writes fourteen captioned tables into the section text, one per body area. They follow
        /// the same order as the coded groups in InsertCDAForErhobeneBefunde, but stay flat even
        /// where the coded entries are nested organizers.
        /// </summary>
        private void InsertLevel1CDAForErhobeneBefunde(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            // Same lookup as in the other Level 1 helpers; the section must already contain a
            // section/text pair.
            XmlElement textNode = pSection["section"]["text"];
            // Each Create…U6 helper returns a detached table, so the order of these appends alone
            // fixes the order readers see.
            textNode.AppendChild(CreateKoerperangabenU6(pU6, pCDA));
            textNode.AppendChild(CreateHautU6(pU6, pCDA));
            textNode.AppendChild(CreateBrustorganeHerzU6(pU6, pCDA));
            textNode.AppendChild(CreateBrustorganeLungeU6(pU6, pCDA));
            textNode.AppendChild(CreateBauchorganeU6(pU6, pCDA));
            textNode.AppendChild(CreateGeschlechtsorganeU6(pU6, pCDA));
            textNode.AppendChild(CreateSkelettsystemU6(pU6, pCDA));
            textNode.AppendChild(CreateSkelettsystemSchaedelU6(pU6, pCDA));
            textNode.AppendChild(CreateSkelettsystemBustkorbU6(pU6, pCDA));
            textNode.AppendChild(CreateSkelettsystemHueftgelenkeU6(pU6, pCDA));
            textNode.AppendChild(CreateSkelettsystemExtremitaetenU6(pU6, pCDA));
            textNode.AppendChild(CreateSinnesorganeAugenU6(pU6, pCDA));
            textNode.AppendChild(CreateSinnesorganeOhrenU6(pU6, pCDA));
            textNode.AppendChild(CreateMotorikUndNervensystemU6(pU6, pCDA));
        }

        /// <summary>
        /// Every Create…U6 helper follows these steps: create a table and a tbody, fill rows into
        /// the tbody, then append the caption before the tbody so the caption comes first in the
        /// table.
        /// </summary>
        private XmlElement CreateKoerperangabenU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Koerperangaben", pCDA);
            // Body weight is not a yes/no value, so TranslateWeight maps it rather than
            // TranslateTruthValue.
            CDAWriterHelper.InsertRowWithHeader("Pathologisches Koerpergewicht",
                                                CodeTranslator.TranslateWeight(pU6.U6BodyPathologischesKoerpergewicht),
                                                tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Six yes/no skin rows, matching the six non-null skin slots passed to
        /// CommonWriter.InsertHautBefunde.
        /// </summary>
        private XmlElement CreateHautU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Haut", pCDA);
            // Each row's value is the translated truth value of one skin field; the labels are
            // fixed text.
            CDAWriterHelper.InsertRowWithHeader("aufaellige Blaesse",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyAuffaelligeBlaesse.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Cyanose",
                                                CodeTranslator.TranslateTruthValue(pU6.U6BodyCyanose.ToString()), tbody,
                                                pCDA);
            CDAWriterHelper.InsertRowWithHeader("Pigmentanomalie",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyPigmentanomalie.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Haematom",
                                                CodeTranslator.TranslateTruthValue(pU6.U6BodyHaematom.ToString()), tbody,
                                                pCDA);
            CDAWriterHelper.InsertRowWithHeader("ernste Verletzungsfolge",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyErnsteVerletzungsfolgen.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("chronisch entzuendliche Hautveraenderung",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyChronEntzuendHautveraender.ToString()), tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Five yes/no rows for neck and heart findings.
        /// </summary>
        private XmlElement CreateBrustorganeHerzU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            // The caption text is what readers see above this table; it is independent of the
            // coded organizer's display name.
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Brustorgane (Hals / Herz)", pCDA);
            CDAWriterHelper.InsertRowWithHeader("Struma",
                                                CodeTranslator.TranslateTruthValue(pU6.U6BodyStruma.ToString()), tbody,
                                                pCDA);
            CDAWriterHelper.InsertRowWithHeader("Herzgeraeusch",
                                                CodeTranslator.TranslateTruthValue(pU6.U6BodyHerzgeraeusch.ToString()),
                                                tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Herzaktion beschleunigt, verlangsamt, unregelmaessig",
                                                CodeTranslator.TranslateTruthValue(pU6.U6BodyHerzaktion.ToString()),
                                                tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("verlagerter oder hebender Herzspitzenstoss",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyHerzspitzenstoss.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fermoralispuls fehlt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyFemoralispulsFehlt.ToString()), tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Two yes/no lung rows, matching the two fields passed to
        /// CommonWriter.InsertLungenBefunde.
        /// </summary>
        private XmlElement CreateBrustorganeLungeU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Brustorgane (Lunge)", pCDA);
            CDAWriterHelper.InsertRowWithHeader("path. Auskultationsbefund",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyPathAuskultationsbefund.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Dyspnoezeichen bei Belastung",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyDyspnoezeichen.ToString()), tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Abdomen table: one hernia laterality row, then three yes/no rows.
        /// </summary>
        private XmlElement CreateBauchorganeU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Bauchorgane", pCDA);
            // Laterality pattern: when the flag is set, TranslateLateralPosition renders the side
            // value; otherwise the row reads a fixed "Nein" and the side value is ignored,
            // whatever it holds. Testes, hips, squint and hearing use the same pattern.
            if (pU6.U6BodyHernie)
            {
                CDAWriterHelper.InsertRowWithHeader("Hernie re/li",
                                                    CodeTranslator.TranslateLateralPosition(
                                                        pU6.U6BodyHernieRechtsLinks), tbody, pCDA);
            }
            else
            {
                // Both branches use the same label, so the row appears whether the finding is
                // present or not.
                CDAWriterHelper.InsertRowWithHeader("Hernie re/li", "Nein", tbody, pCDA);
            }
            CDAWriterHelper.InsertRowWithHeader("Lebervergroesserung",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyLebervergroesserung.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Milzvergroesserung",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyMilzvergroesserung.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("anderer pathologischer Befund",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyAndererPathBefund.ToString()), tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Genitals table: undescended testis with its side, then one yes/no row for other
        /// anomalies.
        /// </summary>
        private XmlElement CreateGeschlechtsorganeU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Geschlechtsorgane", pCDA);
            // Same laterality pattern as the hernia row; the side is shown only when the flag is
            // true.
            if (pU6.U6BodyHodenhochstand)
            {
                CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li",
                                                    CodeTranslator.TranslateLateralPosition(
                                                        pU6.U6BodyHodenhochstandRechtsLinks), tbody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hodenhochstand re / li", "Nein", tbody, pCDA);
            }
            CDAWriterHelper.InsertRowWithHeader("andere Anomalie",
                                                CodeTranslator.TranslateTruthValue(pU6.U6BodyAndereAnomalie.ToString()),
                                                tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Single-row table for rachitic signs, matching the entry written directly into the
        /// skeleton organizer.
        /// </summary>
        private XmlElement CreateSkelettsystemU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Skelettsystem", pCDA);
            CDAWriterHelper.InsertRowWithHeader("Rachitische Zeichen",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyRachitischezeichen.ToString()), tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Two yes/no rows for head circumference and head shape, the same two fields that fill the
        /// skull organizer.
        /// </summary>
        private XmlElement CreateSkelettsystemSchaedelU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Skelettsystem (Schaedel)", pCDA);
            CDAWriterHelper.InsertRowWithHeader("auffaelliger Kopfumfang",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyAuffaelligeKopfumfang.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("auffaellige Kopfform",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyAuffaelligeKopfform.ToString()), tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Spine mobility comes first here, while InsertBrustkorbBefunde receives the two fields in
        /// the opposite order.
        /// </summary>
        private XmlElement CreateSkelettsystemBustkorbU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Skelettsystem (Bustkorb / Wirbelsaeule)", pCDA);
            CDAWriterHelper.InsertRowWithHeader("eingeschraenkte Beweglichkeit der Wirbelsaeule",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyBeweglichkeitDerWirbelsaeule.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fehlbildung oder Fehlhaltung",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyFehlbildungFehlhaltungBrustkorb.ToString()), tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// One hip row, following the laterality pattern; the table has no other rows.
        /// </summary>
        private XmlElement CreateSkelettsystemHueftgelenkeU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Skelettsystem (Hueftgelenke)", pCDA);
            // When the flag is false, the row shows "Nein" without calling
            // TranslateLateralPosition.
            if (pU6.U6BodyDysplasieOderLuxationszeichen)
            {
                CDAWriterHelper.InsertRowWithHeader("Dysplasie- oder Luxationszeichen re/li",
                                                    CodeTranslator.TranslateLateralPosition(
                                                        pU6.U6BodyDysplasieOderLuxationszeichenRechtsLinks), tbody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Dysplasie- oder Luxationszeichen re/li", "Nein", tbody, pCDA);
            }
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// One yes/no row for limb malformation or bad posture, the same field placed in the limbs
        /// organizer.
        /// </summary>
        private XmlElement CreateSkelettsystemExtremitaetenU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Skelettsystem (Extremitaeten)", pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fehlbildung oder Fehlhaltung",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyFehlbildungFehlhaltungGliedmassen.ToString()), tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Eye table: three yes/no rows, a squint laterality row, then one anomaly row, the same
        /// sequence as the B-writer calls for the eyes organizer.
        /// </summary>
        private XmlElement CreateSinnesorganeAugenU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Sinnesorgane (Augen)", pCDA);
            CDAWriterHelper.InsertRowWithHeader("Fixieren und/oder Blickverfolgung fehlt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyFixierungBlickverfolgungFehlt.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Motilitaetsstoerung",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyMotilitaetsstoerung.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Pupillenreflexe fehlen",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyPupillenreflexeFehlen.ToString()), tbody, pCDA);
            // Squint uses the laterality pattern, so only this eye row can show a side instead of
            // a truth value.
            if (pU6.U6BodySchielen)
            {
                CDAWriterHelper.InsertRowWithHeader("Schielen re/li",
                                                    CodeTranslator.TranslateLateralPosition(
                                                        pU6.U6BodySchielenRechtsLinks), tbody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Schielen re/li", "Nein", tbody, pCDA);
            }
            // The anomaly row comes last, matching the final InsertBAnomalieAugen call.
            CDAWriterHelper.InsertRowWithHeader("Anomalien",
                                                CodeTranslator.TranslateTruthValue(pU6.U6BodyAnomalie.ToString()),
                                                tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Ear table with a single hearing-reaction row that follows the laterality pattern.
        /// </summary>
        private XmlElement CreateSinnesorganeOhrenU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Sinnesorgane (Ohren)", pCDA);
            // The side is rendered only when the hearing reaction is flagged as missing.
            if (pU6.U6BodyHoerreaktionFehlt)
            {
                CDAWriterHelper.InsertRowWithHeader("Hoerreaktion fehlt re / li",
                                                    CodeTranslator.TranslateLateralPosition(
                                                        pU6.U6BodyHoerreaktionFehltRechtsLinks), tbody, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertRowWithHeader("Hoerreaktion fehlt re / li", "Nein", tbody, pCDA);
            }
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        /// <summary>
        /// Motor table: four milestone rows, then movement pattern, asymmetry and the
        /// HyperHypotonie value, which has its own translator.
        /// </summary>
        private XmlElement CreateMotorikUndNervensystemU6(U6BO pU6, XmlDocument pCDA)
        {
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Motorik und Nervensystem", pCDA);
            CDAWriterHelper.InsertRowWithHeader("Koordiniertes Krabbeln auf Haenden und Knien fehlt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyKoordiniertesKrabbeln.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Hochziehen zum Stehen fehlt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyHochziehenZumStehenFehlt.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("freier Sitz mit geradem Ruecken und locker gestreckten Beinen fehlt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyFreierSitzMitGerademRuecken.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("gezieltes Greifen mit Daumen und Zeigefinger fehlt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyGezieltesGreifen.ToString()), tbody, pCDA);
            // The movement field has its own translator, CodeTranslator.TranslateMovement, since
            // it is not a yes/no value.
            CDAWriterHelper.InsertRowWithHeader("pathologisch motorische Reaktionsmuster",
                                                CodeTranslator.TranslateMovement(pU6.U6BodyBewegung), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("konstante Asymmetrie von Tonus, Bewegungen, Reflexen",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyKonstanteAsymmetrie.ToString()), tbody, pCDA);
            // The label speaks of blood pressure, while the value comes from the HyperHypotonie
            // field via TranslateBoodPressureQuality.
            CDAWriterHelper.InsertRowWithHeader("Blutdruck, qualitativ",
                                                CodeTranslator.TranslateBoodPressureQuality(pU6.U6BodyHyperHypotonie),
                                                tbody, pCDA);
            tableElement.AppendChild(captionNode);
            tableElement.AppendChild(tbody);
            return tableElement;
        }

        #endregion

        #region C

        /// <summary>
        /// Writes one caption-less table of four rows: two translated yes/no rows, then two rows of
        /// free text.
        /// </summary>
        private void InsertLevel1CDAForErgaenzendeAngaben(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            // Same text-element lookup as the other Level 1 helpers; a missing section/text pair
            // makes the appends below fail.
            XmlElement textNode = pSection["section"]["text"];
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            CDAWriterHelper.InsertRowWithHeader("keine altersgemaesse Ernaehrung",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyKeineAltersgemErnaehrung.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Rachitis/Fluoridprophyl. nicht fortgefuehrt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyRachitisFluoridprophylaxe.ToString()), tbody, pCDA);
            // This row shows the parents' comment as stored, with no translation. The unhappy flag
            // itself gets no row here.
            CDAWriterHelper.InsertRowWithHeader("Eltern unzufrieden mit Entwicklung und Verhalten des Kindes, weil:",
                                                pU6.U6BodyKommentarZuElternUnzufrieden, tbody, pCDA);
            // This row likewise shows only the comment text. The prior-check flag appears only in
            // the coded entries.
            CDAWriterHelper.InsertRowWithHeader(
                "seit letzter Frueherkennungsuntersuchung entwicklingsgefaehrdende Erkrankung oder Operationen, welche:",
                pU6.U6BodyKommentarZuFrueherkennung, tbody, pCDA);
            // The table is attached only after all four rows are in the tbody.
            tableElement.AppendChild(tbody);
            textNode.AppendChild(tableElement);
        }

        #endregion

        #region K

        /// <summary>
        /// Writes one caption-less table with weight, length and head circumference, each followed
        /// by its unit.
        /// </summary>
        private void InsertLevel1CDAForKoerperlicheUntersuchung(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement textNode = pSection["section"]["text"];
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            // Value and unit are joined by string concatenation: a weight of 8000 gives "8000 g",
            // and a null weight gives " g", since concatenating null adds nothing.
            CDAWriterHelper.InsertRowWithHeader("Koerpergewicht", pU6.U6BodyKoerpergewichtG + " g", tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Koerpergroesse", pU6.U6BodyKoerperlaengeCm + " cm", tbody, pCDA);
            // Head circumference uses the same concatenation; a null value yields just " cm".
            CDAWriterHelper.InsertRowWithHeader("Kopfumfang", pU6.U6BodyKopfumfangCm + " cm", tbody, pCDA);
            tableElement.AppendChild(tbody);
            textNode.AppendChild(tableElement);
        }

        #endregion

        #region D

        /// <summary>
        /// Writes a table of six rows: the overall impression row, a two-column header row, then
        /// four rows that pair confirmed diagnosis n with suspected diagnosis n.
        /// </summary>
        private void InsertLevel1CDAForDiagnosis(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement textNode = pSection["section"]["text"];
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            // The overall-impression row is a normal labeled yes/no row, placed above the
            // two-column diagnosis grid.
            CDAWriterHelper.InsertRowWithHeader("Gesamteindruck: Kind altersgemaess entwickelt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyGesamteindruck.ToString()), tbody, pCDA);
            // The header row holds two th cells, confirmed diagnoses on the left and suspected
            // ones on the right. The variable th is reused for the second header cell.
            XmlElement tr = CDAWriterHelper.CreateTableRow(pCDA);
            XmlElement th = CDAWriterHelper.CreateTableHeader("Gesicherte Diagnosen (ICD)", pCDA);
            tr.AppendChild(th);
            th = CDAWriterHelper.CreateTableHeader("Abzuklaerende Verdachtsdiagnosen (Klartext oder ICD)", pCDA);
            tr.AppendChild(th);
            tbody.AppendChild(tr);
            // Row one pairs slot 1 of both lists. Rows two to four repeat the same two-cell
            // pattern for slots 2, 3 and 4, so there are always four data rows, even when every
            // slot is empty.
            tr = CDAWriterHelper.CreateTableRow(pCDA);
            XmlElement td;
            // A cell gets text only when the code is neither null nor empty; otherwise an empty
            // cell keeps the row at two columns.
            if (pU6.U6BodyGesicherteDiagnose1 != null && !string.Empty.Equals(pU6.U6BodyGesicherteDiagnose1))
            {
                // Code and description are joined as "code (description)". For example, code "X1"
                // with description "abc" gives "X1 (abc)", and a null description gives "X1 ()".
                td =
                    CDAWriterHelper.CreateTableCell(
                        pU6.U6BodyGesicherteDiagnose1 + " (" + pU6.U6BodyGesicherteDiagnoseText1 + ")", pCDA);
            }
            else
            {
                td = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            tr.AppendChild(td);
            // The suspected-diagnosis cell uses the same rule and format, so it always fills the
            // right-hand column of this row.
            if (pU6.U6BodyVerdachtsdiagnose1 != null && !string.Empty.Equals(pU6.U6BodyVerdachtsdiagnose1))
            {
                td =
                    CDAWriterHelper.CreateTableCell(
                        pU6.U6BodyVerdachtsdiagnose1 + " (" + pU6.U6BodyVerdachtsdiagnoseText1 + ")", pCDA);
            }
            else
            {
                td = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            tr.AppendChild(td);
            tbody.AppendChild(tr);
            // A new row is started for slot 2; reusing tr and td keeps each pair together in one
            // row.
            tr = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU6.U6BodyGesicherteDiagnose2 != null && !string.Empty.Equals(pU6.U6BodyGesicherteDiagnose2))
            {
                td =
                    CDAWriterHelper.CreateTableCell(
                        pU6.U6BodyGesicherteDiagnose2 + " (" + pU6.U6BodyGesicherteDiagnoseText2 + ")", pCDA);
            }
            else
            {
                td = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            tr.AppendChild(td);
            if (pU6.U6BodyVerdachtsdiagnose2 != null && !string.Empty.Equals(pU6.U6BodyVerdachtsdiagnose2))
            {
                td =
                    CDAWriterHelper.CreateTableCell(
                        pU6.U6BodyVerdachtsdiagnose2 + " (" + pU6.U6BodyVerdachtsdiagnoseText2 + ")", pCDA);
            }
            else
            {
                td = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            tr.AppendChild(td);
            tbody.AppendChild(tr);
            tr = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU6.U6BodyGesicherteDiagnose3 != null && !string.Empty.Equals(pU6.U6BodyGesicherteDiagnose3))
            {
                td =
                    CDAWriterHelper.CreateTableCell(
                        pU6.U6BodyGesicherteDiagnose3 + " (" + pU6.U6BodyGesicherteDiagnoseText3 + ")", pCDA);
            }
            else
            {
                td = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            tr.AppendChild(td);
            if (pU6.U6BodyVerdachtsdiagnose3 != null && !string.Empty.Equals(pU6.U6BodyVerdachtsdiagnose3))
            {
                td =
                    CDAWriterHelper.CreateTableCell(
                        pU6.U6BodyVerdachtsdiagnose3 + " (" + pU6.U6BodyVerdachtsdiagnoseText3 + ")", pCDA);
            }
            else
            {
                td = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            tr.AppendChild(td);
            tbody.AppendChild(tr);
            // The last row, slot 4, closes the grid; no more diagnosis slots are read.
            tr = CDAWriterHelper.CreateTableRow(pCDA);
            if (pU6.U6BodyGesicherteDiagnose4 != null && !string.Empty.Equals(pU6.U6BodyGesicherteDiagnose4))
            {
                td =
                    CDAWriterHelper.CreateTableCell(
                        pU6.U6BodyGesicherteDiagnose4 + " (" + pU6.U6BodyGesicherteDiagnoseText4 + ")", pCDA);
            }
            else
            {
                td = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            tr.AppendChild(td);
            if (pU6.U6BodyVerdachtsdiagnose4 != null && !string.Empty.Equals(pU6.U6BodyVerdachtsdiagnose4))
            {
                td =
                    CDAWriterHelper.CreateTableCell(
                        pU6.U6BodyVerdachtsdiagnose4 + " (" + pU6.U6BodyVerdachtsdiagnoseText4 + ")", pCDA);
            }
            else
            {
                td = CDAWriterHelper.CreateTableCell(string.Empty, pCDA);
            }
            tr.AppendChild(td);
            tbody.AppendChild(tr);
            // The tbody goes into the table, and the table into the section text, only after all
            // six rows exist.
            tableElement.AppendChild(tbody);
            textNode.AppendChild(tableElement);
        }

        #endregion

        #region I

        /// <summary>
        /// Writes one caption-less table: two translated yes/no rows and the next vaccination date.
        /// </summary>
        private void InsertLevel1CDAForImpfungen(U6BO pU6, XmlElement pSection, XmlDocument pCDA)
        {
            // Same section/text lookup as in the other Level 1 helpers.
            XmlElement textNode = pSection["section"]["text"];
            XmlElement tableElement = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tbody = CDAWriterHelper.CreateTableBody(pCDA);
            CDAWriterHelper.InsertRowWithHeader("Aufklaerung ueber Impfungen erfolgt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyAufklaerungUeberImpfungenErfolgt.ToString()), tbody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Impfungen altersentsprechend erfolgt",
                                                CodeTranslator.TranslateTruthValue(
                                                    pU6.U6BodyImpfungenErfolgt.ToString()), tbody, pCDA);
            // The date is formatted directly, with two-digit day, two-digit month and four-digit
            // year separated by dots. The dots are literal in a .NET custom format, so the output
            // does not vary by culture.
            CDAWriterHelper.InsertRowWithHeader("Imfptermin vereinbart",
                                                pU6.U6BodyNaechsterImpftermin.ToString("dd.MM.yyyy"), tbody, pCDA);
            tableElement.AppendChild(tbody);
            textNode.AppendChild(tableElement);
        }

        #endregion

        #endregion
    }
}
