/*
 * Draws the page decorations of a taking plan PDF from a patient address, a cost-center stamp, a
 * creation time and a font-size offset. When page 1 starts it adds a header block with title, date
 * and patient address on the left and the stamp lines on the right. At the end of each page it
 * sets a one-line document header with title, date and patient name, which iTextSharp applies to
 * pages started afterwards.
 */
using System;
using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
    public class TakingPlanDocumentEventHandler : ListDocumentPageEventHelper
    {
        PatientAddress _PatientAddress;
        string[] _CostCenterStamp;
        /// <summary>
        /// Defaults to construction time; TakingPlanDocument overwrites it with its own creation
        /// time before printing.
        /// </summary>
        DateTime _CreationTime = DateTime.Now;
        
        public float FontAdder { get; set; }

        public PatientAddress Address
        {
            get { return _PatientAddress; }
            set { _PatientAddress = value; }
        }

        public string[] CostCenterTimeStamp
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

        /// <summary>
        /// Both page events read fields of this address, so it must not be null or rendering a page
        /// throws.
        /// </summary>
        public TakingPlanDocumentEventHandler(PatientAddress address)
        {
            _PatientAddress = address;
        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            if (writer.PageNumber > 0)
            {
                // MEP_FromDate is used as a format string with the date in day, month, four-digit
                // year form separated by dots, independent of culture.
                String fromDateString = String.Format(SR.MEP_FromDate, _CreationTime.ToString("dd.MM.yyyy"));
                String title = String.Format("{0} {1}",
                    SR.MEP_Title, fromDateString);

                String forState = String.Format("{0}, {1}", 
                    _PatientAddress.LastName, _PatientAddress.TitleFirstnameAffixPrefix);

                // Produces text shaped like "title date For last name, first name part", in bold
                // at 12 plus the font adder.
                String header = String.Format("{0} {1} {2}", title, SR.For, forState);
                
                Font headerFont = new Font(Font.HELVETICA, 12f + FontAdder, Font.BOLD);
                Phrase phrase = new Phrase(header, headerFont);
                HeaderFooter headerPart = new HeaderFooter(phrase, false);
                headerPart.Border = HeaderFooter.NO_BORDER;
                document.Header = headerPart;
            }
        }

        public override void OnStartPage(PdfWriter writer, Document document)
        {
            // Only the first page gets the full address block; later pages rely on the header set
            // in OnEndPage.
            if (writer.PageNumber == 1)
            {
                // Two columns in a 70 to 30 ratio spanning the full page width: patient data on
                // the left, cost-center stamp on the right.
                PdfPTable headerTable = new PdfPTable(new float[] { 70, 30 });
                headerTable.WidthPercentage = 100;
                headerTable.DefaultCell.BorderWidth = 0;
                headerTable.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

                PdfPTable leftTable = new PdfPTable(1);
                leftTable.WidthPercentage = 100;
                leftTable.DefaultCell.BorderWidth = 0;
                leftTable.DefaultCell.HorizontalAlignment = Element.ALIGN_LEFT;

                Font titleFont = new Font(Font.HELVETICA, 12f + FontAdder, Font.BOLD);
                Phrase titlePhrase = new Phrase(SR.MEP_Title, titleFont);
                leftTable.AddCell(titlePhrase);

                Font dateFont = new Font(Font.HELVETICA, 10f + FontAdder);
                Phrase datePhrase = new Phrase(String.Format(SR.MEP_FromDate, _CreationTime.ToString("dd.MM.yyyy")), dateFont);
                PdfPCell dateCell = new PdfPCell(datePhrase);
                dateCell.BorderWidth = 0;
                // The bottom padding of 10 separates the date from the address lines below it.
                dateCell.PaddingBottom = 10;
                leftTable.AddCell(dateCell);

                Font patientFont = new Font(Font.HELVETICA, 10f + FontAdder);
                Phrase patientPhrase = new Phrase(String.Format("{0}, {1}", 
                    _PatientAddress.LastName, 
                    _PatientAddress.TitleFirstnameAffixPrefix), patientFont);

                leftTable.AddCell(patientPhrase);

                Phrase patientStreetPhrase = new Phrase(String.Format("{0} {1}", 
                    _PatientAddress.Street, 
                    _PatientAddress.StreetNumber), patientFont);

                leftTable.AddCell(patientStreetPhrase);

                Phrase patientCityPhrase = new Phrase(String.Format("{0} {1}", 
                    _PatientAddress.ZipCode, 
                    _PatientAddress.City), patientFont);

                leftTable.AddCell(patientCityPhrase);

                headerTable.AddCell(leftTable);

                if (_CostCenterStamp != null && _CostCenterStamp.Length > 0)
                {
                    System.Text.StringBuilder timeStamp = new System.Text.StringBuilder();
                    foreach (String stamp in _CostCenterStamp)
                    {
                        // AppendLine puts each stamp entry on its own line within the single
                        // right-hand cell.
                        timeStamp.AppendLine(stamp);                       
                    }

                    Font timeStampFont = new Font(Font.HELVETICA, 10f + FontAdder);
                    Phrase timeStampPhrase = new Phrase(timeStamp.ToString(), timeStampFont);
                    headerTable.AddCell(timeStampPhrase);
                }
                else
                {
                    // A single space fills the second cell so the two-column row is complete;
                    // iTextSharp only renders complete PdfPTable rows.
                    headerTable.AddCell(new Phrase(" "));
                }

                // Twenty points of space keep the drug table from starting directly under the
                // address block.
                headerTable.SpacingAfter = 20;

                document.Add(headerTable);
            }
        }
    }
}
