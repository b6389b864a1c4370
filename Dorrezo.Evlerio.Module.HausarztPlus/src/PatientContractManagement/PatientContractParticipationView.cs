using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    // Beo's Patient: the patient module's namespace Module.Patient would hide it here.
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// The selected cost center's patient contract participations: patient, contract, requested,
    /// from, until, declined. The ticked requested participations can be declined; the ticked
    /// patients can get the letter of a surgery hand-over.
    /// </summary>
    public class PatientContractParticipationView : SubView
    {
        private readonly UltraGrid _ugParticipations;
        private readonly Button _btDecline;
        private readonly Button _btSurgeryHandOver;
        private readonly Button _btRefresh;
        private readonly Dictionary<long, string> _PatientNames = new Dictionary<long, string>();

        public PatientContractParticipationView()
        {
            _ugParticipations = new UltraGrid { Dock = DockStyle.Fill };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            _btRefresh = new Button { Text = "Aktualisieren", AutoSize = true };
            _btDecline = new Button { Text = "Teilnahme ablehnen", AutoSize = true };
            _btSurgeryHandOver = new Button { Text = SR.RibbonButton_SurgeryHandOver, AutoSize = true };
            _btRefresh.Click += (s, e) => Fill();
            _btDecline.Click += (s, e) => DeclineSelected();
            _btSurgeryHandOver.Click += (s, e) => SurgeryHandOver();
            buttons.Controls.AddRange(new Control[] { _btRefresh, _btDecline, _btSurgeryHandOver });
            Controls.Add(_ugParticipations);
            Controls.Add(buttons);
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            Fill();
        }

        /// <summary>Lists the participations of the selected cost center.</summary>
        private void Fill()
        {
            IContractManagementService service = ServiceManager.GetService<IContractManagementService>();
            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase costCenter = umService == null ? null : umService.GetSelectedCostCenter();
            DataTable table = new DataTable();
            table.Columns.Add("selected", typeof(bool));
            table.Columns.Add("patient", typeof(string));
            table.Columns.Add("contract", typeof(string));
            table.Columns.Add("requested", typeof(DateTime));
            table.Columns.Add("from", typeof(DateTime));
            table.Columns.Add("until", typeof(DateTime));
            table.Columns.Add("declined", typeof(DateTime));
            table.Columns.Add("patientId", typeof(long));
            table.Columns.Add("patientParticipationId", typeof(long));
            if (service != null && costCenter != null)
            {
                List<PatientParticipation> participations = service.GetAllPatientParticipations(null, null, costCenter.ID, this);
                if (participations != null)
                {
                    foreach (PatientParticipation p in participations)
                    {
                        table.Rows.Add(false, PatientName(p.PatientId), p.IdentifyingContractName,
                            (object)p.ParticipationRequested ?? DBNull.Value, (object)p.ParticipationFrom ?? DBNull.Value,
                            (object)p.ParticipationUntil ?? DBNull.Value, (object)p.ParticipationDeclined ?? DBNull.Value,
                            p.PatientId, p.PatientParticipationId);
                    }
                }
            }
            _ugParticipations.DataSource = table;
        }

        private string PatientName(long patientId)
        {
            string name;
            if (!_PatientNames.TryGetValue(patientId, out name))
            {
                IPatientManagementService pmService = ServiceManager.GetService<IPatientManagementService>();
                Patient patient = pmService == null ? null : pmService.GetPatientByID(patientId, this);
                name = patient == null ? patientId.ToString() : string.Format("{0}, {1}", patient.Name, patient.FirstName);
                _PatientNames[patientId] = name;
            }
            return name;
        }

        private List<DataRow> SelectedRows()
        {
            List<DataRow> rows = new List<DataRow>();
            _ugParticipations.UpdateData();
            DataTable table = _ugParticipations.DataSource as DataTable;
            if (table != null)
                foreach (DataRow row in table.Rows)
                    if (row["selected"] is bool && (bool)row["selected"]) rows.Add(row);
            return rows;
        }

        /// <summary>
        /// Declines the ticked participations that are requested only (not begun, not declined),
        /// after asking; a patient whose record is open is left out and named.
        /// </summary>
        private void DeclineSelected()
        {
            List<DataRow> rows = SelectedRows().FindAll(r => r["requested"] != DBNull.Value && r["from"] == DBNull.Value && r["declined"] == DBNull.Value);
            if (rows.Count == 0) return;
            if (MessageDialog.YesNo(this, SR.PatientContractParticipationView_ParticipationDeclineQuestion, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            IPatientManagementService pmService = ServiceManager.GetService<IPatientManagementService>();
            List<long> ids = new List<long>();
            foreach (DataRow row in rows)
            {
                long patientId = (long)row["patientId"];
                if (pmService != null && AppRuntime.LayoutManager.FindDocument(pmService.GetPatientDocumentId(patientId)) != null)
                {
                    MessageDialog.ShowWarning(this, string.Format("{0}: {1}", row["patient"], SR.PatientContractParticipationView_DeclinedPatientIsOpened));
                    continue;
                }
                ids.Add((long)row["patientParticipationId"]);
            }
            if (ids.Count > 0)
            {
                ServiceManager.GetService<IContractManagementService>().DeclinePatientParticipations(ids, DateTime.Today);
                Fill();
            }
        }

        /// <summary>Prints the surgery hand-over letter for the ticked patients, after asking.</summary>
        private void SurgeryHandOver()
        {
            List<long> patientIds = new List<long>();
            foreach (DataRow row in SelectedRows())
            {
                long patientId = (long)row["patientId"];
                if (!patientIds.Contains(patientId)) patientIds.Add(patientId);
            }
            if (patientIds.Count == 0) return;
            if (MessageDialog.YesNo(this, SR.PatientContractParticipationView_SurgeryHandOverQuestion, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            using (SurgeryHandOverDialog dialog = new SurgeryHandOverDialog(patientIds))
            {
                dialog.ShowDialog(this);
            }
        }
    }
}
