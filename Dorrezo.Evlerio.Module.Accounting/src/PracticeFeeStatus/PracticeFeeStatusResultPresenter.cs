using System;
using System.Drawing;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// Presenter of the result list: once the facade has run a search (SearchParameterCompleted)
    /// it fills the list, the count of found entries and the cash total.
    /// </summary>
    class PracticeFeeStatusResultPresenter : IPracticeFeeStatusResultPresenter
    {
        private IPracticeFeeStatusResultView _View;
        private PracticeFeeStatusServiceFacade _Facade;

        public PracticeFeeStatusResultPresenter(IPracticeFeeStatusResultView view)
        {
            _View = view;
        }

        public int PagingMaxRowCount { get; set; }

        public int PagingTotalRowCount { get; set; }

        public void AssignServiceFacade(PracticeFeeStatusServiceFacade facade)
        {
            if (_Facade != null)
            {
                _Facade.SearchParameterCompleted -= OnSearchParameterCompleted;
            }
            _Facade = facade;
            _Facade.SearchParameterCompleted += OnSearchParameterCompleted;
        }

        public string GetDisplayBirthdateFromString(string birthdate)
        {
            return _Facade.GetDisplayBirthdateFromString(birthdate);
        }

        public void SetResultCount(int count)
        {
            _View.SetSearchCountValue(count);
            _View.SetSearchCountColor(count == 0 ? Color.Red : Color.Black);
        }

        public Image GetIconFromState(string state)
        {
            // The same icons as the printed list (PracticeFeeStatusPrintDocument).
            switch (state)
            {
                case "Open":
                case "DemandBillExpired":
                case "DemandNotExpired":
                case "DemandBillNotExperid":
                case "DemandBillNotDeliverable":
                    return SR.rot_ausrufezeichen;
                case "PaidCash":
                    return SR.Status_Present;
                case "PaidRemittance":
                    return SR.praxisgb_ueberweisung;
                case "NotApplicable":
                case "Exempt":
                    return SR.praxisgb_entfaellt;
                default:
                    return SR.gelb_fragezeichen;
            }
        }

        public string GetTooltipFromState(string state)
        {
            PracticeFeeStatusEnum key;
            if (_Facade != null && Enum.TryParse(state, true, out key))
            {
                PracticeFeeStatus status = _Facade.PracticeFeeState.Find(s => s.KeyValue == key);
                if (status != null)
                {
                    return status.DisplayValue;
                }
            }
            return state;
        }

        public void AssignFeeAmount(int amount)
        {
            _View.AssignFeeAmount(string.Format("{0:N2} €", amount));
        }

        public void OpenPatientTab(long patientId, long practiceFeeId)
        {
            IPatientRecordService patientRecordService = ServiceManager.GetService<IPatientRecordService>();
            if (patientRecordService != null && patientRecordService.OpenPatientDocument(patientId))
            {
                _Facade.OpenPracticeFeeDialog(practiceFeeId);
            }
        }

        public void SetPagingBorders(int pageStartIndex, int pageEndIndex, int rowCountPerPage)
        {
            _View.UpdateDisplayedData(pageStartIndex, pageEndIndex, rowCountPerPage);
        }

        private void OnSearchParameterCompleted(object sender, EventArgs e)
        {
            PracticeFeeStateOverView[] overviews = _Facade.PracticeFeeStateOverview ?? new PracticeFeeStateOverView[0];
            PagingTotalRowCount = overviews.Length;

            _View.FillData(overviews);
            SetResultCount(overviews.Length);
            AssignFeeAmount(_Facade.PracticeFeePaidCaschAmount);
            _View.SetFocus();
        }
    }
}
