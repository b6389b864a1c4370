/*
 * Builds a PDF detail sheet for one medication package with iTextSharp by overriding the print
 * hooks of ListDocument. The constructor stores the package and derives bold and enlarged fonts
 * from the inherited DefaultFont. The preliminary-content hook writes the package name,
 * prescription and pharmacy notes, a line of special properties and a four-column table of package
 * facts. The post-content hook adds a two-column table of text sections, each present only when it
 * has content. The footer shows the database date and, optionally, a page number. Every method
 * reads the same _Package, so it must stay non-null from construction through printing.
 */
using Dorrezo.Common;
using Dorrezo.Common.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Text;

namespace Dorrezo.Evlerio.Module.Medication.Print
{
    public class PharmaceuticalPrintDocument : ListDocument
    {
        class MyPdfPageEventHelper : PdfPageEventHelper
        {
            public override void OnEndPage(PdfWriter writer, Document document)
            {
                base.OnEndPage(writer, document);
            }
        }

        #region Private Variables

        /// <summary>
        /// Chooses between the two footer layouts in PrintFooter; false unless a caller sets
        /// IncludePageNumbers.
        /// </summary>
        private bool _IncludePageNumbers;
        /// <summary>
        /// The three fonts below stay null until the constructor derives them from DefaultFont.
        /// </summary>
        private iTextSharp.text.Font _BigBoldFont = null;
        private iTextSharp.text.Font _BigFont = null;
        private iTextSharp.text.Font _DefaultBoldFont = null;
        /// <summary>
        /// Defaults to the moment the document object is created; the footer prints only its date
        /// part, as dd.MM.yyyy.
        /// </summary>
        private DateTime _DbUpdateDate = DateTime.Now;
        /// <summary>
        /// Every printed value comes from this package.
        /// </summary>
        private SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData _Package;

        #endregion
        #region Public Properties

        /// <summary>
        /// Indicates whether to include page numbers in the footer... 
        /// default is false
        /// </summary>
        public bool IncludePageNumbers
        {
            get { return _IncludePageNumbers; }
            set { _IncludePageNumbers = value; }
        }

        /// <summary>
        /// Callers must keep the value non-null, because each print method reads its members
        /// without checking.
        /// </summary>
        public SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData Package
        {
            get { return _Package; }
            set { _Package = value; }
        }

        public DateTime DatabaseUpdateDate
        {
            get { return _DbUpdateDate; }
            set { _DbUpdateDate = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Rejects a null package through Guard, then builds the fonts. With a DefaultFont size of
        /// 10, for example, the big fonts are 12 and the bold default font is 10. It also sets the
        /// inherited HeaderFooterOnFirstPage flag to true.
        /// </summary>
        public PharmaceuticalPrintDocument(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData package) : base()
        {
            Guard.ArgumentNotNull(package, "package");
            _Package = package;
            _BigBoldFont = new iTextSharp.text.Font(this.DefaultFont.Family, this.DefaultFont.Size + 2, iTextSharp.text.Font.BOLD);
            _BigFont = new iTextSharp.text.Font(this.DefaultFont.Family, this.DefaultFont.Size + 2);
            _DefaultBoldFont = new iTextSharp.text.Font(this.DefaultFont.Family, this.DefaultFont.Size, iTextSharp.text.Font.BOLD);
            HeaderFooterOnFirstPage = true;
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Builds the footer as an iTextSharp HeaderFooter and assigns it to document.Footer. It
        /// does not draw text directly, so it only takes effect for pages the document renders
        /// afterwards.
        /// </summary>
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            if (this._IncludePageNumbers)
            {
                // This adds a page number to the footer...
                string timestamp = SR.Print_DatabaseTopicality + " " + this._DbUpdateDate.ToString("dd.MM.yyyy");

                // Measures the text the footer will hold in DefaultFont points: the timestamp, the
                // "page" label with its trailing space, and "__", which reserves room for a page
                // number of up to two digits.
                float width = this.DefaultFont.BaseFont.GetWidthPoint(timestamp, this.DefaultFont.Size);

                string page_ofsomething = SR.Print_Page + " ";
                width += this.DefaultFont.BaseFont.GetWidthPoint(page_ofsomething, this.DefaultFont.Size);
                width += this.DefaultFont.BaseFont.GetWidthPoint("__", this.DefaultFont.Size);

                // The space left inside the margins once the measured text is taken out is what
                // the padding spaces must fill.
                float remainingSpace = document.PageSize.Width - width - document.LeftMargin - document.RightMargin;

                // we need to know the width of a blank space rendered in the font that we're using...
                float single_space = this.DefaultFont.BaseFont.GetWidthPoint(' ', this.DefaultFont.Size);

                // # of spaces to fill out the line...
                // remove 1 to pervent overflow at the end
                int count = (int)(remainingSpace / single_space) - 1;

                // The true argument makes HeaderFooter append the page number after the phrase. As
                // an example, take a page width of 595, margins of 36 each and a text width of
                // 200. The remaining space is 323, and with a space 2.5 points wide the count is
                // 129 - 1 = 128. If the text is wider than the usable width, count becomes
                // negative and the String constructor throws ArgumentOutOfRangeException.
                HeaderFooter footer = new HeaderFooter(new Phrase((timestamp + new String(' ', count) + page_ofsomething), this.DefaultFont), true);

                footer.Border = Rectangle.NO_BORDER;
                // The padded phrase nearly fills the line, so right alignment leaves the timestamp
                // at the left margin and the page number at the right.
                footer.Alignment = Element.ALIGN_RIGHT;
                document.Footer = footer;
            }
            else
            {
                // The false argument means no page number is appended; the date text sits alone at
                // the left.
                HeaderFooter footer = new HeaderFooter(
                    new Phrase(string.Format("{0} {1}", SR.Print_DatabaseTopicality, this._DbUpdateDate.ToString("dd.MM.yyyy")), this.DefaultFont),
                    false);

                footer.Border = Rectangle.NO_BORDER;
                footer.Alignment = Element.ALIGN_LEFT;
                document.Footer = footer;
            }
        }

        /// <summary>
        /// Writes nothing, so pages carry no header.
        /// </summary>
        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }

        /// <summary>
        /// Runs the details table after the main content; the table is added even when none of its
        /// sections has data.
        /// </summary>
        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
            WriteDetailsTable(document);
        }

        /// <summary>
        /// Writes, in order: the heading line, one prescription note, the optional pharmacy note,
        /// the special properties and then the package table.
        /// </summary>
        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            Phrase phrase;
            // The label and the name are Phrases rather than Paragraphs, so they share one line.
            phrase = new Phrase(string.Format("{0}: ", SR.PharmaceuticalDetails), _BigBoldFont);
            document.Add(phrase);
            phrase = new Phrase(_Package.Name, _BigFont);
            document.Add(phrase);
            // The paragraph holding a single space ends the heading line and leaves a blank line
            // before the notes.
            document.Add(new Paragraph(" "));
            // Exactly one of the two prescription notes is printed, chosen by RecipeRequired.
            if (!_Package.RecipeRequired)
            {
                Paragraph notRecipeRequiredPhrase = new Paragraph(SR.Details_IsNoPrescriptionNeeded, DefaultFont);
                document.Add(notRecipeRequiredPhrase);
            }
            else
            {
                Paragraph recipeRequiredPhrase = new Paragraph(SR.Details_IsPrescriptionNeeded, DefaultFont);
                document.Add(recipeRequiredPhrase);
            }

            // The pharmacy note appears only when PharmacyRequired is true; there is no opposite
            // note.
            if (_Package.PharmacyRequired)
            {
                Paragraph pharmacyRequiredPhrase = new Paragraph(SR.Details_IsDrugstoreCompulsory, DefaultFont);
                document.Add(pharmacyRequiredPhrase);
            }

            // When the package has none of the flags, CreateSpecialProperties returns an empty
            // string and this phrase adds nothing visible.
            Phrase specialPropertiesPhrase = new Phrase(CreateSpecialProperties(), DefaultFont);
            document.Add(specialPropertiesPhrase);

            WritePackageTable(document);
        }

        #endregion

        /// <summary>
        /// Every table cell goes through here, so all cells get the same bottom and left padding.
        /// </summary>
        private PdfPCell CreateCell(string cellvalue, iTextSharp.text.Font font)
        {
            PdfPCell cell = new PdfPCell(new Phrase(cellvalue, font));
            cell.PaddingBottom = 4;
            cell.PaddingLeft = 2;
            return cell;
        }

        /// <summary>
        /// Lists the divisibility levels separated by ", ". For example, with DivisibleTwice and
        /// DivisibleFourth set the result is the two-part and four-part texts joined by a comma. A
        /// divisible package with none of the three flags yields an empty string, and a package
        /// that is not divisible yields the "no" text.
        /// </summary>
        private string CreateDibisibility()
        {
            StringBuilder sb = new StringBuilder();
            if (_Package.Divisible)
            {
                if (_Package.DivisibleTwice)
                {
                    sb.AppendFormat(string.Format("{0}", SR.Details_Devicable2));
                }
                if (_Package.DivisibleTrice)
                {
                    // The separator is added only when something is already in the builder, so the
                    // list never starts with a comma.
                    sb.AppendFormat("{0}{1}", sb.Length > 0 ? ", " : string.Empty, SR.Details_Devicable3);
                }
                if (_Package.DivisibleFourth)
                {
                    sb.AppendFormat("{0}{1}", sb.Length > 0 ? ", " : string.Empty, SR.Details_Devicable4);
                }
            }
            else
            {
                sb.Append(SR.Details_No);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Joins the text for each set flag with " - ", in the fixed order shown below. With no
        /// flags set it returns an empty string.
        /// </summary>
        private string CreateSpecialProperties()
        {
            StringBuilder sp = new StringBuilder();
            if (_Package.IsOTCProduct)
            {
                sp.Append(SR.Details_IsOTC);
            }
            if (_Package.Negative)
            {
                sp.AppendFormat("{0}{1}", sp.Length > 0 ? " - " : string.Empty, SR.Details_IsNegative);
            }
            if (_Package.IsLifeStyle)
            {
                sp.AppendFormat("{0}{1}", sp.Length > 0 ? " - " : string.Empty, SR.Details_IsLifestyle);
            }
            if (_Package.IsRecipeRequiredLifeStyleWithExceptions)
            {
                sp.AppendFormat("{0}{1}", sp.Length > 0 ? " - " : string.Empty, SR.Details_IsLifestyleWithExceptions);
            }
            if (_Package.PriscusList)
            {
                sp.AppendFormat("{0}{1}", sp.Length > 0 ? " - " : string.Empty, SR.Details_IsInPriscusListe);
            }
            if (_Package.IsBTM)
            {
                sp.AppendFormat("{0}{1}", sp.Length > 0 ? " - " : string.Empty, SR.Details_IsAnesthetic);
            }
            return sp.ToString();
        }

        /// <summary>
        /// Column widths are relative, in the proportions 30:30:25:15 of the full page width. The
        /// first rows hold a label plus a value spanning three columns. From the amount row on,
        /// label/value pairs fill rows two at a time. PdfPTable does not output an incomplete last
        /// row, so rows must be added in ways that keep every row at four cells.
        /// </summary>
        private void WritePackageTable(Document document)
        {
            PdfPTable table = new PdfPTable(new float[] { 30f, 30f, 25f, 15f });
            table.WidthPercentage = 100f;
            table.SpacingBefore = 5;

            //Allgemein
            PdfPCell cell = CreateCell(SR.Details_Name, _DefaultBoldFont);
            table.AddCell(cell);

            PdfPCell cellvalue = CreateCell(_Package.Name, this.DefaultFont);
            cellvalue.Colspan = 3;
            table.AddCell(cellvalue);

            PdfPCell cell2 = CreateCell(SR.Details_ProducerName, _DefaultBoldFont);
            table.AddCell(cell2);
            // Producer is dereferenced directly and must be non-null.
            PdfPCell cell2value = CreateCell(_Package.Producer.Name, this.DefaultFont);
            cell2value.Colspan = 3;
            table.AddCell(cell2value);

            //ATC
            if (_Package != null
                && _Package.HasATCs)
            {
                // Both ATC rows appear only when the package reports ATC codes; otherwise the
                // table goes straight to the PZN row.
                PdfPCell cell3 = CreateCell(SR.Details_AtcClass, _DefaultBoldFont);
                table.AddCell(cell3);

                // Shows the first ATC entry as "name (code)".
                string message = string.Format("{0} ({1})", _Package.FirstATCName, _Package.FirstATCCode);
                PdfPCell cell3value = CreateCell(message, this.DefaultFont);
                cell3value.Colspan = 3;
                table.AddCell(cell3value);

                // The group label is added before it is known whether level 4 exists; when
                // GetByLevel returns null, an empty value cell keeps the row complete.
                PdfPCell cell2a = CreateCell(SR.Details_AtcGroup, _DefaultBoldFont);
                table.AddCell(cell2a);
                if (_Package.HasATCs)
                {
                    SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ATCCode group = _Package.ATCs[0].GetByLevel(4);
                    if (group != null)
                    {
                        string messages = string.Format("{0} ({1})", group.Name, group.Code);
                        PdfPCell cell3valuea = CreateCell(messages, this.DefaultFont);
                        cell3valuea.Colspan = 3;
                        table.AddCell(cell3valuea);
                    }
                    else
                    {
                        PdfPCell cell3valuea = CreateCell(string.Empty, this.DefaultFont);
                        cell3valuea.Colspan = 3;
                        table.AddCell(cell3valuea);
                    }
                }
            }

            //PZN
            PdfPCell cellpzn = CreateCell(SR.ContinuousMedicationsPZN, _DefaultBoldFont);
            table.AddCell(cellpzn);

            PdfPCell cellpznvalue = CreateCell(_Package.PCN, this.DefaultFont);
            cellpznvalue.Colspan = 3;
            table.AddCell(cellpznvalue);

            //Darreichungsform
            PdfPCell cell3x = CreateCell(SR.Details_PharmaceuticalForm, _DefaultBoldFont);
            table.AddCell(cell3x);
            PdfPCell cell3xvalue = CreateCell(_Package.DaFo, this.DefaultFont);
            cell3xvalue.Colspan = 3;
            table.AddCell(cell3xvalue);

            // Größe/Menge
            PdfPCell cell4 = CreateCell(SR.PackageColumn_AgentAmountToolTip, _DefaultBoldFont);
            table.AddCell(cell4);
            // This pair and the reimport pair below share one four-cell row. The same pairing
            // holds for the amount and price-change pairs, the divisibility and fixed-price pairs,
            // and the pulverisable and overpayment pairs.
            string value = _Package.AgentAmountString;
            PdfPCell cell4value = CreateCell(value, this.DefaultFont);
            table.AddCell(cell4value);

            // Reimport
            PdfPCell cell5 = CreateCell(SR.Details_Reimport, _DefaultBoldFont);
            table.AddCell(cell5);
            string v = _Package.IsReImport ? SR.Details_Yes : SR.Details_No;
            PdfPCell cell5value = CreateCell(v, this.DefaultFont);
            table.AddCell(cell5value);

            // Packungsgröße/Menge
            PdfPCell cell6 = CreateCell(SR.PackageColumn_AmountToolTip, _DefaultBoldFont);
            table.AddCell(cell6);
            PdfPCell cell6value = CreateCell(_Package.Amount, this.DefaultFont);
            table.AddCell(cell6value);

            // Preisveränderung
            PdfPCell cell7 = CreateCell(SR.Details_ChangeOfPrice, _DefaultBoldFont);
            table.AddCell(cell7);
            // Prices are divided by 100 before formatting as currency in the current culture's "c"
            // format. For example, a Price of 1250 and an OldPrice of 1100 give 1.50, and a lower
            // new price gives a negative change. An OldPrice of zero or less prints as zero.
            string priceChangeV = (_Package.OldPrice <= 0 ? 0.0f : (((float)_Package.Price - (float)_Package.OldPrice) / 100.0f)).ToString("c");
            PdfPCell cell7value = CreateCell(priceChangeV, this.DefaultFont);
            table.AddCell(cell7value);

            // Teilbarkeit
            PdfPCell cell8 = CreateCell(SR.Details_Divisible, _DefaultBoldFont);
            table.AddCell(cell8);
            string dV = CreateDibisibility();
            PdfPCell cell8value = CreateCell(dV, this.DefaultFont);
            table.AddCell(cell8value);

            // Festbetrag
            PdfPCell cell9 = CreateCell(SR.Details_Festbetrag, _DefaultBoldFont);
            table.AddCell(cell9);
            // FixedPrice is divided by 100 in the same way, so a FixedPrice of 1000 prints as
            // 10.00 in the current currency format.
            string price = (_Package.FixedPrice / 100.0f).ToString("c");
            PdfPCell cell9value = CreateCell(price, this.DefaultFont);
            table.AddCell(cell9value);

            // Zerstörbarkeit
            PdfPCell cell10 = CreateCell(SR.Details_Pulverisable, _DefaultBoldFont);
            table.AddCell(cell10);
            string pV = _Package.Crackable ? SR.Details_Yes : SR.Details_No;
            PdfPCell cell10value = CreateCell(pV, this.DefaultFont);
            table.AddCell(cell10value);

            // Mehrkosten
            PdfPCell cell11 = CreateCell(SR.Details_Overpayment, _DefaultBoldFont);
            table.AddCell(cell11);
            // The overpayment is Price minus FixedPrice, held at zero when the price is below the
            // fixed amount. For example, 1250 and 1000 give 2.50, while 900 and 1000 give 0.00.
            string cP = (_Package.Price - _Package.FixedPrice < 0 ? 0.0d : ((double)_Package.Price - (double)_Package.FixedPrice) / 100.0d).ToString("c");
            PdfPCell cell11value = CreateCell(cP, this.DefaultFont);
            table.AddCell(cell11value);

            document.Add(table);
        }

        /// <summary>
        /// Two columns in the proportions 30:70. Each section adds its label and value together, so
        /// every row is complete whichever sections are present.
        /// </summary>
        private void WriteDetailsTable(Document document)
        {
            PdfPTable table = new PdfPTable(new float[] { 30f, 70f });
            table.WidthPercentage = 100f;
            table.SpacingBefore = 10;

            // Ausnahmehinweise
            if (_Package.HasExceptionsHints)
            {
                PdfPCell cell1 = CreateCell(SR.Details_ExceptionIndication, _DefaultBoldFont);
                table.AddCell(cell1);

                StringBuilder values = new StringBuilder();
                // Each hint goes on its own line, so the cell text ends with a trailing line
                // break.
                foreach (SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.AMRMessage e in _Package.ExceptionsHints)
                {
                    values.AppendLine(e.Text);
                }

                PdfPCell cell1value = CreateCell(values.ToString(), this.DefaultFont);
                table.AddCell(cell1value);
            }

            string value;
            // The same value variable is reused for each long-text section. A section is skipped
            // when DecodeLongText returns null or an empty string.
            if (!string.IsNullOrEmpty(value = DecodingHelper.DecodeLongText(_Package.Indication)))
            {
                // Erkrankungen
                PdfPCell cell2 = CreateCell(SR.Details_Indication, _DefaultBoldFont);
                table.AddCell(cell2);

                PdfPCell cell2value = CreateCell(value, this.DefaultFont);
                table.AddCell(cell2value);
            }

            if (!string.IsNullOrEmpty(value = DecodingHelper.DecodeLongText(_Package.Dosage)))
            {
                // Dosierung
                PdfPCell cell3 = CreateCell(SR.Details_Dosage, _DefaultBoldFont);
                table.AddCell(cell3);

                PdfPCell cell3value = CreateCell(value, this.DefaultFont);
                table.AddCell(cell3value);
            }

            if (!string.IsNullOrEmpty(value = DecodingHelper.DecodeLongText(_Package.ContraIndication)))
            {
                // Gegenanzeigen
                PdfPCell cell4 = CreateCell(SR.Details_ContraIndication, _DefaultBoldFont);
                table.AddCell(cell4);

                PdfPCell cell4value = CreateCell(value, this.DefaultFont);
                table.AddCell(cell4value);
            }

            if (!string.IsNullOrEmpty(value = DecodingHelper.DecodeLongText(_Package.AdverseReaction)))
            {
                // Nebenwirkungen 
                PdfPCell cell5 = CreateCell(SR.Details_SideEffects, _DefaultBoldFont);
                table.AddCell(cell5);

                PdfPCell cell5value = CreateCell(value, this.DefaultFont);
                table.AddCell(cell5value);
            }


            if (!string.IsNullOrEmpty(value = DecodingHelper.DecodeLongText(_Package.Interaction)))
            {
                // Wechselwirkungen
                PdfPCell cell6 = CreateCell(SR.Details_Interactions, _DefaultBoldFont);
                table.AddCell(cell6);

                PdfPCell cell6value = CreateCell(value, this.DefaultFont);
                table.AddCell(cell6value);
            }

            if (!string.IsNullOrEmpty(value = DecodingHelper.DecodeLongText(_Package.Pregnancy)))
            {
                // Schwangerschaft
                PdfPCell cell7 = CreateCell(SR.Details_Pregnancy, _DefaultBoldFont);
                table.AddCell(cell7);

                PdfPCell cell7Value = CreateCell(value, this.DefaultFont);
                table.AddCell(cell7Value);
            }


            if (!string.IsNullOrEmpty(value = DecodingHelper.DecodeLongText(_Package.Lactation)))
            {
                // Laktieren
                PdfPCell cell8 = CreateCell(SR.Details_Lactation, _DefaultBoldFont);
                table.AddCell(cell8);

                PdfPCell cell8Value = CreateCell(value, this.DefaultFont);
                table.AddCell(cell8Value);
            }

            // Inhaltsstoffe
            if (_Package.Agents != null 
                && _Package.Agents.Count > 0)
            {
                PdfPCell cell9 = CreateCell(SR.Details_Agents, _DefaultBoldFont);
                table.AddCell(cell9);

                StringBuilder values = new StringBuilder();
                // Each composition entry is printed through its ToString, one entry per line. The
                // additive and equivalence sections below work the same way.
                foreach (SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.CompositionEntry e in _Package.Agents)
                {
                    values.AppendLine(e.ToString());
                }

                PdfPCell cell9value = CreateCell(values.ToString(), this.DefaultFont);
                table.AddCell(cell9value);
            }

            // Hilfsstoffe
            if (_Package.Additives != null
                && _Package.Additives.Count > 0)
            {
                PdfPCell cell10 = CreateCell(SR.Details_Additives, _DefaultBoldFont);
                table.AddCell(cell10);

                StringBuilder values = new StringBuilder();
                foreach (SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.CompositionEntry e in _Package.Additives)
                {
                    values.AppendLine(e.ToString());
                }

                PdfPCell cell10value = CreateCell(values.ToString(), this.DefaultFont);
                table.AddCell(cell10value);
            }

            // Äquivalenzhinweise
            if (_Package.Equivalences != null
                && _Package.Equivalences.Count > 0)
            {
                PdfPCell cell11 = CreateCell(SR.Details_Equivalences, _DefaultBoldFont);
                table.AddCell(cell11);

                StringBuilder values = new StringBuilder();
                foreach (SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.CompositionEntry e in _Package.Equivalences)
                {
                    values.AppendLine(e.ToString());
                }

                PdfPCell cell11value = CreateCell(values.ToString(), this.DefaultFont);
                table.AddCell(cell11value);
            }


            // Verordnungsfähigkeitsinformation
            if (_Package.HasMedicineProductException)
            {
                PdfPCell cell13 = CreateCell(SR.Details_PrescriptionAbility, _DefaultBoldFont);
                table.AddCell(cell13);

                // Only the first product exception is printed, even when the package holds more
                // than one.
                StringBuilder sb = new StringBuilder(_Package.MedicineProductException[0].Text);
                // A Limitation later than DateTime.MinValue counts as a set date. It is printed
                // after a blank line, with its label on one line and the date as dd.MM.yyyy on the
                // next.
                if (_Package.MedicineProductException[0].Limitation > DateTime.MinValue)
                {
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.AppendLine(string.Format("{0}{1}", SR.Details_MedicineLimitationDate, ":"));
                    sb.AppendLine(_Package.MedicineProductException[0].Limitation.ToString("dd.MM.yyyy"));
                }

                PdfPCell cell13value = CreateCell(sb.ToString(), this.DefaultFont);
                table.AddCell(cell13value);
            }

            // The table is added even when no section qualified, in which case it has no rows.
            document.Add(table);
        }
    }
}
