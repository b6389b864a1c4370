using System;
using System.Data;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Security;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.Patient.Printing
{
    /// <summary>
    /// A list of the patient module printed as one table (the rows its control shows), under a
    /// title with the cost center and the day it was printed.
    /// </summary>
    internal abstract class PrintList : ListDocument
    {
        private CostCenterBase _CostCenter;

        protected abstract string Title { get; }

        /// <summary>The data table's columns, in print order: name, caption, relative width.</summary>
        protected abstract Tuple<string, string, float>[] Columns { get; }

        /// <summary>Takes the rows to print (the columns named in <see cref="Columns"/>).</summary>
        internal void CreatePrintingData(CostCenterBase costCenter, DataTable data)
        {
            HeaderFooterOnFirstPage = true;
            PageSize = iTextSharp.text.PageSize.A4.Rotate();
            _CostCenter = costCenter;

            Table = new DataTable("Data");
            float[] widths = new float[Columns.Length];
            int[] align = new int[Columns.Length];
            for (int i = 0; i < Columns.Length; i++)
            {
                Table.Columns.Add(Columns[i].Item1, typeof(string)).Caption = Columns[i].Item2;
                widths[i] = Columns[i].Item3;
            }
            TableColumnWidths = widths;
            TableCellAlignment = align;

            foreach (DataRow row in data.Rows)
            {
                DataRow printRow = Table.NewRow();
                foreach (Tuple<string, string, float> column in Columns)
                    printRow[column.Item1] = data.Columns.Contains(column.Item1) ? Convert.ToString(row[column.Item1]) : string.Empty;
                Table.Rows.Add(printRow);
            }
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            document.Footer = CreateFooter(_CostCenter == null ? Title : string.Format("{0}: {1}", Title, _CostCenter.Name), SR.PrintPage, true);
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            PdfPTable table = new PdfPTable(new float[] { 35f, 55f });
            table.HorizontalAlignment = iTextSharp.text.Table.ALIGN_LEFT;
            table.SpacingAfter = 15f;
            table.WidthPercentage = 30f;
            Font bold = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            PdfPCell cell = new PdfPCell(new Phrase(Title, new Font(DefaultFont.Family, 12f, Font.BOLD)));
            cell.Colspan = 2;
            table.AddCell(cell);
            if (_CostCenter != null)
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.Print_CostCenter), bold));
                table.AddCell(new Phrase(_CostCenter.ToString(), bold));
            }
            table.AddCell(new Phrase(string.Format("{0}: ", SR.Print_Created), bold));
            table.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), bold));
            document.Add(table);
        }
    }

    /// <summary>The external doctors list of the doctor search (section, name, address, phone, fax).</summary>
    internal class PrintExternalDoctorList : PrintList
    {
        protected override string Title
        {
            get { return SR.DoctorListPrint_Title; }
        }

        protected override Tuple<string, string, float>[] Columns
        {
            get
            {
                return new[]
                {
                    Tuple.Create("Section", SR.DoctorListPrint_Section, 15f),
                    Tuple.Create("Name", SR.DoctorListPrint_Name, 25f),
                    Tuple.Create("Street", SR.DoctorListPrint_Street, 20f),
                    Tuple.Create("City", SR.DoctorListPrint_City, 20f),
                    Tuple.Create("Telephone", SR.DoctorListPrint_Telephone, 12f),
                    Tuple.Create("Telephone2", SR.DoctorListPrint_Telephone2, 12f),
                    Tuple.Create("Fax", SR.DoctorListPrint_Fax, 12f),
                };
            }
        }
    }

    /// <summary>The waiting room list (room, number, patient, birth date, appointment time, remark).</summary>
    internal class PrintWaitingRoomList : PrintList
    {
        protected override string Title
        {
            get { return SR.WaitingRoomListPrint_Title; }
        }

        protected override Tuple<string, string, float>[] Columns
        {
            get
            {
                return new[]
                {
                    Tuple.Create("Waitingroom", SR.WaitingRoomListPrint_Waitingroom, 15f),
                    Tuple.Create("Number", SR.WaitingRoomListPrint_Number, 6f),
                    Tuple.Create("Name", SR.WaitingRoomListPrint_Name, 18f),
                    Tuple.Create("Firstname", SR.WaitingRoomListPrint_Firstname, 15f),
                    Tuple.Create("BirthDate", SR.WaitingRoomListPrint_BirthDate, 10f),
                    Tuple.Create("Time", SR.WaitingRoomListPrint_Time, 7f),
                    Tuple.Create("Remark", SR.WaitingRoomListPrint_Remark, 29f),
                };
            }
        }
    }
}
