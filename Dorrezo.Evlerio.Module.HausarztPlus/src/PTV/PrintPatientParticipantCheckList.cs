using System.Data;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Security;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
    /// <summary>
    /// The printed test run report of a participant list import: the counts of the check list
    /// (per state group, before and after the import) under the cost center, contract and quarter.
    /// </summary>
    internal class PrintPatientParticipantCheckList : ListDocument
    {
        private CostCenterBase _CostCenter;
        private PatientParticipantResponse _Data;

        internal void CreatePrintingData(CostCenterBase cc, PatientParticipantResponse ppr)
        {
            HeaderFooterOnFirstPage = true;
            _CostCenter = cc;
            _Data = ppr;
            TableColumnWidths = new float[] { 70f, 15f, 15f };

            DataTable table = new DataTable("details");
            table.Columns.Add("text", typeof(string)).Caption = string.Empty;
            table.Columns.Add("count", typeof(string)).Caption = SR.PatientParticipantCheckList_PatientCount;
            table.Columns.Add("count1", typeof(string)).Caption = string.Empty;
            ppr.Patients.SetPTVStateForPatients(ppr.CareProviderId, ppr.QuarterStartDate, ppr.FullImport);
            string quarter = ppr.Quarter.ToString() + "/" + ppr.Year.ToString();
            table.Rows.Add(SR.PatientParticipantCheckList_Normal, null, null);
            table.Rows.Add(SR.PatientParticipantCheckList_Unchanged, ppr.Patients.GetGroupState(PTVState.Normal, PTVGroupState.Unchanged), null);
            table.Rows.Add(string.Format(SR.PatientParticipantCheckList_NewParticipation, quarter), ppr.Patients.GetGroupState(PTVState.Normal, PTVGroupState.NewParticipation), null);
            table.Rows.Add(SR.PatientParticipantCheckList_NewlyTerminated, ppr.Patients.GetGroupState(PTVState.Normal, PTVGroupState.NewlyTerminated), null);
            table.Rows.Add(SR.PatientParticipantCheckList_InVerification, ppr.Patients.GetGroupState(PTVState.Normal, PTVGroupState.InVerification), null);
            table.Rows.Add(SR.PatientParticipantCheckList_NewlyDenied, ppr.Patients.GetGroupState(PTVState.Normal, PTVGroupState.NewlyDenied), null);
            table.Rows.Add(SR.PatientParticipantCheckList_Special, null, null);
            table.Rows.Add(SR.PatientParticipantCheckList_NumberOfSpecial, ppr.Patients.GetGroupState(PTVState.AMSOnly, PTVGroupState.Unchanged), null);
            table.Rows.Add(SR.PatientParticipantCheckList_NotFound, null, null);
            table.Rows.Add(SR.PatientParticipantCheckList_InPTVNotInVSW, ppr.Patients.PatientInPTVAndNotInSW, null);
            table.Rows.Add(SR.PatientParticipantCheckList_InVSWNotInPTV, ppr.Patients.PatientInSWAndNotInPTV, null);
            table.Rows.Add(SR.PatientParticipantCheckList_Prognose, null, null);
            table.Rows.Add(SR.PatientParticipantCheckList_Prognose1, ppr.PatientsBeforeImport, ppr.PatientsAfterImport);
            Table = table;
        }

        protected override void PrintHeader(Document document, PdfWriter pdfWriter)
        {
            var headingFont = new Font(DefaultFont);
            headingFont.Size += 4;
            var header = new HeaderFooter(new Phrase(string.Format("{0} {1} {2}/{3}", _CostCenter, _Data.Contract, _Data.Quarter, _Data.Year), headingFont), false);
            header.Border = Rectangle.NO_BORDER;
            document.Header = header;
        }

        protected override void PrintFooter(Document document, PdfWriter pdfWriter)
        {
            document.Footer = CreateFooter(System.DateTime.Now.ToString("dd.MM.yyyy"), SR.CandidateListDocument_Page, true);
        }

        protected override void PrintPreliminaryContent(Document document, PdfWriter pdfWriter)
        {
        }

        protected override void PrintPostContent(Document document, PdfWriter pdfWriter)
        {
            document.Add(new Phrase(System.Environment.NewLine + SR.PatientParticipantCheckList_Legend1 + System.Environment.NewLine + SR.PatientParticipantCheckList_Legend2 + System.Environment.NewLine + SR.PatientParticipantCheckList_Legend3, DefaultFont));
        }
    }
}
