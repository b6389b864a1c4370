/*
 * Builds a printable shipping list by filling in the header, opening and closing hooks of a base
 * list document. The header stamps today's date, right aligned. The opening block writes a
 * centered title, the originator of the first documentation context, the medic's name and address,
 * and the file name. The closing block adds a confirmation sentence, an underlined blank signature
 * line and its caption. The medic and file name properties should be set before printing, and the
 * context array must hold at least one element because the opening block reads element zero.
 */
#region Using Directives

using Dorrezo.Evlerio.Services.Dmp.Contract.Export;

#endregion Using Directives

namespace Dorrezo.Evlerio.Services.Dmp.Core.DMP
{
    /// <summary>
    ///     Summary description for DmpShippingListDocument.
    /// </summary>
    public class DmpShippingListDocument : Dorrezo.Common.Print.ListDocument
    {
        #region Construction

        /// <summary>
        ///     Constructor
        /// </summary>
        public DmpShippingListDocument()
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        public DmpShippingListDocument(DmpDocumentationContext[] dmpContextArr)
        {
            // The array reference is kept as given, not copied, so later changes to its elements
            // show up in the printout; a null or empty array makes the opening block fail when it
            // reads element zero.
            _DmpContextArr = dmpContextArr;
        }

        #endregion Construction

        #region Public Properties

        public string CipheredFileName
        {
            get { return _CipheredFileName; }
            set { _CipheredFileName = value; }
        }

        /// <summary>
        /// In this class only the first element is read, and only for its Originator.
        /// </summary>
        public DmpDocumentationContext[] DmpContextArr
        {
            get { return _DmpContextArr; }
            set { _DmpContextArr = value; }
        }

        public string MedicTitle
        {
            get { return _MedicTitle; }
            set { _MedicTitle = value; }
        }

        public string MedicFirstName
        {
            get { return _MedicFirstName; }
            set { _MedicFirstName = value; }
        }

        public string MedicName
        {
            get { return _MedicName; }
            set { _MedicName = value; }
        }

        public string MedicStreet
        {
            get { return _MedicStreet; }
            set { _MedicStreet = value; }
        }

        public string MedicAreaCode
        {
            get { return _MedicAreaCode; }
            set { _MedicAreaCode = value; }
        }

        public string MedicCity
        {
            get { return _MedicCity; }
            set { _MedicCity = value; }
        }

        #endregion Public Properties

        #region Private Variables

        private string _MedicTitle;
        private string _MedicFirstName;
        private string _MedicName;
        private string _MedicStreet;
        private string _MedicAreaCode;
        private string _MedicCity;
        /// <summary>
        /// Printed after the "Dateiname: " label; if it is null, the concatenation leaves just the
        /// label.
        /// </summary>
        private string _CipheredFileName;

        private DmpDocumentationContext[] _DmpContextArr;
        #endregion

        #region Public Methods

        /// <summary>
        /// Prints the list and moves the running page index on by its pages, so lists printed one
        /// after the other continue from the index the one before left.
        /// </summary>
        public byte[] Print(ref int pressingIndex)
        {
            int numberOfPages;
            // Calls the base overload that reports its page count; for example, an index of 3 and
            // a two-page list leave the index at 5.
            byte[] pdf = Print(out numberOfPages);
            pressingIndex += numberOfPages;
            return pdf;
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        ///     Prints the Header
        /// </summary>
        /// <param name="document">iTextSharp.text.Document</param>
        /// <param name="pdfWriter">iTextSharp.text.pdf.PdfWriter</param>
        protected override void PrintHeader(
            iTextSharp.text.Document document
            , iTextSharp.text.pdf.PdfWriter pdfWriter
        )
        {
            // Build a header, in this case the DateTime from IT
            var header = new iTextSharp.text.HeaderFooter(new iTextSharp.text.Phrase("Listenerstellungsdatum: " + System.DateTime.Now.ToString("dd.MM.yyyy"), DefaultFont), false);
            // Removes the frame the header would otherwise get; the false passed above keeps a
            // page number from being appended to the date.
            header.Border = iTextSharp.text.Rectangle.NO_BORDER;
            header.SetAlignment("Right");

            // Add the header into Document
            document.Header = header;
        }

        /// <summary>
        ///     Prints the Footer
        /// </summary>
        /// <param name="document">iTextSharp.text.Document</param>
        /// <param name="pdfWriter">iTextSharp.text.pdf.PdfWriter</param>
        protected override void PrintFooter(
            iTextSharp.text.Document document
            , iTextSharp.text.pdf.PdfWriter pdfWriter
        )
        {
        }


        protected override void PrintPostContent(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
            iTextSharp.text.Paragraph sampleParagraph = new iTextSharp.text.Paragraph
                ("Hiermit bestätige ich, die Dokumentation der vorstehend genannten Versicherten am jeweils zugeordneten Datum erstellt zu haben.", base.DefaultFont);
            // A leading of 30 puts clear space between the confirmation sentence and the list
            // above it.
            sampleParagraph.Leading = 30.0F;

            document.Add(sampleParagraph);

            iTextSharp.text.Font sampleParagraphFormat = new iTextSharp.text.Font(base.DefaultFont);
            sampleParagraphFormat.SetStyle(iTextSharp.text.Font.UNDERLINE);

            // A run of spaces drawn in an underlined copy of the default font shows up as a blank
            // line to sign on.
            iTextSharp.text.Paragraph sampleParagraphLine = new iTextSharp.text.Paragraph
                ("                        ", sampleParagraphFormat);
            // A leading of 70 leaves vertical room for a handwritten signature above the line.
            sampleParagraphLine.Leading = 70.0F;
            _document.Add(sampleParagraphLine);

            iTextSharp.text.Paragraph sampleParagraphSignature = new iTextSharp.text.Paragraph
                ("Arztunterschrift", base.DefaultFont);

            _document.Add(sampleParagraphSignature);
        }

        protected override void PrintPreliminaryContent(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
            // A fixed 14 point bold Helvetica sets the title apart from the default font used for
            // the rest of the block.
            iTextSharp.text.Font sampleParagraphFormat = iTextSharp.text.FontFactory.GetFont
                (iTextSharp.text.FontFactory.HELVETICA, 14.0F, iTextSharp.text.Font.BOLD);

            iTextSharp.text.Paragraph sampleParagraph = new iTextSharp.text.Paragraph("Versandliste", sampleParagraphFormat);
            sampleParagraph.SetAlignment("Center");

            document.Add(sampleParagraph);
            
            iTextSharp.text.Paragraph sampleParagraphAuthor = new iTextSharp.text.Paragraph
                (_DmpContextArr[0].Originator, base.DefaultFont);

            // Leading 30 separates the originator from the centered title.
            sampleParagraphAuthor.Leading = 30.0F;

            document.Add(sampleParagraphAuthor);

            iTextSharp.text.Paragraph sampleParagraphMedic = new iTextSharp.text.Paragraph
                (string.Format("{0} {1} {2}",_MedicTitle,_MedicFirstName,_MedicName), base.DefaultFont);

            _document.Add(sampleParagraphMedic);

            iTextSharp.text.Paragraph sampleParagraphMedicStreet = new iTextSharp.text.Paragraph
                (_MedicStreet, base.DefaultFont);

            _document.Add(sampleParagraphMedicStreet);

            iTextSharp.text.Paragraph sampleParagraphMedicCity = new iTextSharp.text.Paragraph
                (string.Format("{0} {1}", _MedicAreaCode, _MedicCity), base.DefaultFont);

            _document.Add(sampleParagraphMedicCity);

            iTextSharp.text.Paragraph sampleParagraphCipheredFileName = new iTextSharp.text.Paragraph
                ("Dateiname: " + _CipheredFileName, base.DefaultFont);

            sampleParagraphCipheredFileName.Leading = 15.0F;

            document.Add(sampleParagraphCipheredFileName);
            // The single-space paragraph leaves an empty line between this block and whatever the
            // document prints next.
            document.Add(new iTextSharp.text.Paragraph(" "));
        }
        #endregion Protected Methods
    }
}
