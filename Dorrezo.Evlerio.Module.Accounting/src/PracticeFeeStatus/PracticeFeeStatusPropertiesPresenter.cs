using System;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Presenter of the filter panel: fills its choices from the service facade, keeps the period
    /// out of the future and hands the chosen filters to the facade, which runs the search.
    /// </summary>
    class PracticeFeeStatusPropertiesPresenter : IPracticeFeeStatusPropertiesPresenter
    {
        private IPracticeFeeStatusPropertiesView _View;
        private PracticeFeeStatusServiceFacade _Facade;

        public PracticeFeeStatusPropertiesPresenter(IPracticeFeeStatusPropertiesView view)
        {
            _View = view;
        }

        public string CostCenterNameForListedStatus { get; set; }

        public void AssignServiceFacade(PracticeFeeStatusServiceFacade facade)
        {
            _Facade = facade;
        }

        public void Initialize()
        {
            _View.MaxFromDate = DateTime.Today;
            _View.MaxUntilDate = DateTime.Today;

            var quarters = _Facade.GetIncludedQuarters();
            _View.Quarters = quarters;
            if (quarters.Count > 0)
            {
                _View.SelectedQuarter = quarters[0].QuarterKey;
                SetFromDate(quarters[0].QuarterKey.GetStartDate());
                SetUntilDate(quarters[0].QuarterKey.GetEndDate());
            }

            _View.PracticeFeeStatus = _Facade.PracticeFeeState;
            _View.SelectedPracticeFeeStatus = _Facade.PracticeFeeState[0];
            _View.AccountingTypes = _Facade.AccountingTypes;
            _View.SelectedAccountingType = _Facade.AccountingTypes[0];
            _View.EnableAccountingType = _Facade.AccountingTypes.Count > 1;

            QuarterSelected(true);
        }

        public void AssureFromTimeStampIsNotInFuture(DateTime fromTimeStamp, DateTime untilTimeStamp)
        {
            if (fromTimeStamp.Date > DateTime.Today)
            {
                _View.ShowInvalidDateMessage();
                SetFromDate(untilTimeStamp.Date > DateTime.Today ? DateTime.Today : untilTimeStamp.Date);
            }
        }

        public void AssureUntilTimeStampIsNotInFuture(DateTime fromTimeStamp, DateTime untilTimeStamp)
        {
            if (untilTimeStamp.Date > DateTime.Today)
            {
                _View.ShowInvalidDateMessage();
                SetUntilDate(DateTime.Today);
            }
        }

        public void AssignFilterCriteria()
        {
            if (_View.QuarterIsSelected)
            {
                AssignFilterCriteria(_View.SelectedQuarter, _View.SelectedAccountingType, _View.SelectedPracticeFeeStatus);
            }
            else
            {
                AssignFilterCriteria(_View.SelectedFromDate, _View.SelectedUntilDate, _View.SelectedAccountingType, _View.SelectedPracticeFeeStatus);
            }
        }

        public void AssignFilterCriteria(Quarter quarter, PracticeFeeAccountingType accountingType, PracticeFeeStatus feeStatus)
        {
            try
            {
                CostCenterNameForListedStatus = _Facade.GetSelectedCostCenterName();
                _Facade.SetSearchCriteria(quarter, accountingType, feeStatus);
            }
            catch (Exception ex)
            {
                _View.ShowMessage(ex.Message);
            }
        }

        public void AssignFilterCriteria(DateTime fromDate, DateTime untilDate, PracticeFeeAccountingType accountingType, PracticeFeeStatus feeStatus)
        {
            try
            {
                CostCenterNameForListedStatus = _Facade.GetSelectedCostCenterName();
                _Facade.SetSearchCriteria(fromDate, untilDate, accountingType, feeStatus);
            }
            catch (Exception ex)
            {
                _View.ShowMessage(ex.Message);
            }
        }

        public void QuarterSelected(bool selected)
        {
            _View.QuarterIsSelected = selected;
            _View.QuarterIsEnabled = selected;
            _View.DateIsSelected = !selected;
            _View.DateIsEnabled = !selected;
        }

        public void DateSelected(bool selected)
        {
            QuarterSelected(!selected);
        }

        public void SetFromDate(DateTime fromDate)
        {
            _View.SelectedFromDate = fromDate;
        }

        public void SetUntilDate(DateTime untilDate)
        {
            _View.SelectedUntilDate = untilDate;
        }
    }
}
