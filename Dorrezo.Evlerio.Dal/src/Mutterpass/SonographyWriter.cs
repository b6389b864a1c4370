/*
 * Builds the ultrasound part of a CDA document body from a MutterpassDocument and appends it to
 * the given body element only when the document reports ultrasound data. InsertSectionSonography
 * is the single entry point. It clears the per-screening centimetre flags, creates an outer
 * section, and fills it with image content. It then nests one screening section and up to three
 * list sections (1B, 1C, 1D), each added only when its list is non-empty. Within each nested
 * section a Level 1 table block goes into the section text first, followed by one Level 2 node per
 * item. Screening I's table is built here, pairing a header row with a content row column by
 * column.
 */
namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    using System;
    using System.Xml;
    using Dorrezo.Evlerio.Beo.MutterKindPaket;
    using Dorrezo.Evlerio.Dal.MutterKindPaket;

    internal static partial class SonographyWriter
    {
        /// <summary>
        /// Nothing is written and the document is left unchanged unless HasUltraschall is true. The
        /// outer section is built completely in memory and attached to pBody as the very last step,
        /// so its children appear in the order they are added below.
        /// </summary>
        internal static void InsertSectionSonography(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
        {
            if (pMutterpass.HasUltraschall())
            {
                // This must run before any table or entry is built, so that every writer below
                // sees the centimetre flags as false. It changes the caller's document, and the
                // flags stay false after this method returns.
                ResetSonographyMeasurementValues(pMutterpass);

                // The same root OID and "DocumentSection" argument are used for every section in
                // this file. Only the code and the two titles differ between them.
                XmlElement vXElement = CDAWriterHelper.CreateSection(
                   "CMUSEX",
                   "2.16.840.1.113883.3.37.1.9.10.3.1",
                   "DocumentSection",
                   "Sonographische Untersuchungen",
                   "Sonographische Untersuchungen",
                   pCDA);

                // Image content is added to the outer section before any nested section, so it
                // comes first among the outer section's children.
                InsertSonographyImagesLvl1(pMutterpass, vXElement, pCDA);
                InsertSonographyImagesLvl2(pMutterpass, vXElement, pCDA);

                // The screening section is always created and nested when ultrasound data exists,
                // even if all three screenings are open and the interim list is empty. In that
                // case it holds only its header and an empty text block.
                XmlElement vScreeningSection = InsertSectionSonographyScreening(pMutterpass, pCDA);
                CDAWriterHelper.AddNodeToSection(vScreeningSection, vXElement);

                // The 1B, 1C and 1D blocks follow one pattern: create the section, write the Level
                // 1 overview of the whole list into it, then add one Level 2 node per list entry
                // in list order. An empty list produces no section at all.
                if (pMutterpass.Ultraschall_1B_List.Count > 0)
                {
                    XmlElement vSection1b = CDAWriterHelper.CreateSection(
                        "USCTR1B",
                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                        "DocumentSection",
                        "Schwangerschafts-Kontrollluntersuchungen (Ultraschall nach Anlage 1b)",
                        "Ultraschall-Kontrolluntersuchungen nach Anlage 1b",
                        pCDA);
                    InsertLevel1CDAForUltraschall1b(pMutterpass, vSection1b, pCDA);
                    foreach (var vUltraschall1b in pMutterpass.Ultraschall_1B_List)
                    {
                        CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForUltraschall1b(vUltraschall1b, pCDA), vSection1b);
                    }
                    // Nesting happens only after all entries are added, so the finished 1B section
                    // lands after the screening section and before 1C and 1D.
                    CDAWriterHelper.AddNodeToSection(vSection1b, vXElement);
                }

                if (pMutterpass.Ultraschall_1C_List.Count > 0)
                {
                    XmlElement vSection1c = CDAWriterHelper.CreateSection(
                        "USCTR1C",
                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                        "DocumentSection",
                        "Weiterfuehrende Schwangerschafts-Untersuchungen nach Anlage 1 c",
                        "Weiterfuehrende Ultraschall-Untersuchungen zur Abklaerung und Ueberwachung pathologischer Befunde nach Anlage 1c zu den Mutterschaftsrichtlinien",
                        pCDA);
                    InsertLevel1CDAForUltraschall1c(pMutterpass, vSection1c, pCDA);
                    foreach (var vUltraschall1c in pMutterpass.Ultraschall_1C_List)
                    {
                        CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForUltraschall1c(vUltraschall1c, pCDA), vSection1c);
                    }
                    CDAWriterHelper.AddNodeToSection(vSection1c, vXElement);
                }

                if (pMutterpass.Ultraschall_1D_List.Count > 0)
                {
                    XmlElement vSection1d = CDAWriterHelper.CreateSection(
                        "USCTR1D",
                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                        "DocumentSection",
                        "Weiterfuehrende Schwangerschafts-Untersuchungen (Dopplersonographie nach Anlage 1 d)",
                        "Dopplersonographische Untersuchungen nach Anlage 1 d",
                        pCDA);
                    InsertLevel1CDAForUltraschall1d(pMutterpass, vSection1d, pCDA);
                    foreach (var vUltraschall1d in pMutterpass.Ultraschall_1D_List)
                    {
                        CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForUltraschall1d(vUltraschall1d, pCDA), vSection1d);
                    }
                    CDAWriterHelper.AddNodeToSection(vSection1d, vXElement);
                }

                // AppendChild requires vXElement to belong to the same XmlDocument as pBody. Every
                // node here is created through pCDA, so pBody is expected to come from pCDA as
                // well.
                pBody.AppendChild(vXElement);
            }
        }

        /// <summary>
        /// Clears the InCm flag on the three screening instances and on every interim examination.
        /// The instances must be non-null; an empty interim list is simply skipped.
        /// </summary>
        private static void ResetSonographyMeasurementValues(MutterpassDocument pMutterpass)
        {
            pMutterpass.UltraschallS1Instance.Screening1InCm = false;
            pMutterpass.UltraschallS2Instance.Screening2InCm = false;
            pMutterpass.UltraschallS3Instance.Screening3InCm = false;
            foreach (var vInterimSonography in pMutterpass.UltraschallZwischenuntersuchungList)
            {
                vInterimSonography.ZwischenuntersuchungInCm = false;
            }
        }

        /// <summary>
        /// Builds and returns the screening section without attaching it; the caller nests it. The
        /// Level 1 tables are written first, then Level 2 nodes for Screening I, II and III, then
        /// one node for each interim examination.
        /// </summary>
        private static XmlElement InsertSectionSonographyScreening(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            XmlElement vXSection = CDAWriterHelper.CreateSection(
                  "USMEXS",
                  "2.16.840.1.113883.3.37.1.9.10.3.1",
                  "DocumentSection",
                  "Schwangerschafts-Screening (Ultraschall)",
                  "Ultraschall-Untersuchungen",
                  pCDA);
            // Level 1 uses the same open-status rule as the Level 2 checks below, so a screening
            // shows up in both forms or in neither.
            InsertLevel1CDAForSonographyScreening(pMutterpass, vXSection, pCDA);

            // A screening whose status is still open gets no Level 2 node.
            // CreateLevel1CDAForScreening1 returns null in that same case.
            if (!pMutterpass.UltraschallS1Instance.UltraschallS1BOUntersuchungsstatusOffen)
            {
                InsertLevel2CDAForScreening1(pMutterpass.UltraschallS1Instance, vXSection, pCDA);
            }
            if (!pMutterpass.UltraschallS2Instance.UltraschallS2BOUntersuchungsstatusOffen)
            {
                InsertLevel2CDAForScreening2(pMutterpass.UltraschallS2Instance, vXSection, pCDA);
            }
            if (!pMutterpass.UltraschallS3Instance.UltraschallS3BOUntersuchungsstatusOffen)
            {
                InsertLevel2CDAForScreening3(pMutterpass.UltraschallS3Instance, vXSection, pCDA);
            }
            // Interim examinations are not checked for an open status, so every list entry gets a
            // Level 2 node. The nodes follow list order.
            foreach (var vInterimSonography in pMutterpass.UltraschallZwischenuntersuchungList)
            {
                XmlElement vXMeasurement = CreateLevel2CDAForInterimSonography(vInterimSonography, pCDA);
                CDAWriterHelper.AddNodeToSection(vXMeasurement, vXSection);
            }
            return vXSection;
        }
        /// <summary>
        /// Appends one table per non-open screening, in the order I, II, III, into the section's
        /// text element. The interim tables come last and only when the interim list has entries.
        /// </summary>
        private static void InsertLevel1CDAForSonographyScreening(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // The XmlElement indexer returns the first child element with the given name, or null.
            // This relies on the created section having a section child that contains a text
            // child; otherwise AppendChild below fails once any table is produced.
            XmlElement vLevel1ElementHtml = pSection["section"]["text"];
            XmlElement vMeasurement = CreateLevel1CDAForScreening1(pMutterpass.UltraschallS1Instance, pCDA);
            // A null result means the screening is open and gets no table. Skipping it leaves the
            // text element free of empty tables.
            if (vMeasurement != null)
            {
                vLevel1ElementHtml.AppendChild(vMeasurement);
            }

            vMeasurement = CreateLevel1CDAForScreening2(pMutterpass.UltraschallS2Instance, pCDA);
            if (vMeasurement != null)
            {
                vLevel1ElementHtml.AppendChild(vMeasurement);
            }

            vMeasurement = CreateLevel1CDAForScreening3(pMutterpass.UltraschallS3Instance, pCDA);
            if (vMeasurement != null)
            {
                vLevel1ElementHtml.AppendChild(vMeasurement);
            }

            if (0 < pMutterpass.UltraschallZwischenuntersuchungList.Count)
            {
                InsertLevel1CDAForInterimSonography(pMutterpass, vLevel1ElementHtml, pCDA);
            }
        }

        /// <summary>
        /// Returns null for an open screening. Otherwise it returns a table with a caption, one
        /// header row and one content row. Each optional column is included only when its value is
        /// present, and the content row repeats the exact same conditions in the same order, so the
        /// cells line up under their headers. Any change to a header condition must be mirrored in
        /// the content row, or every later column shifts.
        /// </summary>
        private static XmlElement CreateLevel1CDAForScreening1(UltraschallScreening1 pScreening1, XmlDocument pCDA)
        {
            if (pScreening1.UltraschallS1BOUntersuchungsstatusOffen)
            {
                return null;
            }
            // Caption and body are appended to the table in that order: the caption right away,
            // the body only after both rows are complete.
            XmlElement vHtmlTableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement vHtmlTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            XmlElement vHtmlTableCaption = CDAWriterHelper.CreateCaption("Screening I", pCDA);

            vHtmlTableNode.AppendChild(vHtmlTableCaption);
            XmlElement vHtmlTableRow = CDAWriterHelper.CreateTableRow(pCDA);

            if (pScreening1.Date.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Datum", pCDA));
            }
            if (pScreening1.Screening1Ssw.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("SSW laut Formel (In Tagen)", pCDA));
            }
            // The corrected-SSW column appears when either the days or the weeks part is set. Its
            // cell comes from GetScreening1SswCorrectedForCda, not from the two parts directly.
            if (pScreening1.Screening1SswCorrectedDays.HasValue || pScreening1.Screening1SswCorrectedWeeks.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("SSW korrigiert (In Tagen)", pCDA));
            }
            if (pScreening1.Screening1IntrauterinerSitz.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Intrautiner Sitz", pCDA));
            }
            if (pScreening1.Screening1EmbryoDarstellbar.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Embryo darstellbar", pCDA));
            }
            if (pScreening1.Screening1Herzaktion.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Herzaktion", pCDA));
            }
            // Mehrlinge adds two headers at once. The content row always writes two cells in that
            // case: the Monochronial value, or "unbekannt" when it has none.
            if (pScreening1.Screening1Mehrlinge.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Mehrlinge", pCDA));
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Monochronial", pCDA));
            }
            if (pScreening1.Screening1Auffaelligkeiten.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Auffaelligkeiten", pCDA));
            }
            // Always written: the content row has a cell here in every case ("unbekannt" when empty).
            vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("zeitgerechte Entwicklung", pCDA));
            if (pScreening1.Screening1KonsiliaruntersuchungVeranlasst.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Konsiliaruntersuchung veranlasst", pCDA));
            }
            if (pScreening1.Screening1Fs1.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("FS (1. Kind)", pCDA));
            }
            if (pScreening1.Screening1Fs2.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("FS (2. Kind)", pCDA));
            }
            if (pScreening1.Screening1Fs3.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("FS (3. Kind)", pCDA));
            }
            if (pScreening1.Screening1Ssl1.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("SSL (1. Kind)", pCDA));
            }
            if (pScreening1.Screening1Ssl2.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("SSL (2. Kind)", pCDA));
            }
            if (pScreening1.Screening1Ssl3.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("SSL (3. Kind)", pCDA));
            }
            if (pScreening1.Screening1Bpd1.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (1. Kind)", pCDA));
            }
            if (pScreening1.Screening1Bpd2.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (2. Kind)", pCDA));
            }
            if (pScreening1.Screening1Bpd3.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (3. Kind)", pCDA));
            }
            // Only null is tested here, so an empty remark still produces a column with an empty
            // cell. The "zeitgerechte Entwicklung" check, by contrast, also treats an empty string
            // as missing.
            if (pScreening1.Screening1Bemerkung != null)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Bemerkungen", pCDA));
            }
            // The header row is complete here. The same variable is then reused for the content
            // row, which is appended to the body on its own.
            vHtmlTableBody.AppendChild(vHtmlTableRow);

            // Inhalte
            vHtmlTableRow = CDAWriterHelper.CreateTableRow(pCDA);

            // The date is passed as the nullable value itself, unlike the numeric SSW below, which
            // is converted with ToString() before being passed.
            if (pScreening1.Date.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(pScreening1.Date, pCDA));
            }
            if (pScreening1.Screening1Ssw.HasValue)
            {
                // The SSW value is written as its plain ToString() text, with no unit, even though
                // the header says days.
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(pScreening1.Screening1Ssw.Value.ToString(), pCDA));
            }
            if (pScreening1.Screening1SswCorrectedDays.HasValue || pScreening1.Screening1SswCorrectedWeeks.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(pScreening1.GetScreening1SswCorrectedForCda().ToString(), pCDA));
            }
            if (pScreening1.Screening1IntrauterinerSitz.HasValue)
            {
                // Yes/no style fields pass their value's ToString() text through
                // CodeTranslator.TranslateTruthValue. The cell shows the translated text, not the
                // raw value.
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening1.Screening1IntrauterinerSitz.Value.ToString()), pCDA));
            }
            if (pScreening1.Screening1EmbryoDarstellbar.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening1.Screening1EmbryoDarstellbar.Value.ToString()), pCDA));
            }
            if (pScreening1.Screening1Herzaktion.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening1.Screening1Herzaktion.Value.ToString()), pCDA));
            }
            if (pScreening1.Screening1Mehrlinge.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening1.Screening1Mehrlinge.Value.ToString()), pCDA));
                // A missing Monochronial value must still fill its cell, because its header was
                // already written whenever Mehrlinge has a value.
                if (pScreening1.Screening1Monochronial.HasValue)
                {
                    vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening1.Screening1Monochronial.Value.ToString()), pCDA));
                }
                else
                {
                    vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", pCDA));
                }
            }
            if (pScreening1.Screening1Auffaelligkeiten.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening1.Screening1Auffaelligkeiten.Value.ToString()), pCDA));
            }
            // A null or empty value both fall back to "unbekannt". This keeps the always-written
            // header paired with exactly one cell.
            if (pScreening1.Screening1ZeitgerechteEntwicklung != null && !string.Empty.Equals(pScreening1.Screening1ZeitgerechteEntwicklung))
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(pScreening1.Screening1ZeitgerechteEntwicklung, pCDA));
            }
            else
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell("unbekannt", pCDA));
            }
            if (pScreening1.Screening1KonsiliaruntersuchungVeranlasst.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening1.Screening1KonsiliaruntersuchungVeranlasst.Value.ToString()), pCDA));
            }
            if (pScreening1.Screening1Fs1.HasValue)
            {
                // All FS, SSL and BPD cells go through AppendMeasurementUnit, so they always carry
                // a " mm" suffix, whatever the InCm flags held before the reset.
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening1.Screening1Fs1), pCDA));
            }
            if (pScreening1.Screening1Fs2.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening1.Screening1Fs2), pCDA));
            }
            if (pScreening1.Screening1Fs3.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening1.Screening1Fs3), pCDA));
            }
            if (pScreening1.Screening1Ssl1.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening1.Screening1Ssl1), pCDA));
            }
            if (pScreening1.Screening1Ssl2.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening1.Screening1Ssl2), pCDA));
            }
            if (pScreening1.Screening1Ssl3.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening1.Screening1Ssl3), pCDA));
            }
            if (pScreening1.Screening1Bpd1.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening1.Screening1Bpd1), pCDA));
            }
            if (pScreening1.Screening1Bpd2.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening1.Screening1Bpd2), pCDA));
            }
            if (pScreening1.Screening1Bpd3.HasValue)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening1.Screening1Bpd3), pCDA));
            }
            // The remark text is written unchanged, as long as it is not null.
            if (pScreening1.Screening1Bemerkung != null)
            {
                vHtmlTableRow.AppendChild(CDAWriterHelper.CreateTableCell(pScreening1.Screening1Bemerkung, pCDA));
            }
            // After this the body holds exactly two rows, headers and contents. Both rows have the
            // same number of cells because each condition pair matches.
            vHtmlTableBody.AppendChild(vHtmlTableRow);
            vHtmlTableNode.AppendChild(vHtmlTableBody);
            return vHtmlTableNode;
        }

        /// <summary>
        /// Returns the value followed by " mm", or an empty string when there is no value. Callers
        /// here only pass values already checked with HasValue, so the empty branch is not reached
        /// from this file.
        /// </summary>
        private static Object AppendMeasurementUnit(Double? value)
        {
            // StringBuilder.Append receives the boxed double and formats it with the current
            // culture. For example, 12.5 becomes "12.5 mm" under an invariant-style culture and
            // "12,5 mm" under a German culture.
            return value.HasValue ? new System.Text.StringBuilder().Append(value).Append(" mm").ToString() : string.Empty;
        }
    }
}
