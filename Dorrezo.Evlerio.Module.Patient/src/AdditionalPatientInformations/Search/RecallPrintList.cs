/*
 * Builds a landscape A4 PDF list of recalls and patient flags, using the ListDocument base from
 * the shared print library and iTextSharp. CreatePrintingData must be called first. It stores the
 * filter values, shrinks the fonts, defines the table columns with their alignments and widths,
 * sorts the given entries by patient and fills one row per entry. The print overrides then read
 * the stored filters. PrintPreliminaryContent writes a filter summary above the list, PrintFooter
 * names the cost center and care provider, and the header and post-content hooks add nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.Dialogs;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.Patient.AdditionalPatientInformations.Search
{
    #region RecallPrintList
    /// <summary>
    /// Wiedervorlageliste
    /// </summary>
    class RecallPrintList : ListDocument
    {
        #region Felder
        IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();
        CostCenterBase _CostCenter = null;
        CareProvider _CareProvider = null;
        DateTime _From;
        DateTime _Until;
        List<BasePatientSubData> _Data;
        Nullable<RecallType> _RecallType;
        Nullable<RecallState> _RecallState;
        #endregion

        #region Methoden
        internal void CreatePrintingData(CostCenterBase cc, CareProvider cp, DateTime from, DateTime until, Nullable<RecallType> recallType, Nullable<RecallState> recallState, List<BasePatientSubData> data)
        {
            // Each font is lowered by two points from its current size, so every call to this
            // method shrinks it again.
            HeaderFooterOnFirstPage = true;

            //Schriftgrößen anpassen
            TableContentFont.Size = TableContentFont.Size - 2;
            TableHeaderFont.Size = TableHeaderFont.Size - 2;
            DefaultFont.Size = DefaultFont.Size - 2;
            PageSize = iTextSharp.text.PageSize.A4.Rotate();

            // Member
            _CostCenter = cc;
            _CareProvider = cp;
            _Data = data;
            _From = from;
            _Until = until;
            _RecallState = recallState;
            _RecallType = recallType;

            // Anzeigetabelle erzeugen
            List<int> aligns = new List<int>();
            List<float> widths = new List<float>();

            Table = new DataTable("Data");

            Table.Columns.Add("patient", typeof(String));
            Table.Columns["patient"].Caption = "Patient";
            aligns.Add(0);
            widths.Add(30);

            Table.Columns.Add("recalltype", typeof(String));
            Table.Columns["recalltype"].Caption = "Art";
            aligns.Add(0);
            widths.Add(15);

            Table.Columns.Add("description", typeof(String));
            Table.Columns["description"].Caption = "Beschreibung";
            aligns.Add(0);
            //Wenn Typ nicht Merker ist -> Wiedervorlage-Spalten
            if (recallType.HasValue == false || (recallType.HasValue == true && recallType.Value != RecallType.PatientFlag))
            {
                // This is the width of the description column, placed inside the branch because it
                // depends on whether the recall columns follow.
                widths.Add(25);
                Table.Columns.Add("recallstate", typeof(String));
                Table.Columns["recallstate"].Caption = "Status";
                aligns.Add(0);
                widths.Add(10);

                Table.Columns.Add("targetdate", typeof(DateTime));
                Table.Columns["targetdate"].Caption = "Datum";
                aligns.Add(2);
                widths.Add(10);

                Table.Columns.Add("reminded", typeof(DateTime));
                Table.Columns["reminded"].Caption = "Erinnert";
                aligns.Add(2);
                widths.Add(10);
            }
            else
                widths.Add(55);
            TableCellAlignment = aligns.ToArray();
            TableColumnWidths = widths.ToArray();

            // Sortierung patient lt name sortieren
            _Data.Sort(delegate(BasePatientSubData entry1, BasePatientSubData entry2)
            {
                return entry1.Patient.FullNameBirthDate.CompareTo(entry2.Patient.FullNameBirthDate);
            }
            );

            DataRow dr = null;
            // This starts at 0, so the first row shows the patient name unless that patient's id
            // is 0. For example, entries A, A, B print the names "A", "", "B".
            long currentPatientId = 0;
            for (int i = 0; i < _Data.Count; i++)
            {
                BasePatientSubData bpsd = _Data[i];
                Recall r = bpsd as Recall;
                PatientFlag pf = bpsd as PatientFlag;

                dr = Table.NewRow();
                // Patient: Patient darf nur jeweils als erster erscheinen
                if (currentPatientId != bpsd.Patient.PatientId)
                {
                    currentPatientId = bpsd.Patient.PatientId;
                    dr["patient"] = bpsd.Patient.FullNameBirthDate;
                }
                else
                {
                    dr["patient"] = string.Empty;
                }
                // An entry that is not a Recall is read as a PatientFlag.
                dr["recalltype"] = r != null ? r.RecallTypeText : pf.PatientFlagTypeText;
                //Merker = Kurzform + Beschreibung
                dr["description"] = r != null ? r.Description : pf.Short + " - " + pf.Description;
                // Only Recall rows fill the status and date cells. For flag rows these cells stay
                // DBNull and print empty.
                if (r != null)
                {
                    dr["recallstate"] = r.RecallStateText;
                    dr["targetdate"] = r.TargetDate;
                    // A missing reminder date, or one at DateTime.MinValue, is written as DBNull
                    // so the cell stays empty instead of showing the minimum date.
                    if (r.Reminded.HasValue && r.Reminded.Value > DateTime.MinValue)
                        dr["reminded"] = r.Reminded.Value;
                    else
                        dr["reminded"] = DBNull.Value;
                }
                Table.Rows.Add(dr);
            }
        }

        #region Druck
        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            // The text is "<RecallListView>: <cost center name>; <care provider>". A missing part
            // is left out, so with neither set only "<RecallListView>: " remains.
            document.Footer = CreateFooter(
                string.Format("{0}: {1}", SR.RecallListView,
                    (_CostCenter != null ? _CostCenter.Name : string.Empty) + (_CareProvider != null ? "; " + _CareProvider : string.Empty)),
                SR.PrintPage, true);
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
            // Two columns with relative widths 35:55 take 30 percent of the page width,
            // left-aligned, followed by 15 units of spacing.
            PdfPTable table = new PdfPTable(new float[] { 35, 55 });
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.SpacingAfter = 15;
            table.WidthPercentage = 30;

            Font para = new Font(DefaultFont.Family, DefaultFont.Size, Font.BOLD);

            // The cost center row appears only when one is set. The care provider row always
            // appears, showing the "all" text when no provider is set.
            if (_CostCenter != null)
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.RecallListPrint_CostCenter), para));
                table.AddCell(new Phrase(_CostCenter.ToString(), para));
            }
            table.AddCell(new Phrase(string.Format("{0}: ", SR.RecallListPrint_CareProvider), para));
            if (_CareProvider != null)
                table.AddCell(new Phrase(_CareProvider.ToString(), para));
            else
                table.AddCell(new Phrase(SR.Print_All, para));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.RecallListPrint_Type), para));
            //Types (Art) wird leer dargestellt bei Undefined (-1) notwendig da in de.de Art zu type wird und soll in de.at Gattung werden
            if (_RecallType.HasValue && _RecallType.Value > RecallType.Undefined)
                table.AddCell(new Phrase(ContainerTools.GetDisplayText(_RecallType.Value, null), para));
            else
                table.AddCell(new Phrase(SR.Print_All, para));
            // State bei Merker nicht sichtbar
            if (_Data.Exists(p => p is Recall))
            {
                table.AddCell(new Phrase(string.Format("{0}: ", SR.RecallListPrint_State), para));
                if (_RecallState.HasValue && _RecallState.Value > RecallState.Undefined)
                    table.AddCell(new Phrase(ContainerTools.GetDisplayText(_RecallState.Value, null), para));
                else
                    table.AddCell(new Phrase(SR.Print_All, para));
            }
            table.AddCell(new Phrase(string.Format("{0}: ", SR.RecallListPrint_TimeRange), para));
            string s = string.Empty;
            // Unset bounds are left blank. Only a start date gives "<start> - ", only an end date
            // gives " - <end>", and neither gives " - ".
            if (_From > DateTime.MinValue)
                s += _From.ToShortDateString();
            s += " - ";
            if (_Until > DateTime.MinValue)
                s += _Until.ToShortDateString();
            table.AddCell(new Phrase(s, para));

            table.AddCell(new Phrase(string.Format("{0}: ", SR.RecallListPrint_Created), para));
            // The creation date uses the fixed pattern day.month.year from the time of printing,
            // unlike the culture-dependent short dates of the range above.
            table.AddCell(new Phrase(DateTime.Now.ToString("dd.MM.yyyy"), para));

            document.Add(table);
        }
        #endregion
        #endregion
    }
    #endregion
}
