/*
 * Writes the sonography parts of a maternity record into an XML CDA document as human-readable
 * tables. The interim-examination method builds one wide table with a caption, a header row and
 * one row per examination, and appends it straight to the given section element. The 1b, 1c and 1d
 * methods each build a two-column table of header/value rows for every item in their list. They
 * append that table to the text element of a section nested inside the given element. Each method
 * creates its elements through CDAWriterHelper with the same XmlDocument, then attaches them to
 * the tree. Some empty or null fields are written as "unbekannt" so that a row or column still
 * appears.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    #region Sonografie Bilanzierung

    internal static partial class SonographyWriter
    {
        #region Zwischenuntersuchung

        /// <summary>
        /// Builds a table with one column per interim-examination field and one row per entry of
        /// UltraschallZwischenuntersuchungList, then appends the table to pSection itself rather
        /// than to a nested text element. Caption and header cells are added only when the list has
        /// entries. The header row is appended to the body in every case, so an empty list leaves
        /// it there with no cells.
        /// </summary>
        private static void InsertLevel1CDAForInterimSonography(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // These elements are created unattached. The caption joins the table only when there
            // are examinations, and the body joins it only after every row has been added.
            XmlElement vTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement vTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            XmlElement vTableCaption = CDAWriterHelper.CreateCaption("Zwischenuntersuchung", pCDA);
            XmlElement vTableRow = CDAWriterHelper.CreateTableRow(pCDA);

            // Guards only the caption and the header cells. The header row itself is still
            // appended to the body after this block.
            if (pMutterpass.UltraschallZwischenuntersuchungList.Count > 0)
            {
                vTable.AppendChild(vTableCaption);

                // The header order must match the order in which the loop appends cells: both
                // produce 41 columns. Adding, removing or reordering a header without changing the
                // loop in the same way shifts every later value under the wrong column.
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Datum", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("SSW laut Formel (In Tagen)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("SSW korrigiert (In Tagen)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Einling", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Kindslage", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Lebenszeichen", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Plazentalok./-struktur", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Plazentalok./-struktur Kommentar", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("zeitgerechte Entwicklung", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Fruchtwassermenge", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("fetaler Strukturen", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("koerperliche Entwicklung", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Koerperumriß", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Herztaetigkeit", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Bewegung", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Konsiliaruntersuchung veranlasst", pCDA));
                // Each measurement has three columns, for the 1st, 2nd and 3rd child, and they
                // stay in that order for every measurement group.
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (1. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (2. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (3. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("FOD (1. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("FOD (2. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("FOD (3. Kind)", pCDA));

                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("KU (1. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("KU (2. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("KU (3. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("ATD (1. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("ATD (2. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("ATD (3. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("APD (1. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("APD (2. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("APD (3. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("AU (1. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("AU (2. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("AU (3. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("FL (1. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("FL (2. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("FL (3. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("HL (1. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("HL (2. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("HL (3. Kind)", pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Bemerkungen", pCDA));
            }


            vTableBody.AppendChild(vTableRow);
            // This fresh row is replaced at the start of each loop pass. It is only appended when
            // the list is empty, by the check after the loop.
            vTableRow = CDAWriterHelper.CreateTableRow(pCDA);

            foreach (UltraschallZwischenuntersuchung lItem in pMutterpass.UltraschallZwischenuntersuchungList)
            {
                // A new row per examination, so no cells carry over from the previous entry.
                vTableRow = CDAWriterHelper.CreateTableRow(pCDA);
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.Date, pCDA));
                // The uncorrected value is written as stored. The corrected value on the next line
                // comes from a method on the item rather than from a field.
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungSsw, pCDA)); //Interim_examination_days_based_on_formula
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.GetZwischenuntersuchungSswCorrectedForCda(), pCDA)); //Corrected_interim_examination_days
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungEinling, pCDA));

                // A null or empty position is written as "unbekannt" so the column still gets a
                // cell. A string holding only spaces passes this check and is written unchanged.
                if (lItem.ZwischenuntersuchungKindslage != null && !string.Empty.Equals(lItem.ZwischenuntersuchungKindslage))
                {
                    vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungKindslage, pCDA));
                }
                else
                {
                    vTableRow.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", pCDA));
                }
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungLebenszeichen, pCDA));
                // Both branches add exactly two cells, location and its comment, to keep the row
                // at 41 cells. The comment is written only when a location exists. Otherwise both
                // cells read "unbekannt", even if a comment is stored.
                if (lItem.ZwischenuntersuchungPlazentalokation != null && !string.Empty.Equals(lItem.ZwischenuntersuchungPlazentalokation))
                {
                    vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungPlazentalokation, pCDA));
                    vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungPlazentalokationKommentar, pCDA));
                }
                else
                {
                    vTableRow.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", pCDA));
                    vTableRow.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", pCDA));
                }

                // Same null-or-empty substitution as above, keeping one cell for this column in
                // every row.
                if (lItem.ZwischenuntersuchungZeitgerechteEntwicklung != null && !string.Empty.Equals(lItem.ZwischenuntersuchungZeitgerechteEntwicklung))
                {
                    vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungZeitgerechteEntwicklung, pCDA));
                }
                else
                {
                    vTableRow.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", pCDA));
                }

                // These fields get no placeholder and are handed to CreateTableCell as they are,
                // whatever their value.
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungFruchtwassermenge, pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungFetalerStrukturen, pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungKoerperlicheEntwicklung, pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungKoerperumriss, pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungHerztaetigkeit, pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungBewegung, pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungKonsiliaruntersuchungVeranlasst, pCDA));
                // Every biometric value goes through AppendMeasurementUnit before it becomes a
                // cell. The 1/2/3 suffix selects the child and must follow the header order.
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungBpd1), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungBpd2), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungBpd3), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungFod1), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungFod2), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungFod3), pCDA));


                // The remaining measurement groups, KU through HL, follow the same pattern: three
                // cells per group, one per child, each passed through AppendMeasurementUnit.
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungKu1), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungKu2), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungKu3), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungAtd1), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungAtd2), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungAtd3), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungApd1), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungApd2), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungApd3), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungAu1), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungAu2), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungAu3), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungFl1), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungFl2), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungFl3), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungHl1), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungHl2), pCDA));
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(lItem.ZwischenuntersuchungHl3), pCDA));
                // The remark is the last, 41st cell, matching the final "Bemerkungen" header.
                vTableRow.AppendChild(CDAWriterHelper.CreateTableCell(lItem.ZwischenuntersuchungBemerkung, pCDA));
                // The row is attached only after all of its cells are in place, so rows appear in
                // list order.
                vTableBody.AppendChild(vTableRow);
            }

            // Without examinations the table keeps one empty row.
            if (pMutterpass.UltraschallZwischenuntersuchungList.Count == 0)
                vTableBody.AppendChild(vTableRow);
            // The body is attached after all rows, and the finished table goes directly under
            // pSection.
            vTable.AppendChild(vTableBody);
            pSection.AppendChild(vTable);
        }

        #endregion

        #region Ultraschall_1B

        /// <summary>
        /// Writes every Ultraschall_1B entry as a run of two-column rows (header text, value) into
        /// one shared table body. There is no separator between entries. Date, remark and finding
        /// rows appear only when present. The indication row always appears, with "unbekannt" when
        /// the value is missing.
        /// </summary>
        private static void InsertLevel1CDAForUltraschall1b(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // The XmlElement indexer returns the first child element with that name, or null.
            // pSection must therefore contain a "section" child that itself contains a "text"
            // child. Otherwise the second lookup or the final AppendChild throws a
            // NullReferenceException.
            XmlElement vText = pSection["section"]["text"];
            XmlElement vTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement vTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            foreach (Ultraschall_1B item in pMutterpass.Ultraschall_1B_List)
            {
                // No row is written for an entry without a date, so readers cannot rely on the
                // date row to mark where each entry starts.
                if (item.Date.HasValue)
                {
                    CDAWriterHelper.InsertRowWithHeader("Untersuchungsdatum", item.Date, vTableBody, pCDA);
                }
                // Only null is skipped here. An empty remark still produces a "Bemerkungen" row
                // with an empty value.
                if (item.Untersuchungen1bKommentar != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Bemerkungen", item.Untersuchungen1bKommentar, vTableBody, pCDA);
                }
                // Indication and its comment are linked. With a non-empty indication, both rows
                // are written. Otherwise only "Indikation_1b" = "unbekannt" is written and any
                // stored comment is dropped.
                if (item.Untersuchungen1bIndikation != null && !string.Empty.Equals(item.Untersuchungen1bIndikation))
                {
                    CDAWriterHelper.InsertRowWithHeader("Indikation_1b", item.Untersuchungen1bIndikation, vTableBody, pCDA);
                    // A null comment is replaced by string.Empty, so the "Kommentar zur
                    // Indikation" row is always written whenever an indication exists.
                    if (item.Untersuchungen1bIndikationZurUntersuchung != null)
                    {
                        CDAWriterHelper.InsertRowWithHeader("Kommentar zur Indikation", item.Untersuchungen1bIndikationZurUntersuchung, vTableBody, pCDA);
                    }
                    else
                    {
                        CDAWriterHelper.InsertRowWithHeader("Kommentar zur Indikation", string.Empty, vTableBody, pCDA);
                    }
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Indikation_1b", "unbekannt", vTableBody, pCDA);
                }
                // Only null is skipped, so an empty finding still yields a "Befund" row.
                if (item.Untersuchungen1bBefund != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Befund", item.Untersuchungen1bBefund, vTableBody, pCDA);
                }
            }
            // With an empty list the body has no rows, and an empty table is still appended to the
            // text element.
            vTable.AppendChild(vTableBody);
            vText.AppendChild(vTable);
        }

        #endregion

        #region 1c (USFPlus)

        /// <summary>
        /// Writes the Ultraschall_1C entries with the same row pattern and the same nested-section
        /// precondition as the 1b method. The one difference is how a missing indication comment is
        /// handled.
        /// </summary>
        private static void InsertLevel1CDAForUltraschall1c(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // As in the 1b method, pSection must contain section/text, or this lookup chain or the
            // later AppendChild throws a NullReferenceException.
            XmlElement vText = pSection["section"]["text"];
            XmlElement vTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement vTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            foreach (Ultraschall_1C item in pMutterpass.Ultraschall_1C_List)
            {
                if (item.Date.HasValue)
                {
                    CDAWriterHelper.InsertRowWithHeader("Untersuchungsdatum", item.Date, vTableBody, pCDA);
                }
                if (item.Untersuchungen1cKommentar != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Bemerkungen", item.Untersuchungen1cKommentar, vTableBody, pCDA);
                }
                // A null or empty indication yields only "Indikation_1c" = "unbekannt", and any
                // stored indication comment is not written.
                if (item.Untersuchungen1cIndikation != null && !string.Empty.Equals(item.Untersuchungen1cIndikation))
                {
                    CDAWriterHelper.InsertRowWithHeader("Indikation_1c", item.Untersuchungen1cIndikation, vTableBody, pCDA);
                    // Unlike the 1b method, the comment is passed without replacing null. How a
                    // null value is rendered is decided inside InsertRowWithHeader.
                    CDAWriterHelper.InsertRowWithHeader("Kommentar zur Indikation", item.Untersuchungen1cIndikationZurUntersuchung, vTableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Indikation_1c", "unbekannt", vTableBody, pCDA);
                }
                // Only null is skipped. An empty finding still yields a row.
                if (item.Untersuchungen1cBefund != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Befund", item.Untersuchungen1cBefund, vTableBody, pCDA);
                }
            }
            // An empty list still appends an empty table to the text element.
            vTable.AppendChild(vTableBody);
            vText.AppendChild(vTable);
        }

        #endregion

        #region 1d (Dopplerfreigabe)

        /// <summary>
        /// Writes the Ultraschall_1D entries with the same structure as the 1c method. It requires
        /// section/text under pSection, writes optional date, remark and finding rows, and always
        /// writes an indication row.
        /// </summary>
        private static void InsertLevel1CDAForUltraschall1d(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // Throws a NullReferenceException at the lookup or at the final AppendChild if the
            // nested section or its text child is missing.
            XmlElement vText = pSection["section"]["text"];
            XmlElement vTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement vTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            foreach (Ultraschall_1D item in pMutterpass.Ultraschall_1D_List)
            {
                if (item.Date.HasValue)
                {
                    CDAWriterHelper.InsertRowWithHeader("Untersuchungsdatum", item.Date, vTableBody, pCDA);
                }
                if (item.Untersuchungen1dKommentar != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Bemerkungen", item.Untersuchungen1dKommentar, vTableBody, pCDA);
                }
                // A missing or empty indication is written as "unbekannt", and the indication
                // comment is then left out entirely.
                if (item.Untersuchungen1dIndikation != null && !string.Empty.Equals(item.Untersuchungen1dIndikation))
                {
                    CDAWriterHelper.InsertRowWithHeader("Indikation_1d", item.Untersuchungen1dIndikation, vTableBody, pCDA);
                    // The comment goes to InsertRowWithHeader as it is, including null, just as in
                    // the 1c method.
                    CDAWriterHelper.InsertRowWithHeader("Kommentar zur Indikation", item.Untersuchungen1dIndikationZurUntersuchung, vTableBody, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertRowWithHeader("Indikation_1d", "unbekannt", vTableBody, pCDA);
                }
                // Only null is skipped, so an empty finding still produces a "Befund" row.
                if (item.Untersuchungen1dBefund != null)
                {
                    CDAWriterHelper.InsertRowWithHeader("Befund", item.Untersuchungen1dBefund, vTableBody, pCDA);
                }
            }
            // Rows from all entries share this single body. An empty list still leaves an empty
            // table in the text element.
            vTable.AppendChild(vTableBody);
            vText.AppendChild(vTable);
        }

        #endregion
    }

    #endregion
}
