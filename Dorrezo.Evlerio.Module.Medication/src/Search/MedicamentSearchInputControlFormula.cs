/*
 * Builds the formula search input panel. The constructor registers one
 * MedicamentSearchCatalogInputControlFormula tab, and Request turns that tab's text into a
 * PackageDataRequest for the current patient at the current time. A lazily created
 * PrescriptionFormularServiceFacade supplies the base request and the current filter context. The
 * tab's raw input is added as one SearchFilterItem together with its last selected search type.
 * Splitter positions are delegated to MedicamentSearchWindow, and focus requests from other
 * threads are marshalled to the UI thread.
 */
namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using System;
    using SR = Dorrezo.Evlerio.Module.Medication.SR;
    using System.ComponentModel;
    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
    using DiGaSearch = Dorrezo.Evlerio.Module.Medication.Search;
    using Dorrezo.Evlerio.Module.Medication.Facades;
    using Dorrezo.Evlerio.Module.Medication.Presenter;
    using Dorrezo.Evlerio.Win;
    using ClientServices = Dorrezo.Evlerio.Client.Services;
    using Medication = Dorrezo.Evlerio.Client.Services.Medication;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Common.Services;

    /// <summary>
    /// MedicamentSearchInputControlFormula: Input Control
    /// </summary>
    [ToolboxItem(false)]
    public partial class MedicamentSearchInputControlFormula
        : SearchInputControl, IPackageDataRequestView, IPackagaDataRequestLookup, IFocusableView
    {
        /// <summary>
        /// Shared context from CommonMedicationContext.GetOrCreate. Request reads its
        /// CurrentPatient, and Dispose drops the reference.
        /// </summary>
        private CommonMedicationContext _Context;
        /// <summary>
        /// Cached facade, created on first use of PrescriptionFormularService and cleared in
        /// Dispose.
        /// </summary>
        private PrescriptionFormularServiceFacade _PrescriptionFormularService;
        private IContainer components;

        #region Construction

        /// <summary>
        /// Initializes a new instance of the MedicamentSearchInputControlFormula class.
        /// </summary>
        public MedicamentSearchInputControlFormula()
        {
            // The context is fetched before the search tab exists, so Request can always read it.
            this._Context = CommonMedicationContext.GetOrCreate();

            InitializeComponent();

            // Registers the only tab under the key "formulaSearch"; Request checks for this
            // control type before it adds the input text.
            this.AddSearchInput("formulaSearch", SR.Search,
                new MedicamentSearchCatalogInputControlFormula());
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the prescription formular service facade.
        /// </summary>
        /// <value>The prescription formular service facade.</value>
        private PrescriptionFormularServiceFacade PrescriptionFormularService
        {
            get
            {
                // Built once from the layout manager and three ServiceManager services, then
                // reused until Dispose clears the field.
                if (this._PrescriptionFormularService == null)
                {
                    this._PrescriptionFormularService = new PrescriptionFormularServiceFacade(Client.AppRuntime.LayoutManager,
                        ServiceManager.GetService<Medication.IPrescriptionFormularService>(),
                        ServiceManager.GetService<Client.Services.IMedicationService>(),
                        ServiceManager.GetService<IFormInfoService>());
                }

                return this._PrescriptionFormularService;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // References are dropped whether disposing is true or false.
            this._Context = null;
            this._PrescriptionFormularService = null;

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Korrigiert die Position der Splitter.
        /// </summary>
        /// <param name="activatedControl">Das Such-Input-Control.</param>
        protected internal override void ValidateSplitterDistances(SearchCustomControl activatedControl)
        {
            // Shares the static splitter routine with the other medication search inputs.
            MedicamentSearchWindow.ValidateSplitterDistances(activatedControl, this.SearchChildWindow);
        }
        #endregion

        #region IPackageDataRequestView Members

        /// <summary>
        /// Gets the request.
        /// </summary>
        public PackageDataRequest Request
        {
            get
            {
                SearchCustomControl inputControl = this.GetCurrentSearchInputControl();
                // With no active input there is nothing to search, so callers get null.
                if (inputControl == null)
                {
                    return null;
                }

                // The facade builds the base request for the current patient, dated now.
                PackageDataRequest request = this.PrescriptionFormularService.GetPackageDataRequest(
                    this._Context.CurrentPatient, DateTime.Now);

                request.Filter.Context = this.PrescriptionFormularService.GetCurrentSearchFilterContext();

                // Only this formula input adds a filter item. Any other control leaves the base
                // filter unchanged.
                MedicamentSearchCatalogInputControlFormula productSearchInput =
                    inputControl as MedicamentSearchCatalogInputControlFormula;

                if (productSearchInput != null)
                {
                    // A null input is stored as an empty value instead of being skipped, so this
                    // tab always adds exactly one filter item.
                    String searchInput = productSearchInput.GetSearchInput() ?? String.Empty;
                    SearchFilterItem searchFilter = new SearchFilterItem();
                    searchFilter.Value = searchInput;
                    request.Filter.Items.Add(searchFilter);

                    // RequestType is not changed here, so it keeps the value the facade set.
                    request.Filter.SearchType = productSearchInput.LastSelectedSearchType;
                }

                return request;
            }
        }
        #endregion

        #region IFocusableView Members
        /// <summary>
        /// Setzt den Eingabefokus auf dieses Control.
        /// </summary>
        public void Focus()
        {
            // Called from another thread, the base Focus is marshalled to the UI thread through
            // Invoke, which blocks until it has run.
            if (this.InvokeRequired)
            {
                this.Invoke(new SearchCustomControl.FocusDelegate(base.Focus));
            }
            else
            {
                base.Focus();
            }
        }
        #endregion

        #region IFocusableView Members


        /// <summary>
        /// Answers the view's clear request through the inherited ClearInputs.
        /// </summary>
        public void ClearSearchFields()
        {
            this.ClearInputs(true, false);
        }

        #endregion

        /// <summary>
        /// Only creates the component container and sets font-based scaling. The search tab itself
        /// is added in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
