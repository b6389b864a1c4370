using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.ServerModule.TakingPlan
{
    /// <summary>
    /// A BMP (the federal medication plan) as its print document, a PDF: the header with the
    /// patient, the author and the print date, the plan's XML carrier as a Data Matrix code,
    /// and the medication table block by block (headline, medication, free text and recipe rows).
    /// </summary>
    internal static class BmpDocument
    {
        private static readonly string[] Columns = { "Wirkstoff", "Handelsname", "Stärke", "Form", "Mo", "Mi", "Ab", "zur Nacht", "Einheit", "Hinweise", "Grund" };
        private static readonly float[] Widths = { 14, 14, 7, 7, 4, 4, 4, 5, 6, 19, 16 };
        private static readonly Font Small = FontFactory.GetFont(FontFactory.HELVETICA, 8);
        private static readonly Font Bold = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 8);

        public static byte[] Create(BMPlan plan)
        {
            string carrier = plan.ToXmlCarrier();
            BarcodeDatamatrix code = new BarcodeDatamatrix { Options = BarcodeDatamatrix.DM_AUTO };
            if (code.Generate(carrier) != BarcodeDatamatrix.DM_NO_ERROR)
                throw new InvalidOperationException("The plan's carrier does not fit into one Data Matrix code.");

            using (MemoryStream stream = new MemoryStream())
            {
                Document document = new Document(PageSize.A4.Rotate(), 30, 30, 30, 30);
                PdfWriter.GetInstance(document, stream);
                document.Open();

                PdfPTable header = new PdfPTable(new float[] { 80, 20 }) { WidthPercentage = 100 };
                PdfPCell text = new PdfPCell { Border = Rectangle.NO_BORDER };
                text.AddElement(new Paragraph("Medikationsplan", FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 16)));
                text.AddElement(new Paragraph(Patient(plan.BmpPatient), Small));
                text.AddElement(new Paragraph(Author(plan.Author), Small));
                header.AddCell(text);
                Image image = code.CreateImage();
                image.ScaleToFit(90, 90);
                header.AddCell(new PdfPCell(image) { Border = Rectangle.NO_BORDER, HorizontalAlignment = Element.ALIGN_RIGHT });
                document.Add(header);

                PdfPTable table = new PdfPTable(Widths) { WidthPercentage = 100, HeaderRows = 1, SpacingBefore = 10 };
                foreach (string column in Columns)
                    table.AddCell(new Phrase(column, Bold));
                foreach (MedicationBlock block in plan.MedicationBlocks ?? Enumerable.Empty<MedicationBlock>())
                {
                    string headline = !string.IsNullOrEmpty(block.FreitextUeberschrift) ? block.FreitextUeberschrift
                        : block.CodierteUeberschrift == ZwischenueberschriftCode.None ? null : Headline(block.CodierteUeberschrift);
                    if (headline != null)
                        table.AddCell(new PdfPCell(new Phrase(headline, Bold)) { Colspan = Columns.Length });
                    foreach (object item in block.BlockItems ?? Enumerable.Empty<object>())
                        AddItem(table, item);
                }
                document.Add(table);
                document.Close();
                return stream.ToArray();
            }
        }

        private static void AddItem(PdfPTable table, object item)
        {
            MedicationItem medication = item as MedicationItem;
            if (medication != null)
            {
                string[] cells =
                {
                    string.Join(", ", (medication.Wirkstoffe ?? Enumerable.Empty<Wirkstoff>()).Select(w => w.Bezeichnung)),
                    medication.HandelsName,
                    string.Join(", ", (medication.Wirkstoffe ?? Enumerable.Empty<Wirkstoff>()).Select(w => w.Wirkstaerke)),
                    medication.DarreichungsformFreitext ?? medication.DarreichungsformCode,
                    medication.MorgenDosis, medication.MittagsDosis, medication.AbendDosis, medication.NachtDosis,
                    medication.DosiereinheitFreitext ?? medication.DosiereinheitCodiert,
                    medication.Hinweise, medication.BehandlungsGrund
                };
                // A free-text dose stands over the four dose columns.
                for (int i = 0; i < cells.Length; i++)
                {
                    if (i == 4 && !string.IsNullOrEmpty(medication.FreitextDosis))
                    {
                        table.AddCell(new PdfPCell(new Phrase(medication.FreitextDosis, Small)) { Colspan = 4 });
                        i = 7;
                        continue;
                    }
                    table.AddCell(new Phrase(cells[i] ?? string.Empty, Small));
                }
                Line(table, medication.GebundeneZusatzzeile);
                return;
            }
            FreitextItem free = item as FreitextItem;
            if (free != null)
            {
                Line(table, free.FreitextZeile);
                return;
            }
            RezepturItem recipe = item as RezepturItem;
            if (recipe != null)
            {
                Line(table, recipe.RezepturFreitext);
                Line(table, recipe.GebundeneZusatzzeile);
            }
        }

        private static void Line(PdfPTable table, string text)
        {
            if (!string.IsNullOrEmpty(text))
                table.AddCell(new PdfPCell(new Phrase(text, Small)) { Colspan = Columns.Length });
        }

        private static string Headline(ZwischenueberschriftCode code)
        {
            DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(typeof(ZwischenueberschriftCode).GetField(code.ToString()), typeof(DescriptionAttribute));
            return description != null ? description.Description : code.ToString();
        }

        private static string Patient(BMPMikroPatient patient)
        {
            if (patient == null)
                return "für:";
            string name = string.Join(" ", new[] { patient.Title, patient.FirstName, patient.NamensZusatz, patient.VorsatzWort, patient.NachName }.Where(s => !string.IsNullOrEmpty(s)));
            StringBuilder line = new StringBuilder("für: ").Append(name);
            DateTime born;
            if (!string.IsNullOrEmpty(patient.BirthDate))
                line.Append("    geb. am: ").Append(DateTime.TryParseExact(patient.BirthDate, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out born) ? born.ToString("dd.MM.yyyy") : patient.BirthDate);
            return line.ToString();
        }

        private static string Author(BMPAuthor author)
        {
            if (author == null)
                return "ausgedruckt am: " + DateTime.Today.ToString("dd.MM.yyyy");
            string place = string.Join(" ", new[] { author.PLZ, author.City }.Where(s => !string.IsNullOrEmpty(s)));
            string[] parts = { author.AuthorName, author.AuthorAddress, place, string.IsNullOrEmpty(author.Phone) ? null : "Tel: " + author.Phone, string.IsNullOrEmpty(author.EMail) ? null : "E-Mail: " + author.EMail };
            DateTime printed = author.PrintingDate == DateTime.MinValue ? DateTime.Today : author.PrintingDate;
            return "ausgedruckt von: " + string.Join(", ", parts.Where(s => !string.IsNullOrEmpty(s))) + "    ausgedruckt am: " + printed.ToString("dd.MM.yyyy");
        }
    }
}
