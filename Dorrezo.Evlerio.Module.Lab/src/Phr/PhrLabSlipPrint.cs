/*
 * Prints a patient's lab results for a time range as a landscape PDF grid, with one row per
 * finding and one column per result date. CreatePrintingData must run first. It stores the
 * patient, results, dates and range in fields and fills a string DataTable: test ident,
 * description, reference range and unit come first, then one column per date. The print overrides
 * read those fields: PrintPreliminaryContent writes a summary block, PrintFooter writes the
 * patient footer, and WriteDataTable splits the date columns into PDF tables of eight, each
 * repeating the four leading columns. Cells whose boundary indicator starts with + or - are tinted
 * pink unless red printing is turned off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.PatientManagement;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.Lab.Phr
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    class PhrLabSlipPrint : ListDocument
    {
        #region Member Constructor

        public PhrLabSlipPrint()
        {
        }

        #endregion

        #region Init

        /// <summary>
        /// Results are keyed by finding name, then by date, and every result date is expected to
        /// appear in dates, whose order sets the column order. Each dates entry becomes a
        /// dd.MM.yyyy column name, so two entries on the same calendar day would give duplicate
        /// column names, which DataTable rejects with an exception. from and until are only printed
        /// in the summary block.
        /// </summary>
        internal void CreatePrintingData(Patient patient, SortedList<string, SortedList<DateTime, KeyValuePair<Finding, Result>>> sortedList, List<DateTime> dates, DateTime from,
                                         DateTime until, bool dontPrintColorRed)
        {
            base.HeaderFooterOnFirstPage = true;
            // Schriftart anpassen
            TableContentFont.Size = TableContentFont.Size - 2.0F;
            TableHeaderFont.Size = TableHeaderFont.Size - 2.0F;
            DefaultFont.Size = DefaultFont.Size - 2.0F;


            // Landscape-Format einstellen
            PageSize = iTextSharp.text.PageSize.A4.Rotate();

            // Spaltenbreite fixieren
            List<float> widths = new List<float>() { 15, 30, 15, 15 };
            // Relative widths give the description twice the space of each other column. Each date
            // column added below appends another 15 and an alignment of 0, which is left in
            // iTextSharp, so both arrays keep one entry per DataTable column.
            List<int> cellAlignement = new List<int>() { 0, 0, 0, 0 };

            // These fields are what the print overrides and SetupResults read later.
            _Patient = patient;
            _SortedList = sortedList;
            _Dates = dates;
            _From = from;
            _Until = until;
            _DontPrintColorRed = dontPrintColorRed;

            // Columns are positional: 0 test ident, 1 description, 2 reference range, 3 unit, and
            // dates from index 4 on. WriteDataTable and the 4 + index write below depend on this
            // order.
            Table = new DataTable("Data");
            Table.Columns.Add(SR.LabSlipView_Header_TestIdent, typeof(string));
            Table.Columns.Add(SR.LabSlipView_Header_Description, typeof(string));
            Table.Columns.Add("Normwert", typeof(string));
            Table.Columns.Add("Einheit", typeof(string));
            foreach (DateTime colName in _Dates)
            {
                Table.Columns.Add(colName.ToString("dd.MM.yyyy"), typeof(string));
                widths.Add(15);
                cellAlignement.Add(0);
            }

            // Rows follow SortedList key order, so they are sorted by the full key including its
            // prefix.
            foreach (string findingname in _SortedList.Keys)
            {
                DataRow tableRow = Table.NewRow();
                // MinValue lets any real result date win the first latest-date check.
                DateTime latestDateTime = DateTime.MinValue;
                string unitOfMeasure = string.Empty;
                string referenceValues = string.Empty;
                // Each key needs at least six characters, or Substring throws
                // ArgumentOutOfRangeException.
                tableRow[0] = (findingname.Substring(6));    // Remove the "LnkXY " part from the name
                foreach (DateTime containedDateTime in _SortedList[findingname].Keys)
                {
                    // The date's position in dates picks its column, offset by the four fixed
                    // columns when the cell is written.
                    var index = _Dates.FindIndex(p => p.Equals(containedDateTime));
                    var result = _SortedList[findingname][containedDateTime];
                    // Unit and reference range come only from the latest dated result, so a
                    // changed range or unit over time shows its newest value. The values are
                    // rebuilt from scratch whenever either bound is set; otherwise the earlier
                    // text is kept.
                    if (containedDateTime > latestDateTime)
                    {
                        // The inner list iterates dates in ascending order, so every later entry
                        // passes this check too, and the last entry's non-empty unit and reference
                        // values are what remain.
                        latestDateTime = containedDateTime;
                        if (!string.IsNullOrEmpty(result.Value.UnitOfMeasure)) unitOfMeasure = result.Value.UnitOfMeasure;
                        // Examples: lower 3.5 and upper 5.1 give "3.5 - 5.1"; only upper 10 gives
                        // " - 10", trimmed to "- 10"; only lower 3 gives "3".
                        if (!string.IsNullOrEmpty(result.Value.ReferenceRangeLowerBound) || !string.IsNullOrEmpty(result.Value.ReferenceRangeUpperBound)) referenceValues = result.Value.ReferenceRangeLowerBound ?? string.Empty;
                        if (!string.IsNullOrEmpty(result.Value.ReferenceRangeUpperBound)) referenceValues += " - " + result.Value.ReferenceRangeUpperBound;
                        // A textual reference description is used only when no bound produced
                        // text, at this date or an earlier one, and only its first entry is taken.
                        if (string.IsNullOrEmpty(referenceValues) && result.Value.HasReferenceValueDescription())
                        {
                            referenceValues += " " + result.Value.ReferenceValueDescriptions[0];
                        }
                        // Trim removes the leading space before a description and the one left
                        // when only an upper bound exists.
                        referenceValues = referenceValues.Trim();
                    }
                    // The description is overwritten at each date, so the latest date's text is
                    // kept.
                    tableRow[1] = result.Value.Testdescription;

                    // Cell text is the result value, each result description after a single space,
                    // the unit, then the indicator in parentheses. Example: value 12.5, unit
                    // mg/dl, indicator + give "12.5 mg/dl (+)", 14 characters, which passes
                    // unchanged.
                    string valuestring = result.Value.ResultValue;
                    foreach (var resultDescription in result.Value.ResultDescriptions)
                    {
                        valuestring += (valuestring.Length > 0 ? " " : string.Empty) + resultDescription;
                    }

                    // The unit is appended even when empty, leaving a trailing space.
                    valuestring += " " + result.Value.UnitOfMeasure;

                    if (!string.IsNullOrEmpty(result.Value.BoundaryValueIndicator))
                    {
                        valuestring = valuestring + " (" + result.Value.BoundaryValueIndicator + ")";
                    }

                    // Text over 20 characters is shortened to the value plus indicator, else the
                    // first description plus indicator, else the first 20 characters and an
                    // ellipsis. The first two keep the indicator, so WriteDataTable can still tint
                    // the cell. Example: "positive see note mg/l" has 22 characters and becomes
                    // "positive".
                    if (valuestring.Length > 20)
                    {
                        if (!string.IsNullOrEmpty(result.Value.ResultValue))
                        {
                            valuestring = result.Value.ResultValue +
                                (!string.IsNullOrEmpty(result.Value.BoundaryValueIndicator) ? " (" + result.Value.BoundaryValueIndicator + ")" : string.Empty);
                        }
                        else if (result.Value.ResultDescriptions != null && result.Value.ResultDescriptions.Count > 0)
                        {
                            valuestring = result.Value.ResultDescriptions[0] +
                                (!string.IsNullOrEmpty(result.Value.BoundaryValueIndicator) ? " (" + result.Value.BoundaryValueIndicator + ")" : string.Empty);
                        }
                        else
                        {
                            valuestring = valuestring.Substring(0, 20) + "...";
                        }
                    }

                    tableRow[4 + index] = valuestring;
                }

                // An empty reference or unit leaves the cell DBNull, which WriteDataTable prints
                // as an empty cell.
                if (!string.IsNullOrEmpty(referenceValues)) tableRow[2] = referenceValues;
                if (!string.IsNullOrEmpty(unitOfMeasure)) tableRow[3] = unitOfMeasure;
                Table.Rows.Add(tableRow);
            }

            // These reach the base class as arrays with one entry per DataTable column.
            TableColumnWidths = widths.ToArray();
            TableCellAlignment = cellAlignement.ToArray();
        }

        #endregion

        #region Printd protected methods


        protected override void PrintFooter(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
            // Footer text is the lab slip title, then "name; first name (patient number)".
            document.Footer = CreateFooter(string.Format("{0}: {1}", SR.LabSlip_Title, _Patient.Name + "; " + _Patient.FirstName + " (" + _Patient.PatientNumber + ")"), SR.PhrPrintPage, true);
        }

        /// <summary>
        /// Writes nothing, so patient details appear only in the footer and the summary block.
        /// </summary>
        protected override void PrintHeader(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
        }

        protected override void PrintPreliminaryContent(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
            // A two-column label/value table with relative widths 35 to 55. It takes 30 percent of
            // the page width at the left, with 15 points of space before the results.
            PdfPTable pdfSystemInfoTable = new PdfPTable(new float[] { 35, 55 });
            pdfSystemInfoTable.HorizontalAlignment = Element.ALIGN_LEFT;
            pdfSystemInfoTable.SpacingAfter = 15;
            pdfSystemInfoTable.WidthPercentage = 30;

            // A bold copy of DefaultFont at its current size, so it reflects the 2-point reduction
            // made in CreatePrintingData.
            Font bold1Font = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            pdfSystemInfoTable.AddCell(new Phrase(string.Format("{0}: ", SR.LabSlipView_Print_CostCenter), bold1Font));
            // The cost center is read from the user management service at print time, not when the
            // data is prepared.
            pdfSystemInfoTable.AddCell(new Phrase(_umService.GetSelectedCostCenter().Name, bold1Font));

            pdfSystemInfoTable.AddCell(new Phrase(string.Format("{0}: ", SR.LabSlipView_Print_Patient), bold1Font));
            // The birth date is added only when present, giving for example "Name; First,
            // 01.02.1980 (4711)".
            pdfSystemInfoTable.AddCell(new Phrase(_Patient.Name + "; " + _Patient.FirstName +
                                                    (_Patient.BirthDayAsDateTime.HasValue ? ", " + _Patient.BirthDayAsDateTime.Value.ToString("dd.MM.yyyy") : string.Empty) + " (" + _Patient.PatientNumber + ")", bold1Font));

            pdfSystemInfoTable.AddCell(new Phrase(string.Format("{0}: ", SR.LabSlipView_Print_TimeRange), bold1Font));
            pdfSystemInfoTable.AddCell(new Phrase(string.Format(SR.LabSlipView_Print_TimeRange_Values, _From.ToString("dd.MM.yyyy"), _Until.ToString("dd.MM.yyyy")), bold1Font));

            pdfSystemInfoTable.AddCell(new Phrase(string.Format("{0}: ", SR.LabSlipView_Print_Created), bold1Font));
            // The creation date is the current day at print time.
            pdfSystemInfoTable.AddCell(new Phrase(System.DateTime.Now.ToString("dd.MM.yyyy"), bold1Font));

            document.Add(pdfSystemInfoTable);
        }

        /// <summary>
        /// Builds its own PDF tables: date columns go into consecutive tables of eight, each
        /// repeating the four fixed columns, so a wide range prints as several stacked tables.
        /// </summary>
        protected override void WriteDataTable(DataTable table)
        {
            int columnsPerPdfTable = 8;
            // Ceiling of date columns divided by eight. Example: 19 dates make 23 columns, and 19
            // / 8 = 2 with remainder 3, so 3 tables. With no date columns the count is 0 and
            // nothing is written, not even the fixed columns.
            int countTables = (table.Columns.Count - 4) / columnsPerPdfTable;
            if (((table.Columns.Count - 4) % columnsPerPdfTable) > 0)
            {
                countTables += 1;
            }

            for (int i = 0; i < countTables; i++)
            {
                int columnsOnThatPage = columnsPerPdfTable;
                // Only the last table can be partial. For 19 dates and i = 2, 4 + 24 > 23, so it
                // takes 19 % 8 = 3 columns. With an exact multiple of eight the check is equal,
                // not greater, so all eight are kept.
                if ((4 + (i * columnsPerPdfTable + columnsPerPdfTable)) > table.Columns.Count)
                {
                    columnsOnThatPage = (table.Columns.Count - 4) % columnsPerPdfTable;
                }


                // Every table has twelve columns with the same widths even when partial, so the
                // stacked tables line up, and missing date columns are padded with empty cells.
                PdfPTable pdfPTable = new PdfPTable(columnsPerPdfTable + 4);
                List<float> widths = new List<float>() { 15, 30, 15, 15 };
                for (int l = 0; l < columnsPerPdfTable; l++)
                {
                    widths.Add(15);
                }
                pdfPTable.SetWidths(widths.ToArray());
                pdfPTable.WidthPercentage = 100;
                pdfPTable.DefaultCell.BorderWidth = .5F;
                pdfPTable.DefaultCell.HorizontalAlignment = _tableDefaultCellHorizontalAlignment;
                // Write first Columns
                for (int j = 0; j < 4; j++)
                {
                    PdfPCell pdfCell = new PdfPCell(new Phrase(table.Columns[j].Caption, TableHeaderFont));
                    if (!_DontPrintColorRed)
                    {
                        pdfCell.BackgroundColor = _tableHeaderBackgroundColor;
                    }
                    pdfPTable.AddCell(pdfCell);
                }

                // Write cells for the date columns
                for (int j = i * columnsPerPdfTable; j < (i * columnsPerPdfTable + columnsOnThatPage); j++)
                {
                    PdfPCell pdfCell = new PdfPCell(new Phrase(table.Columns[4 + j].Caption, TableHeaderFont));
                    if (!_DontPrintColorRed)
                    {
                        pdfCell.BackgroundColor = _tableHeaderBackgroundColor;
                    }
                    pdfPTable.AddCell(pdfCell);
                }

                if (columnsOnThatPage < columnsPerPdfTable)
                {
                    // Cells flow left to right into the table, so without these padding header
                    // cells the first data row would shift up into the header row.
                    for (int j = columnsOnThatPage; j < columnsPerPdfTable; j++)
                    {
                        PdfPCell pdfCell = new PdfPCell(new Phrase(string.Empty, TableHeaderFont));
                        if (!_DontPrintColorRed)
                        {
                            pdfCell.BackgroundColor = _tableHeaderBackgroundColor;
                        }
                        pdfPTable.AddCell(pdfCell);
                    }
                }

                // The header row repeats whenever the table breaks across pages.
                pdfPTable.HeaderRows = 1;

                for (int k = 0; k < table.Rows.Count; k++)
                {
                    DataRow row = table.Rows[k];

                    // Fill in the first 4 cells
                    for (int l = 0; l < 4; l++)
                    {
                        if (row.ItemArray[l] != null)
                        {
                            // DBNull, left by empty reference or unit values, prints as an empty
                            // cell.
                            string cellStringValue = row.ItemArray[l] is DBNull ? string.Empty : row.ItemArray[l] as string;

                            PdfPCell pdfCell = null;
                            // if DBNull we need an empty cell to fillup the row
                            pdfCell = new PdfPCell(new Phrase(cellStringValue, TableContentFont));
                            pdfCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                            pdfCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                            pdfPTable.AddCell(pdfCell);
                        }
                    }

                    // Fill in the rest up to the maximum columns for that page
                    for (int l = i * columnsPerPdfTable; l < (i * columnsPerPdfTable + columnsOnThatPage); l++)
                    {
                        if (row.ItemArray[4 + l] != null)
                        {
                            int colNumber = 4 + l;
                            // Date cells hold strings from CreatePrintingData. The branches below
                            // format other values: integers as they are, double and decimal with
                            // two decimals, DateTime as the short date of its day, and bool as x
                            // or empty.
                            string cellStringValue = row.ItemArray[colNumber] is DBNull ? string.Empty : row.ItemArray[colNumber] as string;
                            if (cellStringValue == null && !(row.ItemArray[colNumber] is DBNull))
                            {
                                if (row.ItemArray[colNumber] is long)
                                {
                                    cellStringValue = row.ItemArray[colNumber].ToString();
                                }
                                else if (row.ItemArray[colNumber] is int)
                                {
                                    cellStringValue = row.ItemArray[colNumber].ToString();
                                }
                                else if (row.ItemArray[colNumber] is short)
                                {
                                    cellStringValue = row.ItemArray[colNumber].ToString();
                                }
                                else if (row.ItemArray[colNumber] is double)
                                {
                                    cellStringValue = string.Format("{0:0.00}", row.ItemArray[colNumber]);
                                }
                                else if (row.ItemArray[colNumber] is decimal)
                                {
                                    cellStringValue = string.Format("{0:0.00}", row.ItemArray[colNumber]);
                                }
                                else if (row.ItemArray[colNumber] is DateTime)
                                {
                                    DateTime d = (DateTime)row.ItemArray[colNumber];
                                    d = d.Date;
                                    cellStringValue = d.ToShortDateString();
                                }
                                else if (row.ItemArray[colNumber] is bool)
                                {
                                    if ((bool)row.ItemArray[colNumber])
                                    {
                                        cellStringValue = "x";
                                    }
                                    else
                                    {
                                        cellStringValue = string.Empty;
                                    }
                                }
                            }

                            PdfPCell pdfCell = null;
                            if (row.ItemArray[colNumber] is StatusImage)
                            {
                                StatusImage statusImage = (StatusImage)row.ItemArray[colNumber];
                                // A StatusImage is drawn as its picture, converted to PNG bytes
                                // and scaled to fit within its own pixel size.
                                iTextSharp.text.Image tempPicture = iTextSharp.text.Image.GetInstance(ImageBytes(statusImage.Picture));
                                tempPicture.Alignment = iTextSharp.text.Image.ALIGN_MIDDLE;
                                tempPicture.ScaleToFit(statusImage.Picture.Width, statusImage.Picture.Height);
                                Chunk chunk = new Chunk(tempPicture, tempPicture.Width / 2, 0, false);

                                pdfCell = new PdfPCell();
                                pdfCell.AddElement(chunk);
                            }
                            else
                            {
                                pdfCell = new PdfPCell(new Phrase(cellStringValue, TableContentFont));
                            }

                            if (_tableCellAlignment != null && _tableCellAlignment.Length > l)
                            {
                                pdfCell.HorizontalAlignment = _tableCellAlignment[colNumber];
                            }
                            else
                            {
                                pdfCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                            }
                            pdfCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;

                            // Pink marks text containing "(+" or "(-", which is the form
                            // CreatePrintingData gives an indicator starting with + or -, as in
                            // "12.5 mg/dl (+)". _DontPrintColorRed turns this off together with
                            // the header color.
                            if (!_DontPrintColorRed)
                            {
                                if (colNumber >= 3)
                                {
                                    if (cellStringValue.Contains("(+") || cellStringValue.Contains("(-"))
                                    {
                                        pdfCell.BackgroundColor = new iTextSharp.text.BaseColor(254, 214, 220);
                                    }
                                }
                            }

                            pdfPTable.AddCell(pdfCell);
                        }
                        else
                        {
                            pdfPTable.AddCell(new Phrase("", TableContentFont));
                        }
                    }

                    if (columnsOnThatPage < columnsPerPdfTable)
                    {
                        // Each row is padded to twelve cells so the next row starts in the first
                        // column.
                        for (int l = columnsOnThatPage; l < columnsPerPdfTable; l++)
                        {
                            PdfPCell pdfCell = new PdfPCell(new Phrase(string.Empty, TableHeaderFont));
                            pdfPTable.AddCell(pdfCell);
                        }
                    }
                }

                // Each table is added in turn, so the tables appear one below another.
                _document.Add(pdfPTable);
            }
        }
        #endregion

        #region Privates

        /// <summary>
        /// Builds a single table with one column per date and no splitting. A light gray header
        /// shows Test-Ident, Beschreibung and each date, then each finding gets a row with its full
        /// name, a description, and its values with unit and indicator, but without result
        /// descriptions or a length limit.
        /// </summary>
        private iTextSharp.text.pdf.PdfPTable SetupResults()
        {
            // Two fixed columns plus one per date, and each row below supplies exactly that many
            // cells.
            iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(2 + _Dates.Count);
            table.WidthPercentage = 100;
            table.DefaultCell.BorderWidth = 0;
            table.DefaultCell.HorizontalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_LEFT;

            iTextSharp.text.Font boldfont10 = new iTextSharp.text.Font(iTextSharp.text.Font.BOLD, 10 + _FontAdder);
            iTextSharp.text.BaseColor HEADERBGCOLOR = iTextSharp.text.BaseColor.LightGray;

            List<iTextSharp.text.pdf.PdfPCell> pCells;
            iTextSharp.text.pdf.PdfPCell pCell;

            pCells = new List<iTextSharp.text.pdf.PdfPCell>();
            pCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Test-Ident", boldfont10));
            pCell.BackgroundColor = HEADERBGCOLOR;
            pCells.Add(pCell);
            pCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Beschreibung", boldfont10));
            pCell.BackgroundColor = HEADERBGCOLOR;
            pCells.Add(pCell);

            foreach (DateTime dt in _Dates)
            {
                pCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dt.ToString("dd.MM.yyyy"), boldfont10));
                pCell.BackgroundColor = HEADERBGCOLOR;
                pCells.Add(pCell);
            }

            iTextSharp.text.pdf.PdfPRow tableRow = new iTextSharp.text.pdf.PdfPRow(pCells.ToArray());
            table.Rows.Add(tableRow);

            iTextSharp.text.Font normalfont10 = new iTextSharp.text.Font(iTextSharp.text.Font.BOLD, 10 + _FontAdder);
            foreach (string findingname in _SortedList.Keys)
            {
                List<PdfPCell> pCellRow = new List<PdfPCell>();
                pCellRow.Add(new PdfPCell(new Phrase(findingname, normalfont10)));
                pCellRow.Add(new PdfPCell(new Phrase(string.Empty, normalfont10)));

                bool isFirst = false;
                // Walks dates rather than the finding's own dates, so dates without a result still
                // get an empty cell and the columns stay aligned.
                foreach (DateTime dt in _Dates)
                {
                    if (_SortedList[findingname].ContainsKey(dt))
                    {
                        var index = _Dates.FindIndex(p => p.Equals(dt));
                        var result = _SortedList[findingname][dt];
                        if (!isFirst)
                        {
                            // The description cell is replaced at each date found, leaving the
                            // latest one's text.
                            pCellRow[1] = new PdfPCell(new Phrase(result.Value.Testdescription, normalfont10));
                        }
                        string valuestring = result.Value.ResultValue + " " + result.Value.UnitOfMeasure;
                        if (!string.IsNullOrEmpty(result.Value.BoundaryValueIndicator))
                        {
                            valuestring = valuestring + " (" + result.Value.BoundaryValueIndicator + ")";
                        }
                        pCellRow.Add(new PdfPCell(new Phrase(valuestring, normalfont10)));
                    }
                    else
                    {
                        pCellRow.Add(new PdfPCell(new Phrase(string.Empty, normalfont10)));
                    }
                }

                tableRow = new iTextSharp.text.pdf.PdfPRow(pCellRow.ToArray());
                table.Rows.Add(tableRow);
            }
            
            // Leaves 20 points of space after the table.
            table.SpacingAfter = 20;

            return table;
        }

        #endregion

        #region Privates and Localized Members

        /// <summary>
        /// Resolved through ServiceManager when the instance is created; used only for the cost
        /// center in the summary block.
        /// </summary>
        Dorrezo.Evlerio.Client.Services.IUserManagementService _umService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();

        private string _PatInfo = string.Empty;

        private Patient _Patient;

        /// <summary>
        /// Keyed by finding name with a six-character prefix, then by result date in ascending
        /// order. Only the Result half of each pair is read.
        /// </summary>
        private SortedList<string, SortedList<DateTime, KeyValuePair<Finding, Result>>> _SortedList;

        /// <summary>
        /// The order of this list sets the order of the date columns in every table.
        /// </summary>
        private List<DateTime> _Dates;

        /// <summary>
        /// Added to the 10-point size of the fonts in SetupResults.
        /// </summary>
        private float _FontAdder = 0f;

        private DateTime _From;
        private DateTime _Until;

        /// <summary>
        /// When true, header cells and cells with a + or - indicator get no background color.
        /// </summary>
        private bool _DontPrintColorRed;


        #endregion
        /// <summary>The image as PNG data, the form the PDF library reads images in.</summary>
        private static byte[] ImageBytes(System.Drawing.Image image)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
