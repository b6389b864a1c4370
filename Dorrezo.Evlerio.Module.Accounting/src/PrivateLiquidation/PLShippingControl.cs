using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win.Print;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// The Leistungen of a private accounting run ready to be invoiced and sent: one row per
    /// Leistung with patient, Schein quarter, date, code, care provider and the way it is sent.
    /// Leistungen invoiced in the shipping view are removed from the list.
    /// </summary>
    [ToolboxItem(false)]
    public class PLShippingControl : UserControl
    {
        private readonly IPrivateLiquidationService _PlService;
        private AccountingDataCacheResponse _Response;
        private long _CareProviderID;

        private UltraGrid ultraGridLeistungen;
        private CheckBox checkBoxCloseScheine;

        public PLShippingControl(IPrivateLiquidationService plService)
        {
            _PlService = plService;
            InitializeComponent();
            Response = null;
        }

        public long CareProviderID
        {
            set { _CareProviderID = value; }
        }

        /// <summary>
        /// True when Scheine whose Leistungen are all invoiced are marked accounted.
        /// </summary>
        public bool CloseFullyAccountedScheine
        {
            get { return checkBoxCloseScheine.Checked; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AccountingDataCacheResponse Response
        {
            get { return _Response ?? new AccountingDataCacheResponse(); }
            set
            {
                _Response = value ?? new AccountingDataCacheResponse();

                DataTable table = new DataTable();
                table.Columns.Add("patient", typeof(string));
                table.Columns.Add("birthdate", typeof(string));
                table.Columns.Add("contract", typeof(string));
                table.Columns.Add("scheinquarter", typeof(string));
                table.Columns.Add("leistungdate", typeof(DateTime));
                table.Columns.Add("leistung", typeof(string));
                table.Columns.Add("careprovider", typeof(string));
                table.Columns.Add("errortext", typeof(string));
                table.Columns.Add("shippingtype", typeof(string));
                table.Columns.Add("servererrortext", typeof(string));
                table.Columns.Add("leistungid", typeof(long));

                foreach (Leistung leistung in Response.Leistungen)
                {
                    if (Response.ErrorLeistungen != null && Response.ErrorLeistungen.Exists(p => p.leistung != null && p.leistung.LeistungId == leistung.LeistungId))
                        continue;
                    if (_CareProviderID > 0 && leistung.CareProviderId != _CareProviderID)
                        continue;
                    Schein schein = Response.getSchein(leistung);
                    Patient patient = Response.getPatient(leistung);
                    DataRow row = table.NewRow();
                    row["patient"] = patient == null ? string.Empty : string.Format("{0}, {1}", patient.Name, patient.FirstName);
                    row["birthdate"] = patient == null || patient.BirthDayAsDateTime == null ? string.Empty : patient.BirthDayAsDateTime.Value.ToString("dd.MM.yyyy");
                    row["contract"] = schein == null ? string.Empty : schein.ScheinType.ToString();
                    row["scheinquarter"] = string.Format("[{0}] {1}/{2}", leistung.ScheinId, (leistung.Date.Month + 2) / 3, leistung.Date.Year);
                    row["leistungdate"] = leistung.Date;
                    row["leistung"] = string.IsNullOrEmpty(leistung.FK5001) ? leistung.Leistungstext : string.Format("{0} - {1}", leistung.FK5001, leistung.Leistungstext);
                    Dorrezo.Evlerio.Security.CareProvider careProvider = Dorrezo.Evlerio.Security.CareProvider.FindByID(leistung.CareProviderId);
                    row["careprovider"] = careProvider == null ? string.Empty : careProvider.ToString();
                    row["errortext"] = string.Empty;
                    row["shippingtype"] = DispatchType.Offline.ToString();
                    row["servererrortext"] = string.Empty;
                    row["leistungid"] = leistung.LeistungId;
                    table.Rows.Add(row);
                }
                ultraGridLeistungen.DataSource = table;
            }
        }

        public DataTable DataSource
        {
            get { return ultraGridLeistungen.DataSource as DataTable; }
        }

        /// <summary>
        /// The grid's sorted columns in sort order with their direction (for the printout).
        /// </summary>
        public SortData[] GetSortedColumnNames()
        {
            List<SortData> sorts = new List<SortData>();
            foreach (UltraGridColumn col in ultraGridLeistungen.DisplayLayout.Bands[0].SortedColumns)
            {
                sorts.Add(new SortData(col.Key, col.SortIndicator));
            }
            return sorts.ToArray();
        }

        /// <summary>
        /// Removes the rows of the given Leistungen (already invoiced) from the list.
        /// </summary>
        public void RemoveLeistungenFromView(List<long> leistungIds)
        {
            DataTable table = DataSource;
            if (table == null || leistungIds == null)
                return;
            for (int i = table.Rows.Count - 1; i >= 0; i--)
            {
                if (leistungIds.Contains((long)table.Rows[i]["leistungid"]))
                    table.Rows.RemoveAt(i);
            }
            if (_Response != null && _Response.Leistungen != null)
                _Response.Leistungen.RemoveAll(p => leistungIds.Contains(p.LeistungId));
        }

        private void InitializeComponent()
        {
            this.ultraGridLeistungen = new UltraGrid();
            this.checkBoxCloseScheine = new CheckBox();
            ((ISupportInitialize)(this.ultraGridLeistungen)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGridLeistungen
            // 
            this.ultraGridLeistungen.Dock = DockStyle.Fill;
            this.ultraGridLeistungen.Name = "ultraGridLeistungen";
            this.ultraGridLeistungen.TabIndex = 0;
            // 
            // checkBoxCloseScheine
            // 
            this.checkBoxCloseScheine.AutoSize = true;
            this.checkBoxCloseScheine.Checked = true;
            this.checkBoxCloseScheine.Dock = DockStyle.Bottom;
            this.checkBoxCloseScheine.Name = "checkBoxCloseScheine";
            this.checkBoxCloseScheine.TabIndex = 1;
            this.checkBoxCloseScheine.Text = "Vollständig abgerechnete Scheine abschließen";
            // 
            // PLShippingControl
            // 
            this.Controls.Add(this.ultraGridLeistungen);
            this.Controls.Add(this.checkBoxCloseScheine);
            this.Name = "PLShippingControl";
            ((ISupportInitialize)(this.ultraGridLeistungen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
