using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.DocumentView;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    /// <summary>
    /// The accounting document's advice log: the hints of the last run (doctor-patient contacts,
    /// HIB P3 diagnoses, patient flags) in one list, filtered by the chosen kind.
    /// </summary>
    public class AdviceLogView : AccountingSubView, IAdviceLogView
    {
        private readonly ComboBox _cbFilter;
        private readonly Label _lblHeader;
        private readonly UltraGrid _ugData;
        private readonly List<AdviceFilter> _Filters = new List<AdviceFilter> { AdviceFilter.ShowAll, AdviceFilter.ShowOnlyDoctorPatientContacts, AdviceFilter.ShowOnlyHIBDiagnosisP3s };
        private List<AccountingDoctorPatientContactAdvice> _DoctorPatientContactAdvices;
        private List<AccountingHIBDiagnosisP3Advice> _HIBDiagnosisP3Advices;
        private List<AccountingPatientFlagAdvice> _PatientFlagAdvices;
        private string _CreatorName, _CreatedFor, _CreatorMemberId, _CreationDate, _CreationTime;

        public static string DefaultSubViewKey => "HausarztPlus.Accounting.AdviceLogView";

        public static string DefaultSubViewCaption => SR.AdviceLogView_Caption;

        public AdviceLogView()
        {
            _ugData = new UltraGrid { Dock = DockStyle.Fill };
            _lblHeader = new Label { Dock = DockStyle.Top, Height = 20 };
            _cbFilter = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            _cbFilter.SelectedIndexChanged += (s, e) => Fill();
            Controls.Add(_ugData);
            Controls.Add(_cbFilter);
            Controls.Add(_lblHeader);
            FillFilters();
        }

        public List<AccountingDoctorPatientContactAdvice> DoctorPatientContactAdvices
        {
            get { return _DoctorPatientContactAdvices; }
            set { _DoctorPatientContactAdvices = value; Fill(); }
        }

        public List<AccountingHIBDiagnosisP3Advice> HIBDiagnosisP3Advices
        {
            get { return _HIBDiagnosisP3Advices; }
            set { _HIBDiagnosisP3Advices = value; Fill(); }
        }

        public List<AccountingPatientFlagAdvice> PatientFlagAdvices
        {
            get { return _PatientFlagAdvices; }
            set { _PatientFlagAdvices = value; Fill(); }
        }

        public AdviceFilter AdviceViewFilter
        {
            get { return _cbFilter.SelectedIndex < 0 ? AdviceFilter.ShowAll : _Filters[_cbFilter.SelectedIndex]; }
        }

        public DataTable DataSource
        {
            set { _ugData.DataSource = value; }
        }

        public string CreatorName { set { _CreatorName = value; ShowHeader(); } }
        public string CreatedFor { set { _CreatedFor = value; ShowHeader(); } }
        public string CreatorMemberId { set { _CreatorMemberId = value; ShowHeader(); } }
        public string CreationDate { set { _CreationDate = value; ShowHeader(); } }
        public string CreationTime { set { _CreationTime = value; ShowHeader(); } }
        public bool TimePostfixVisibility { set { } }

        public long CostCenterId { get; set; }

        public long CareProviderId { get; set; }

        public DateTime LogDate { get; set; }

        public List<long> LoggedCareProvider { get; set; }

        public Document AccountingDocument
        {
            get { return Document; }
        }

        public void ShowABRD940(bool visible)
        {
            ShowFilter(AdviceFilter.ShowOnlyDoctorPatientContacts, visible);
        }

        public void ShowABRD456ABRD1449(bool visible)
        {
            ShowFilter(AdviceFilter.ShowOnlyHIBDiagnosisP3s, visible);
        }

        public void ShowPatientFlags(bool visible)
        {
            ShowFilter(AdviceFilter.ShowOnlyPatientFlags, visible);
        }

        private void ShowFilter(AdviceFilter filter, bool visible)
        {
            if (visible == _Filters.Contains(filter)) return;
            if (visible) _Filters.Add(filter); else _Filters.Remove(filter);
            FillFilters();
        }

        private void FillFilters()
        {
            _cbFilter.Items.Clear();
            foreach (AdviceFilter f in _Filters) _cbFilter.Items.Add(f.ToString());
            _cbFilter.SelectedIndex = 0;
        }

        private void ShowHeader()
        {
            _lblHeader.Text = string.Join("  ", new[] { _CreatorName, _CreatedFor, _CreatorMemberId, _CreationDate, _CreationTime });
        }

        /// <summary>Lists the advices of the chosen kind (all kinds for ShowAll).</summary>
        private void Fill()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("patient");
            dt.Columns.Add("birthdate");
            dt.Columns.Add("contract");
            dt.Columns.Add("date", typeof(DateTime));
            dt.Columns.Add("advice");
            AdviceFilter filter = AdviceViewFilter;
            if (_DoctorPatientContactAdvices != null && (filter == AdviceFilter.ShowAll || filter == AdviceFilter.ShowOnlyDoctorPatientContacts))
                foreach (var a in _DoctorPatientContactAdvices)
                    dt.Rows.Add(a.PatientName + ", " + a.PatientFirstName, a.PatientBirthDate, a.ContractName, a.ScheinCreationDate, a.AdviceMessage);
            if (_HIBDiagnosisP3Advices != null && (filter == AdviceFilter.ShowAll || filter == AdviceFilter.ShowOnlyHIBDiagnosisP3s))
                foreach (var a in _HIBDiagnosisP3Advices)
                    dt.Rows.Add(a.PatientName + ", " + a.PatientFirstName, a.PatientBirthDate, a.ContractName, a.ScheinCreationDate, a.AdviceMessage);
            if (_PatientFlagAdvices != null && (filter == AdviceFilter.ShowAll || filter == AdviceFilter.ShowOnlyPatientFlags))
                foreach (var a in _PatientFlagAdvices)
                    dt.Rows.Add(a.PatientName + ", " + a.PatientFirstName, a.PatientBirthDate, a.ContractName, a.ScheinCreationDate, a.AdviceMessage);
            _ugData.DataSource = dt;
        }
    }
}
