/*
 * Builds the Level 2 CDA entry for a first ultrasound screening. It reads a UltraschallScreening1,
 * creates an encounter and fills an organizer with an optional author and one observation per
 * recorded finding, then hangs the organizer under the encounter and the encounter under the
 * caller's section. Each observation is made by a CDAWriterHelper factory, filled by a matching
 * Insert call and then appended, so sibling order in the XML follows the order of the code. Most
 * findings are written only when their value is set, but the timely-development finding is always
 * written and falls back to a null flavor. The FS, SSL and BPD measurements go into up to three
 * nested child organizers, one per numbered set of fields.
 */
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    internal static partial class SonographyWriter
    {
        /// <summary>
        /// Reads pScreening1 and appends the result to pSection, using pCDA only as the owner
        /// document that creates the nodes. Nodes are built detached, filled and then attached
        /// bottom-up, so nothing reaches pSection until the last statement.
        /// </summary>
        private static void InsertLevel2CDAForScreening1(UltraschallScreening1 pScreening1, XmlElement pSection, XmlDocument pCDA)
        {
            // organizer fuer Care Provider, Service Event etc.
            var lEncounterNode = CDAWriterHelper.CreateEncounter("AMB",
                "2.16.840.1.113883.5.4",
                "ActEncounterCode",
                "ambulanter Arztbesuch",
                CDAWriterHelper.ToDateString(pScreening1.Date), pCDA);

            // The organizer is linked as 'entryRelationship', whereas every observation and child
            // organizer placed inside it is created with 'component'.
            var lOrganizerNode = CDAWriterHelper.CreateOrganizer("USSCR1", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP", "Screening_I", string.Empty, "entryRelationship", pCDA);

            // PZ/Autor

            #region Author

            var lAuthor = CDAWriterHelper.CreateAuthorNode(pScreening1.AuthorID_Root,
                pScreening1.AuthorID_Ext,
                pScreening1.AuthorTitle,
                pScreening1.AuthorFirstName,
                pScreening1.AuthorLastName,
                pScreening1.AuthorPhone,
                pScreening1.OrgID_Root,
                pScreening1.OrgID_Ext,
                pScreening1.OrgName,
                pScreening1.OrgAddress,
                pScreening1.OrgPostalCode,
                pScreening1.OrgCity,
                pScreening1.OrgPhone,
                pScreening1.Date, pCDA);
            // CreateAuthorNode may return null. The author is then left out, and the rest of the
            // organizer is still written.
            if (lAuthor != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(lAuthor, lOrganizerNode);
            }

            #endregion

            #region Screening1

            //############ Screening I
            // SSW in Tagen (laut Formel)
            if (pScreening1.Screening1Ssw.HasValue)
            {
                // A PQ observation with unit 'd'. It is created empty, filled by InsertPQValue and
                // then appended, the same create-fill-append pattern used for every finding below.
                var lObsGravdd = CDAWriterHelper.CreatePQObservation(
                    "GRAVDD",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "SSW in Tagen(laut Formel)",
                    "d",
                    "component", pCDA);
                // Formats with CDAConstants.FIXED_CULTURE rather than the thread's current
                // culture, so the written number does not change with the locale of the machine
                // running the export. Every numeric value below is formatted the same way.
                CDAWriterHelper.InsertPQValue(pScreening1.Screening1Ssw.Value.ToString(CDAConstants.FIXED_CULTURE), lObsGravdd);
                // Appended at once, so GRAVDD comes before the corrected value when both exist.
                CDAWriterHelper.AddNodeToOrganizer(lObsGravdd, lOrganizerNode);
            }

            // SSW in Tagen (korrigiert)
            if (pScreening1.Screening1SswCorrectedWeeks.HasValue ||
                pScreening1.Screening1SswCorrectedDays.HasValue)
            {
                // GRVWDD - SS in Tagen (korrigiert)
                var lObsGrvwdd = CDAWriterHelper.CreatePQObservation(
                    "GRVWDD",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "SS in Tagen (korrigiert)",
                    "d",
                    "component", pCDA);
                // Entered when either the weeks part or the days part is set, so a value with only
                // one part still produces GRVWDD. The combined number comes from
                // GetScreening1SswCorrectedForCda, and .Value throws InvalidOperationException if
                // that call yields no value.
                CDAWriterHelper.InsertPQValue(pScreening1.GetScreening1SswCorrectedForCda().Value.ToString(CDAConstants.FIXED_CULTURE), lObsGrvwdd);
                CDAWriterHelper.AddNodeToOrganizer(lObsGrvwdd, lOrganizerNode);
            }

            // Intrauteriner Sitz?
            if (pScreening1.Screening1IntrauterinerSitz.HasValue)
            {
                // BL observations take a bool. Only a set value produces the entry, so an unset
                // flag is omitted rather than written as false.
                var lObsSitz = CDAWriterHelper.CreateBLObservation(
                    "INTLOC",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Intrautiner Sitz",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening1.Screening1IntrauterinerSitz.Value, lObsSitz);
                CDAWriterHelper.AddNodeToOrganizer(lObsSitz, lOrganizerNode);
            }

            // Embryo darstellbar
            if (pScreening1.Screening1EmbryoDarstellbar.HasValue)
            {
                var lObsEmbdec = CDAWriterHelper.CreateBLObservation(
                    "EMBEDC",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Embryo darstellbar",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening1.Screening1EmbryoDarstellbar.Value, lObsEmbdec);
                CDAWriterHelper.AddNodeToOrganizer(lObsEmbdec, lOrganizerNode);
            }

            // Herzaktion
            if (pScreening1.Screening1Herzaktion.HasValue)
            {
                var lObsHbtyno = CDAWriterHelper.CreateBLObservation(
                    "HBTYNO",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Herzaktion",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening1.Screening1Herzaktion.Value, lObsHbtyno);
                CDAWriterHelper.AddNodeToOrganizer(lObsHbtyno, lOrganizerNode);
            }

            // Mehrlinge
            if (pScreening1.Screening1Mehrlinge.HasValue)
            {
                var lObsMulty = CDAWriterHelper.CreateBLObservation(
                    "MULTYN",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Mehrlinge",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening1.Screening1Mehrlinge.Value, lObsMulty);
                CDAWriterHelper.AddNodeToOrganizer(lObsMulty, lOrganizerNode);
            }

            // Monochorial
            if (pScreening1.Screening1Monochronial.HasValue)
            {
                var lObsMonochor = CDAWriterHelper.CreateBLObservation(
                    "MONOCH",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Monochronial",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening1.Screening1Monochronial.Value, lObsMonochor);
                CDAWriterHelper.AddNodeToOrganizer(lObsMonochor, lOrganizerNode);
            }

            // Auffälligkeiten
            if (pScreening1.Screening1Auffaelligkeiten.HasValue)
            {
                var lObsNotcbl = CDAWriterHelper.CreateBLObservation(
                    "NOTCBL",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Auffaelligkeiten",
                    "component", pCDA);
                // The free text from Screening1AuffaelligkeitenOedem is attached as a 'text' child
                // only when it is neither null nor empty, and it is added before the boolean value
                // is inserted.
                if (!string.IsNullOrEmpty(pScreening1.Screening1AuffaelligkeitenOedem))
                {
                    CDAWriterHelper.AddTextNode(pScreening1.Screening1AuffaelligkeitenOedem, "text", "observation", lObsNotcbl, pCDA);
                }
                CDAWriterHelper.InsertBLValue(pScreening1.Screening1Auffaelligkeiten, lObsNotcbl);
                CDAWriterHelper.AddNodeToOrganizer(lObsNotcbl, lOrganizerNode);
            }

            #region in-zeitgerechter-Entwicklung

            // Unlike the other findings, TMLPRG is always created and appended. A non-empty string
            // is translated by CodeTranslator into a coded value, while null or an empty string
            // yields a null flavor, so this element is present in every screening written.
            var lObsTmlPrg = CDAWriterHelper.CreateCDObservation("TMLPRG", "2.16.840.1.113883.3.37.1.9.11.9.1", "ObservationCodeMP",
               "ZeitgerechteEntwicklung", "2.16.840.1.113883.3.37.1.9.11.32.1", "ObsValueQualFinding", "component", pCDA);
            if (null != pScreening1.Screening1ZeitgerechteEntwicklung &&
                !string.Empty.Equals(pScreening1.Screening1ZeitgerechteEntwicklung))
            {
                // TranslateTimelyDevelopmentScreening1 turns the stored string into the value that
                // InsertCDValue writes into the observation.
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateTimelyDevelopmentScreening1(pScreening1.Screening1ZeitgerechteEntwicklung), lObsTmlPrg);
            }
            else
            {
                // Reached for both null and string.Empty. A string of only spaces is not empty and
                // goes through the translator instead.
                CDAWriterHelper.InsertNullFlavor(lObsTmlPrg, pCDA);
            }

            CDAWriterHelper.AddNodeToOrganizer(lObsTmlPrg, lOrganizerNode);

            #endregion

            // Konsiliaruntersuchung veranlasst
            if (pScreening1.Screening1KonsiliaruntersuchungVeranlasst.HasValue)
            {
                // Appended after TMLPRG, so the always-present development entry sits between the
                // flag findings and this one.
                var lObsConcex = CDAWriterHelper.CreateBLObservation(
                    "CONCEX",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Konsiliaruntersuchung veranlasst",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening1.Screening1KonsiliaruntersuchungVeranlasst.Value, lObsConcex);
                CDAWriterHelper.AddNodeToOrganizer(lObsConcex, lOrganizerNode);
            }

            // Die drei grossen Zwillinge FS SSL BPD

            #region Zwillinge

            var lChildDataNode1 = CreateChildDataOrganizer(pCDA);
            // All three child organizers are created up front so the measurement blocks below can
            // append to them without further checks. An organizer that is never attached stays a
            // detached element of pCDA and does not appear in the output.
            var lChildDataNode2 = CreateChildDataOrganizer(pCDA);
            var lChildDataNode3 = CreateChildDataOrganizer(pCDA);

            // Natuerlich nur Organizer einfuegen wenn ein Wert vorhanden ist!
            if (pScreening1.Screening1Fs1.HasValue ||
                pScreening1.Screening1Ssl1.HasValue ||
                pScreening1.Screening1Bpd1.HasValue)
            {
                // Attached before its observations are added. Because XmlElement is a reference,
                // observations appended later still end up inside the attached organizer. Example:
                // with only Bpd2 set, just the second organizer is attached and holds a single
                // HDCRDM2 observation, while organizers one and three are dropped.
                CDAWriterHelper.AddNodeToOrganizer(lChildDataNode1,
                    lOrganizerNode);
            }
            if (pScreening1.Screening1Fs2.HasValue ||
                pScreening1.Screening1Ssl2.HasValue ||
                pScreening1.Screening1Bpd2.HasValue)
            {
                CDAWriterHelper.AddNodeToOrganizer(lChildDataNode2,
                    lOrganizerNode);
            }
            if (pScreening1.Screening1Fs3.HasValue ||
                pScreening1.Screening1Ssl3.HasValue ||
                pScreening1.Screening1Bpd3.HasValue)
            {
                CDAWriterHelper.AddNodeToOrganizer(lChildDataNode3,
                    lOrganizerNode);
            }

            // FS
            if (pScreening1.Screening1Fs1.HasValue)
            {
                // Index 1 uses the plain code and indexes 2 and 3 add a numeric suffix (EMBSAC2,
                // EMBSAC3). The display name 'FS' and the unit 'mm' stay the same for all three.
                var lObsEmbsac = CDAWriterHelper.CreatePQObservation(
                    "EMBSAC",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "FS",
                    "mm",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(pScreening1.Screening1Fs1.Value.ToString(CDAConstants.FIXED_CULTURE), lObsEmbsac);
                CDAWriterHelper.AddNodeToOrganizer(lObsEmbsac, lChildDataNode1);
            }
            if (pScreening1.Screening1Fs2.HasValue)
            {
                var lObsEmbsac = CDAWriterHelper.CreatePQObservation(
                    "EMBSAC2",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "FS", "mm",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(pScreening1.Screening1Fs2.Value.ToString(CDAConstants.FIXED_CULTURE), lObsEmbsac);
                CDAWriterHelper.AddNodeToOrganizer(lObsEmbsac, lChildDataNode2);
            }
            if (pScreening1.Screening1Fs3.HasValue)
            {
                var lObsEmbsac = CDAWriterHelper.CreatePQObservation(
                    "EMBSAC3",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "FS",
                    "mm",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(pScreening1.Screening1Fs3.Value.ToString(CDAConstants.FIXED_CULTURE), lObsEmbsac);
                CDAWriterHelper.AddNodeToOrganizer(lObsEmbsac, lChildDataNode3);
            }

            // SSL
            if (pScreening1.Screening1Ssl1.HasValue)
            {
                // Each SSL value goes into the child organizer with the matching index. The attach
                // checks above test the same fields, so a value is never added to an organizer
                // that was left detached.
                var lObsRuaplg = CDAWriterHelper.CreatePQObservation(
                    "RUAPLG",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "SSL",
                    "mm",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(pScreening1.Screening1Ssl1.Value.ToString(CDAConstants.FIXED_CULTURE), lObsRuaplg);
                CDAWriterHelper.AddNodeToOrganizer(lObsRuaplg, lChildDataNode1);
            }
            if (pScreening1.Screening1Ssl2.HasValue)
            {
                var lObsRuaplg = CDAWriterHelper.CreatePQObservation(
                    "RUAPLG2",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "SSL",
                    "mm",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(pScreening1.Screening1Ssl2.Value.ToString(CDAConstants.FIXED_CULTURE), lObsRuaplg);
                CDAWriterHelper.AddNodeToOrganizer(lObsRuaplg, lChildDataNode2);
            }
            if (pScreening1.Screening1Ssl3.HasValue)
            {
                var lObsRuaplg = CDAWriterHelper.CreatePQObservation(
                    "RUAPLG3",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "SSL",
                    "mm",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(pScreening1.Screening1Ssl3.Value.ToString(CDAConstants.FIXED_CULTURE), lObsRuaplg);
                CDAWriterHelper.AddNodeToOrganizer(lObsRuaplg, lChildDataNode3);
            }

            // BPD
            if (pScreening1.Screening1Bpd1.HasValue)
            {
                // BPD values follow the same index-to-organizer mapping. Appending FS, then SSL,
                // then BPD fixes the order of observations inside each child organizer.
                var lObsHdcrdm = CDAWriterHelper.CreatePQObservation(
                    "HDCRDM",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "BPD",
                    "mm",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(pScreening1.Screening1Bpd1.Value.ToString(CDAConstants.FIXED_CULTURE), lObsHdcrdm);
                CDAWriterHelper.AddNodeToOrganizer(lObsHdcrdm, lChildDataNode1);
            }
            if (pScreening1.Screening1Bpd2.HasValue)
            {
                var lObsHdcrdm = CDAWriterHelper.CreatePQObservation(
                    "HDCRDM2",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "BPD",
                    "mm",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(pScreening1.Screening1Bpd2.Value.ToString(CDAConstants.FIXED_CULTURE), lObsHdcrdm);
                CDAWriterHelper.AddNodeToOrganizer(lObsHdcrdm, lChildDataNode2);
            }
            if (pScreening1.Screening1Bpd3.HasValue)
            {
                var lObsHdcrdm = CDAWriterHelper.CreatePQObservation(
                    "HDCRDM3",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "BPD",
                    "mm",
                    "component",
                    pCDA);
                CDAWriterHelper.InsertPQValue(pScreening1.Screening1Bpd3.Value.ToString(CDAConstants.FIXED_CULTURE), lObsHdcrdm);
                CDAWriterHelper.AddNodeToOrganizer(lObsHdcrdm, lChildDataNode3);
            }

            #endregion

            // Bemerkung
            if (null != pScreening1.Screening1Bemerkung)
            {
                // Only null is checked here, so an empty Screening1Bemerkung still produces a
                // REMARK observation. It is appended after the child organizers and therefore ends
                // the organizer's entries.
                var lObsRemarks = CDAWriterHelper.CreateSTObservation(
                    "REMARK",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Bemerkung",
                    pScreening1.Screening1Bemerkung,
                    "component",
                    pCDA);
                CDAWriterHelper.AddNodeToOrganizer(lObsRemarks, lOrganizerNode);
            } 
            #endregion

            // Organizer zum Encounter
            CDAWriterHelper.AddNodeToEncounter(lOrganizerNode, lEncounterNode);

            // Encounter zur Section "Ultraschallpapier" oder "Screening" hinzufügen                 
            CDAWriterHelper.AddNodeToSection(lEncounterNode, pSection);
        }

        #region CDAHelper

        /// <summary>
        /// Creates a USSCRCHLD organizer with an empty display name, linked as 'component'. It is
        /// called three times per screening, once for each measurement index, and each call returns
        /// a new element that is not yet in the tree.
        /// </summary>
        private static XmlElement CreateChildDataOrganizer(XmlDocument pCDA)
        {
            var lNewElement = CDAWriterHelper.CreateOrganizer("USSCRCHLD", "2.16.840.1.113883.3.37.1.9.13.1.1", "OrganizerCodeMP",
                string.Empty, string.Empty,
                "component",
                pCDA);

            return lNewElement;
        }

        #endregion

    }
}
