/*
 * Page event helper that draws the plan document's page decorations with iTextSharp. At every page
 * end it sets a bold header reading title, creation date and patient name, and at the start of
 * page one it adds a full-width block with title, date, period and patient address on the left and
 * the cost center stamp on the right. All values come from properties that MarcumarPlanDocument
 * fills just before printing; without them CreationTime holds the construction time and From and
 * Until stay at MinValue, which prints as an empty period bound.
 */
using System;
using System.Text;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Dorrezo.Common.Print;
using Dorrezo.Common.Resources;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    public class MarcumarPlanDocumentEventHandler : ListDocumentPageEventHelper
    {
        #region Fields

        private PatientAddress _PatientAddress;
        private String[] _CostCenterStamp;
        private DateTime _CreationTime = DateTime.Now;
        private DateTime _From = DateTime.MinValue;
        private DateTime _Until = DateTime.MinValue;
        #endregion

        #region Constructors

        /// <summary>
        /// The address is read in both page events, so it must not be null by the time pages are
        /// drawn.
        /// </summary>
        public MarcumarPlanDocumentEventHandler(PatientAddress address)
        {
            _PatientAddress = address;
        }
        #endregion

        #region Properties

        #region FontAdder
        /// <summary>
        /// Added to 12 points for the bold titles and to 10 points for the other text.
        /// </summary>
        public float FontAdder { get; set; }      
        #endregion

        #region Address
        public PatientAddress Address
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

        #region From
        public DateTime From
        {
            get
            {
                return _From;
            }
            set
            {
                _From = value;
            }
        }
        #endregion

        #region Until
        public DateTime Until
        {
            get
            {
                return _Until;
            }
            set
            {
                _Until = value;
            }
        }
        #endregion
        #region CostCenterTimeStamp
        public String[] CostCenterTimeStamp
        {
            get
            {
                return _CostCenterStamp;
            }
            set
            {
                _CostCenterStamp = value;
            }
        } 
        #endregion

        #region CreationTime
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
        #endregion

        #endregion

        #region Methods

        #region OnEndPage
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            // The header string is rebuilt at each page end from the same values, so it does not
            // change between pages.
            if (writer.PageNumber > 0)
            {
                string printDate = string.Format(SR.MAP_FromDate, CreationTime.ToString("dd.MM.yyyy"));
                string hString = string.Format("{0} {1}", SR.MAP_Title, printDate);
                string pString = string.Format("{0}, {1}"
                    , _PatientAddress.LastName, _PatientAddress.TitleFirstnameAffixPrefix);
                // Pieces join as title, date text, the SR.For word and "LastName,
                // TitleFirstnameAffixPrefix".
                string header = string.Format("{0} {1} {2}", hString, SR.For, pString);
                Font hFont = new Font(Font.HELVETICA, 12 + FontAdder, Font.BOLD);
                Phrase hPhrase = new Phrase(header, hFont);
                HeaderFooter hpFooter;

                // The false argument makes this header unnumbered; the page number is left to the
                // footer.
                hpFooter = new HeaderFooter(hPhrase, false);
                hpFooter.Border = 0;
                document.Header = hpFooter;                
            }
        }
        #endregion

        #region OnStartPage
        public override void OnStartPage(PdfWriter writer, Document document)
        {
            // Only the first page gets the address block, added to the document when that page
            // starts.
            if (writer.PageNumber == 1)
            {
                // The outer table splits the full width 70 to 30 with borderless cells: the left
                // cell holds a nested one-column table, the right cell the stamp.
                PdfPTable addTable = new PdfPTable(new float[] { 70, 30});
                addTable.WidthPercentage = 100;
                addTable.DefaultCell.BorderWidth = 0;
                addTable.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

                PdfPTable leftCol = new PdfPTable(1);
                leftCol.WidthPercentage = 100;
                leftCol.DefaultCell.BorderWidth = 0;
                leftCol.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

                Font titleFont = new Font(Font.HELVETICA, 12 + FontAdder, Font.BOLD);
                Phrase phrase = new Phrase(SR.MAP_Title, titleFont);

                leftCol.AddCell(phrase);                

                Font normFont = new Font(Font.HELVETICA, 10 + FontAdder);
                // Unlike the header, this line uses the SR.MAP_Date label followed by the creation
                // date.
                string printDate = string.Format("{0} {1}", SR.MAP_Date,CreationTime.ToString("dd.MM.yyyy") );
                
                phrase = new Phrase(printDate, normFont);
                PdfPCell cell = new PdfPCell(phrase);
                cell.BorderWidth = 0;
                cell.PaddingBottom = 10;
                
                leftCol.AddCell(cell);

                // An unset bound prints as empty text, so with only From set the period shows the
                // from date, a dash and nothing after it.
                string fromDate = string.Empty;
                if (_From > DateTime.MinValue)
                    fromDate = _From.ToString("dd.MM.yyyy");
                string untilDate = string.Empty;
                if (_Until > DateTime.MinValue)
                    untilDate = _Until.ToString("dd.MM.yyyy");

                printDate = string.Format("Zeitraum {0} - {1}", fromDate, untilDate);
                phrase = new Phrase(printDate, normFont);
                cell = new PdfPCell(phrase);
                cell.BorderWidth = 0;
                cell.PaddingBottom = 10;

                leftCol.AddCell(cell);


                Font normalFont = new Font(Font.HELVETICA, 10 + FontAdder);
                // Name, street line and zip with city follow as three separate rows of the left
                // column.
                phrase = new Phrase(string.Format("{0}, {1}", _PatientAddress.LastName, _PatientAddress.TitleFirstnameAffixPrefix) , normalFont);
                leftCol.AddCell(phrase);

                phrase = new Phrase(string.Format("{0} {1}", _PatientAddress.Street, _PatientAddress.StreetNumber), normalFont);
                leftCol.AddCell(phrase);

                phrase = new Phrase(string.Format("{0} {1}", _PatientAddress.ZipCode, _PatientAddress.City), normalFont);
                leftCol.AddCell(phrase);

                addTable.AddCell(leftCol);
                // A null or empty stamp still gets a cell holding a blank, which completes the
                // two-cell row; iText lays out only complete rows, so the left column would
                // otherwise be lost.
                if (_CostCenterStamp != null && _CostCenterStamp.Length > 0)
                {
                    StringBuilder costCenterData = new StringBuilder();
                    foreach (string item in _CostCenterStamp)
                    {
                        costCenterData.AppendLine(item);
                    }
                    Font csFont = new Font(Font.HELVETICA, 10 + FontAdder);
                    Phrase csPhrase = new Phrase(costCenterData.ToString(), csFont);
                    addTable.AddCell(csPhrase);
                }
                else
                {
                    addTable.AddCell(new Phrase(" "));
                }
                // Leaves 20 points between this block and whatever follows.
                addTable.SpacingAfter = 20;
                document.Add(addTable);
            }
        }
        #endregion

        #endregion
    }
}
