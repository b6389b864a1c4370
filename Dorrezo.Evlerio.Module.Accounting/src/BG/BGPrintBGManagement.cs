using System;
using System.Collections.Generic;
using System.Data;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Accounting.BG
{
    using BG = Dorrezo.Evlerio.Beo.PatientManagement.Contacts.BG;

    /// <summary>
    /// The printed overview of the BG management view: every BG found (IK, name, address,
    /// telephone and fax) as a landscape A4 list, headed by the cost center and the print date.
    /// </summary>
    internal class BGPrintBGManagement : ListDocument
    {
        private CostCenterBase _CostCenter;

        /// <summary>Fills the list with the BGs of <paramref name="data"/> (an empty list where it is null).</summary>
        internal void CreatePrintingData(CostCenterBase costCenter, List<Contact> data)
        {
            _CostCenter = costCenter;
            this.HeaderFooterOnFirstPage = true;
            this.PageSize = iTextSharp.text.PageSize.A4.Rotate();

            this.Table = new DataTable("Data");
            Table.Columns.Add("ik", typeof(string)).Caption = SR.BG_BGManagement_Header_IK;
            Table.Columns.Add("name", typeof(string)).Caption = SR.BG_BGManagement_Header_Name;
            Table.Columns.Add("name1", typeof(string)).Caption = SR.BG_BGManagement_Header_Name1;
            Table.Columns.Add("street", typeof(string)).Caption = SR.BG_BGManagement_Header_Street;
            Table.Columns.Add("zipcode", typeof(string)).Caption = SR.BG_BGManagement_Header_Zipcode;
            Table.Columns.Add("city", typeof(string)).Caption = SR.BG_BGManagement_Header_City;
            Table.Columns.Add("telephone", typeof(string)).Caption = SR.BG_BGManagement_Header_Telephone;
            Table.Columns.Add("fax", typeof(string)).Caption = SR.BG_BGManagement_Header_Fax;
            TableCellAlignment = new int[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            TableColumnWidths = new float[] { 12f, 30f, 20f, 25f, 8f, 20f, 15f, 15f };

            foreach (Contact contact in data ?? new List<Contact>())
            {
                BG item = contact as BG;
                if (item == null)
                    continue;
                Table.Rows.Add(item.BG_IK, item.Name, item.FirstName, item.Street, item.ZipCode, item.City, item.Telephone, item.Fax);
            }
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            document.Footer = this.CreateFooter(SR.BG_BGManagement_BGs + (_CostCenter != null ? ": " + _CostCenter.Name : string.Empty), SR.PrintPage, true);
        }

        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            PdfPTable pdfTable = new PdfPTable(new float[] { 35.0f, 55.0f });
            pdfTable.HorizontalAlignment = Element.ALIGN_LEFT;
            pdfTable.SpacingAfter = 15.0f;
            pdfTable.WidthPercentage = 30;
            Font f = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            PdfPCell headerCell = new PdfPCell(new Phrase(SR.BG_BGManagement_BGs, new Font(DefaultFont.Family, 12.0f, Font.BOLD)));
            headerCell.Colspan = 2;
            pdfTable.AddCell(headerCell);
            pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.BG_BGManagement_Print_CostCenter), f));
            pdfTable.AddCell(new Phrase(_CostCenter != null ? _CostCenter.ToString() : SR.Print_All, f));
            pdfTable.AddCell(new Phrase(String.Format("{0}: ", SR.BG_BGManagement_Print_Created), f));
            pdfTable.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), f));
            document.Add(pdfTable);
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }
    }
}
