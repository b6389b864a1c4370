using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Filter panel of the practice fee status view: period (quarter or date range), accounting
    /// type and practice fee status; its start button runs the search through the facade.
    /// </summary>
    [ToolboxItem(false)]
    public partial class PracticeFeeStatusPropertiesControl : UserControl, IPracticeFeeStatusPropertiesView
    {
        private IPracticeFeeStatusPropertiesPresenter _Presenter;
        private List<PracticeFeeDisplayQuarter> _Quarters = new List<PracticeFeeDisplayQuarter>();

        public PracticeFeeStatusPropertiesControl()
        {
            _Presenter = new PracticeFeeStatusPropertiesPresenter(this);
            InitializeComponent();
        }

        #region public methods

        /// <summary>
        /// The start button, which the view makes its active control.
        /// </summary>
        public Button GetStartButton()
        {
            return _ButtonStart;
        }

        /// <summary>
        /// Runs the search again with the chosen filters after the cost center changed; the facade
        /// reads the selected cost center itself.
        /// </summary>
        public void AutoSelectPatientsForCostCenter(long costCenterId)
        {
            _Presenter.AssignFilterCriteria();
        }

        #endregion

        #region IPracticeFeeStatusPropertiesView Members

        public void ShowMessage(string message)
        {
            MessageDialog.ShowError(this, message);
        }

        public bool QuarterIsSelected
        {
            get { return _RadioQuarter.Checked; }
            set { _RadioQuarter.Checked = value; }
        }

        [Browsable(false)]
        public List<PracticeFeeDisplayQuarter> Quarters
        {
            set
            {
                _Quarters = value ?? new List<PracticeFeeDisplayQuarter>();
                _ComboQuarter.Items.Clear();
                foreach (PracticeFeeDisplayQuarter quarter in _Quarters)
                {
                    _ComboQuarter.Items.Add(quarter.QuarterDisplay);
                }
            }
        }

        [Browsable(false)]
        public Quarter SelectedQuarter
        {
            get
            {
                int index = _ComboQuarter.SelectedIndex;
                return index >= 0 && index < _Quarters.Count ? _Quarters[index].QuarterKey : null;
            }
            set
            {
                _ComboQuarter.SelectedIndex = _Quarters.FindIndex(q => q.QuarterKey.Equals(value));
            }
        }

        public bool QuarterIsEnabled
        {
            get { return _ComboQuarter.Enabled; }
            set { _ComboQuarter.Enabled = value; }
        }

        [Browsable(false)]
        public DateTime SelectedFromDate
        {
            get { return _DateFrom.Value.Date; }
            set { _DateFrom.Value = value; }
        }

        [Browsable(false)]
        public DateTime MaxFromDate
        {
            get { return _DateFrom.MaxDate; }
            set { _DateFrom.MaxDate = value; }
        }

        [Browsable(false)]
        public DateTime SelectedUntilDate
        {
            get { return _DateUntil.Value.Date; }
            set { _DateUntil.Value = value; }
        }

        [Browsable(false)]
        public DateTime MaxUntilDate
        {
            get { return _DateUntil.MaxDate; }
            set { _DateUntil.MaxDate = value; }
        }

        public bool DateIsSelected
        {
            get { return _RadioDate.Checked; }
            set { _RadioDate.Checked = value; }
        }

        public bool DateIsEnabled
        {
            get { return _DateFrom.Enabled; }
            set
            {
                _DateFrom.Enabled = value;
                _DateUntil.Enabled = value;
            }
        }

        [Browsable(false)]
        public List<PracticeFeeStatus> PracticeFeeStatus
        {
            set
            {
                _ComboStatus.Items.Clear();
                foreach (PracticeFeeStatus status in value)
                {
                    _ComboStatus.Items.Add(status);
                }
            }
        }

        public PracticeFeeStatus SelectedPracticeFeeStatus
        {
            get { return _ComboStatus.SelectedItem as PracticeFeeStatus; }
            set { _ComboStatus.SelectedItem = value; }
        }

        [Browsable(false)]
        public List<PracticeFeeAccountingType> AccountingTypes
        {
            set
            {
                _ComboAccountingType.Items.Clear();
                foreach (PracticeFeeAccountingType type in value)
                {
                    _ComboAccountingType.Items.Add(type);
                }
            }
        }

        public PracticeFeeAccountingType SelectedAccountingType
        {
            get { return _ComboAccountingType.SelectedItem as PracticeFeeAccountingType; }
            set { _ComboAccountingType.SelectedItem = value; }
        }

        /// <summary>
        /// Nothing calls this; the statuses the filter offers come from the facade.
        /// </summary>
        public void AssignPracticeFeeStatus(List<PaymentType> status)
        {
        }

        public void ShowInvalidDateMessage()
        {
            MessageDialog.ShowWarning(this, "Das Datum darf nicht in der Zukunft liegen.");
        }

        public void AssignServiceFacade(PracticeFeeStatusServiceFacade facade)
        {
            _Presenter.AssignServiceFacade(facade);
            _Presenter.Initialize();
        }

        public bool EnableAccountingType
        {
            get { return _ComboAccountingType.Enabled; }
            set { _ComboAccountingType.Enabled = value; }
        }

        public string GetPeriodDisplayString()
        {
            if (QuarterIsSelected)
            {
                return _ComboQuarter.Text;
            }
            return string.Format("{0:dd.MM.yyyy} - {1:dd.MM.yyyy}", SelectedFromDate, SelectedUntilDate);
        }

        public string GetCostCenterNameForListedStatus()
        {
            return _Presenter.CostCenterNameForListedStatus;
        }

        #endregion

        #region event handling

        private void OnStartClick(object sender, EventArgs e)
        {
            _Presenter.AssignFilterCriteria();
        }

        private void OnQuarterCheckedChanged(object sender, EventArgs e)
        {
            if (_RadioQuarter.Checked)
            {
                _Presenter.QuarterSelected(true);
            }
        }

        private void OnDateCheckedChanged(object sender, EventArgs e)
        {
            if (_RadioDate.Checked)
            {
                _Presenter.DateSelected(true);
            }
        }

        private void OnFromDateValueChanged(object sender, EventArgs e)
        {
            _Presenter.AssureFromTimeStampIsNotInFuture(SelectedFromDate, SelectedUntilDate);
        }

        private void OnUntilDateValueChanged(object sender, EventArgs e)
        {
            _Presenter.AssureUntilTimeStampIsNotInFuture(SelectedFromDate, SelectedUntilDate);
        }

        #endregion
    }
}
