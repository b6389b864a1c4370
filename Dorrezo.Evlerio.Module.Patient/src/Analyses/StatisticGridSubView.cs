using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    /// <summary>
    /// An analysis of the document's cost center over a period: the period is chosen above, Search
    /// asks the service, the result rows fill the grid and their number is shown.
    /// </summary>
    public abstract class StatisticGridSubView : AnalysesSubView
    {
        private DateTimePicker _dtpFrom;
        private DateTimePicker _dtpUntil;
        private Button _btnSearch;
        private Label _lblCount;
        private DataGridView _dgvResult;
        private Panel _panelCriteria;

        protected StatisticGridSubView()
        {
            InitializeComponent();
        }

        /// <summary>The cost center of the analyses window.</summary>
        protected CostCenterBase CostCenter
        {
            get
            {
                AnalysesDocument document = Document as AnalysesDocument;
                return document == null ? null : document.CostCenter;
            }
        }

        /// <summary>The rows found in the period (one column a field).</summary>
        protected abstract DataTable Search(DateTime from, DateTime until);

        public override void InitializeControls()
        {
            base.InitializeControls();
            _dtpFrom.Value = new DateTime(DateTime.Today.Year, (DateTime.Today.Month - 1) / 3 * 3 + 1, 1);
            _dtpUntil.Value = DateTime.Today;
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
            if (CostCenter == null)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable table = Search(_dtpFrom.Value.Date, _dtpUntil.Value.Date.AddDays(1).AddSeconds(-1));
                _dgvResult.DataSource = table;
                _lblCount.Text = table == null ? string.Empty : table.Rows.Count.ToString();
                SetPagingTotalRowCount(table == null ? 0 : table.Rows.Count);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            this._panelCriteria = new Panel();
            this._dtpFrom = new DateTimePicker();
            this._dtpUntil = new DateTimePicker();
            this._btnSearch = new Button();
            this._lblCount = new Label();
            this._dgvResult = new DataGridView();
            this._panelCriteria.SuspendLayout();
            this.SuspendLayout();
            this._dtpFrom.Format = DateTimePickerFormat.Short;
            this._dtpFrom.Location = new Point(6, 6);
            this._dtpFrom.Size = new Size(110, 20);
            this._dtpUntil.Format = DateTimePickerFormat.Short;
            this._dtpUntil.Location = new Point(122, 6);
            this._dtpUntil.Size = new Size(110, 20);
            this._btnSearch.Location = new Point(240, 5);
            this._btnSearch.Size = new Size(90, 23);
            this._btnSearch.Text = "Suchen";
            this._btnSearch.Click += new EventHandler(this.BtnSearchClick);
            this._lblCount.AutoSize = true;
            this._lblCount.Location = new Point(340, 10);
            this._panelCriteria.Controls.Add(this._dtpFrom);
            this._panelCriteria.Controls.Add(this._dtpUntil);
            this._panelCriteria.Controls.Add(this._btnSearch);
            this._panelCriteria.Controls.Add(this._lblCount);
            this._panelCriteria.Dock = DockStyle.Top;
            this._panelCriteria.Height = 34;
            this._dgvResult.AllowUserToAddRows = false;
            this._dgvResult.AllowUserToDeleteRows = false;
            this._dgvResult.ReadOnly = true;
            this._dgvResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this._dgvResult.Dock = DockStyle.Fill;
            this.Controls.Add(this._dgvResult);
            this.Controls.Add(this._panelCriteria);
            this._panelCriteria.ResumeLayout(false);
            this._panelCriteria.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
