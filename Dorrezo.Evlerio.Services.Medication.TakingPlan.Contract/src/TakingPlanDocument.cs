/*
 * Builds a landscape A4 PDF taking plan from a Plan: the constructor turns each package into one
 * row of an eight-column DataTable, and Print, before handing off to the ListDocument base,
 * attaches a TakingPlanDocumentEventHandler that draws the patient header. Font size, creation
 * time, cost-center stamp and patient address are read from this object when Print runs, so they
 * should be set before printing. The plan comment becomes the notes block printed after the table.
 */
using System;
using Dorrezo.Common.Print;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Text;
using System.Linq;
using Font = iTextSharp.text.Font;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    public class TakingPlanDocument : ListDocument
    {
        string[] _CostCenterStamp;
        string _Notes = null;
        PatientAddress _PatientAddress = new PatientAddress();                
        Plan _Plan;
        DateTime _CreationTime = DateTime.Now;
        /// <summary>
        /// Added to the base size of 10 for all fonts, so 0 keeps them at 10 and 2 makes them 12.
        /// </summary>
        private float _FontAdder = 0f;

        #region Public properties
        public string[] CostCenterStamp
        {
            get { return _CostCenterStamp; }
            set { _CostCenterStamp = value; }
        }

        public DateTime CreationTime
        {
            get
            {
                return _CreationTime;
            }
            set
            {
                _CreationTime = value;
            }
        }

        public float FontAdder
        {
            // Only a changed value resizes the inherited table and default fonts; SetupTable ran
            // with an adder of 0, so this setter is what carries a later value into them.
            get => _FontAdder; set
            {
                if (value != _FontAdder)
                {
                    _FontAdder = value;
                    TableHeaderFont.Size = 10 + _FontAdder;
                    TableContentFont.Size = 10 + _FontAdder;
                    DefaultFont.Size = 10 + _FontAdder;
                }
            }
        }
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }
        }

        public PatientAddress PatientAddress
        {
            get { return _PatientAddress; }
            set { _PatientAddress = value; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Runs the parameterless constructor first so the page is set up before the table is
        /// built; the plan must not be null because its Comment and Packages are read here.
        /// </summary>
        public TakingPlanDocument(Plan plan)
            : this()
        {
            _Plan = plan;
            // Copies the plan comment once, so later changes to the plan comment do not reach the
            // printout unless Notes is set again.
            _Notes = _Plan.Comment;
            SetupTable();
        }

        public TakingPlanDocument()
        {
            SetupPage();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// A new handler is built on every call, so property changes made between two prints show
        /// up in the second one.
        /// </summary>
        public override byte[] Print()
        {
            RegisterPageEventHandler();
            return base.Print();
        }

        public override byte[] Print(out int numberOfPages)
        {
            RegisterPageEventHandler();
            return base.Print(out numberOfPages);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// The true argument makes iTextSharp number the footer, placing the page number after the
        /// localized page label, right-aligned and without a border.
        /// </summary>
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            HeaderFooter footer = new HeaderFooter(
                new iTextSharp.text.Phrase(SR.MEP_Page), true);
            footer.Alignment = Element.ALIGN_RIGHT;
            footer.BorderWidth = 0;
            document.Footer = footer;
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
            // Nothing is added for a null or empty note, so no empty notes heading appears.
            if (!String.IsNullOrEmpty(_Notes))
            {
                Font notesFont = new Font(Font.HELVETICA, 10f + _FontAdder);
                Paragraph notesTitleParagraph = new Paragraph(SR.MEP_Notes, notesFont);
                // The leading of 25 adds space between the table and the notes heading.
                notesTitleParagraph.Leading = 25;
                document.Add(notesTitleParagraph);
                Paragraph notesParagraph = new Paragraph(_Notes, notesFont);
                document.Add(notesParagraph);                
            }
        }

        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
        }
        #endregion

        #region Private methods
        void RegisterPageEventHandler()
        {
            TakingPlanDocumentEventHandler handler = new TakingPlanDocumentEventHandler(this.PatientAddress);
            handler.CostCenterTimeStamp = this.CostCenterStamp;
            handler.FontAdder = this.FontAdder;
            handler.CreationTime = this.CreationTime;
            // Stored in the inherited page-event field; this must happen before base.Print, which
            // is why both Print overloads call it first.
            _PageEventHandler = handler;
        }

        void SetupPage()
        {
            PageSize = iTextSharp.text.PageSize.A4.Rotate();
            HeaderFooterOnFirstPage = true;            
        }

        void SetupTable()
        {
                                   
            // Eight widths and eight alignments, one per column added below in the same order:
            // drug, the five taking times, unit, comment; the taking amounts are right-aligned so
            // numbers line up.
            TableColumnWidths = new float[] { 22, 9, 9, 9, 9, 9, 7, 25};
            TableHeaderFont.Size = 10 + _FontAdder;
            TableContentFont.Size = 10 + _FontAdder;
            DefaultFont.Size = 10 + _FontAdder;
            TableCellAlignment = new Int32[] { Element.ALIGN_LEFT, Element.ALIGN_RIGHT, Element.ALIGN_RIGHT, 
            Element.ALIGN_RIGHT, Element.ALIGN_RIGHT, Element.ALIGN_RIGHT, Element.ALIGN_LEFT, Element.ALIGN_LEFT };

            DataTable table = new DataTable();

            DataColumn colDrug = new DataColumn("DRUG");
            colDrug.Caption = SR.MEP_Drug;
            table.Columns.Add(colDrug);

            DataColumn colMorning = new DataColumn("MORNING");
            colMorning.Caption = SR.MEP_Morning;
            table.Columns.Add(colMorning);

            DataColumn colNoon = new DataColumn("NOON");
            colNoon.Caption = SR.MEP_Noon;
            table.Columns.Add(colNoon);

            DataColumn colEvening = new DataColumn("EVENING");
            colEvening.Caption = SR.MEP_Evening;
            table.Columns.Add(colEvening);

            DataColumn colNight = new DataColumn("NIGHT");
            colNight.Caption = SR.MEP_Night;
            table.Columns.Add(colNight);

            DataColumn colWhenNecessary = new DataColumn("WHENNECESSARY");
            colWhenNecessary.Caption = SR.MEP_WhenNecessary;
            table.Columns.Add(colWhenNecessary);

            DataColumn colUnit = new DataColumn("UNIT");
            colUnit.Caption = SR.MEP_Unit;
            table.Columns.Add(colUnit);

            DataColumn colComment = new DataColumn("COMMENT");
            colComment.Caption = SR.MEP_Comment;
            table.Columns.Add(colComment);

            // An empty Packages array yields a table with headers and no rows, since the Plan
            // getter never returns null.
            foreach (Package package in _Plan.Packages)
            {
                DataRow row = table.NewRow();
                row["DRUG"] = package.DisplayText;

                // A missing advice leaves the cell unset (DBNull), which prints as an empty cell
                // rather than failing.
                if (package.MorningAdvice != null)
                {
                    row["MORNING"] = package.MorningAdvice.DisplayText;
                }

                if (package.NoonAdvice != null)
                {
                    row["NOON"] = package.NoonAdvice.DisplayText;
                }

                if (package.EveningAdvice != null)
                {
                    row["EVENING"] = package.EveningAdvice.DisplayText;
                }

                if (package.NightAdvice != null)
                {
                    row["NIGHT"] = package.NightAdvice.DisplayText;
                }

                if (package.WhenNecessaryAdvice != null)
                {
                    row["WHENNECESSARY"] = package.WhenNecessaryAdvice.DisplayText;
                }

                row["UNIT"] = UnitHelper.Localize(package.Unit);

                // Meal advice, repetition and free comment are joined in that order with ", " and
                // empty parts skipped; for example meal text "A", repetition "B" and no comment
                // give "A, B", and only a comment "C" gives "C".
                StringBuilder commentBuilder = new StringBuilder();

                if (!String.IsNullOrEmpty(package.MealAdvice))
                {
                    var mealAdvice = package.MealAdvice;
                    var parsedMealAdvice = MealAdviceHelper.ParseMealAdviceForPrint(mealAdvice);
                    
                    commentBuilder.Append(parsedMealAdvice);
                }

                if (!String.IsNullOrEmpty(package.RepetitionAdviceLocalized))
                {
                    if (commentBuilder.Length > 0)
                        commentBuilder.AppendFormat(", {0}", package.RepetitionAdviceLocalized);
                    else
                        commentBuilder.Append(package.RepetitionAdviceLocalized);
                }

                if (!String.IsNullOrEmpty(package.Comment))
                {
                    if (commentBuilder.Length > 0)
                        commentBuilder.AppendFormat(", {0}", package.Comment);
                    else
                        commentBuilder.Append(package.Comment);
                }

                row["COMMENT"] = commentBuilder.ToString();

                table.Rows.Add(row);
            }

            this.Table = table;
        }
        #endregion
    }
}
