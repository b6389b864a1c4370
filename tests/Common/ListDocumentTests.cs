using System.Data;
using System.Text;
using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Common
{
    public class ListDocumentTests
    {
        private sealed class RowList : ListDocument
        {
            public int PreliminaryCalls;
            public int PostCalls;

            public RowList(int rows)
            {
                DataTable table = new DataTable();
                table.Columns.Add("Nr").Caption = "Nummer";
                table.Columns.Add("Text").Caption = "Bezeichnung";
                for (int i = 0; i < rows; i++)
                    table.Rows.Add(i.ToString(), "Zeile " + i);
                Table = table;
                TableColumnWidths = new float[] { 1, 4 };
                TableCellAlignment = new[] { Element.ALIGN_RIGHT, Element.ALIGN_LEFT };
            }

            protected override void PrintHeader(Document document, PdfWriter pdfWriter) { }

            protected override void PrintFooter(Document document, PdfWriter pdfWriter)
            {
                document.Footer = CreateFooter("Liste", "Seite", true);
            }

            protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter) { PreliminaryCalls++; }

            protected override void PrintPostContent(Document document, PdfWriter pdfWriter) { PostCalls++; }
        }

        [Fact]
        public void ListRunsOverPagesAndCallsEachContentStepOnce()
        {
            int shortPages, longPages;
            RowList shortList = new RowList(3);
            byte[] pdf = shortList.Print(out shortPages);
            RowList longList = new RowList(300);
            longList.Print(out longPages);

            Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            Assert.Equal(1, shortPages);
            Assert.True(longPages > 1);
            Assert.Equal(1, longList.PreliminaryCalls);
            Assert.Equal(1, longList.PostCalls);
        }
    }
}
