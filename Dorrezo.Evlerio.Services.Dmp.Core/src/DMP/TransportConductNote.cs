#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorrezo.Common.Collections;

#endregion Using Directives

namespace Dorrezo.Evlerio.Services.Dmp.Core.DMP
{
    /// <summary>
    /// The transport note ("Begleitzettel") that goes with the data carriers of one sender and
    /// receiving office: the files on each carrier, and the labels for the carriers.
    /// </summary>
    public class TransportConductNote : Dorrezo.Common.Print.ListDocument
    {
        private readonly Dictionary<string, int> _Files = new Dictionary<string, int>();

        public string Originator { get; set; }

        public string Recipient { get; set; }

        public int NumberOfDiscs { get; set; }

        /// <summary>
        /// Whether the carriers hold skin cancer screening documentations.
        /// </summary>
        public bool IsHks { get; set; }

        /// <summary>
        /// The file names and the number of the carrier each is on.
        /// </summary>
        public Dictionary<string, int> Files
        {
            get { return _Files; }
        }

        /// <summary>
        /// One label a carrier: its key names sender, receiver and carrier number, its text is what
        /// is written on the carrier.
        /// </summary>
        public List<XmlSerializableKeyValuePair<string, string>> CreateDatentraegerBeschriftung()
        {
            var labels = new List<XmlSerializableKeyValuePair<string, string>>();
            int number = 1;
            foreach (int disc in _Files.Values.Distinct().OrderBy(d => d))
            {
                labels.Add(new XmlSerializableKeyValuePair<string, string>(
                    String.Format("{0}_{1}_{2}", Originator, Recipient, disc),
                    String.Format("{0}\r\nAbsender: {1}\r\nEmpfänger: {2}\r\nDatenträger {3} von {4}",
                        IsHks ? "eHKS" : "eDMP", Originator, Recipient, number++, NumberOfDiscs)));
            }

            return labels;
        }

        /// <summary>
        /// Prints the note as PDF; <paramref name="pressing"/> gives its number of pages.
        /// </summary>
        public byte[] CreateNote(out int pressing)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Datei");
            dt.Columns.Add("Datenträger");
            foreach (KeyValuePair<string, int> file in _Files.OrderBy(f => f.Value).ThenBy(f => f.Key))
                dt.Rows.Add(file.Key, file.Value);
            Table = dt;
            TableColumnWidths = new[] { 80f, 20f };

            return Print(out pressing);
        }

        protected override void PrintHeader(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
        }

        protected override void PrintFooter(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
        }

        protected override void PrintPreliminaryContent(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
            iTextSharp.text.Font titleFont = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.HELVETICA, 14.0F, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Paragraph title = new iTextSharp.text.Paragraph(IsHks ? "Begleitzettel eHKS" : "Begleitzettel eDMP", titleFont);
            title.SetAlignment("Center");
            document.Add(title);
            document.Add(new iTextSharp.text.Paragraph(String.Format("Absender: {0}", Originator), DefaultFont));
            document.Add(new iTextSharp.text.Paragraph(String.Format("Empfänger: {0}", Recipient), DefaultFont));
            document.Add(new iTextSharp.text.Paragraph(String.Format("Anzahl Datenträger: {0}", NumberOfDiscs), DefaultFont));
            document.Add(new iTextSharp.text.Paragraph(String.Format("Erstellt am: {0:dd.MM.yyyy}", DateTime.Now), DefaultFont) { SpacingAfter = 12f });
        }

        protected override void PrintPostContent(iTextSharp.text.Document document, iTextSharp.text.pdf.PdfWriter pdfWriter)
        {
        }
    }
}
