/*
 * Writes one U3 hip ultrasonography record into the body of a CDA XML document as four sections,
 * appended in a fixed order: general history, clinical findings, hip sonography, and further
 * steps. Each section is created through CDAWriterHelper, and a private helper first fills its
 * text element with a readable table. The coded entries (observations and organizers) are then
 * attached to the section, and only after that is the section appended to pBody. For a coded
 * string field, a non-empty value is translated through CodeTranslator, and null or empty gets a
 * null flavor. Alpha angles appear in degrees in the tables but in radians in the coded entries.
 */
namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    #region Using Directives

    using System;
    using System.Xml;
    using Dorrezo.Evlerio.Beo.MutterKindPaket;
    using Dorrezo.Evlerio.Dal.MutterKindPaket;

    #endregion

    /// <summary>
    /// Diese Klasse kuemmert sich um das Schreiben einer Hüftsonographie in ein CDA Document.
    /// </summary>
    public class CDAWriterU3HueftSonographie
    {
        /// <summary>
        /// CDA Dokument fuer Hueftsonographie wird erstellt.
        /// </summary>
        /// <param name="pSono">Hueftsonographie</param>
        /// <param name="pBody">Boddy im CDA_BDT_Dokument.</param>
        /// <param name="pCDA">CDA_BDT_Dokument.</param>
        internal void InsertCDAForHueftSono(U3HueftsonographieBO pSono, XmlElement pBody, XmlDocument pCDA)
        {
            //// Section fuer Anamnes.
            XmlElement hSectAmanese = CDAWriterHelper.CreateSectionWithoutTranslationNode(
            "11329-0",
            "2.16.840.1.113883.6.1",
            string.Empty,
            "Allgemeine Anamnese",
            "Allgemeine Anamnese",
            pCDA);

            //// Anamnese CDA fuellen.
            this.InsertLevel1CDAForAnamnese(pSono, hSectAmanese, pCDA);

            //// Geburt aus Beckenendlage
            XmlElement hObservationHuefteBLag = CDAWriterHelper.CreateBLObservation(
            "BMPVYN",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Geburt aus Beckenendlage",
            pSono.U3SonoGeburtAusBeckenendlage,
            "entry",
            pCDA);
            // The section's narrative table was filled just above, so the entries are attached
            // after the text. The history flag goes straight to CreateBLObservation without the
            // string translation used for the table row.
            CDAWriterHelper.AddNodeToSection(hObservationHuefteBLag, hSectAmanese);

            //// Hueftluxation/-dysplasie in Herkunftsfamilie
            XmlElement hObservationHuefteOPC = CDAWriterHelper.CreateBLObservation(
            "HLDPOF",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Hueftluxation/-dysplasie in Herkunftsfamilie",
            pSono.U3SonoHueftluxationDysplasie,
            "entry",
            pCDA);
            // Added after the breech-birth entry, so this family-history observation comes second
            // in the section; the entries keep the order of the AddNodeToSection calls.
            CDAWriterHelper.AddNodeToSection(hObservationHuefteOPC, hSectAmanese);

            //// Stellungsanomalie bzw. Fehlbildungen (insb. der Fuesse)
            XmlElement hObservationHuefteAnoPSD = CDAWriterHelper.CreateBLObservation(
            "ANPSDY",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Stellungsanomalie bzw. Fehlbildungen",
            pSono.U3SonoStellungsanomaliefehlbildungen,
            "entry",
            pCDA);
            // Third and last history entry; the section is complete after this call.
            CDAWriterHelper.AddNodeToSection(hObservationHuefteAnoPSD, hSectAmanese);

            // The section is appended to the body only after its table and all three entries are
            // in place. The order of the pBody.AppendChild calls is the order of the sections in
            // the output.
            pBody.AppendChild(hSectAmanese);

            //// Section fuer Klinik.
            XmlElement hSectKlinik = CDAWriterHelper.CreateSection(
            "CLINFD",
            "2.16.840.1.113883.3.37.1.9.10.3.1",
            "DORREZO-GEN-DOCUMENT-SECTION-CODE-DE",
            "Klinik",
            "Klinik",
            pCDA);

            //// CDA fuer Klinik fuellen.
            this.InsertLevel1CDAForKlinik(pSono, hSectKlinik, pCDA);

            //// Abspreizhemmung
            XmlElement hObservationHuefteAbsSp = CDAWriterHelper.CreateBLObservation(
            "AIHPAI",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Abspreizhemmung",
            pSono.U3SonoAbspreizhemmung,
            "entry",
            pCDA);
            // As in the history section, the Boolean abduction flag is passed to
            // CreateBLObservation as is, while the table row at the top of this section shows its
            // translated string.
            CDAWriterHelper.AddNodeToSection(hObservationHuefteAbsSp, hSectKlinik);

            //// Hueftgelenksinstabilitaet links
            XmlElement hObservationHuefteLinks = CDAWriterHelper.CreateCDObservation(
            "HPABIS",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Hueftgelenksinstabilitaet links",
            "2.16.840.1.113883.3.37.1.9.11.29.1",
            "DORREZO-GEN-OBSERVATION-HIP-AMB-INSTABILITY-DE",
            pSono.U3SonoHueftgelenksinstabilitaetLinks,
            "entry",
            pCDA);
            // A null value and an empty string are treated alike. Only a non-empty string is
            // mapped through TranslateHipValues and set as the coded value. For "" or null the
            // observation gets a null flavor instead, so it is still written but marked as without
            // a value.
            if (pSono.U3SonoHueftgelenksinstabilitaetLinks != null && !string.Empty.Equals(pSono.U3SonoHueftgelenksinstabilitaetLinks))
            {
                //// Instabilitaetsbescheiding
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateHipValues(pSono.U3SonoHueftgelenksinstabilitaetLinks), hObservationHuefteLinks);
            }
            else
            {
                // Reached for null or "", so the left instability entry is kept in the document
                // with a null flavor rather than being left out.
                CDAWriterHelper.InsertNullFlavor(hObservationHuefteLinks, pCDA);
            }

            // The qualifier is added after either branch, so the left-side marker "L" is present
            // whether the value was translated or replaced by a null flavor.
            CDAWriterHelper.InsertQualifier(
             hObservationHuefteLinks,
             "value",
             "L",
             "2.16.840.1.113883.3.7.1.7",
             pCDA);

            // The left entry goes into the clinical section after its value and side qualifier are
            // set, ahead of the right entry.
            CDAWriterHelper.AddNodeToSection(hObservationHuefteLinks, hSectKlinik);

            //// Hueftgelenksinstabilitaet rechts
            XmlElement hObservationHuefteRechts = CDAWriterHelper.CreateCDObservation(
            "HPABIS",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Hueftgelenksinstabilitaet rechts",
            "2.16.840.1.113883.3.37.1.9.11.29.1",
            "DORREZO-GEN-OBSERVATION-HIP-AMB-INSTABILITY-DE",
            pSono.U3SonoHueftgelenksinstabilitaetRechts,
            "entry",
            pCDA);
            // Same rule as for the left side: only a non-empty right-side value is translated with
            // TranslateHipValues. Null or "" leads to a null flavor.
            if (pSono.U3SonoHueftgelenksinstabilitaetRechts != null && !string.Empty.Equals(pSono.U3SonoHueftgelenksinstabilitaetRechts))
            {
                //// Instabilitaetsbescheiding
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateHipValues(pSono.U3SonoHueftgelenksinstabilitaetRechts), hObservationHuefteRechts);
            }
            else
            {
                // Null flavor for a missing right-side instability value, so the entry still
                // appears in the section.
                CDAWriterHelper.InsertNullFlavor(hObservationHuefteRechts, pCDA);
            }

            // Side qualifier "R" uses the same code system as the left entry. Only the side code
            // tells the two instability observations apart, because they share the code HPABIS.
            CDAWriterHelper.InsertQualifier(
             hObservationHuefteRechts,
             "value",
             "R",
             "2.16.840.1.113883.3.7.1.7",
             pCDA);

            // The right entry follows the left one, so the section holds the abduction entry, then
            // left, then right.
            CDAWriterHelper.AddNodeToSection(hObservationHuefteRechts, hSectKlinik);

            // The clinical section is appended second, after the history section.
            pBody.AppendChild(hSectKlinik);

            // Degrees are converted to radians for the coded angle entries. For example, 60
            // degrees gives 60 * π / 180 ≈ 1.0472. The result is a nullable double, so a missing
            // angle stays null through the lifted arithmetic. That null is what later skips the
            // angle observation through HasValue.
            double? hVorbefundAlphaWinkelLinksInRadiens = pSono.U3SonoAlphaWinkelLinksVorbefund * Math.PI / 180;
            double? hVorbefundAlphaWinkelRechtsInRadiens = pSono.U3SonoAlphaWinkelRechtsVorbefund * Math.PI / 180;
            // The same conversion applies to the current finding angles. The degree values
            // themselves are written unchanged into the narrative tables.
            double? hBefundAlphaWinkelLinksInRadiens = pSono.U3SonoAlphaWinkelLinksBefund * Math.PI / 180;
            double? hBefundAlphaWinkelRechtsInRadiens = pSono.U3SonoAlphaWinkelRechtsBefund * Math.PI / 180;
            //// Section fuer Hueftsonographie.
            XmlElement hSectHueftsonographie = CDAWriterHelper.CreateSection(
            "HIPSON",
            "2.16.840.1.113883.3.37.1.9.10.3.1",
            "DORREZO-GEN-DOCUMENT-SECTION-CODE-DE",
            "Hueftsonographie",
            "Hueftsonographie",
            pCDA);

            //// CDA fuer Hueftsonographie fuellen.
            this.InsertLevel1CDAForHueftsonographie(pSono, hSectHueftsonographie, pCDA);

            //// Vorbefundorganizer
            XmlElement hOrganizerVorbefundHuefteOPC = CDAWriterHelper.CreateOrganizer(
            "AHSOFO",
            "2.16.840.1.113883.3.37.1.9.13.1.1",
            "DORREZO-GEN-ORGANIZER-CODE-DE",
            "Hueftsonographischer Vorbefund",
            "entry",
            pCDA);

            ////Vorbefund Huefttyp links
            XmlElement hObservationVorbeundHueften_L = CDAWriterHelper.CreateCDObservation(
            "HIPTYP",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Huefttyp nach Graf",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            pSono.U3SonoHuefttypLinksVorbefund,
            "component",
            pCDA);
            // Hip types use TranslateHipTypeValues, not the instability mapping. As before, null
            // and "" fall through to a null flavor.
            if (pSono.U3SonoHuefttypLinksVorbefund != null && !string.Empty.Equals(pSono.U3SonoHuefttypLinksVorbefund))
            {
                // The translated Graf hip type becomes the coded value of the left prior-finding
                // observation.
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateHipTypeValues(pSono.U3SonoHuefttypLinksVorbefund), hObservationVorbeundHueften_L);
            }
            else
            {
                // Null flavor for a missing left prior hip type; the observation still joins the
                // organizer below.
                CDAWriterHelper.InsertNullFlavor(hObservationVorbeundHueften_L, pCDA);
            }

            // The left-side qualifier is set in both branches, before any angle sub-observation is
            // attached.
            CDAWriterHelper.InsertQualifier(
             hObservationVorbeundHueften_L,
             "value",
             "L",
             "2.16.840.1.113883.3.7.1.7",
             pCDA);

            // An angle observation is added only when a left prior angle exists. Without one, the
            // hip-type observation is written without a nested angle.
            if (hVorbefundAlphaWinkelLinksInRadiens.HasValue)
            {
                // The radian value is formatted with CDAConstants.FIXED_CULTURE, so the number
                // format of the text does not follow the current thread culture.
                XmlElement pqObservation = CDAWriterHelper.CreatePQObservation(
                    "ALPANG",
                    "2.16.840.1.113883.3.37.1.9.11.30.1",
                    "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
                    "Alpha-Winkel",
                    "rad",
                    hVorbefundAlphaWinkelLinksInRadiens.Value.ToString(CDAConstants.FIXED_CULTURE),
                    "entryRelationship",
                    pCDA);
                // The indexer picks the first child element named "observation" inside the wrapper
                // returned by CreateCDObservation. If there is no such child it returns null, and
                // this call would then throw. The angle ends up nested inside the hip-type
                // observation, not next to it.
                hObservationVorbeundHueften_L["observation"].AppendChild(pqObservation);
            }

            // The left prior-finding observation goes into the prior-finding organizer after its
            // value, side and optional angle are complete.
            CDAWriterHelper.AddNodeToOrganizer(hObservationVorbeundHueften_L, hOrganizerVorbefundHuefteOPC);

            ////Vorbefund Huefttyp rechts
            XmlElement hObservationVorbefundHueften_R = CDAWriterHelper.CreateCDObservation(
            "HIPTYP",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Huefttyp",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            pSono.U3SonoHuefttypRechtsVorbefund,
            "component",
            pCDA);
            // Right prior hip type: a non-empty value is translated, and null or "" gets a null
            // flavor.
            if (pSono.U3SonoHuefttypRechtsVorbefund != null && !string.Empty.Equals(pSono.U3SonoHuefttypRechtsVorbefund))
            {
                // Sets the translated right prior hip type as the coded value.
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateHipTypeValues(pSono.U3SonoHuefttypRechtsVorbefund), hObservationVorbefundHueften_R);
            }
            else
            {
                // Null flavor for a missing right prior hip type.
                CDAWriterHelper.InsertNullFlavor(hObservationVorbefundHueften_R, pCDA);
            }

            // The right-side qualifier is added whatever the value was.
            CDAWriterHelper.InsertQualifier(
             hObservationVorbefundHueften_R,
             "value",
             "R",
             "2.16.840.1.113883.3.7.1.7",
             pCDA);

            // A right prior angle observation is nested only when the converted angle has a value.
            if (hVorbefundAlphaWinkelRechtsInRadiens.HasValue)
            {
                XmlElement pqObservation = CDAWriterHelper.CreatePQObservation(
                    "ALPANG",
                    "2.16.840.1.113883.3.37.1.9.11.30.1",
                    "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
                    "Alpha-Winkel",
                    "rad",
                    hVorbefundAlphaWinkelRechtsInRadiens.Value.ToString(CDAConstants.FIXED_CULTURE),
                    "entryRelationship",
                    pCDA);
                // Nested under the first "observation" child, the same structure as on the left
                // side.
                hObservationVorbefundHueften_R["observation"].AppendChild(pqObservation);
            }

            // The right prior finding follows the left one in the organizer.
            CDAWriterHelper.AddNodeToOrganizer(hObservationVorbefundHueften_R, hOrganizerVorbefundHuefteOPC);

            //// Befundorganizer
            XmlElement hOrganizerBefundHuefteOPC = CDAWriterHelper.CreateOrganizer(
            "PHSOFD",
            "2.16.840.1.113883.3.37.1.9.13.1.1",
            "DORREZO-GEN-ORGANIZER-CODE-DE",
            "Hueftsonographischer Befund",
            "entry",
            pCDA);

            //// Bewertung: Huefttyp links
            XmlElement hObservationBefundHueften_L = CDAWriterHelper.CreateCDObservation(
            "HIPTYP",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Huefttyp",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            pSono.U3SonoHuefttypLinksBefund,
            "component",
            pCDA);
            // Current left hip type follows the same non-empty test and the same hip-type mapping
            // as the prior findings.
            if (pSono.U3SonoHuefttypLinksBefund != null && !string.Empty.Equals(pSono.U3SonoHuefttypLinksBefund))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateHipTypeValues(pSono.U3SonoHuefttypLinksBefund), hObservationBefundHueften_L);
            }
            else
            {
                // Null flavor for a missing current left hip type.
                CDAWriterHelper.InsertNullFlavor(hObservationBefundHueften_L, pCDA);
            }

            // Left-side qualifier for the current finding, added in both branches.
            CDAWriterHelper.InsertQualifier(
             hObservationBefundHueften_L,
             "value",
             "L",
             "2.16.840.1.113883.3.7.1.7",
             pCDA);

            // A current left angle is nested only when present, in radians.
            if (hBefundAlphaWinkelLinksInRadiens.HasValue)
            {
                XmlElement pqObservation = CDAWriterHelper.CreatePQObservation(
                    "ALPANG",
                    "2.16.840.1.113883.3.37.1.9.11.30.1",
                    "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
                    "Alpha-Winkel",
                    "rad",
                    hBefundAlphaWinkelLinksInRadiens.Value.ToString(CDAConstants.FIXED_CULTURE),
                    "entryRelationship",
                    pCDA);
                // Placed under the observation child element of the current left hip-type entry.
                hObservationBefundHueften_L["observation"].AppendChild(pqObservation);
            }

            // Current left finding is the first component of the current-finding organizer.
            CDAWriterHelper.AddNodeToOrganizer(hObservationBefundHueften_L, hOrganizerBefundHuefteOPC);

            ////Bewertung: Huefttyp rechts

            XmlElement hObservationBefundHueften_R = CDAWriterHelper.CreateCDObservation(
            "HIPTYP",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Huefttyp",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            pSono.U3SonoHuefttypRechtsBefund,
            "component",
            pCDA);
            // Current right hip type: translated if non-empty, otherwise null flavor.
            if (pSono.U3SonoHuefttypRechtsBefund != null && !string.Empty.Equals(pSono.U3SonoHuefttypRechtsBefund))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateHipTypeValues(pSono.U3SonoHuefttypRechtsBefund), hObservationBefundHueften_R);
            }
            else
            {
                // Null flavor for a missing current right hip type.
                CDAWriterHelper.InsertNullFlavor(hObservationBefundHueften_R, pCDA);
            }

            // Right-side qualifier for the current finding.
            CDAWriterHelper.InsertQualifier(
             hObservationBefundHueften_R,
             "value",
             "R",
             "2.16.840.1.113883.3.7.1.7",
             pCDA);

            // The current right angle is added only when it has a value.
            if (hBefundAlphaWinkelRechtsInRadiens.HasValue)
            {
                XmlElement pqObservation = CDAWriterHelper.CreatePQObservation(
                    "ALPANG",
                    "2.16.840.1.113883.3.37.1.9.11.30.1",
                    "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
                    "Alpha-Winkel",
                    "rad",
                    hBefundAlphaWinkelRechtsInRadiens.Value.ToString(CDAConstants.FIXED_CULTURE),
                    "entryRelationship",
                    pCDA);
                // Nested like the other three angle observations.
                hObservationBefundHueften_R["observation"].AppendChild(pqObservation);
            }

            // Current right finding is the last component of the current-finding organizer.
            CDAWriterHelper.AddNodeToOrganizer(hObservationBefundHueften_R, hOrganizerBefundHuefteOPC);

            // Both organizers are attached only after they have been filled, with the prior
            // findings first and the current findings second. This matches the order of the two
            // narrative tables.
            CDAWriterHelper.AddNodeToSection(hOrganizerVorbefundHuefteOPC, hSectHueftsonographie);
            CDAWriterHelper.AddNodeToSection(hOrganizerBefundHuefteOPC, hSectHueftsonographie);
            // The sonography section is appended third.
            pBody.AppendChild(hSectHueftsonographie);

            //// Section fuer das weitere Vorgehen.
            XmlElement hSectionWeiteresVorgehen = CDAWriterHelper.CreateSection(
            "NXTACT",
            "2.16.840.1.113883.3.37.1.9.10.3.1",
            "DORREZO-GEN-DOCUMENT-SECTION-CODE-DE",
            "weiteres Vorgehen",
            "weiteres Vorgehen",
            pCDA);

            //// Level 1 fuer Vorgehen fuellen.
            this.InsertLevel1CDAForVorgehen(pSono, hSectionWeiteresVorgehen, pCDA);

            //// Kontrollsonographie
            XmlElement hObservationKotrollson = CDAWriterHelper.CreateBLObservation(
            "CTLSON",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Kontrollsonographie",
            pSono.U3SonoKontrollsoniographie,
            "entry",
            pCDA);
            // Follow-up sonography flag as a Boolean entry in the further-steps section, whose
            // narrative table was filled just above.
            CDAWriterHelper.AddNodeToSection(hObservationKotrollson, hSectionWeiteresVorgehen);

            //// Ueberweisung fuer diagnostische Abklaerung
            XmlElement hObservationAbklaerDiag = CDAWriterHelper.CreateBLObservation(
            "RFLDIC",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Überweisung zur diagnostischen Abklaerung",
            pSono.U3SonoAbklaerung,
            "entry",
            pCDA);
            // Referral flag added second.
            CDAWriterHelper.AddNodeToSection(hObservationAbklaerDiag, hSectionWeiteresVorgehen);

            //// Behandlungsempfehlung
            XmlElement hObservationTreatmentAsc = CDAWriterHelper.CreateBLObservation(
            "ADVTRT",
            "2.16.840.1.113883.3.37.1.9.11.30.1",
            "DORREZO-GEN-OBSERVATION-HIP-SONO-DE",
            "Behandlungsempfehlung",
            pSono.U3SonoBehandlungsempfehlung,
            "entry",
            pCDA);
            // Treatment recommendation flag added last.
            CDAWriterHelper.AddNodeToSection(hObservationTreatmentAsc, hSectionWeiteresVorgehen);

            // The further-steps section is the fourth and final section appended to the body.
            pBody.AppendChild(hSectionWeiteresVorgehen);
        }

        /// <summary>
        /// Fuellt das Anamnesen-Level1 CDA.
        /// </summary>
        /// <param name="pSono">Hueftsonographie.</param>
        /// <param name="pSection">Sektion fuer Anamneses.</param>
        /// <param name="pCDA">CDA_BDT_Dokument.</param>
        private void InsertLevel1CDAForAnamnese(U3HueftsonographieBO pSono, XmlElement pSection, XmlDocument pCDA)
        {
            // Expects the element returned by the section helper to contain a "section" child with
            // a "text" child. If either is missing, the indexer yields null and the AppendChild at
            // the end of the method throws.
            XmlElement hTextNode = pSection["section"]["text"];
            // The table and its body are built separately: rows go into the body first, and then
            // the body is put into the table.
            XmlElement hTableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement hTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            //// Geburt aus Beckenendlage
            CDAWriterHelper.InsertRowWithHeader(
            "Geburt aus Beckenenlage",
            CodeTranslator.TranslateTruthValue(pSono.U3SonoGeburtAusBeckenendlage.ToString()),
            hTableBody,
            pCDA);

            //// Hueftluxation/-dysplasie in Herkunftsfamilie
            CDAWriterHelper.InsertRowWithHeader(
            "Hueftluxation/-dysplasie in Herkunftsfamilie",
            CodeTranslator.TranslateTruthValue(pSono.U3SonoHueftluxationDysplasie.ToString()),
            hTableBody,
            pCDA);

            //// Stellungsanomalie bzw. Fehlbildungen (insb. der Fuesse)
            CDAWriterHelper.InsertRowWithHeader(
            "Stellungsanomalie bzw. Fehlbildungen (insb. der Fuesse)",
            CodeTranslator.TranslateTruthValue(pSono.U3SonoStellungsanomaliefehlbildungen.ToString()),
            hTableBody,
            pCDA);

            // The filled body goes into the table, so the table already holds all rows when it
            // reaches the text element.
            hTableNode.AppendChild(hTableBody);

            // Puts the table into the section text. This runs before the caller adds the coded
            // entries.
            hTextNode.AppendChild(hTableNode);
        }

        /// <summary>
        /// Fuellt das CDA fuer die Level 1 Klinik.
        /// Erstellt das CDA-Gerüst fuer die Tabelle und traegt danach alle Werte ein.
        /// </summary>
        /// <param name="pSono">Man braucht die Ultraschalluntersuchung gebr.</param>
        /// <param name="pSection">Die Sektion, wo das CDA reinkommt,</param>
        /// <param name="pCDA">Und das CDA-Dokument selbst.</param>
        private void InsertLevel1CDAForKlinik(U3HueftsonographieBO pSono, XmlElement pSection, XmlDocument pCDA)
        {
            // Same section/text lookup as for the history table, with the same null risk.
            XmlElement hTextNode = pSection["section"]["text"];
            XmlElement hTableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement hTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            //// Fuege die Abspreizhemmung hinzu.
            CDAWriterHelper.InsertRowWithHeader("Abspreizhemmung", CodeTranslator.TranslateTruthValue(pSono.U3SonoAbspreizhemmung.ToString()), hTableBody, pCDA);
            // The instability values are written as raw strings, without the TranslateHipValues
            // mapping used for the coded entries. A null or empty value is handed to the row
            // helper as it is.
            CDAWriterHelper.InsertRowWithHeader("Hueftgelenksinstabilitaet links", pSono.U3SonoHueftgelenksinstabilitaetLinks, hTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Hueftgelenksinstabilitaet rechts", pSono.U3SonoHueftgelenksinstabilitaetRechts, hTableBody, pCDA);

            // The three rows are complete before the body is put into the table.
            hTableNode.AppendChild(hTableBody);
            // Fills the clinical section's text ahead of its coded entries.
            hTextNode.AppendChild(hTableNode);
        }

        /// <summary>
        /// Fuellt das CDA fuer die Level 1 Hueftsonographie.
        /// Erstellt das CDA-Gerüst fuer die Tabelle und traegt danach alle Werte ein.
        /// </summary>
        /// <param name="pSono">Man braucht die Ultraschalluntersuchung gebr.</param>
        /// <param name="pSection">Die Sektion, wo das CDA reinkommt,</param>
        /// <param name="pCDA">Und das CDA-Dokument selbst.</param>
        private void InsertLevel1CDAForHueftsonographie(U3HueftsonographieBO pSono, XmlElement pSection, XmlDocument pCDA)
        {
            // Both sonography tables go into the one text element of the sonography section.
            XmlElement hTextNode = pSection["section"]["text"];

            // The two tables are built independently by the helpers below and only appended here.
            XmlElement hTableNodeVorbefundHuefte = this.CreateLevel1CDAForVorbefund(pSono, pCDA);
            XmlElement hTableNodeBefundHuefte = this.CreateLevel1CDAForBefund(pSono, pCDA);

            // The prior-finding table comes first, then the current-finding table, the same order
            // as the organizers in the coded part.
            hTextNode.AppendChild(hTableNodeVorbefundHuefte);
            hTextNode.AppendChild(hTableNodeBefundHuefte);
        }

        /// <summary>
        /// Methode zum durchschleusen der Methode CreateLevel1CDA fuer den Vorbefunde im CDA vergleich zwischen Right und Left.
        /// Fuellt das CDA fuer bessere uebersicht.
        /// </summary>
        /// <param name="pSono">Object mit den Hüftsonographie Daten.</param>
        /// <param name="pCDA">Referenz fuer CDA.</param>
        /// <returns>Vorbefund in hueftSonoTableLeft.</returns>
        private XmlElement CreateLevel1CDAForVorbefund(U3HueftsonographieBO pSono, XmlDocument pCDA)
        {
            // Builds a standalone table element with caption and body, which the caller appends to
            // the section text.
            XmlElement hueftSonoTableLeft = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBodyLeft = CDAWriterHelper.CreateTableBody(pCDA);
            // Caption text labels this table as part A, the prior finding.
            XmlElement tableCaptionLeft = CDAWriterHelper.CreateCaption("A. Hueftsonographischer Vorbefund", pCDA);

            // The hip type appears as recorded, with no CodeTranslator mapping, unlike the coded
            // entry.
            CDAWriterHelper.InsertRowWithHeader("Huefttyp (nach Graf)  links:", pSono.U3SonoHuefttypLinksVorbefund, tableBodyLeft, pCDA);
            // The degree value is joined with " Grad", so 63 becomes "63 Grad". A null angle turns
            // into an empty string in the concatenation, which leaves just " Grad".
            CDAWriterHelper.InsertRowWithHeader("Alpha-Winkel (Grad) links:", pSono.U3SonoAlphaWinkelLinksVorbefund + " Grad", tableBodyLeft, pCDA);
            // Right prior hip type, again untranslated.
            CDAWriterHelper.InsertRowWithHeader("Huefttyp (nach Graf)  rechts:", pSono.U3SonoHuefttypRechtsVorbefund, tableBodyLeft, pCDA);
            // Right prior angle, shown in degrees in the same way.
            CDAWriterHelper.InsertRowWithHeader("Alpha-Winkel (Grad) rechts:", pSono.U3SonoAlphaWinkelRechtsVorbefund + " Grad", tableBodyLeft, pCDA);

            // The caption is appended before the body, so it is the first child of the table in
            // the output.
            hueftSonoTableLeft.AppendChild(tableCaptionLeft);
            hueftSonoTableLeft.AppendChild(tableBodyLeft);

            // Returns the finished table, which is not yet attached to any parent.
            return hueftSonoTableLeft;
        }

        /// <summary>
        /// Methode zum durchschleusen der Methode CreateLevel1CDA fuer den Befunde im CDA vergleich zwischen Right und Left.
        /// Fuellt das CDA fuer bessere uebersicht.
        /// </summary>
        /// <param name="pSono">Object mit den Hüftsonographie Daten.</param>
        /// <param name="pCDA">Referenz fuer CDA.</param>
        /// <returns>Befund in hueftSonoTableRight.</returns>
        private XmlElement CreateLevel1CDAForBefund(U3HueftsonographieBO pSono, XmlDocument pCDA)
        {
            // Same layout as the prior-finding table, but for the current finding.
            XmlElement hueftSonoTableRight = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement tableBodyRight = CDAWriterHelper.CreateTableBody(pCDA);
            // Caption text labels this table as part B, the current finding.
            XmlElement tableCaptionRight = CDAWriterHelper.CreateCaption("B. Hueftsonographischer Befund", pCDA);

            // The current hip types are shown raw, as in table A.
            CDAWriterHelper.InsertRowWithHeader("Huefttyp (nach Graf)  links:", pSono.U3SonoHuefttypLinksBefund, tableBodyRight, pCDA);
            // Current left angle in degrees with " Grad"; a null angle gives " Grad" alone.
            CDAWriterHelper.InsertRowWithHeader("Alpha-Winkel (Grad) links:", pSono.U3SonoAlphaWinkelLinksBefund + " Grad", tableBodyRight, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Huefttyp (nach Graf)  rechts:", pSono.U3SonoHuefttypRechtsBefund, tableBodyRight, pCDA);
            // Current right angle, formatted the same way.
            CDAWriterHelper.InsertRowWithHeader("Alpha-Winkel (Grad) rechts:", pSono.U3SonoAlphaWinkelRechtsBefund + " Grad", tableBodyRight, pCDA);

            // Caption first, then body, as in table A.
            hueftSonoTableRight.AppendChild(tableCaptionRight);
            hueftSonoTableRight.AppendChild(tableBodyRight);

            // Returns the unattached table for InsertLevel1CDAForHueftsonographie to append after
            // table A.
            return hueftSonoTableRight;
        }

        /// <summary>
        /// Fuellt das CDA für Vorgehen.
        /// Erstellt das CDA-Gerüst fuer die Tabelle und traegt danach alle Werte ein.
        /// </summary>
        /// <param name="pSono">Man braucht die Ultraschalluntersuchung gebr.</param>
        /// <param name="pSection">Die Sektion, wo das CDA reinkommt,</param>
        /// <param name="pCDA">Und das CDA-Dokument selbst.</param>
        private void InsertLevel1CDAForVorgehen(U3HueftsonographieBO pSono, XmlElement pSection, XmlDocument pCDA)
        {
            // Uses the same section/text lookup as the other level 1 helpers.
            XmlElement hTextNode = pSection["section"]["text"];
            XmlElement hTableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement hTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            // All three further-steps flags go through their string form and TranslateTruthValue,
            // in the same order as the coded entries.
            CDAWriterHelper.InsertRowWithHeader("Kontrollsonographie", CodeTranslator.TranslateTruthValue(pSono.U3SonoKontrollsoniographie.ToString()), hTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Überweisung zur diagnostischen Abklaerung", CodeTranslator.TranslateTruthValue(pSono.U3SonoAbklaerung.ToString()), hTableBody, pCDA);
            CDAWriterHelper.InsertRowWithHeader("Behandlungsempfehlung", CodeTranslator.TranslateTruthValue(pSono.U3SonoBehandlungsempfehlung.ToString()), hTableBody, pCDA);

            // The filled body goes into the table before the table is put into the text.
            hTableNode.AppendChild(hTableBody);
            // Completes the further-steps text, which the caller follows with the three Boolean
            // entries.
            hTextNode.AppendChild(hTableNode);
        }
    }
}
