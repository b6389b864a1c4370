/*
 * Builds a CDA narrative table for one Screening II ultrasound record: a caption, a body with one
 * header row, and one value row. CDAWriterHelper creates the XML elements, CodeTranslator turns
 * yes/no findings into display text, and AppendMeasurementUnit formats the per-child biometric
 * values. Each optional field adds a column only when it holds a value, and the header block and
 * the value block test the same conditions in the same order. When the examination status is still
 * open, the method returns null and no table is built.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass {
    /// <summary>
    /// provides the framework to transform screening and sonography entries into cda
    /// </summary>
    internal static partial class SonographyWriter {

        /// <summary>
        /// This method crafts one data line of the CDA table for each
        /// entering UltraschallScreening2 object
        /// </summary>
        /// <param name="pScreening2">Screening-II object with corresponding sonographi data</param>
        /// <returns>an xml element, which can be appended to the xml "Document", containing all composite sonography data</returns>
        private static XmlElement CreateLevel1CDAForScreening2(UltraschallScreening2 pScreening2, XmlDocument pCDA) {
            // The table element is created first and is the node handed back to the caller. The
            // caption and body are attached to it further down, in the order caption then body.
            XmlElement seqElement = CDAWriterHelper.CreateTableNode(pCDA);
            // The body collects both rows. It is attached to the table only after both rows have
            // been appended to it.
            XmlElement tbodyElement = CDAWriterHelper.CreateTableBody(pCDA);

            // The caption is built before the status check but attached only inside the
            // closed-status branch. In the open-status branch it is never placed in the tree.
            XmlElement captionNode = CDAWriterHelper.CreateCaption("Screening II", pCDA);   // creates caption of the table created for Screening-II
            // An open examination status produces no table at all. The caller therefore has to
            // handle a null return and must not append it to the document.
            if (!pScreening2.UltraschallS2BOUntersuchungsstatusOffen) {
                // Appending the caption before the body puts the caption first among the table's
                // children.
                seqElement.AppendChild(captionNode);
                //
                // value column headings
                //
                XmlElement tdElement = CDAWriterHelper.CreateTableRow(pCDA);
                // Every heading test from here on must match the test for the same field in the
                // value block, field for field and in the same order. Otherwise headings and cells
                // fall out of line. For example, with only Date and Einling set, both rows get
                // exactly two entries: "Datum" over the date and "Einling" over the translated
                // truth value.
                if (pScreening2.Date != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Datum", pCDA));
                }
                // The formula-based gestational week gets a column only when it has a value. A
                // missing value drops the column instead of leaving an empty cell.
                if (pScreening2.Screening2Ssw != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("SSW laut Formel (In Tagen)", pCDA));
                }
                // The corrected week column appears when either the days part or the weeks part is
                // set. This matches the value block, which takes one combined value from
                // GetScreening2SswCorrectedForCda.
                if (pScreening2.Screening2SswCorrectedDays != null || pScreening2.Screening2SswCorrectedWeeks != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("SSW korrigiert (In Tagen)", pCDA));
                }
                // This field and the findings that follow are nullable. Null means not recorded,
                // and no column is written for it.
                if (pScreening2.Screening2Einling != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Einling", pCDA));
                }
                if (pScreening2.Screening2Lebenszeichen != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Lebenszeichen", pCDA));
                }
                // Placement text needs to be non-null and non-empty to get a column. A string of
                // only spaces still counts as present and produces a column.
                if (pScreening2.Screening2Plazentalokation != null && pScreening2.Screening2Plazentalokation.Length != 0) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Plazentalok./-struktur", pCDA));
                }
                // The placement comment is checked the same way as the placement itself. An empty
                // comment leaves no column even when the placement has one.
                if (pScreening2.Screening2PlazentalokationKommentar != null && pScreening2.Screening2PlazentalokationKommentar.Length != 0) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Plazentalok./-struktur Kommentar", pCDA));
                }
                // Comparing with string.Empty has the same effect as the Length checks above. Both
                // null and "" suppress the column.
                if (pScreening2.Screening2ZeitgerechteEntwicklung != null && !string.Empty.Equals(pScreening2.Screening2ZeitgerechteEntwicklung)) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("zeitgerechte Entwicklung", pCDA));
                }
                if (pScreening2.Screening2Fruchtwassermenge != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Fruchtwassermenge", pCDA));
                }
                if (pScreening2.Screening2FetalerStrukturen != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("fetaler Strukturen", pCDA));
                }
                if (pScreening2.Screening2KoerperlicheEntwicklung != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("koerperliche Entwicklung", pCDA));
                }
                if (pScreening2.Screening2Koerperumriss != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Koerperumriß", pCDA));
                }
                if (pScreening2.Screening2Herztaetigkeit != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Herztaetigkeit", pCDA));
                }
                if (pScreening2.Screening2Bewegung != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Bewegung", pCDA));
                }
                // This is the last of the yes/no findings. Their cells go through
                // CodeTranslator.TranslateTruthValue in the value block.
                if (pScreening2.Screening2KonsiliaruntersuchungVeranlasst != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Konsiliaruntersuchung veranlasst", pCDA));
                }
                // The biometric measurements come in three slots, for children 1 to 3. Each slot
                // is tested on its own, so a single pregnancy with only the first slot filled
                // shows only the "(1. Kind)" columns.
                if (pScreening2.Screening2Bpd1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (1. Kind)", pCDA));
                }
                if (pScreening2.Screening2Bpd2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (2. Kind)", pCDA));
                }
                if (pScreening2.Screening2Bpd3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("BPD (3. Kind)", pCDA));
                }
                if (pScreening2.Screening2Fod1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("FOD (1. Kind)", pCDA));
                }
                if (pScreening2.Screening2Fod2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("FOD (2. Kind)", pCDA));
                }
                if (pScreening2.Screening2Fod3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("FOD (3. Kind)", pCDA));
                }
                if (pScreening2.Screening2Ku1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("KU (1. Kind)", pCDA));
                }
                if (pScreening2.Screening2Ku2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("KU (2. Kind)", pCDA));
                }
                if (pScreening2.Screening2Ku3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("KU (3. Kind)", pCDA));
                }
                // The fixed measurement order is BPD, FOD, KU, ATD, APD, AU, FL, HL, with child 1
                // to 3 inside each group. The value block repeats this exact sequence.
                if (pScreening2.Screening2Atd1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("ATD (1. Kind)", pCDA));
                }
                if (pScreening2.Screening2Atd2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("ATD (2. Kind)", pCDA));
                }
                if (pScreening2.Screening2Atd3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("ATD (3. Kind)", pCDA));
                }
                if (pScreening2.Screening2Apd1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("APD (1. Kind)", pCDA));
                }
                if (pScreening2.Screening2Apd2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("APD (2. Kind)", pCDA));
                }
                if (pScreening2.Screening2Apd3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("APD (3. Kind)", pCDA));
                }
                if (pScreening2.Screening2Au1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("AU (1. Kind)", pCDA));
                }
                if (pScreening2.Screening2Au2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("AU (2. Kind)", pCDA));
                }
                if (pScreening2.Screening2Au3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("AU (3. Kind)", pCDA));
                }
                if (pScreening2.Screening2Fl1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("FL (1. Kind)", pCDA));
                }
                if (pScreening2.Screening2Fl2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("FL (2. Kind)", pCDA));
                }
                if (pScreening2.Screening2Fl3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("FL (3. Kind)", pCDA));
                }
                if (pScreening2.Screening2Hl1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("HL (1. Kind)", pCDA));
                }
                if (pScreening2.Screening2Hl2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("HL (2. Kind)", pCDA));
                }
                if (pScreening2.Screening2Hl3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("HL (3. Kind)", pCDA));
                }
                // The remarks are tested only for null, unlike the placement texts. An empty
                // remark still produces a heading and an empty cell.
                if (pScreening2.Screening2Bemerkung != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableHeader("Bemerkungen", pCDA));
                }
                // The heading row goes into the body here, before the variable is pointed at a new
                // row.
                tbodyElement.AppendChild(tdElement);
                //
                // values 
                //
                tdElement = CDAWriterHelper.CreateTableRow(pCDA);
                // The explicit cast passes the date to CreateTableCell as a DateTime?.
                if (pScreening2.Date != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell((DateTime?)pScreening2.Date, pCDA));
                }
                // The value is written as its own ToString() text. The heading says the value is
                // in days, but no conversion happens here.
                if (pScreening2.Screening2Ssw != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(pScreening2.Screening2Ssw.Value.ToString(), pCDA));
                }
                // This is the same either-or test as in the heading block. The cell text is the
                // ToString() of whatever GetScreening2SswCorrectedForCda returns.
                if (pScreening2.Screening2SswCorrectedDays != null || pScreening2.Screening2SswCorrectedWeeks != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(pScreening2.GetScreening2SswCorrectedForCda().ToString(), pCDA));
                }
                // The non-null value is converted to text and then passed to
                // CodeTranslator.TranslateTruthValue. The cell therefore shows the translated
                // wording rather than the raw value.
                if (pScreening2.Screening2Einling != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening2.Screening2Einling.Value.ToString()), pCDA));
                }
                if (pScreening2.Screening2Lebenszeichen != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening2.Screening2Lebenszeichen.Value.ToString()), pCDA));
                }
                // Placement and its comment are written as raw strings without translation, under
                // the same non-empty rule as their headings.
                if (pScreening2.Screening2Plazentalokation != null && pScreening2.Screening2Plazentalokation.Length != 0) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(pScreening2.Screening2Plazentalokation, pCDA));
                }
                if (pScreening2.Screening2PlazentalokationKommentar != null && pScreening2.Screening2PlazentalokationKommentar.Length != 0) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(pScreening2.Screening2PlazentalokationKommentar, pCDA));
                }
                // The development value is a string here and is written as it stands, with no
                // CodeTranslator step, unlike the neighbouring findings.
                if (pScreening2.Screening2ZeitgerechteEntwicklung != null && !string.Empty.Equals(pScreening2.Screening2ZeitgerechteEntwicklung)) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(pScreening2.Screening2ZeitgerechteEntwicklung, pCDA));
                }
                // From amniotic fluid amount through consultation, every finding takes the same
                // route: non-null value, ToString(), TranslateTruthValue, then a table cell.
                if (pScreening2.Screening2Fruchtwassermenge != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening2.Screening2Fruchtwassermenge.Value.ToString()), pCDA));
                }
                if (pScreening2.Screening2FetalerStrukturen != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening2.Screening2FetalerStrukturen.Value.ToString()), pCDA));
                }
                if (pScreening2.Screening2KoerperlicheEntwicklung != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening2.Screening2KoerperlicheEntwicklung.Value.ToString()), pCDA));
                }
                if (pScreening2.Screening2Koerperumriss != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening2.Screening2Koerperumriss.Value.ToString()), pCDA));
                }
                if (pScreening2.Screening2Herztaetigkeit != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening2.Screening2Herztaetigkeit.Value.ToString()), pCDA));
                }
                if (pScreening2.Screening2Bewegung != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening2.Screening2Bewegung.Value.ToString()), pCDA));
                }
                if (pScreening2.Screening2KonsiliaruntersuchungVeranlasst != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(CodeTranslator.TranslateTruthValue(pScreening2.Screening2KonsiliaruntersuchungVeranlasst.Value.ToString()), pCDA));
                }
                // Measurements are passed to AppendMeasurementUnit without .Value. The formatted
                // text it returns becomes the cell content.
                if (pScreening2.Screening2Bpd1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Bpd1), pCDA));
                }
                if (pScreening2.Screening2Bpd2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Bpd2), pCDA));
                }
                if (pScreening2.Screening2Bpd3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Bpd3), pCDA));
                }
                if (pScreening2.Screening2Fod1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Fod1), pCDA));
                }
                if (pScreening2.Screening2Fod2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Fod2), pCDA));
                }
                if (pScreening2.Screening2Fod3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Fod3), pCDA));
                }
                if (pScreening2.Screening2Ku1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Ku1), pCDA));
                }
                if (pScreening2.Screening2Ku2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Ku2), pCDA));
                }
                if (pScreening2.Screening2Ku3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Ku3), pCDA));
                }
                if (pScreening2.Screening2Atd1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Atd1), pCDA));
                }
                if (pScreening2.Screening2Atd2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Atd2), pCDA));
                }
                if (pScreening2.Screening2Atd3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Atd3), pCDA));
                }
                if (pScreening2.Screening2Apd1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Apd1), pCDA));
                }
                if (pScreening2.Screening2Apd2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Apd2), pCDA));
                }
                if (pScreening2.Screening2Apd3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Apd3), pCDA));
                }
                // The AU, FL and HL slots below follow the same pattern as BPD. Skipping a slot
                // here without skipping its heading would shift every later cell one column to the
                // left.
                if (pScreening2.Screening2Au1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Au1), pCDA));
                }
                if (pScreening2.Screening2Au2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Au2), pCDA));
                }
                if (pScreening2.Screening2Au3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Au3), pCDA));
                }
                if (pScreening2.Screening2Fl1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Fl1), pCDA));
                }
                if (pScreening2.Screening2Fl2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Fl2), pCDA));
                }
                if (pScreening2.Screening2Fl3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Fl3), pCDA));
                }
                if (pScreening2.Screening2Hl1 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Hl1), pCDA));
                }
                if (pScreening2.Screening2Hl2 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Hl2), pCDA));
                }
                if (pScreening2.Screening2Hl3 != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(AppendMeasurementUnit(pScreening2.Screening2Hl3), pCDA));
                }
                // The remark is the last cell in the row, matching "Bemerkungen" as the last
                // heading.
                if (pScreening2.Screening2Bemerkung != null) {
                    tdElement.AppendChild(CDAWriterHelper.CreateTableCell(pScreening2.Screening2Bemerkung, pCDA));
                }
                // The value row is appended after the heading row, which keeps headings above
                // values in the body.
                tbodyElement.AppendChild(tdElement);
                // The body goes into the table only after both rows are complete. If every field
                // is null, the table still carries the caption and two empty rows.
                seqElement.AppendChild(tbodyElement);
                // The returned element belongs to pCDA but is not yet placed in its tree. The
                // caller decides where it goes.
                return seqElement;
            } else {
                // An open examination status yields null rather than an empty table, so nothing
                // for Screening II is written in that case.
                return null;
            }
        }
    }
}
