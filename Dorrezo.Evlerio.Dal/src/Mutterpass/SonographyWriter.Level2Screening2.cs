/*
 * Maps one second-screening ultrasound record into CDA XML. It builds a single encounter that
 * holds one organizer, and that organizer collects an author node and one observation per filled
 * field; the encounter is then appended to the given section. Most fields are written only when
 * non-null, but placenta location and timely development are written for every screening, with a
 * null flavor when empty. Fetometry values are split by their 1, 2 or 3 suffix into three nested
 * organizers, each attached only when one of its eight values is present. All nodes are built
 * through CDAWriterHelper against pCDA, and nothing reaches pSection until the final step.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Cta;


namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Holds the methods to map the data into the CDA document
    /// </summary>
    internal static partial class SonographyWriter
    {
        /// <summary>
        /// Insert the data from the second screening scan to CDA
        /// <param name="pScreening2">Second screening scan data</param>
        /// <param name="pSection">The section in the xml document</param>
        /// <param name="pCDA">The xml document</param>
        /// </summary>
        private static void InsertLevel2CDAForScreening2(UltraschallScreening2 pScreening2, XmlElement pSection, XmlDocument pCDA)
        {
            // The encounter is created first but stays detached until the very end. Its date comes
            // from pScreening2.Date through CDAWriterHelper.ToDateString, and the "AMB" code and
            // its code system are fixed for every second-screening encounter.
            XmlElement encounter = CDAWriterHelper.CreateEncounter(
                "AMB", "2.16.840.1.113883.5.4",
                "ActEncounterCode", "ambulanter Arztbesuch",
                CDAWriterHelper.ToDateString(pScreening2.Date), pCDA);

            // Every observation, the author node and the three fetometry organizers are gathered
            // in this organizer, which goes into the encounter only at the end. An empty string is
            // passed as its fourth text argument, and "entryRelationship" is passed where the
            // observations below pass "component".
            XmlElement screening2Organizer = CDAWriterHelper.CreateOrganizer(
                "USSCR2", "2.16.840.1.113883.3.37.1.9.13.1.1",
                "OrganizerCodeMP", "Screening_II",
                string.Empty, "entryRelationship", pCDA);

            // The author and organization fields are read through the ExaminationBO view of
            // pScreening2 and handed over by position. Swapping two of the many string arguments
            // would still compile, so any change here must follow the parameter order of
            // CreateAuthorNode exactly.
            XmlElement author = CDAWriterHelper.CreateAuthorNode(((ExaminationBO)pScreening2).AuthorID_Root, ((ExaminationBO)pScreening2).AuthorID_Ext, ((ExaminationBO)pScreening2).AuthorTitle, ((ExaminationBO)pScreening2).AuthorFirstName,
                ((ExaminationBO)pScreening2).AuthorLastName, ((ExaminationBO)pScreening2).AuthorPhone, ((ExaminationBO)pScreening2).OrgID_Root, ((ExaminationBO)pScreening2).OrgID_Ext, ((ExaminationBO)pScreening2).OrgName
                , ((ExaminationBO)pScreening2).OrgAddress, ((ExaminationBO)pScreening2).OrgPostalCode, ((ExaminationBO)pScreening2).OrgCity, ((ExaminationBO)pScreening2).OrgPhone, ((ExaminationBO)pScreening2).Date, pCDA);
            // A null author node is skipped, so the organizer is still written without an author.
            // When present, the author is appended before any observation and becomes the
            // organizer's first child.
            if (author != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(author, screening2Organizer);
            }

            // Declared outside the block but only used inside it; no SSW observation is written at
            // all when Screening2Ssw is null.
            XmlElement ssw;
            if (pScreening2.Screening2Ssw != null)
            {
                // SSW
                ssw = CDAWriterHelper.CreatePQObservation(
                    "GRAVDD", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "SSW in Tagen (laut Formel)",
                    "d", "component", pCDA);
                // The value is formatted with CDAConstants.FIXED_CULTURE, so the decimal separator
                // does not depend on the culture of the machine running the export. The
                // observation carries the unit "d".
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Ssw.Value.ToString(CDAConstants.FIXED_CULTURE), ssw);
                CDAWriterHelper.AddNodeToOrganizer(ssw, screening2Organizer);
            }

            XmlElement korrigierteSSW;
            // One observation covers the corrected week and day fields together. It is written
            // when either of them is set, and its value comes from GetScreening2SswCorrectedForCda
            // rather than from either field alone, again in the unit "d".
            if (pScreening2.Screening2SswCorrectedWeeks != null || pScreening2.Screening2SswCorrectedDays != null)
            {
                korrigierteSSW = CDAWriterHelper.CreatePQObservation(
                    "GRVWDD", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "SSW (korrigiert)",
                    "d", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.GetScreening2SswCorrectedForCda().Value.ToString(CDAConstants.FIXED_CULTURE), korrigierteSSW);
                CDAWriterHelper.AddNodeToOrganizer(korrigierteSSW, screening2Organizer);
            }

            // The yes/no findings from here on use boolean observations. Each one is skipped
            // entirely when its field is null, so an unknown finding leaves no element in the
            // document rather than a null flavor.
            if (pScreening2.Screening2Einling != null)
            {
                XmlElement einling = CDAWriterHelper.CreateBLObservation(
                    "ONEYNO", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Einling",
                    "component", pCDA);
                // Passed without .Value, unlike several fields further down; in each case the null
                // check above guards the value handed to InsertBLValue.
                CDAWriterHelper.InsertBLValue(pScreening2.Screening2Einling, einling);
                CDAWriterHelper.AddNodeToOrganizer(einling, screening2Organizer);
            }

            if (pScreening2.Screening2Lebenszeichen != null)
            {
                XmlElement screening2Lebenszeichen = CDAWriterHelper.CreateBLObservation(
                    "LFESGN", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Lebenszeichen",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening2.Screening2Lebenszeichen, screening2Lebenszeichen);
                CDAWriterHelper.AddNodeToOrganizer(screening2Lebenszeichen, screening2Organizer);
            }

            // placenta location
            XmlElement plalocNode = CDAWriterHelper.CreateCDObservation(
                "PLALOC", "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Plazentalok./-struktur",
                "2.16.840.1.113883.3.37.1.9.11.32.1", "ObsValueQualFinding",
                "component", pCDA);

            // A null or empty string leads to a null flavor. Any other text, including whitespace
            // only, is passed to CodeTranslator.TranslatePlacentaValues, and the translated code
            // is inserted as the coded value.
            if (pScreening2.Screening2Plazentalokation != null && !string.Empty.Equals(pScreening2.Screening2Plazentalokation))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslatePlacentaValues(pScreening2.Screening2Plazentalokation), plalocNode);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(plalocNode, pCDA);
            }
            // The free-text comment is checked independently of the coded value. It is therefore
            // added even when the value above became a null flavor, for example a comment given
            // without any recorded location.
            if (!string.IsNullOrEmpty(pScreening2.Screening2PlazentalokationKommentar))
            {
                CDAWriterHelper.AddTextNode(pScreening2.Screening2PlazentalokationKommentar, "text", "observation", plalocNode, pCDA);
            }

            // Appended unconditionally, after any Einling and Lebenszeichen observations and
            // before the timely-development observation, once both value and optional comment are
            // in place.
            CDAWriterHelper.AddNodeToOrganizer(plalocNode, screening2Organizer);

            // timely development
            XmlElement timelyNode = CDAWriterHelper.CreateCDObservation(
                "TMLPRG", "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP", "Zeitgerechte Entwicklung",
                "2.16.840.1.113883.3.37.1.9.11.32.1", "ObsValueQualFinding",
                "component", pCDA);

            // Same rule as the placenta location: null or empty yields a null flavor, and anything
            // else goes through CodeTranslator.TranslateTimelyDevelopment. No comment text is
            // attached to this observation.
            if (pScreening2.Screening2ZeitgerechteEntwicklung != null && !string.Empty.Equals(pScreening2.Screening2ZeitgerechteEntwicklung))
            {
                CDAWriterHelper.InsertCDValue(CodeTranslator.TranslateTimelyDevelopment(pScreening2.Screening2ZeitgerechteEntwicklung), timelyNode);
            }
            else
            {
                CDAWriterHelper.InsertNullFlavor(timelyNode, pCDA);
            }
            // Always appended, so every written screening contains exactly one timely-development
            // observation, either coded or with a null flavor.
            CDAWriterHelper.AddNodeToOrganizer(timelyNode, screening2Organizer);

            // Another optional boolean finding, omitted when null, following the same create,
            // insert and append pattern as the Einling block.
            if (pScreening2.Screening2Fruchtwassermenge != null)
            {
                XmlElement screening2Fruchtwassermenge = CDAWriterHelper.CreateBLObservation(
                    "LQAMNT", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Fruchtwassermenge",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening2.Screening2Fruchtwassermenge, screening2Fruchtwassermenge);
                CDAWriterHelper.AddNodeToOrganizer(screening2Fruchtwassermenge, screening2Organizer);
            }

            if (pScreening2.Screening2KoerperlicheEntwicklung != null)
            {
                XmlElement screening2KoerperlicheEntwicklung = CDAWriterHelper.CreateBLObservation(
                    "BDYDVL", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "koerperl. Entwicklung",
                    "component", pCDA);
                // .Value unwraps the nullable field and is read only after the null check above;
                // the same pattern holds for the following boolean fields that use .Value.
                CDAWriterHelper.InsertBLValue(pScreening2.Screening2KoerperlicheEntwicklung.Value, screening2KoerperlicheEntwicklung);
                CDAWriterHelper.AddNodeToOrganizer(screening2KoerperlicheEntwicklung, screening2Organizer);
            }

            if (pScreening2.Screening2Koerperumriss != null)
            {
                XmlElement screening2Koerperumriss = CDAWriterHelper.CreateBLObservation(
                    "BDYOLN", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Koerperumriss",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening2.Screening2Koerperumriss.Value, screening2Koerperumriss);
                CDAWriterHelper.AddNodeToOrganizer(screening2Koerperumriss, screening2Organizer);
            }

            if (pScreening2.Screening2FetalerStrukturen != null)
            {
                XmlElement screening2FetalerStrukturen = CDAWriterHelper.CreateBLObservation(
                    "FTSTRC", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "fetaler Strukturen",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening2.Screening2FetalerStrukturen.Value, screening2FetalerStrukturen);
                CDAWriterHelper.AddNodeToOrganizer(screening2FetalerStrukturen, screening2Organizer);
            }

            if (pScreening2.Screening2Herztaetigkeit != null)
            {
                XmlElement screening2Herztaetigkeit = CDAWriterHelper.CreateBLObservation(
                    "HBTYNO", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Herztaetigkeit",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening2.Screening2Herztaetigkeit, screening2Herztaetigkeit);
                CDAWriterHelper.AddNodeToOrganizer(screening2Herztaetigkeit, screening2Organizer);
            }

            if (pScreening2.Screening2Bewegung != null)
            {
                XmlElement screening2Bewegung = CDAWriterHelper.CreateBLObservation(
                    "MOVMNT", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Bewegung",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening2.Screening2Bewegung.Value, screening2Bewegung);
                CDAWriterHelper.AddNodeToOrganizer(screening2Bewegung, screening2Organizer);
            }

            // The consultation flag is the last boolean observation placed directly in the
            // screening organizer. After it come the fetometry organizers and finally the remark.
            if (pScreening2.Screening2KonsiliaruntersuchungVeranlasst != null)
            {
                XmlElement screening2KonsiliaruntersuchungVeranlasst = CDAWriterHelper.CreateBLObservation(
                    "CONCEX", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Konsiliaruntersuchung veranlasst",
                    "component", pCDA);
                CDAWriterHelper.InsertBLValue(pScreening2.Screening2KonsiliaruntersuchungVeranlasst.Value, screening2KonsiliaruntersuchungVeranlasst);
                CDAWriterHelper.AddNodeToOrganizer(screening2KonsiliaruntersuchungVeranlasst, screening2Organizer);
            }

            // The three fetometry organizers are always created, one per measurement set with
            // suffix 1, 2 and 3, before any measurement is examined. This lets them be attached in
            // a fixed order first and then filled by the measurement blocks below.
            XmlElement ersteFetometrie = CreateChildDataOrganizer(pCDA);
            XmlElement zweiteFetometrie = CreateChildDataOrganizer(pCDA);
            XmlElement dritteFetometrie = CreateChildDataOrganizer(pCDA);

            // The first set is attached only if at least one of its eight fields is non-null;
            // otherwise ersteFetometrie is never added anywhere and does not appear in the output.
            // The eight fields tested here must match the eight blocks below that write into this
            // organizer, or a measurement would land in an organizer that never reaches the
            // document.
            if (pScreening2.Screening2Bpd1 != null || pScreening2.Screening2Fod1 != null ||
                pScreening2.Screening2Ku1 != null || pScreening2.Screening2Atd1 != null ||
                pScreening2.Screening2Apd1 != null || pScreening2.Screening2Au1 != null ||
                pScreening2.Screening2Fl1 != null || pScreening2.Screening2Hl1 != null)
            {
                // Attached before its measurements are added, so the set organizers come after the
                // boolean findings and before the remark, in the order first, second, third.
                CDAWriterHelper.AddNodeToOrganizer(ersteFetometrie, screening2Organizer);
            }

            // Same test for the second set. For example, if only Screening2Fod2 is set, only
            // zweiteFetometrie is attached, and it holds a single observation with code HDFODM2.
            if (pScreening2.Screening2Bpd2 != null || pScreening2.Screening2Fod2 != null ||
                pScreening2.Screening2Ku2 != null || pScreening2.Screening2Atd2 != null ||
                pScreening2.Screening2Apd2 != null || pScreening2.Screening2Au2 != null ||
                pScreening2.Screening2Fl2 != null || pScreening2.Screening2Hl2 != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(zweiteFetometrie, screening2Organizer);
            }

            // Same test for the third set. Any combination of the three sets may appear, and a set
            // with no values leaves no empty organizer behind.
            if (pScreening2.Screening2Bpd3 != null || pScreening2.Screening2Fod3 != null ||
                pScreening2.Screening2Ku3 != null || pScreening2.Screening2Atd3 != null ||
                pScreening2.Screening2Apd3 != null || pScreening2.Screening2Au3 != null ||
                pScreening2.Screening2Fl3 != null || pScreening2.Screening2Hl3 != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(dritteFetometrie, screening2Organizer);
            }

            /* BPD */
            if (pScreening2.Screening2Bpd1 != null)
            {
                // Each measurement is written for all three sets in turn. The code of the first
                // set has no suffix, while the second and third append 2 and 3; every value is in
                // "mm" and formatted with the fixed culture.
                XmlElement screening2Bpd1 = CDAWriterHelper.CreatePQObservation(
                    "HDCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "BPD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Bpd1.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Bpd1);
                // Index 1 always goes into ersteFetometrie, index 2 into zweiteFetometrie and
                // index 3 into dritteFetometrie. Mixing these up could place a value in a set
                // organizer whose own condition was false and which therefore is not attached.
                CDAWriterHelper.AddNodeToOrganizer(screening2Bpd1, ersteFetometrie);
            }

            if (pScreening2.Screening2Bpd2 != null)
            {
                XmlElement screening2Bpd2 = CDAWriterHelper.CreatePQObservation(
                    "HDCRDM2", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "BPD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Bpd2.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Bpd2);
                CDAWriterHelper.AddNodeToOrganizer(screening2Bpd2, zweiteFetometrie);
            }

            if (pScreening2.Screening2Bpd3 != null)
            {
                XmlElement screening2Bpd3 = CDAWriterHelper.CreatePQObservation(
                    "HDCRDM3", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "BPD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Bpd3.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Bpd3);
                CDAWriterHelper.AddNodeToOrganizer(screening2Bpd3, dritteFetometrie);
            }

            /* FOD */
            if (pScreening2.Screening2Fod1 != null)
            {
                // FOD follows the BPD pattern with the codes HDFODM, HDFODM2 and HDFODM3 for the
                // three sets.
                XmlElement screening2Fod1 = CDAWriterHelper.CreatePQObservation(
                    "HDFODM", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "FOD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Fod1.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Fod1);
                CDAWriterHelper.AddNodeToOrganizer(screening2Fod1, ersteFetometrie);
            }

            if (pScreening2.Screening2Fod2 != null)
            {
                XmlElement screening2Fod2 = CDAWriterHelper.CreatePQObservation(
                    "HDFODM2", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "FOD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Fod2.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Fod2);
                CDAWriterHelper.AddNodeToOrganizer(screening2Fod2, zweiteFetometrie);
            }

            if (pScreening2.Screening2Fod3 != null)
            {
                XmlElement screening2Fod3 = CDAWriterHelper.CreatePQObservation(
                    "HDFODM3", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "FOD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Fod3.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Fod3);
                CDAWriterHelper.AddNodeToOrganizer(screening2Fod3, dritteFetometrie);
            }

            /* KU */
            if (pScreening2.Screening2Ku1 != null)
            {
                // KU uses the codes HDALNG, HDALNG2 and HDALNG3, each written only when its own
                // field is set.
                XmlElement screening2Ku1 = CDAWriterHelper.CreatePQObservation(
                    "HDALNG", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "KU",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Ku1.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Ku1);
                CDAWriterHelper.AddNodeToOrganizer(screening2Ku1, ersteFetometrie);
            }

            if (pScreening2.Screening2Ku2 != null)
            {
                XmlElement screening2Ku2 = CDAWriterHelper.CreatePQObservation(
                    "HDALNG2", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "KU",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Ku2.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Ku2);
                CDAWriterHelper.AddNodeToOrganizer(screening2Ku2, zweiteFetometrie);
            }

            if (pScreening2.Screening2Ku3 != null)
            {
                XmlElement screening2Ku3 = CDAWriterHelper.CreatePQObservation(
                    "HDALNG3", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "KU",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Ku3.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Ku3);
                CDAWriterHelper.AddNodeToOrganizer(screening2Ku3, dritteFetometrie);
            }

            /* ATD */
            if (pScreening2.Screening2Atd1 != null)
            {
                // ATD uses DSCRDM, DSCRDM2 and DSCRDM3 and routes each value to the organizer of
                // its set.
                XmlElement screening2Atd1 = CDAWriterHelper.CreatePQObservation(
                    "DSCRDM", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "ATD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Atd1.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Atd1);
                CDAWriterHelper.AddNodeToOrganizer(screening2Atd1, ersteFetometrie);
            }

            if (pScreening2.Screening2Atd2 != null)
            {
                XmlElement screening2Atd2 = CDAWriterHelper.CreatePQObservation(
                    "DSCRDM2", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "ATD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Atd2.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Atd2);
                CDAWriterHelper.AddNodeToOrganizer(screening2Atd2, zweiteFetometrie);
            }

            if (pScreening2.Screening2Atd3 != null)
            {
                XmlElement screening2Atd3 = CDAWriterHelper.CreatePQObservation(
                    "DSCRDM3", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "ATD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Atd3.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Atd3);
                CDAWriterHelper.AddNodeToOrganizer(screening2Atd3, dritteFetometrie);
            }

            /* APD */
            if (pScreening2.Screening2Apd1 != null)
            {
                // APD uses DSALDM, DSALDM2 and DSALDM3, following the same routing by suffix.
                XmlElement screening2Apd1 = CDAWriterHelper.CreatePQObservation(
                    "DSALDM", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "APD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Apd1.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Apd1);
                CDAWriterHelper.AddNodeToOrganizer(screening2Apd1, ersteFetometrie);
            }

            if (pScreening2.Screening2Apd2 != null)
            {
                XmlElement screening2Apd2 = CDAWriterHelper.CreatePQObservation(
                    "DSALDM2", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "APD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Apd2.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Apd2);
                CDAWriterHelper.AddNodeToOrganizer(screening2Apd2, zweiteFetometrie);
            }

            if (pScreening2.Screening2Apd3 != null)
            {
                XmlElement screening2Apd3 = CDAWriterHelper.CreatePQObservation(
                    "DSALDM3", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "APD",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Apd3.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Apd3);
                CDAWriterHelper.AddNodeToOrganizer(screening2Apd3, dritteFetometrie);
            }

            /* AU */
            if (pScreening2.Screening2Au1 != null)
            {
                // AU uses ADAREA, ADAREA2 and ADAREA3 and, like the other measurements, passes the
                // unit "mm".
                XmlElement screening2Au1 = CDAWriterHelper.CreatePQObservation(
                    "ADAREA", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "AU",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Au1.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Au1);
                CDAWriterHelper.AddNodeToOrganizer(screening2Au1, ersteFetometrie);
            }

            if (pScreening2.Screening2Au2 != null)
            {
                XmlElement screening2Au2 = CDAWriterHelper.CreatePQObservation(
                    "ADAREA2", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "AU",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Au2.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Au2);
                CDAWriterHelper.AddNodeToOrganizer(screening2Au2, zweiteFetometrie);
            }

            if (pScreening2.Screening2Au3 != null)
            {
                XmlElement screening2Au3 = CDAWriterHelper.CreatePQObservation(
                    "ADAREA3", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "AU",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Au3.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Au3);
                CDAWriterHelper.AddNodeToOrganizer(screening2Au3, dritteFetometrie);
            }

            /* FL */
            if (pScreening2.Screening2Fl1 != null)
            {
                // FL uses LGTHFB, LGTHFB2 and LGTHFB3.
                XmlElement screening2Fl1 = CDAWriterHelper.CreatePQObservation(
                    "LGTHFB", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "FL",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Fl1.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Fl1);
                CDAWriterHelper.AddNodeToOrganizer(screening2Fl1, ersteFetometrie);
            }

            if (pScreening2.Screening2Fl2 != null)
            {
                XmlElement screening2Fl2 = CDAWriterHelper.CreatePQObservation(
                    "LGTHFB2", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "FL",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Fl2.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Fl2);
                CDAWriterHelper.AddNodeToOrganizer(screening2Fl2, zweiteFetometrie);
            }

            if (pScreening2.Screening2Fl3 != null)
            {
                XmlElement screening2Fl3 = CDAWriterHelper.CreatePQObservation(
                    "LGTHFB3", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "FL",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Fl3.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Fl3);
                CDAWriterHelper.AddNodeToOrganizer(screening2Fl3, dritteFetometrie);
            }

            /* HL */
            if (pScreening2.Screening2Hl1 != null)
            {
                // HL uses LGTHHB, LGTHHB2 and LGTHHB3. It is the last of the eight measurements
                // per set, matching the eight fields tested when the set organizers were attached.
                XmlElement screening2Hl1 = CDAWriterHelper.CreatePQObservation(
                    "LGTHHB", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "HL",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Hl1.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Hl1);
                CDAWriterHelper.AddNodeToOrganizer(screening2Hl1, ersteFetometrie);
            }

            if (pScreening2.Screening2Hl2 != null)
            {
                XmlElement screening2Hl2 = CDAWriterHelper.CreatePQObservation(
                    "LGTHHB2", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "HL",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Hl2.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Hl2);
                CDAWriterHelper.AddNodeToOrganizer(screening2Hl2, zweiteFetometrie);
            }

            if (pScreening2.Screening2Hl3 != null)
            {
                XmlElement screening2Hl3 = CDAWriterHelper.CreatePQObservation(
                    "LGTHHB3", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "HL",
                    "mm", "component", pCDA);
                CDAWriterHelper.InsertPQValue(pScreening2.Screening2Hl3.Value.ToString(CDAConstants.FIXED_CULTURE), screening2Hl3);
                CDAWriterHelper.AddNodeToOrganizer(screening2Hl3, dritteFetometrie);
            }

            // Only null is checked here, so an empty string still produces a remark observation.
            // The text goes straight to CreateSTObservation instead of a separate insert call, and
            // the remark is added to the screening organizer after the fetometry organizers.
            if (pScreening2.Screening2Bemerkung != null)
            {
                XmlElement screening2Bemerkung = CDAWriterHelper.CreateSTObservation(
                    "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "Bemerkung",
                    pScreening2.Screening2Bemerkung, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(screening2Bemerkung, screening2Organizer);
            }

            // Assembly runs inside out: the filled organizer goes into the encounter, and only
            // then is the encounter appended to pSection. As a result, pSection is changed only
            // once, after every node has been built.
            CDAWriterHelper.AddNodeToEncounter(screening2Organizer, encounter);
            // Each call adds a new encounter to pSection, so calling this method twice for the
            // same screening writes two encounters.
            CDAWriterHelper.AddNodeToSection(encounter, pSection);
        }
    }
}
