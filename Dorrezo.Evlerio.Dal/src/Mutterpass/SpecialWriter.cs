/*
 * Writes the "Besondere Untersuchungen" section from the list of special examinations.
 * InsertSectionSpecial creates the section, fills its readable text with a table through
 * InsertLevel1CDAForSpecials, and then adds a coded observation for each item that has a result
 * code. The section is attached to the body only inside that loop, so it reaches the body only
 * when at least one item has a non-empty result.
 */
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    internal static class SpecialWriter
    {
        /// <summary>
        /// Inserts the section special.
        /// </summary>
        /// <param name="pMutterpass">The p mutterpass.</param>
        /// <param name="pBody">The p body.</param>
        /// <param name="pCDA">The p CDA.</param>
        internal static void InsertSectionSpecial(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
        {
            // An empty list produces no section and no table at all.
            if (pMutterpass.BesonderheitenList.Count > 0)
            {
                XmlElement section = CDAWriterHelper.CreateSection("SPCPGV",
                    "2.16.840.1.113883.3.37.1.9.10.3.1",
                    "DocumentSection", "Besondere Untersuchungen",
                    "Besondere Untersuchungen", pCDA);

                // The readable table is written before any entries. It lists every item, including
                // those without a result code, which get no coded observation below.
                InsertLevel1CDAForSpecials(pMutterpass, section, pCDA);

                foreach (Besonderheiten diag in pMutterpass.BesonderheitenList)
                {
                    // Only items with a result code get a structured observation entry.
                    if (!string.IsNullOrEmpty(diag.BesonderheitenErgebnis))
                    {
                        // observation
                        XmlElement observationNode = CDAWriterHelper.CreateCDObservation(
                            "SPPNDI",
                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                            "ObservationCodeMP",
                            "Besonderheiten/PD",
                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                            "ObservationCodeMP",
                            "entry",
                            pCDA);

                        if (string.IsNullOrEmpty(diag.BesonderheitenErgebnis))
                        {
                            CDAWriterHelper.InsertNullFlavor(observationNode, pCDA);
                        }
                        else
                        {
                            CDAWriterHelper.InsertCDValue(
                                CodeTranslator.TranslateSpecialDiagnosis(diag.BesonderheitenErgebnis),
                                observationNode);
                        }

                        // The comment text, the examination time and the author are added to the
                        // observation in that order. The author is skipped when the helper returns
                        // null.
                        XmlElement commentNode = CreateTextNode(diag.BesonderheitenErgebnisKommentar, pCDA);
                        CDAWriterHelper.AddNodeToObservation(commentNode, observationNode, "code");

                        XmlElement examinationTimeNode = CDAWriterHelper.CreateTimeNode(diag.Date, pCDA);
                        CDAWriterHelper.AddNodeToObservation(examinationTimeNode, observationNode, "statusCode");

                        XmlElement authorNode = CDAWriterHelper.CreateAuthorNode(diag.AuthorID_Root, diag.AuthorID_Ext, diag.AuthorTitle, diag.AuthorFirstName, diag.AuthorLastName, diag.AuthorPhone, diag.OrgID_Root, diag.OrgID_Ext, diag.OrgName, diag.OrgAddress, diag.OrgPostalCode, diag.OrgCity, diag.OrgPhone, diag.Date, pCDA);
                        if (authorNode != null)
                        {
                            CDAWriterHelper.AddNodeToObservation(authorNode, observationNode);
                        }

                        // Each matching item adds its own observation to the same shared section.
                        CDAWriterHelper.AddNodeToSection(observationNode, section);

                        // XmlNode.AppendChild first removes a node that already has a parent.
                        // Appending the same section again for each matching item therefore leaves
                        // it in pBody only once, at the end.
                        pBody.AppendChild(section);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the level1 CDA for specials.
        /// </summary>
        /// <param name="pMutterpass">The p mutterpass.</param>
        /// <param name="pSection">The p section.</param>
        /// <param name="pCDA">The p CDA.</param>
        private static void InsertLevel1CDAForSpecials(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // Requires pSection to have a child named section with a child named text, as the
            // sonography image table does.
            XmlElement text = pSection["section"]["text"];
            XmlElement table = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement body = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement row;

            foreach (Besonderheiten diag in pMutterpass.BesonderheitenList)
            {
                // Each item yields two rows: a header row naming the fields that are present, and
                // a value row with the same fields in the same order, so each item's columns line
                // up. An item with no date, result or comment still adds two empty rows.
                row = CDAWriterHelper.CreateTableRow(pCDA);

                if (diag.Date.HasValue)
                {
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Datum", pCDA));
                }

                if (!string.IsNullOrEmpty(diag.BesonderheitenErgebnis))
                {
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Art der Untersuchung", pCDA));
                }

                if (!string.IsNullOrEmpty(diag.BesonderheitenErgebnisKommentar))
                {
                    row.AppendChild(CDAWriterHelper.CreateTableHeader("Ergebnis", pCDA));
                }

                body.AppendChild(row);

                row = CDAWriterHelper.CreateTableRow(pCDA);

                if (diag.Date.HasValue)
                {
                    // The date is passed as the nullable value, and formatting is left to that
                    // CreateTableCell overload.
                    row.AppendChild(CDAWriterHelper.CreateTableCell(diag.Date, pCDA));
                }

                if (!string.IsNullOrEmpty(diag.BesonderheitenErgebnis))
                {
                    row.AppendChild(CDAWriterHelper.CreateTableCell(diag.BesonderheitenErgebnis, pCDA));
                }

                if (!string.IsNullOrEmpty(diag.BesonderheitenErgebnisKommentar))
                {
                    row.AppendChild(CDAWriterHelper.CreateTableCell(diag.BesonderheitenErgebnisKommentar, pCDA));
                }

                body.AppendChild(row);
            }

            table.AppendChild(body);

            text.AppendChild(table);
        }

        /// <summary>
        /// Creates the text node.
        /// </summary>
        /// <param name="pText">The p text.</param>
        /// <param name="pCDA">The p CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateTextNode(string pText, XmlDocument pCDA)
        {
            // Wraps plain text in a "text" element. Setting InnerText stores the text as character
            // data, so markup characters in the comment are escaped rather than parsed.
            XmlElement textNode = pCDA.CreateElement("text");
            textNode.InnerText = pText;

            return textNode;
        }
    }
}
