/*
 * Turns a plan container into a landscape A4 PDF list built on the ListDocument base. The
 * constructor taking a container fills the base's Table once, with one row per dated plan inside
 * the requested range; Print then hands the base a fresh MarcumarPlanDocumentEventHandler that
 * draws the page header and the first-page address block. The table is fixed at construction,
 * while PatientAddress, CostCenterStamp and FontAdder are copied into the handler only when Print
 * runs, so they must be set before printing. The footer carries the title with the print date; the
 * header, pre-content and post-content hooks do nothing.
 */
using System;
using System.Data;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Dorrezo.Common.Print;
using Dorrezo.Common.Resources;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    public class MarcumarPlanDocument : ListDocument
    {
        #region Fields

        /// <summary>
        /// Points added to the 10-point size of the table header, table content and default fonts;
        /// 0 keeps 10 point.
        /// </summary>
        private float _FontAdder = 0.0f;
        private PatientAddress _PatientAddress = new PatientAddress();
        /// <summary>
        /// Lines printed one per row in the right-hand cell of the first-page address block.
        /// </summary>
        private String[] _CostCenterStamp;
        private MarcumarPlanContainer _Container;
        /// <summary>
        /// Inclusive date range for the printed rows, also shown as the period on the first page.
        /// </summary>
        private DateTime _From;
        private DateTime _Until;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets only the page format and builds no table; the container constructor chains to it
        /// first.
        /// </summary>
        public MarcumarPlanDocument() 
            : base()
        {
            this.SetupPage();
        }

        public MarcumarPlanDocument(MarcumarPlanContainer container, DateTime from, DateTime until)
            : this()
        {
            // The container and its Data must not be null, because SetupTable reads Data right
            // away; later changes to the plans do not reach the rows already built.
            _Container = container;
            _From = from;
            _Until = until;
            this.SetupTable();
        }
        #endregion

        #region Properties

        #region CostCenterStamp
        public String[] CostCenterStamp
        {
            get { return _CostCenterStamp; }
            set { _CostCenterStamp = value; }
        }
        #endregion

        #region FontAdder
        public float FontAdder
        {
            get
            {
                return _FontAdder;
            }
            set
            {
                // A new value resizes the three fonts at once to 10 plus the value, e.g. 2 gives
                // 12 point; the page handler receives the value only at Print and uses 12 plus it
                // for titles.
                if (value != _FontAdder)
                {
                    _FontAdder = value;
                    this.TableHeaderFont.Size = 10 + _FontAdder;
                    this.TableContentFont.Size = 10 + _FontAdder;
                    this.DefaultFont.Size = 10 + _FontAdder;
                }
            }
        } 
        #endregion

        #region PatientAddress
        public PatientAddress PatientAddress
        {
            get
            {
                return _PatientAddress;
            }
            set
            {
                _PatientAddress = value;
            }
        } 
        #endregion

        #endregion

        #region Methods

        #region Print
        public override byte[] Print()
        {
            // Both overloads register a new handler just before delegating, so every print uses
            // the current address, stamp, font adder and a fresh creation time.
            this.RegisterPageEventHandler();
            return base.Print();
        }
        public override byte[] Print(out int numberOfPages)
        {
            this.RegisterPageEventHandler();
            return base.Print(out numberOfPages);
        }
        #endregion

        #region PrintFooter
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // The date is taken at print time and formatted dd.MM.yyyy into the SR.MAP_FromDate
            // pattern; the true argument makes the footer numbered, adding the page number after
            // the title.
            string printDateString = string.Format(SR.MAP_FromDate, DateTime.Now.ToString("dd.MM.yyyy"));
            string title = string.Format("{0} {1}", SR.MAP_Title, printDateString);
            HeaderFooter footer = new HeaderFooter(new Phrase(title), true);
            footer.Alignment = Element.ALIGN_RIGHT;
            footer.BorderWidth = 0;
            document.Footer = footer;
        }
        #endregion

        #region PrintHeader
        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
            // nothing to do here
            return;
        }
        #endregion

        #region PrintPostContent
        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
            // nothing to do here
            return;
        }
        #endregion

        #region PrintPreliminaryContent
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            // nothing to do here
            return;
        }
        #endregion

        #region RegisterPageEventHandler
        private void RegisterPageEventHandler()
        {
            MarcumarPlanDocumentEventHandler pageEventHandler;            
            pageEventHandler = new MarcumarPlanDocumentEventHandler(this.PatientAddress);
            pageEventHandler.CostCenterTimeStamp = CostCenterStamp;
            pageEventHandler.FontAdder = this.FontAdder;
            // Set here, so the header and first-page dates show when Print was called, not when
            // the document was constructed.
            pageEventHandler.CreationTime = DateTime.Now;
            pageEventHandler.From = _From;
            pageEventHandler.Until = _Until;
            this._PageEventHandler = pageEventHandler;
        }
        #endregion

        #region SetupPage
        private void SetupPage()
        {
            // Rotated A4 gives landscape pages for the twelve columns.
            this.PageSize = iTextSharp.text.PageSize.A4.Rotate();
            HeaderFooterOnFirstPage = true;
        }
        #endregion

        #region SetupTable
        private void SetupTable()
        {
            // Twelve relative widths matching the columns added below in the same order: date 15,
            // Quick, INR, the seven weekdays and sum 10 each, notes 25; adding or removing a
            // column means changing this array and the alignments too.
            this.TableColumnWidths = new float[] {15,10,10,10,10,10,10,10,10,10,10,25};
            this.TableHeaderFont.Size = 10 + _FontAdder;
            this.TableContentFont.Size = 10 + _FontAdder;
            this.DefaultFont.Size = 10 + _FontAdder;
            // Date and notes are left-aligned and the ten numeric columns right-aligned, again in
            // column order.
            this.TableCellAlignment = new int[] {
                Convert.ToInt32(Element.ALIGN_LEFT),
                Convert.ToInt32(Element.ALIGN_RIGHT),
                Convert.ToInt32(Element.ALIGN_RIGHT),
                Convert.ToInt32(Element.ALIGN_RIGHT),
                Convert.ToInt32(Element.ALIGN_RIGHT),
                Convert.ToInt32(Element.ALIGN_RIGHT),
                Convert.ToInt32(Element.ALIGN_RIGHT),
                Convert.ToInt32(Element.ALIGN_RIGHT),
                Convert.ToInt32(Element.ALIGN_RIGHT),
                Convert.ToInt32(Element.ALIGN_RIGHT),
                Convert.ToInt32(Element.ALIGN_RIGHT),
                Convert.ToInt32(Element.ALIGN_LEFT)
                };
            DataTable table = new DataTable();

            DataColumn col;
            col = new DataColumn("date");
            col.Caption = SR.MAP_Date;
            table.Columns.Add(col);

            col = new DataColumn("quick");
            col.Caption = SR.MAP_Quick;
            table.Columns.Add(col);

            col = new DataColumn("inr");
            col.Caption = SR.MAP_INR;
            table.Columns.Add(col);

            col = new DataColumn("monday");
            col.Caption = SR.MAP_Monday;
            table.Columns.Add(col);

            col = new DataColumn("tuesday");
            col.Caption = SR.MAP_Tuesday;
            table.Columns.Add(col);

            col = new DataColumn("wednesday");
            col.Caption = SR.MAP_Wednesday;
            table.Columns.Add(col);

            col = new DataColumn("thursday");
            col.Caption = SR.MAP_Thursday;
            table.Columns.Add(col);

            col = new DataColumn("friday");
            col.Caption = SR.MAP_Friday;
            table.Columns.Add(col);

            col = new DataColumn("saturday");
            col.Caption = SR.MAP_Saturday;
            table.Columns.Add(col);

            col = new DataColumn("sunday");
            col.Caption = SR.MAP_Sunday;
            table.Columns.Add(col);

            col = new DataColumn("sum");
            col.Caption = SR.MAP_Sum;
            table.Columns.Add(col);

            col = new DataColumn("notes");
            col.Caption = SR.MAP_Notes;
            table.Columns.Add(col);

            foreach (MarcumarPlan plan in _Container.Data)
            {
                // A plan is printed only when it has a date and that date lies from _From to the
                // end of the _Until day; _Until is extended to 23:59:59 of its day, so e.g. a
                // range ending on the 31st keeps rows of the 31st and drops those of the next day.
                if (plan.RowDate.Date != DateTime.MinValue && 
                    plan.RowDate.Date >= _From && plan.RowDate.Date <= _Until.AddHours(23).AddMinutes(59).AddSeconds(59))
                {
                    DataRow row = table.NewRow();
                    row["date"] = plan.RowDate.Date.ToString("dd.MM.yyyy");

                    // Quick and INR appear only when positive, so a 0 leaves the cell blank;
                    // weekdays are left blank only when null, so a stored 0 prints as 0.
                    if (plan.Quick > 0)
                    {
                        row["quick"] = plan.Quick;
                    }
                    if (plan.INR > 0)
                    {
                        row["inr"] = plan.INR;
                    }
                    if (plan.Monday.HasValue)
                    {
                        row["monday"] = plan.Monday.Value;
                    }
                    if (plan.Tuesday.HasValue)
                    {
                        row["tuesday"] = plan.Tuesday.Value;
                    }
                    if (plan.Wednesday.HasValue)
                    {
                        row["wednesday"] = plan.Wednesday.Value;
                    }
                    if (plan.Thursday.HasValue)
                    {
                        row["thursday"] = plan.Thursday.Value;
                    }
                    if (plan.Friday.HasValue)
                    {
                        row["friday"] = plan.Friday.Value;
                    }
                    if (plan.Saturday.HasValue)
                    {
                        row["saturday"] = plan.Saturday.Value;
                    }
                    if (plan.Sunday.HasValue)
                    {
                        row["sunday"] = plan.Sunday.Value;
                    }
                    // The row is added when Sum is at least 0 or Notes is set; with non-negative
                    // amounts this holds for every dated row in range, including one with no
                    // amounts, which prints a sum of 0.
                    if (plan.Sum >= 0 || !String.IsNullOrEmpty(plan.Notes))
                    {
                        row["sum"] = plan.Sum;
                        row["notes"] = plan.Notes;
                        table.Rows.Add(row);
                    }
                }
            }
            // Rows keep the order of Data, not date order; the finished table replaces the base's
            // Table.
            this.Table = table;
        }
        #endregion

        #endregion
    }
}
