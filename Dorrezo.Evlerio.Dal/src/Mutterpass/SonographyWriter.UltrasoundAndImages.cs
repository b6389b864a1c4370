/*
 * Builds the CDA XML for ultrasound exams of kinds 1b, 1c and 1d, and for the ultrasound images
 * attached to a Mutterpass. Each CreateLevel2CDAForUltraschall method follows the same path. An
 * ambulatory encounter carrying the exam date wraps an organizer, and the organizer receives the
 * optional author, a remark, an indication observation that is always present and the findings,
 * with 1d adding Doppler values. The two image methods must walk the same UltraschallImages list
 * in the same order. The level-1 table references "Ultraschall1", "Ultraschall2", … and "Norm1",
 * and the level-2 entry creates components under exactly those names.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    internal static partial class SonographyWriter
    {
        /// <summary>
        /// Creates the level2 cda for ultra schall1b.
        /// </summary>
        /// <param name="pUltraschall1b">The p ultra schall1b.</param>
        /// <param name="pCDA">The p CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForUltraschall1b(Ultraschall_1B pUltraschall1b, XmlDocument pCDA)
        {
            // The encounter is the node handed back to the caller. The organizer built below is
            // attached to it only at the very end, so everything added to the organizer before
            // then ends up inside the encounter.
            XmlElement encounterNode = CDAWriterHelper.CreateEncounter("AMB",
                 "2.16.840.1.113883.5.4",
                 "ActEncounterCode",
                 "ambulanter Arztbesuch",
                 CDAWriterHelper.ToDateString(pUltraschall1b.Date),
                 pCDA);

            // The sibling methods pass US1CEX and US1DEX here with otherwise identical arguments,
            // so this code is what tells the exam types apart in the output.
            XmlElement organizerNode = CDAWriterHelper.CreateOrganizer("US1BEX",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "OrganizerCodeMP",
                "Ultraschall-Untersuchung",
                string.Empty,
                "entryRelationship",
                pCDA);

            // The author block combines the author and organisation fields of the exam with its
            // date. The helper can return null, and then the organizer simply gets no author
            // child.
            XmlElement authorNode = CDAWriterHelper.CreateAuthorNode(pUltraschall1b.AuthorID_Root, pUltraschall1b.AuthorID_Ext, pUltraschall1b.AuthorTitle, pUltraschall1b.AuthorFirstName, pUltraschall1b.AuthorLastName, pUltraschall1b.AuthorPhone, pUltraschall1b.OrgID_Root, pUltraschall1b.OrgID_Ext, pUltraschall1b.OrgName, pUltraschall1b.OrgAddress, pUltraschall1b.OrgPostalCode, pUltraschall1b.OrgCity, pUltraschall1b.OrgPhone, pUltraschall1b.Date, pCDA);
            if (authorNode != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(authorNode, organizerNode);
            }

            // Only null is checked, so an empty comment string still produces a REMARK observation
            // with empty content. The free indication text further down is handled differently and
            // is skipped when empty.
            if (pUltraschall1b.Untersuchungen1bKommentar != null)
            {
                XmlElement untersuchungen1bKommentarNode = CDAWriterHelper.CreateSTObservation("REMARK",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Bemerkungen",
                    pUltraschall1b.Untersuchungen1bKommentar,
                    "component",
                    pCDA);

                // The remark is added before the indication, so it precedes the indication and the
                // findings in the organizer.
                CDAWriterHelper.AddNodeToOrganizer(untersuchungen1bKommentarNode, organizerNode);
            }

            // The indication observation is added whether or not data exists, so every 1b
            // organizer carries exactly one INDD1B entry. The branch below only decides whether it
            // holds a coded value or a null flavour.
            XmlElement indicationNode = CDAWriterHelper.CreateCDObservation(
                "INDD1B",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP",
                "Indikation",
                "2.16.840.1.113883.3.37.1.9.11.35.1",
                "ObsValueUltrasoundInd",
                "component",
                pCDA);

            // An empty or missing indication code yields a nullFlavor instead of a value.
            // Otherwise the stored code is mapped through the 1b-specific translator before being
            // written as a coded value.
            if (string.IsNullOrEmpty(pUltraschall1b.Untersuchungen1bIndikationZurUntersuchung))
            {
                CDAWriterHelper.InsertNullFlavor(indicationNode, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertCDValue(
                  CodeTranslator.TranslateIndication1b(pUltraschall1b.Untersuchungen1bIndikationZurUntersuchung),
                  indicationNode);
            }

            // Free-text indication goes into a text element inside the same observation, so the
            // coded and the textual indication travel together in one entry.
            if (!string.IsNullOrEmpty(pUltraschall1b.Untersuchungen1bIndikation))
            {
                CDAWriterHelper.AddTextNode(pUltraschall1b.Untersuchungen1bIndikation,
                    "text", "observation", indicationNode, pCDA);
            }

            CDAWriterHelper.AddNodeToOrganizer(indicationNode, organizerNode);


            // Findings are added last in the organizer. As with the remark, only null suppresses
            // them, so an empty string still yields an FNDTXT observation.
            if (pUltraschall1b.Untersuchungen1bBefund != null)
            {
                XmlElement untersuchungen1bBefund = CDAWriterHelper.CreateSTObservation("FNDTXT",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP",
                "Befunde",
                 pUltraschall1b.Untersuchungen1bBefund,
                 "component",
                 pCDA);

                CDAWriterHelper.AddNodeToOrganizer(untersuchungen1bBefund, organizerNode);
            }

            // Attaching the filled organizer to the encounter is the final step, and the
            // encounter, not the organizer, is what gets returned.
            CDAWriterHelper.AddNodeToEncounter(organizerNode, encounterNode);

            return encounterNode;
        }

        /// <summary>
        /// Creates the level2 cda for ultra schall1c.
        /// </summary>
        /// <param name="pUltraschall1c">The p ultra schall1c.</param>
        /// <param name="pCDA">The p CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForUltraschall1c(Ultraschall_1C pUltraschall1c, XmlDocument pCDA)
        {
            // Same frame as the 1b method. Only the codes (US1CEX, INDD1C), the translator and the
            // source properties differ, so a structural change to one of these three methods
            // usually has to be repeated in the other two.
            XmlElement encounterNode = CDAWriterHelper.CreateEncounter("AMB",
                 "2.16.840.1.113883.5.4",
                 "ActEncounterCode",
                 "ambulanter Arztbesuch",
                 CDAWriterHelper.ToDateString(pUltraschall1c.Date),
                 pCDA);

            XmlElement organizerNode = CDAWriterHelper.CreateOrganizer("US1CEX",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "OrganizerCodeMP",
                "Ultraschall-Untersuchung",
                string.Empty,
                "entryRelationship",
                pCDA);

            // A null author result again just leaves the organizer without an author.
            XmlElement authorNode = CDAWriterHelper.CreateAuthorNode(pUltraschall1c.AuthorID_Root, pUltraschall1c.AuthorID_Ext, pUltraschall1c.AuthorTitle, pUltraschall1c.AuthorFirstName, pUltraschall1c.AuthorLastName, pUltraschall1c.AuthorPhone, pUltraschall1c.OrgID_Root, pUltraschall1c.OrgID_Ext, pUltraschall1c.OrgName, pUltraschall1c.OrgAddress, pUltraschall1c.OrgPostalCode, pUltraschall1c.OrgCity, pUltraschall1c.OrgPhone, pUltraschall1c.Date, pCDA);
            if (authorNode != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(authorNode, organizerNode);
            }

            if (pUltraschall1c.Untersuchungen1cKommentar != null)
            {
                XmlElement untersuchungen1cKommentarNode = CDAWriterHelper.CreateSTObservation("REMARK",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Bemerkungen",
                    pUltraschall1c.Untersuchungen1cKommentar,
                    "component",
                    pCDA);

                CDAWriterHelper.AddNodeToOrganizer(untersuchungen1cKommentarNode, organizerNode);
            }

            XmlElement indicationNode = CDAWriterHelper.CreateCDObservation(
                "INDD1C",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP",
                "Indikation",
                "2.16.840.1.113883.3.37.1.9.11.35.1",
                "ObsValueUltrasoundInd",
                "component",
                pCDA);

            // Uses TranslateIndication1c. An empty code still keeps the INDD1C observation and
            // fills it with a nullFlavor rather than dropping it.
            if (string.IsNullOrEmpty(pUltraschall1c.Untersuchungen1cIndikationZurUntersuchung))
            {
                CDAWriterHelper.InsertNullFlavor(indicationNode, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertCDValue(
                  CodeTranslator.TranslateIndication1c(pUltraschall1c.Untersuchungen1cIndikationZurUntersuchung),
                  indicationNode);
            }

            if (!string.IsNullOrEmpty(pUltraschall1c.Untersuchungen1cIndikation))
            {
                CDAWriterHelper.AddTextNode(pUltraschall1c.Untersuchungen1cIndikation, "text", "observation",
                    indicationNode, pCDA);
            }

            // The indication is attached after the optional remark and before the optional
            // findings, the same order as in the 1b method.
            CDAWriterHelper.AddNodeToOrganizer(indicationNode, organizerNode);


            if (pUltraschall1c.Untersuchungen1cBefund != null)
            {
                XmlElement untersuchungen1cBefund = CDAWriterHelper.CreateSTObservation("FNDTXT",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP",
                "Befunde",
                 pUltraschall1c.Untersuchungen1cBefund,
                 "component",
                 pCDA);

                CDAWriterHelper.AddNodeToOrganizer(untersuchungen1cBefund, organizerNode);
            }

            CDAWriterHelper.AddNodeToEncounter(organizerNode, encounterNode);

            return encounterNode;
        }

        /// <summary>
        /// Creates the level2 cda for ultra schall1d.
        /// </summary>
        /// <param name="pUltraschall1d">The p ultra schall1d.</param>
        /// <param name="pCDA">The p CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateLevel2CDAForUltraschall1d(Ultraschall_1D pUltraschall1d, XmlDocument pCDA)
        {
            // Same frame as the 1b and 1c methods. In addition, the organizer can receive up to
            // three Doppler observations, placed between the indication and the findings text.
            XmlElement encounterNode = CDAWriterHelper.CreateEncounter("AMB",
                 "2.16.840.1.113883.5.4",
                 "ActEncounterCode",
                 "ambulanter Arztbesuch",
                 CDAWriterHelper.ToDateString(pUltraschall1d.Date),
                 pCDA);

            XmlElement organizerNode = CDAWriterHelper.CreateOrganizer("US1DEX",
                "2.16.840.1.113883.3.37.1.9.13.1.1",
                "OrganizerCodeMP",
                "Ultraschall-Untersuchung",
                string.Empty,
                "entryRelationship",
                pCDA);

            XmlElement authorNode = CDAWriterHelper.CreateAuthorNode(pUltraschall1d.AuthorID_Root, pUltraschall1d.AuthorID_Ext, pUltraschall1d.AuthorTitle, pUltraschall1d.AuthorFirstName, pUltraschall1d.AuthorLastName, pUltraschall1d.AuthorPhone, pUltraschall1d.OrgID_Root, pUltraschall1d.OrgID_Ext, pUltraschall1d.OrgName, pUltraschall1d.OrgAddress, pUltraschall1d.OrgPostalCode, pUltraschall1d.OrgCity, pUltraschall1d.OrgPhone, pUltraschall1d.Date, pCDA);
            if (authorNode != null)
            {
                CDAWriterHelper.AddNodeToOrganizer(authorNode, organizerNode);
            }

            if (pUltraschall1d.Untersuchungen1dKommentar != null)
            {
                XmlElement untersuchungen1dKommentarNode = CDAWriterHelper.CreateSTObservation("REMARK",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "Bemerkungen",
                    pUltraschall1d.Untersuchungen1dKommentar,
                    "component",
                    pCDA);

                CDAWriterHelper.AddNodeToOrganizer(untersuchungen1dKommentarNode, organizerNode);
            }

            XmlElement indicationNode = CDAWriterHelper.CreateCDObservation(
                "INDD1D",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP",
                "Indikation",
                "2.16.840.1.113883.3.37.1.9.11.35.1",
                "ObsValueUltrasoundInd",
                "component",
                pCDA);

            if (string.IsNullOrEmpty(pUltraschall1d.Untersuchungen1dIndikationZurUntersuchung))
            {
                CDAWriterHelper.InsertNullFlavor(indicationNode, pCDA);
            }
            else
            {
                CDAWriterHelper.InsertCDValue(
                  CodeTranslator.TranslateIndication1d(pUltraschall1d.Untersuchungen1dIndikationZurUntersuchung),
                  indicationNode);
            }

            if (!string.IsNullOrEmpty(pUltraschall1d.Untersuchungen1dIndikation))
            {
                CDAWriterHelper.AddTextNode(pUltraschall1d.Untersuchungen1dIndikation,
                    "text", "observation", indicationNode, pCDA);
            }

            CDAWriterHelper.AddNodeToOrganizer(indicationNode, organizerNode);


            // Each Doppler value is checked only for null, so every present value becomes its own
            // observation. This boolean one records the flag labelled "A umbilicalis RI>0.9".
            if (pUltraschall1d.Untersuchungen1dBefundAUmbilicalisRi != null)
            {
                XmlElement boolObservation = CDAWriterHelper.CreateBLObservation("AUMRI",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP",
                    "A umbilicalis RI>0.9",
                    "component",
                    pCDA);

                CDAWriterHelper.InsertBLValue(pUltraschall1d.Untersuchungen1dBefundAUmbilicalisRi, boolObservation);
                CDAWriterHelper.AddNodeToOrganizer(boolObservation, organizerNode);
            }

            if (pUltraschall1d.Untersuchungen1dBefundRi != null)
            {
                // The RI number is written as a REAL observation with code OBSRI. It is separate
                // from the boolean threshold flag above, so both can appear together.
                XmlElement real = CDAWriterHelper.CreateREALObservation(
                    "OBSRI",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP","RI",
                    "component",
                    pCDA);

                CDAWriterHelper.InsertREALValue(pUltraschall1d.Untersuchungen1dBefundRi, real);
                CDAWriterHelper.AddNodeToOrganizer(real, organizerNode);
            }

            // The OBSPI observation takes its number from Untersuchungen1dBefundFlow.
            if (pUltraschall1d.Untersuchungen1dBefundFlow != null)
            {
                XmlElement real = CDAWriterHelper.CreateREALObservation("OBSPI",
                    "2.16.840.1.113883.3.37.1.9.11.9.1",
                    "ObservationCodeMP", "PI",
                    "component",
                    pCDA);

                CDAWriterHelper.InsertREALValue(pUltraschall1d.Untersuchungen1dBefundFlow, real);
                CDAWriterHelper.AddNodeToOrganizer(real, organizerNode);
            }

            // The findings text follows the Doppler values, so in a 1d organizer it is the last
            // child.
            if (pUltraschall1d.Untersuchungen1dBefund != null)
            {
                XmlElement untersuchungen1dBefund = CDAWriterHelper.CreateSTObservation("FNDTXT",
                "2.16.840.1.113883.3.37.1.9.11.9.1",
                "ObservationCodeMP",
                "Befunde",
                 pUltraschall1d.Untersuchungen1dBefund,
                 "component",
                 pCDA);

                CDAWriterHelper.AddNodeToOrganizer(untersuchungen1dBefund, organizerNode);
            }

            CDAWriterHelper.AddNodeToEncounter(organizerNode, encounterNode);

            return encounterNode;
        }

        /// <summary>
        /// Inserts the sonography images lvl1.
        /// </summary>
        /// <param name="pMutterpass">The p mutterpass.</param>
        /// <param name="pSection">The p section.</param>
        /// <param name="pCDA">The p CDA.</param>
        private static void InsertSonographyImagesLvl1(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // The table is placed in the text element of pSection's child named section. If either
            // child is missing, the indexer yields null and the AppendChild call at the end
            // throws.
            XmlElement text = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            // The caption is appended before the body, so it becomes the table's first child.
            table.AppendChild(CDAWriterHelper.CreateCaption("Bilder Ultraschall", pCDA));
            XmlElement body = CDAWriterHelper.CreateTableBody(pCDA);

            XmlElement row;
            XmlElement cell;
            XmlElement mm;
            XmlAttribute att;
            // The counter starts at 1 and rises once per image, giving "Ultraschall1",
            // "Ultraschall2", …. These labels must equal the component IDs that
            // InsertSonographyImagesLvl2 derives from the same list with the same counting.
            int i = 1;
            // Each image gets one row: a header naming it, and a cell whose renderMultiMedia
            // element points at the matching multimedia object through its referencedObject
            // attribute.
            foreach (ImageWrapper wrapper in pMutterpass.UltraschallImages)
            {
                row = CDAWriterHelper.CreateTableRow(pCDA);
                row.AppendChild(CDAWriterHelper.CreateTableHeader("Ultraschall" + i, pCDA));

                cell = pCDA.CreateElement("td");
                mm = pCDA.CreateElement("renderMultiMedia");
                att = pCDA.CreateAttribute("referencedObject");

                att.Value = "Ultraschall" + i;

                mm.Attributes.Append(att);
                cell.AppendChild(mm);
                row.AppendChild(cell);
                body.AppendChild(row);
                ++i;
            }

            // The standard-curve row is appended after the image rows every time, even when
            // UltraschallImages is empty. For two images the body therefore holds Ultraschall1,
            // Ultraschall2 and then Normkurven pointing at "Norm1"; for none it holds only
            // Normkurven.
            row = CDAWriterHelper.CreateTableRow(pCDA);
            row.AppendChild(CDAWriterHelper.CreateTableHeader("Normkurven", pCDA));
            cell = pCDA.CreateElement("td");
            mm = pCDA.CreateElement("renderMultiMedia");
            att = pCDA.CreateAttribute("referencedObject");

            att.Value = "Norm1";

            mm.Attributes.Append(att);
            cell.AppendChild(mm);
            row.AppendChild(cell);
            body.AppendChild(row);

            // The body is attached to the table only after all rows are in it, and the finished
            // table goes into the section text last.
            table.AppendChild(body);

            text.AppendChild(table);
        }

        /// <summary>
        /// Inserts the sonography images lvl2.
        /// </summary>
        /// <param name="pMutterpass">The p mutterpass.</param>
        /// <param name="pSection">The p section.</param>
        /// <param name="pCDA">The p CDA.</param>
        private static void InsertSonographyImagesLvl2(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // The helper returns the whole entry. Image components are added under its first
            // child, and the entry is attached to the section at the end.
            XmlElement observationNode = CDAWriterHelper.CreateAttachedGraphsEntry(pCDA);

            int i = 1;
            XmlElement compNode;
            foreach (ImageWrapper wrapper in pMutterpass.UltraschallImages)
            {
                // The ID given here is the name that renderMultiMedia references in the level-1
                // table, so the counter must run in step with the one there.
                compNode = CDAWriterHelper.CreateDiagnosticImageComp("Ultraschall" + i, wrapper, pCDA);

                // Appending in list order fixes the order of the image components in the output.
                observationNode.FirstChild.AppendChild(compNode);
                ++i;
            }

            XmlElement diagramComp;
            // The standard curve has no stored wrapper, so one is built on the spot with a fixed
            // file name, the current time as its date and an empty description. Its ID "Norm1"
            // matches the reference in the level-1 table.
            ImageWrapper norm1 = new ImageWrapper();
            norm1.Name = "Normkurven.jpg";
            norm1.Date = DateTime.Now;
            norm1.Description = string.Empty;
            diagramComp = CDAWriterHelper.CreateDiagnosticImageComp("Norm1", norm1, pCDA);
            observationNode.FirstChild.AppendChild(diagramComp);

            // GetElementsByTagName searches all descendants in document order and takes the first
            // "section", whereas the level-1 method reaches the section through the direct-child
            // indexer.
            XmlNode section = pSection.GetElementsByTagName("section")[0];
            section.AppendChild(observationNode);
        }
    }
}
