using System;
using System.Data;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Common.Print
{
    /// <summary>
    /// Base of the list printouts: writes a PDF with a header and footer, content before the list,
    /// the list itself (one row per row of <see cref="Table"/>, the column captions as a repeated
    /// header row) and content after it. Subclasses fill in the four content steps and may write
    /// the table themselves.
    /// </summary>
    public abstract class ListDocument
    {
        protected Document _document;
        protected PdfWriter _pdfWriter;
        protected DataTable _table;
        protected float[] _tableColumnWidths;
        protected int[] _tableCellAlignment;
        protected int _tableDefaultCellHorizontalAlignment = Element.ALIGN_LEFT;
        protected BaseColor _tableHeaderBackgroundColor = new BaseColor(220, 220, 220);
        protected IPdfPageEvent _PageEventHandler = new ListDocumentPageEventHelper();

        private Rectangle _PageSize = iTextSharp.text.PageSize.A4;
        private bool _HeaderFooterOnFirstPage;
        private Font _DefaultFont = new Font(Font.HELVETICA, 10f);
        private Font _TableHeaderFont = new Font(Font.HELVETICA, 10f, Font.BOLD);
        private Font _TableContentFont = new Font(Font.HELVETICA, 10f);

        /// <summary>The rows to print; its column captions head the list.</summary>
        public DataTable Table
        {
            get { return _table; }
            set { _table = value; }
        }

        /// <summary>Relative column widths; without them every column gets the same share.</summary>
        public float[] TableColumnWidths
        {
            get { return _tableColumnWidths; }
            set { _tableColumnWidths = value; }
        }

        /// <summary>Horizontal alignment per column (iTextSharp Element.ALIGN_* values).</summary>
        public int[] TableCellAlignment
        {
            get { return _tableCellAlignment; }
            set { _tableCellAlignment = value; }
        }

        public Rectangle PageSize
        {
            get { return _PageSize; }
            set { _PageSize = value; }
        }

        /// <summary>
        /// Whether the header and footer are set before the document opens, so that the first page
        /// carries them too; otherwise they start on the second page.
        /// </summary>
        public bool HeaderFooterOnFirstPage
        {
            get { return _HeaderFooterOnFirstPage; }
            set { _HeaderFooterOnFirstPage = value; }
        }

        public Font DefaultFont
        {
            get { return _DefaultFont; }
            set { _DefaultFont = value; }
        }

        public Font TableHeaderFont
        {
            get { return _TableHeaderFont; }
            set { _TableHeaderFont = value; }
        }

        public Font TableContentFont
        {
            get { return _TableContentFont; }
            set { _TableContentFont = value; }
        }

        /// <summary>Receives the writer's page events (logo, running headers); a plain ListDocumentPageEventHelper unless a subclass sets one.</summary>
        public IPdfPageEvent PageEventHandler
        {
            get { return _PageEventHandler; }
            set { _PageEventHandler = value; }
        }

        public virtual byte[] Print()
        {
            int numberOfPages;
            return Print(out numberOfPages);
        }

        public virtual byte[] Print(out int numberOfPages)
        {
            return PrintTables(_table == null ? new DataTable[0] : new[] { _table }, out numberOfPages);
        }

        /// <summary>Prints every table of the data set, one list after the other.</summary>
        protected byte[] PrintDataSet(DataSet dataSet, out int numberOfPages)
        {
            DataTable[] tables = new DataTable[dataSet == null ? 0 : dataSet.Tables.Count];
            if (dataSet != null)
                dataSet.Tables.CopyTo(tables, 0);
            return PrintTables(tables, out numberOfPages);
        }

        private byte[] PrintTables(DataTable[] tables, out int numberOfPages)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                _document = new Document(_PageSize, 36f, 36f, 36f, 54f);
                _pdfWriter = PdfWriter.GetInstance(_document, stream);
                if (_PageEventHandler != null)
                    _pdfWriter.PageEvent = _PageEventHandler;

                if (_HeaderFooterOnFirstPage)
                    WriteHeaderAndFooter();
                _document.Open();
                if (!_HeaderFooterOnFirstPage)
                    WriteHeaderAndFooter();

                PrintPreliminaryContent(_document, _pdfWriter);
                foreach (DataTable table in tables)
                    WriteDataTable(table);
                PrintPostContent(_document, _pdfWriter);

                numberOfPages = _pdfWriter.PageNumber;
                _document.Close();
                return stream.ToArray();
            }
        }

        private void WriteHeaderAndFooter()
        {
            PrintHeader(_document, _pdfWriter);
            PrintFooter(_document, _pdfWriter);
        }

        protected abstract void PrintHeader(Document document, PdfWriter pdfWriter);

        protected abstract void PrintFooter(Document document, PdfWriter pdfWriter);

        protected abstract void PrintPreliminaryContent(Document document, PdfWriter pdfWriter);

        protected abstract void PrintPostContent(Document document, PdfWriter pdfWriter);

        /// <summary>
        /// Writes the table as a list: the captions as header row repeated on each page, then one
        /// row per data row, each column aligned as <see cref="TableCellAlignment"/> says.
        /// </summary>
        protected virtual void WriteDataTable(DataTable table)
        {
            if (table == null || table.Columns.Count == 0)
                return;

            PdfPTable pdfTable = new PdfPTable(table.Columns.Count);
            if (_tableColumnWidths != null)
            {
                pdfTable.SetWidths(_tableColumnWidths);
            }
            else
            {
                float[] widths = new float[table.Columns.Count];
                for (int i = 0; i < widths.Length; i++)
                    widths[i] = 1f;
                pdfTable.SetWidths(widths);
            }
            pdfTable.WidthPercentage = 100;
            pdfTable.DefaultCell.BorderWidth = 0.5f;
            pdfTable.DefaultCell.HorizontalAlignment = _tableDefaultCellHorizontalAlignment;

            foreach (DataColumn column in table.Columns)
            {
                PdfPCell cell = new PdfPCell(new Phrase(column.Caption, _TableHeaderFont));
                cell.BackgroundColor = _tableHeaderBackgroundColor;
                pdfTable.AddCell(cell);
            }
            pdfTable.HeaderRows = 1;

            foreach (DataRow row in table.Rows)
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    PdfPCell cell = new PdfPCell(new Phrase(Convert.ToString(row[i]), _TableContentFont));
                    cell.HorizontalAlignment = (_tableCellAlignment != null && _tableCellAlignment.Length > i)
                        ? _tableCellAlignment[i] : _tableDefaultCellHorizontalAlignment;
                    pdfTable.AddCell(cell);
                }
            }

            _document.Add(pdfTable);
        }

        /// <summary>
        /// A borderless footer showing the text and, when asked, the page label followed by the
        /// page number.
        /// </summary>
        protected HeaderFooter CreateFooter(string text, string pageText, bool withPageNumber)
        {
            string before = withPageNumber ? string.Format("{0}    {1} ", text, pageText) : text;
            HeaderFooter footer = new HeaderFooter(new Phrase(before, _DefaultFont), withPageNumber);
            footer.Alignment = Element.ALIGN_RIGHT;
            footer.Border = Rectangle.NO_BORDER;
            return footer;
        }
    }
}
