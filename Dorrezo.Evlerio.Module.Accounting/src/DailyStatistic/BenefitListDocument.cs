/*
 * Turns a DataTable of benefit rows for one cost center and care provider into a printable,
 * landscape benefit list with a status icon, patient data, fees and a fee total. InitializeData
 * converts each row into an item, looks each row's Id up through the patient management service
 * (once per Id), formats the fee and adds it to the running total. The printing overrides share
 * the base class's elementsListToPrint, elementsToPrintIndex and currentPageNumber.
 * InitPrintingContent adds one row of cells per item. OnPrintPage inserts header rows at the
 * current index, prints rows until the page is full, and inserts a footer that carries the total
 * only on the last page.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// The attribute hides the class from the designer toolbox. The public constructor loads data
    /// at once. After the internal constructor, InitializeData must be called before printing, or
    /// OnBeginPrint throws.
    /// </summary>
    [ToolboxItem(false)]
    public class BenefitListDocument : PdfTextPrintDocument
    {
        #region CostCenter and CareProvider print representation
        /// <summary>
        /// Holds the item rows together with the header values and the fee total shown in the
        /// footer.
        /// </summary>
        private class PrintData : List<PrintDataItem>
        {
            internal string CostCenterName;
            internal string CareProviderName;
            internal DateTime CreationDate;
            /// <summary>
            /// Sums the parsed fee of each item; a fee that does not parse adds 0.
            /// </summary>
            internal decimal CareProviderAccountingTotal = 0;
            internal PrintData(string costCenterName, string careProviderName)
            {
                this.CostCenterName = costCenterName;
                this.CareProviderName = careProviderName;
                // Taken when the object is created, so the header date is the load date, not the
                // print date.
                this.CreationDate = DateTime.Now;
            }
        }

        private class PrintDataItem
        {
            internal string Id;
            /// <summary>
            /// True when the source Status text is empty; it selects the green check mark image,
            /// otherwise the exclamation mark.
            /// </summary>
            internal bool Status;
            internal string Name;
            internal string FirstName;
            internal string Birthdate;
            internal string InsuranceNumber;
            internal string ScheinCreated;
            internal string Schein;
            internal string BenefitDate;
            internal string Benefit;
            /// <summary>
            /// Holds the fee text with two decimals when it parses, otherwise the raw column text.
            /// </summary>
            internal string Fee;
            /// <summary>
            /// Printed as "X" when true and "-" when false.
            /// </summary>
            internal bool OpenPosition;
        }

        /// <summary>
        /// RelWidth is a percentage of the page margin width; InitPrintingContent turns it into
        /// AbsWidth in page units.
        /// </summary>
        private class ColumnStyle
        {
            internal string HeaderText;
            internal float RelWidth;
            internal int AbsWidth;
            /// <summary>
            /// Rejects a null header and a width of zero or less, so every column gets a positive
            /// share.
            /// </summary>
            internal ColumnStyle(string headerText, float relWidth)
            {
                if (headerText == null)
                {
                    throw new ArgumentNullException("headerText");
                }
                else if (relWidth <= 0.0F)
                {
                    throw new ArgumentOutOfRangeException("relWidth");
                }
                this.HeaderText = headerText;
                this.RelWidth = relWidth;
            }
        }
        #endregion

        /// <summary>
        /// Created by the first data row; it stays null for an empty table, which makes
        /// OnBeginPrint throw.
        /// </summary>
        private PrintData _PrintData;
        /// <summary>
        /// Keys are looked up by name when rows and header cells are built. The "Status" width is
        /// also used for the indent cell in front of header rows.
        /// </summary>
        private Dictionary<string, ColumnStyle> _ColumnStyles;
        /// <summary>
        /// Resolved when the object is created; the PatientManagementService property can replace
        /// it before InitializeData runs.
        /// </summary>
        private IPatientManagementService _PatientService = (IPatientManagementService)ServiceManager
            .GetService<IPatientManagementService>();


        internal BenefitListDocument()
            : base()
        {
        }

        public BenefitListDocument(string costCenterName, string careProviderName, DataTable data)
        {
            InitializeData(costCenterName, careProviderName, data);
        }


        /// <summary>
        /// A second call does not reset _PrintData, so its rows and fees are appended, and the
        /// first call's names and date are kept.
        /// </summary>
        internal void InitializeData(string costCenterName, string careProviderName, DataTable data)
        {
            Guard.ArgumentNotNullOrEmptyString(costCenterName, "costCenterName");
            Guard.ArgumentNotNullOrEmptyString(careProviderName, "careProviderName");
            Guard.ArgumentNotNull(data, "data");

            // The twelve relative widths sum to 100 (5+4+10+9+10+11+10+10+11+8+6+6), so the
            // columns fill the full margin width.
            _ColumnStyles = new Dictionary<string, ColumnStyle>();
            _ColumnStyles["Status"] = new ColumnStyle(SR.PrintColumnHeader_Status, 5.0F);
            _ColumnStyles["Id"] = new ColumnStyle(SR.PrintColumnHeader_Id, 4.0F);
            _ColumnStyles["Name"] = new ColumnStyle(SR.PrintColumnHeader_Name, 10.0F);
            _ColumnStyles["FirstName"] = new ColumnStyle(SR.PrintColumnHeader_FirstName, 9.0F);
            _ColumnStyles["BirthDate"] = new ColumnStyle(SR.PrintColumnHeader_Birthdate, 10.0F);
            _ColumnStyles["InsuranceNumber"] = new ColumnStyle(SR.PrintColumnHeader_InsuranceNumber, 11.0F);
            _ColumnStyles["ScheinCreated"] = new ColumnStyle(SR.PrintColumnHeader_ScheinCreated, 10.0F);
            _ColumnStyles["Schein"] = new ColumnStyle(SR.PrintColumnHeader_Schein, 10.0F);
            _ColumnStyles["BenefitDate"] = new ColumnStyle(SR.PrintColumnHeader_LeisungsDatum, 11.0F);
            _ColumnStyles["Benefit"] = new ColumnStyle(SR.PrintColumnHeader_Leisung, 8.0F);
            _ColumnStyles["Fee"] = new ColumnStyle(SR.PrintColumnHeader_Fee, 6.0F);
            _ColumnStyles["OpenPositions"] = new ColumnStyle(SR.PrintColumnHeader_OpenPositions, 6.0F);

            // Caches patients by row Id, so three rows for the same Id cause one GetPatientByID
            // call.
            SortedList<long, Patient> patients = new SortedList<long, Patient>();
            foreach (DataRow row in data.Rows)
            {
                if (_PrintData == null)
                    _PrintData = new PrintData(costCenterName, careProviderName);

                PrintDataItem item = new PrintDataItem();
                // Status must hold a string; a DBNull value fails the cast.
                item.Status = ((string)row["Status"]).Length > 0 ? false : true;
                // Id is parsed through its text form; a non-numeric value throws FormatException.
                long rowId = long.Parse(row["Id"].ToString());
                long id;
                if (patients.ContainsKey(rowId))
                {
                    // The printed Id is the patient's PatientNumber, not the row Id.
                    id = patients[rowId].PatientNumber;
                }
                else
                {
                    Patient patient = this.PatientManagementService.GetPatientByID(rowId);
                    id = patient.PatientNumber;
                    patients.Add(rowId, patient);
                }
                item.Id = id.ToString();
                item.Name = row["Name"].ToString();
                item.FirstName = row["FirstName"].ToString();
                string birthDate = row["BirthDate"].ToString();
                // DBNull.ToString() yields an empty string, so both a missing and an empty birth
                // date fall back to the patient's stored birth date with dots.
                if (string.IsNullOrEmpty(birthDate))
                {
                    birthDate = ConvertUtil.FormatDateWithDots(patients[rowId].BirthDate);
                }
                item.Birthdate = birthDate;
                item.InsuranceNumber = row["InsuranceNumber"].ToString();
                item.ScheinCreated = row["ScheinCreated"].ToString();
                item.Schein = row["Schein"].ToString();
                item.BenefitDate = row["BenefitDate"].ToString();
                item.Benefit = row["Benefit"].ToString();
                decimal fee;
                // A parsable fee is reformatted with two decimals in the current culture, so a Fee
                // of 7 prints as 7.00.
                if (decimal.TryParse(row["Fee"].ToString(), out fee))
                {
                    item.Fee = fee.ToString("0.00");
                }
                else
                {
                    // A fee that does not parse is printed as is.
                    item.Fee = row["Fee"].ToString();
                }
                // OpenPositions must be the text "True" or "False" (case-insensitive); any other
                // value or DBNull throws.
                item.OpenPosition = bool.Parse((string)row["OpenPositions"]);

                // Parses the formatted text again; on failure TryParse sets fee to 0, so a
                // non-numeric fee adds nothing to the total.
                decimal.TryParse(item.Fee, out fee);
                _PrintData.CareProviderAccountingTotal += fee;
                _PrintData.Add(item);
            }
        }

        #region PrintDocument Overrides
        /// <summary>
        /// Refuses to print without data, forces landscape and turns PDF output off before the base
        /// setup runs.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            if (_PrintData == null)
            {
                throw new InvalidOperationException("nothing to print");
            }
            this.DefaultPageSettings.Landscape = true;
            this.enablePdfPrint = false;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            // The header rows are inserted at the current index before InitPrintingPositions, so
            // they receive positions together with the data rows.
            AddHeader(e);
            base.InitPrintingPositions(e);
            //
            // Correction of the actual data starting position, because of dynamic header rows
            //
            PrintElement firstDataElement = elementsListToPrint[elementsToPrintIndex][0];
            // The row at the current index is the header logo row just inserted. Its offset from
            // the top margin is removed from every row, so the page starts at the margin. For
            // example, a Y of 140 with a margin top of 100 moves all rows up by 40.
            int downShift = firstDataElement.TextBounds.Y - e.MarginBounds.Y;
            foreach (var row in this.elementsListToPrint)
            {
                foreach (var element in row)
                {
                    element.TextBounds = new Rectangle
                        (element.TextBounds.X, element.TextBounds.Y - downShift, element.TextBounds.Width, element.TextBounds.Height);
                }
            }
            //
            // End of adjustment
            //
            bool outOfPageCheck = false;
            bool firstPageEndFound = false;
            // Prints whole rows from the current index. The loop ends when a row would overflow,
            // or right after the footer has been printed.
            for (; elementsToPrintIndex < elementsListToPrint.Count && !outOfPageCheck; elementsToPrintIndex++)
            {
                PdfContentByte cb = null;
                ColumnText ct = null;
                if (enablePdfPrint)
                {
                    cb = pdfWriter.DirectContent;
                    ct = new ColumnText(cb);
                }
                foreach (PrintElement element in elementsListToPrint[elementsToPrintIndex])
                {
                    if (!firstPageEndFound)
                    {
                        // Keeps 100 units above the bottom margin free for the footer. With a
                        // margin Y of 50 and a Height of 700 the limit is 650, so a row ending at
                        // 660 ends the page and requests another one.
                        if (element.TextBounds.Y + element.TextBounds.Height > e.MarginBounds.Height + e.MarginBounds.Y - 100)
                        {
                            e.HasMorePages = true;
                            outOfPageCheck = true;
                            break;
                        }
                    }
                }
                // A row is printed only if none of its cells crossed the limit. The footer row
                // skips the check because firstPageEndFound is set.
                if (!outOfPageCheck)
                {
                    foreach (PrintElement element in elementsListToPrint[elementsToPrintIndex])
                    {
                        PrintPrintElement(element, cb, ct, e);
                    }
                }
                // After the footer row has been printed, the loop is ended. The for-increment then
                // points at the first row that did not fit, so the next page starts there.
                if (firstPageEndFound)
                {
                    firstPageEndFound = false;
                    outOfPageCheck = true;
                }
                else if (elementsToPrintIndex + 1 >= elementsListToPrint.Count || (outOfPageCheck && e.HasMorePages))
                {
                    firstPageEndFound = true;
                    outOfPageCheck = false;
                    AddFooter(e);
                    elementsToPrintIndex--;
                }
            }
            // Incremented after AddFooter has read it, so the footer shows this page's number.
            currentPageNumber++;
        }
        #endregion

        protected override void InitPrintingContent(PrintPageEventArgs e)
        {
            base.InitPrintingContent(e);
            foreach (ColumnStyle style in this._ColumnStyles.Values)
            {
                // Example: a margin width of 1000 and a RelWidth of 10 give an AbsWidth of 100.
                // The (int) cast truncates any fraction.
                style.AbsWidth = (int)(e.MarginBounds.Width * style.RelWidth / 100.0F);
            }
            foreach (PrintDataItem dataItem in this._PrintData)
            {
                List<PrintElement> elements = new List<PrintElement>(this._ColumnStyles.Count);
                Image scheinStateImg = dataItem.Status ? ScheinStateImage.GreenCheckMark : ScheinStateImage.ExclamationMark;
                // The bitmap is as wide as the Status column and 10 taller than the icon. A 16×16
                // icon in a 50-wide column is drawn at (17, 5) on a white background.
                Bitmap bmp = new Bitmap(_ColumnStyles["Status"].AbsWidth, scheinStateImg.Height + 10);
                using (Graphics gfx = Graphics.FromImage(bmp))
                using (Region region = new Region(new Rectangle(0, 0, bmp.Width, bmp.Height)))
                {
                    gfx.FillRegion(Brushes.White, region);
                    gfx.DrawImageUnscaled(scheinStateImg,
                        (bmp.Width - scheinStateImg.Width) / 2,
                        (bmp.Height - scheinStateImg.Height) / 2);
                }
                PrintElement statusElement = new PrintElement(bmp, true, _ColumnStyles["Status"].AbsWidth, StringAlignment.Near);
                statusElement.StringFormat.LineAlignment = StringAlignment.Center;
                elements.Add(statusElement);
                // The cells are added in the same order as the header columns, one per
                // ColumnStyle, each with the width computed above.
                elements.Add(new PrintElement(dataItem.Id, printFontArial10, _ColumnStyles["Id"].AbsWidth, StringAlignment.Center));
                elements.Add(new PrintElement(dataItem.Name, printFontArial10, _ColumnStyles["Name"].AbsWidth, StringAlignment.Near));
                elements.Add(new PrintElement(dataItem.FirstName, printFontArial10, _ColumnStyles["FirstName"].AbsWidth, StringAlignment.Near));
                elements.Add(new PrintElement(dataItem.Birthdate, printFontArial10, _ColumnStyles["BirthDate"].AbsWidth, StringAlignment.Far));
                elements.Add(new PrintElement(dataItem.InsuranceNumber, printFontArial10, _ColumnStyles["InsuranceNumber"].AbsWidth, StringAlignment.Near));
                elements.Add(new PrintElement(dataItem.ScheinCreated, printFontArial10, _ColumnStyles["ScheinCreated"].AbsWidth, StringAlignment.Near));
                elements.Add(new PrintElement(dataItem.Schein, printFontArial10, _ColumnStyles["Schein"].AbsWidth, StringAlignment.Near));
                elements.Add(new PrintElement(dataItem.BenefitDate, printFontArial10, _ColumnStyles["BenefitDate"].AbsWidth, StringAlignment.Near));
                elements.Add(new PrintElement(dataItem.Benefit, printFontArial10, _ColumnStyles["Benefit"].AbsWidth, StringAlignment.Near));
                elements.Add(new PrintElement(dataItem.Fee, printFontArial10, _ColumnStyles["Fee"].AbsWidth, StringAlignment.Far));
                elements.Add(new PrintElement(dataItem.OpenPosition ? "X" : "-", printFontArial10, _ColumnStyles["OpenPositions"].AbsWidth, StringAlignment.Center));
                foreach (PrintElement element in elements)
                {
                    element.PrintBorder = true;
                }
                // One list of cells per item; it is later printed as one table row.
                elementsListToPrint.Add(elements);
            }
        }

        #region Helper methods
        /// <summary>
        /// Builds the cost center, care provider and date rows plus the column header row, then
        /// inserts them with the title and logo at the current index.
        /// </summary>
        private void AddHeader(PrintPageEventArgs e)
        {
            List<List<PrintElement>> rows = new List<List<PrintElement>>();

            PrintElement leftHeaderElement = new PrintElement(
                string.Format("{0}:      ", SR.BenefitListDocument_CostCenter),
                printFontArial11Bold,
                0);
            PrintElement rightHeaderElement = new PrintElement(_PrintData.CostCenterName,
                printFontArial11Bold,
                0);
            rows.Add(new List<PrintElement>(new PrintElement[] { leftHeaderElement, rightHeaderElement }));

            leftHeaderElement = new PrintElement(
                string.Format("{0}:      ", SR.BenefitListDocument_CareProvider),
                printFontArial11Bold,
                0);
            rightHeaderElement = new PrintElement(_PrintData.CareProviderName,
                printFontArial11Bold,
                0);
            rows.Add(new List<PrintElement>(new PrintElement[] { leftHeaderElement, rightHeaderElement }));

            leftHeaderElement = new PrintElement(
                string.Format("{0}:      ", SR.BenefitListDocument_Date),
                printFontArial10Bold,
                0);
            rightHeaderElement = new PrintElement(_PrintData.CreationDate.ToString("dd.MM.yyyy"),
                printFontArial10Bold,
                0);
            rows.Add(new List<PrintElement>(new PrintElement[] { leftHeaderElement, rightHeaderElement }));

            int maxLeftElementWidth = 0;
            int maxRightElementWidth = 0;
            foreach (List<PrintElement> row in rows)
            {
                // MeasureString returns a float that the cast truncates; adding 1 keeps the
                // measured text from being cut off.
                int width = (int)e.Graphics.MeasureString(row[0].Text ?? string.Empty, row[0].Font).Width;
                ++width;
                if (maxLeftElementWidth < width)
                    maxLeftElementWidth = width;
                width = (int)e.Graphics.MeasureString(row[1].Text ?? string.Empty, row[1].Font).Width;
                ++width;
                if (maxRightElementWidth < width)
                    maxRightElementWidth = width;
            }
            // Every label cell gets the widest label width, and every value cell the widest value
            // width, so the three rows line up as two columns.
            foreach (List<PrintElement> row in rows)
            {
                row[0].MaxWidth = maxLeftElementWidth;
                row[1].MaxWidth = maxRightElementWidth;
            }
            foreach (List<PrintElement> row in rows)
            {
                foreach (PrintElement el in row)
                {
                    el.PrintBorder = true;
                }
            }

            base.AddBlankLine(rows, 1, 0, e);
            base.AddBlankLine(rows, 2, e);

            //Generate PatientList
            List<PrintElement> headerRow = new List<PrintElement>(_ColumnStyles.Count);

            foreach (ColumnStyle style in this._ColumnStyles.Values)
            {
                PrintElement element = new PrintElement(style.HeaderText, printFontArial10, style.AbsWidth);
                // Gives header cells a grey background to set them apart from the data rows.
                element.BackColor = Color.FromArgb(191, 191, 191);
                element.PrintBorder = true;
                headerRow.Add(element);
            }
            rows.Add(headerRow);

            // An empty cell as wide as the Status column. The same instance indents rows 1 to 3
            // and the title row so they line up with the data columns.
            PrintElement element0 = new PrintElement(string.Empty, printFontArial10Bold, _ColumnStyles["Status"].AbsWidth);
            rows[1].Insert(0, element0);
            rows[2].Insert(0, element0);
            rows[3].Insert(0, element0);
            // Each insert at the same index pushes the earlier ones down, so the page reads logo,
            // title, then the rows built above.
            elementsListToPrint.InsertRange(elementsToPrintIndex, rows);
            elementsListToPrint.Insert(elementsToPrintIndex, new List<PrintElement>(new PrintElement[]
                {
                    element0,
                    new PrintElement(SR.BenefitListDocument_Title, printFontArial16, e.MarginBounds.Width),
                }));
            //header image            
            elementsListToPrint.Insert(elementsToPrintIndex, new List<PrintElement>(new PrintElement[] {
                    new PrintElement(SR.ShippingProtocolLogo1, true, e.MarginBounds.Width, StringAlignment.Far)
                }));
            base.AddBlankLine(elementsListToPrint, 1, elementsToPrintIndex, e);
        }

        /// <summary>
        /// Builds footer cells with absolute positions above the bottom margin. The title and page
        /// number appear on every page; the accounting labels and total appear only when no page
        /// follows.
        /// </summary>
        private void AddFooter(PrintPageEventArgs e)
        {
            List<PrintElement> elements = new List<PrintElement>();

            Font printFontArial10Bold = new Font(this.printFontArial10, FontStyle.Bold);
            PrintElement leftLabel = new PrintElement(SR.BenefitListDocument_AccountingFooterText, printFontArial10Bold,
                e.MarginBounds.Width, StringAlignment.Near);
            Font printFontArial10Italic = new Font(this.printFontArial10, FontStyle.Italic);
            PrintElement rightLabel = new PrintElement(SR.BenefitListDocument_AccountingFooterInfoText, printFontArial10Italic,
                e.MarginBounds.Width, StringAlignment.Near);
            Font printFontArial10Total = new Font(this.printFontArial10, FontStyle.Bold);
            // Example: a total of 1234.5 prints as "1234.50 €".
            PrintElement footerLabel = new PrintElement(string.Format("{0} €", _PrintData.CareProviderAccountingTotal.ToString("0.00")),
                printFontArial10Total, e.MarginBounds.Width, StringAlignment.Near);
            PrintElement pageNumberLabel = new PrintElement(string.Format("{0} {1}", SR.BenefitListDocument_Page, currentPageNumber),
                printFontArial10, e.MarginBounds.Width, StringAlignment.Near);
            PrintElement topLabel = new PrintElement(SR.BenefitListDocument_Title, printFontArial10,
                e.MarginBounds.Width + e.MarginBounds.X, StringAlignment.Near);

            SizeF leftSize = e.Graphics.MeasureString(leftLabel.Text, printFontArial10Bold, e.MarginBounds.Width);
            SizeF rightSize = e.Graphics.MeasureString(rightLabel.Text, printFontArial10Italic, e.MarginBounds.Width);
            SizeF footerLabelSize = e.Graphics.MeasureString(footerLabel.Text, printFontArial10Total, e.MarginBounds.Width);
            SizeF pageNumberSize = e.Graphics.MeasureString(pageNumberLabel.Text, pageNumberLabel.Font, e.MarginBounds.Width);

            int padBottom = 20;
            int summeOffset = 50;
            // The label block ends 50 units plus the total's width left of the margin width. With
            // a width of 1000, a label width of 200 and a total width of 80, X is 670.
            leftLabel.TextBounds = new Rectangle((e.MarginBounds.Width - (int)leftSize.Width - (int)footerLabelSize.Width) - summeOffset,
                e.MarginBounds.Bottom - (int)leftSize.Height - (int)rightSize.Height - padBottom,
                e.MarginBounds.Width - (int)footerLabelSize.Width, e.MarginBounds.Bottom);
            // Placed one label height lower than the left label, so the info text sits right below
            // it, 20 units above the bottom margin.
            rightLabel.TextBounds = new Rectangle(leftLabel.TextBounds.X, e.MarginBounds.Bottom - (int)leftSize.Height - padBottom,
                e.MarginBounds.Width - (int)footerLabelSize.Width, e.MarginBounds.Bottom);
            // The total follows the label on the same line.
            footerLabel.TextBounds = new Rectangle(leftLabel.TextBounds.X + (int)leftSize.Width, leftLabel.TextBounds.Y,
                e.MarginBounds.Width - (int)footerLabelSize.Width, e.MarginBounds.Bottom);
            topLabel.TextBounds = new Rectangle(e.MarginBounds.X, e.MarginBounds.Bottom - (int)pageNumberSize.Height,
                e.MarginBounds.Width, e.MarginBounds.Bottom);
            // Aligns the page number with the right margin edge; the title sits at the left on the
            // same baseline.
            pageNumberLabel.TextBounds = new Rectangle(
                e.MarginBounds.Width - (int)pageNumberSize.Width + e.MarginBounds.X,
                e.MarginBounds.Bottom - (int)pageNumberSize.Height,
                e.MarginBounds.Width,
                e.MarginBounds.Bottom);

            elements.Add(topLabel);
            elements.Add(pageNumberLabel);
            // OnPrintPage sets HasMorePages before calling this method on overflow, so only the
            // last page gets the total.
            if (!e.HasMorePages)
            {
                elements.Add(leftLabel);
                elements.Add(rightLabel);
                elements.Add(footerLabel);
                Point upperLeft = new Point(footerLabel.TextBounds.X, footerLabel.TextBounds.Y + (int)footerLabelSize.Height);
                Point upperRight = new Point(upperLeft.X + (int)footerLabelSize.Width, upperLeft.Y);
                // The two lines, 3 units apart, are drawn straight onto the page graphics under
                // the total as a double underline rather than added as cells.
                e.Graphics.DrawLine(Pens.Black, upperLeft, upperRight);
                e.Graphics.DrawLine(Pens.Black, upperLeft.X, upperLeft.Y + 3, upperRight.X, upperRight.Y + 3);
            }
            // Inserted at the current index so that OnPrintPage's next iteration prints this row.
            elementsListToPrint.Insert(elementsToPrintIndex, elements);
        }
        #endregion

        #region Additional Properties
        /// <summary>
        /// Each patient lookup in InitializeData goes through this property, so a replacement must
        /// be set before InitializeData is called.
        /// </summary>
        internal IPatientManagementService PatientManagementService
        {
            get { return this._PatientService; }
            set { this._PatientService = value; }
        }
        #endregion
    }
}
