using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Result list of the practice fee status view: one row a practice fee found by the search,
    /// the count of found entries and the total paid in cash. A double click opens the patient
    /// and the fee.
    /// </summary>
    [ToolboxItem(false)]
    public partial class PracticeFeeStatusResultControl : UserControl, IPracticeFeeStatusResultView
    {
        // Column 6 holds the fee id, as the view's print reads it (PracticeFeeIdColumnIndex).
        private const int PatientIdColumnIndex = 7;
        private const int PracticeFeeIdColumnIndex = 6;

        private IPracticeFeeStatusResultPresenter _Presenter;
        private PracticeFeeStateOverView[] _Data = new PracticeFeeStateOverView[0];
        private int _PagingRowCountPerPage;
        private int _PagingMaxRowCount;
        private string _TotalFeeAmount = string.Empty;

        public PracticeFeeStatusResultControl()
        {
            _Presenter = new PracticeFeeStatusResultPresenter(this);
            InitializeComponent();
        }

        /// <summary>
        /// The grid of the listed fees; the view prints its rows in their order.
        /// </summary>
        [Browsable(false)]
        public DataGridView ResultsGridView
        {
            get { return _GridResults; }
        }

        /// <summary>
        /// Turns the stored birthdate string into the form shown in the list.
        /// </summary>
        public string GetDisplayBirthdateFromString(string birthdate)
        {
            return _Presenter.GetDisplayBirthdateFromString(birthdate);
        }

        #region IPracticeFeeStatusResultView Members

        public void AssignServiceFacade(PracticeFeeStatusServiceFacade facade)
        {
            _Presenter.AssignServiceFacade(facade);
        }

        public void ShowMessage(string message)
        {
            MessageDialog.ShowError(this, message);
        }

        public void FillData(PracticeFeeStateOverView[] practiceFeeStateOverview)
        {
            _Data = practiceFeeStateOverview ?? new PracticeFeeStateOverView[0];
            PagingTotalRowCount = _Data.Length;
            _PagingRowCountPerPage = _PagingMaxRowCount > 0 ? Math.Min(_PagingMaxRowCount, _Data.Length) : _Data.Length;
            _Presenter.SetPagingBorders(0, _PagingRowCountPerPage - 1, _PagingRowCountPerPage);
        }

        public void UpdateDisplayedData(int pageStartIndex, int pageEndIndex, int rowCountPerPage)
        {
            _GridResults.Rows.Clear();
            for (int i = Math.Max(pageStartIndex, 0); i <= pageEndIndex && i < _Data.Length; i++)
            {
                PracticeFeeStateOverView item = _Data[i];
                int row = _GridResults.Rows.Add(
                    _Presenter.GetIconFromState(item.State),
                    _Presenter.GetTooltipFromState(item.State),
                    item.PatientNumber,
                    item.PatientName,
                    _Presenter.GetDisplayBirthdateFromString(item.Birthdate ?? string.Empty),
                    item.StateDetail,
                    item.PracticeFeeId,
                    item.PatientId);
                _GridResults.Rows[row].Cells[0].ToolTipText = _Presenter.GetTooltipFromState(item.State);
            }
        }

        public void SetSearchCountValue(int count)
        {
            _LabelSearchCount.Text = count == 1 ? "1 Eintrag gefunden" : string.Format("{0} Einträge gefunden", count);
        }

        public void SetSearchCountColor(Color color)
        {
            _LabelSearchCount.ForeColor = color;
        }

        public int PagingRowCountPerPage
        {
            get { return _PagingRowCountPerPage; }
            set { _PagingRowCountPerPage = value; }
        }

        public int PagingTotalRowCount
        {
            get { return _Presenter.PagingTotalRowCount; }
            set { _Presenter.PagingTotalRowCount = value; }
        }

        [Browsable(false)]
        public string TotalFeeAmount
        {
            get { return _TotalFeeAmount; }
        }

        [Browsable(false)]
        public int PagingMaxRowCount
        {
            set
            {
                _PagingMaxRowCount = value;
                _Presenter.PagingMaxRowCount = value;
            }
        }

        public void AssignFeeAmount(string amountString)
        {
            _TotalFeeAmount = amountString;
            _LabelTotalAmount.Text = string.Format("Bar bezahlt: {0}", amountString);
        }

        public void SetFocus()
        {
            _GridResults.Focus();
        }

        #endregion

        private void OnGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double click reports RowIndex -1.
            if (e.RowIndex < 0)
            {
                return;
            }

            DataGridViewRow row = _GridResults.Rows[e.RowIndex];
            _Presenter.OpenPatientTab(Convert.ToInt64(row.Cells[PatientIdColumnIndex].Value),
                Convert.ToInt64(row.Cells[PracticeFeeIdColumnIndex].Value));
        }
    }
}
