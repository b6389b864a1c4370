namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Web.Services.Protocols;
    using Dorrezo.Evlerio.Beo.Accounting.KVDT;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;

    /// <summary>
    /// Statistic of a KV accounting (the third sub view where KV-Connect is not licensed): for a
    /// quarter already accounted, the number of accounted and not accounted Scheine per Schein
    /// subgroup, read from the accounting's backup ("BSNR|quarter").
    /// </summary>
    [ToolboxItem(false)]
    public class KVDTStatisticView : SubView
    {
        private readonly CostCenterBase _CostCenter;
        private ComboBox _cbQuarter;
        private Button _btnShow;
        private DataGridView _dgvStatistic;
        private Panel _panelTop;

        public KVDTStatisticView(CostCenterBase selectedCostCenter)
        {
            InitializeComponent();
            _CostCenter = selectedCostCenter;
        }

        /// <summary>
        /// Lists the accounted quarters of the cost center.
        /// </summary>
        internal void Init()
        {
            FillQuarters();
        }

        /// <summary>
        /// An accounting was undone: the quarters are read again and the statistic is emptied.
        /// </summary>
        internal void NotifiyAccountingUndo()
        {
            FillQuarters();
            _dgvStatistic.Rows.Clear();
        }

        private void FillQuarters()
        {
            _cbQuarter.Items.Clear();
            using (IKVDTService ws = Dorrezo.Common.Services.ServiceManager.GetService<IKVDTService>())
            {
                string[] quartals = ws.GetAccountedQuartalsInformation(_CostCenter.ID);
                if (quartals != null)
                {
                    foreach (string quartal in quartals)
                        _cbQuarter.Items.Add(quartal);
                }
            }
            _cbQuarter.SelectedIndex = _cbQuarter.Items.Count == 1 ? 0 : -1;
            _cbQuarter.Enabled = _cbQuarter.Items.Count > 1;
        }

        private void BtnShowClick(object sender, EventArgs e)
        {
            if (_cbQuarter.SelectedItem == null)
            {
                MessageDialog.ShowError(this, SR.NoAccountingSelected);
                return;
            }
            using (IKVDTService ws = Dorrezo.Common.Services.ServiceManager.GetService<IKVDTService>())
            {
                string resultId = string.Format("{0}|{1}", _CostCenter.BSNR, _cbQuarter.SelectedItem);
                try
                {
                    AccountingResult result = ws.GetResultFromBackup(resultId);
                    if (result == null)
                    {
                        MessageDialog.ShowError(this, SR.NoBackupResultsFound);
                        return;
                    }
                    FillStatistic(result);
                }
                catch (SoapException ex)
                {
                    MessageDialog.ShowError(this, ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                }
            }
        }

        /// <summary>
        /// One row per Schein subgroup that occurs in the result, with its accounted and not
        /// accounted count.
        /// </summary>
        private void FillStatistic(AccountingResult result)
        {
            _dgvStatistic.Rows.Clear();
            Dictionary<ScheinUntergruppe, int> accounted = result.AccountedScheinCountWrapper.Dictionary;
            Dictionary<ScheinUntergruppe, int> notAccounted = result.NotAccountedScheinCountWrapper.Dictionary;
            var groups = new SortedSet<ScheinUntergruppe>(accounted.Keys);
            groups.UnionWith(notAccounted.Keys);
            foreach (ScheinUntergruppe group in groups)
            {
                int a, n;
                accounted.TryGetValue(group, out a);
                notAccounted.TryGetValue(group, out n);
                _dgvStatistic.Rows.Add(group.ToString(), a, n);
            }
        }

        private void InitializeComponent()
        {
            this._panelTop = new Panel();
            this._cbQuarter = new ComboBox();
            this._btnShow = new Button();
            this._dgvStatistic = new DataGridView();
            ((ISupportInitialize)(this._dgvStatistic)).BeginInit();
            this._panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelTop
            // 
            this._panelTop.Controls.Add(this._btnShow);
            this._panelTop.Controls.Add(this._cbQuarter);
            this._panelTop.Dock = DockStyle.Top;
            this._panelTop.Height = 34;
            this._panelTop.Name = "_panelTop";
            // 
            // _cbQuarter
            // 
            this._cbQuarter.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbQuarter.Location = new System.Drawing.Point(6, 6);
            this._cbQuarter.Name = "_cbQuarter";
            this._cbQuarter.Size = new System.Drawing.Size(200, 21);
            this._cbQuarter.TabIndex = 0;
            // 
            // _btnShow
            // 
            this._btnShow.Location = new System.Drawing.Point(214, 5);
            this._btnShow.Name = "_btnShow";
            this._btnShow.Size = new System.Drawing.Size(90, 23);
            this._btnShow.TabIndex = 1;
            this._btnShow.Text = SR.Statisticview;
            this._btnShow.Click += new EventHandler(this.BtnShowClick);
            // 
            // _dgvStatistic
            // 
            this._dgvStatistic.AllowUserToAddRows = false;
            this._dgvStatistic.AllowUserToDeleteRows = false;
            this._dgvStatistic.ReadOnly = true;
            this._dgvStatistic.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this._dgvStatistic.Columns.Add("Scheinuntergruppe", "Scheinuntergruppe");
            this._dgvStatistic.Columns.Add("Abgerechnet", "Abgerechnet");
            this._dgvStatistic.Columns.Add("NichtAbgerechnet", "Nicht abgerechnet");
            this._dgvStatistic.Dock = DockStyle.Fill;
            this._dgvStatistic.Name = "_dgvStatistic";
            this._dgvStatistic.TabIndex = 2;
            // 
            // KVDTStatisticView
            // 
            this.Controls.Add(this._dgvStatistic);
            this.Controls.Add(this._panelTop);
            this.Name = "KVDTStatisticView";
            ((ISupportInitialize)(this._dgvStatistic)).EndInit();
            this._panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
