using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Evlerio.Win;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    /// <summary>
    /// Base of the medication search windows (catalogue, surgery, patient, formula, DiGA): the
    /// medication search view its presenter works on. Each window brings its input control; the
    /// results control and the details control are the medication ones unless a window replaces
    /// them. The sub-views are found on those controls.
    /// </summary>
    [ToolboxItem(false)]
    internal abstract class AbstractMedicamentSearchChildWindow : SearchChildWindow, IMedicationSearchView, IResultCountVerificationView
    {
        private MedicationSearchPresenter _Presenter;

        /// <summary>
        /// Tool manager of the window's context menus; the windows' designer code sets it up.
        /// </summary>
        protected UltraToolbarsManager ultraToolbarsManager;

        protected AbstractMedicamentSearchChildWindow()
        {
            ultraToolbarsManager = new UltraToolbarsManager();
            SearchResultsControlType = typeof(MedicamentSearchResultsControl);
            SearchResultDetailsControlType = typeof(MedicamentSearchResultDetailsControl);
        }

        /// <summary>
        /// The request view of the window's input control.
        /// </summary>
        public abstract IPackageDataRequestView PackageDataRequestView { get; }

        /// <summary>
        /// The presenter of this window, created on first use with the services it works with.
        /// </summary>
        internal MedicationSearchPresenter Presenter
        {
            get
            {
                if (_Presenter == null)
                {
                    _Presenter = new MedicationSearchPresenter(this,
                        ServiceManager.GetService<IStatisticsService>(),
                        ServiceManager.GetService<IMedicationService>(),
                        ServiceManager.GetService<IPatientRecordService>(),
                        ServiceManager.GetService<IMedicamentPrescriptionService>(),
                        ServiceManager.GetService<IPrescriptionFormularService>(),
                        ServiceManager.GetService<IFormInfoService>());
                }
                return _Presenter;
            }
        }

        public IPackageDataResultView PackageDataResultView
        {
            get { return SearchResultsControl as IPackageDataResultView; }
        }

        public IPrescriptedPackagesControl StatisticsView
        {
            get { return SearchResultsControl as IPrescriptedPackagesControl; }
        }

        public IPackageDataView SelectedPackageView
        {
            get { return SearchResultDetailsControl as IPackageDataView; }
        }

        public ISearchErrorView SearchErrorView
        {
            get { return SearchErrorViewController.Instance; }
        }

        public IInProgressView InProgressView
        {
            get { return SearchResultsControl as IInProgressView; }
        }

        public IResultCountVerificationView ResultCountView
        {
            get { return this; }
        }

        public IAutIdemController AutIdemController
        {
            get { return SearchResultDetailsControl as IAutIdemController; }
        }

        /// <summary>
        /// The prescriptions of the input control's current search (the patient history).
        /// </summary>
        public IPrescriptionsView PrescriptionsView
        {
            get
            {
                SearchInputControl input = SearchInputControl;
                return input == null ? null : input.GetCurrentSearchInputControl() as IPrescriptionsView;
            }
        }

        public IMedicationContext Context
        {
            get { return CommonMedicationContext.GetOrCreate(); }
        }

        public ISearchOptionsLookup SearchOptionsConsumer
        {
            get { return SearchResultsControl as ISearchOptionsLookup; }
        }

        /// <summary>
        /// Empties the results and the details of the window.
        /// </summary>
        public void Clear()
        {
            IClearableView results = SearchResultsControl as IClearableView;
            if (results != null)
            {
                results.Clear();
            }
            IClearableView details = SearchResultDetailsControl as IClearableView;
            if (details != null)
            {
                details.Clear();
            }
        }

        /// <summary>
        /// A search without results is told to the user; the results control shows the counts of
        /// the others. The search runs on a worker thread, so the message is shown on the UI thread.
        /// </summary>
        void IResultCountVerificationView.Show(int count, SearchFilter filter)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action<int, SearchFilter>(((IResultCountVerificationView)this).Show), count, filter);
                return;
            }
            if (count == 0)
            {
                MessageDialog.Show(this, SR.MedicationSearch_NoResults);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ultraToolbarsManager != null)
            {
                ultraToolbarsManager.Dispose();
                ultraToolbarsManager = null;
            }
            base.Dispose(disposing);
        }
    }
}
