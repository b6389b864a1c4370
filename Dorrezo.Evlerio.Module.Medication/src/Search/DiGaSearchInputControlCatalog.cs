/*
 * Builds the DiGA search input panel. The constructor registers one DiGaSearchInputControl tab,
 * and the Request property turns that tab's state into a PackageDataRequest for the current
 * patient at the current time. A lazily created PrescriptionFormularServiceFacade supplies the
 * base request and the filter context. The DiGA tab then adds its own filters and search type, and
 * the request type is set to DiGaExtendedSearch. When the tab changes, the owning search window's
 * results are cleared and focus moves to the selected input; splitter positions are delegated to
 * MedicamentSearchWindow.
 */
namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using System;
    using SR = Dorrezo.Evlerio.Module.Medication.SR;
    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
    using Dorrezo.Evlerio.Module.Medication.Facades;
    using Dorrezo.Evlerio.Module.Medication.Presenter;
    using Dorrezo.Evlerio.Win;
    using ClientServices = Dorrezo.Evlerio.Client.Services;
    using Medication = Dorrezo.Evlerio.Client.Services.Medication;
    using DiGASearch = Dorrezo.Evlerio.Module.Medication.Search;
    #region DiGa
    using Dorrezo.Common.Services;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;



    #endregion

    /// <summary>
    /// MedicamentSearchInputControlCatalog
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class DiGaSearchInputControlCatalog : SearchInputControl, IPackageDataRequestView, IPackagaDataRequestLookup, IFocusableView
    {
        /// <summary>
        /// Shared medication context from CommonMedicationContext.GetOrCreate. Its CurrentPatient
        /// is read each time Request builds a request, and Dispose sets the field to null without
        /// disposing it.
        /// </summary>
        private CommonMedicationContext _Context;
        /// <summary>
        /// Cached facade, null until PrescriptionFormularService is first read and cleared again in
        /// Dispose.
        /// </summary>
        private PrescriptionFormularServiceFacade _PrescriptionFormularService;
        private System.ComponentModel.IContainer components;

        #region Construction

        /// <summary>
        /// Initializes a new instance of the MedicamentSearchInputControl class.
        /// </summary>
        public DiGaSearchInputControlCatalog()
        {
            // The context is fetched before anything else so it is already available when Request
            // is first read.
            this._Context = CommonMedicationContext.GetOrCreate();

            // Initializes the inherited tab control and toolbar manager before the search tab is
            // added below.
            InitializeComponent();

            // Registers the only search tab under the key "simpleSearch" with the localized
            // SR.Search caption. Request checks for this DiGaSearchInputControl type before it
            // adds DiGA filters.
            this.AddSearchInput("simpleSearch", SR.Search, new DiGASearch.DiGaSearchInputControl());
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
                // Built on first access from the layout manager and three services resolved
                // through ServiceManager. Later reads reuse the same instance.
                if (this._PrescriptionFormularService == null)
                {
                    this._PrescriptionFormularService = new PrescriptionFormularServiceFacade(
                        Client.AppRuntime.LayoutManager,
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
            // Both references are dropped whether disposing is true or false.
            this._Context = null;
            this._PrescriptionFormularService = null;

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Called when [search input switched].
        /// </summary>
        /// <param name="activatedControl">The activated control.</param>
        protected override void OnSearchInputSwitched(Win.SearchCustomControl activatedControl)
        {
            // Switching inputs only re-checks splitter positions for the newly activated control.
            this.ValidateSplitterDistances(activatedControl);
        }

        /// <summary>
        /// Called when [selected tab changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs"/> instance containing the event data.</param>
        protected override void UltraTabControlSearchInput_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // The base handler runs first. Then the window's results are cleared so hits from the
            // previous tab do not stay visible, and focus goes to the current input.
            base.UltraTabControlSearchInput_SelectedTabChanged(sender, e);

            // SearchChildWindow may be null or another window type; Clear runs only for an
            // AbstractMedicamentSearchChildWindow.
            AbstractMedicamentSearchChildWindow window = this.SearchChildWindow as AbstractMedicamentSearchChildWindow;
            if (window != null)
            {
                window.Clear();
            }

            var control = this.GetCurrentSearchInputControl();
            if (control != null)
            {
                control.Focus();
            }
        }

        /// <summary>
        /// Korrigiert die Position der Splitter.
        /// </summary>
        /// <param name="activatedControl">Das Such-Input-Control.</param>
        protected internal override void ValidateSplitterDistances(SearchCustomControl activatedControl)
        {
            // Uses the shared static routine, so catalog and formula inputs position their
            // splitters the same way.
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
                // With no active search input there is nothing to query, so callers get null
                // instead of a request.
                if (inputControl == null)
                {
                    return null;
                }

                // The facade builds the base request for the current patient, dated now.
                PackageDataRequest request = this.PrescriptionFormularService.GetPackageDataRequest(
                    this._Context.CurrentPatient, DateTime.Now);

                request.Filter.Context = this.PrescriptionFormularService.GetCurrentSearchFilterContext();

                // Set for every request, whatever kind of control is active.
                request.RequestType = PackagaDataRequestType.DiGaExtendedSearch;

                // Only a DiGaSearchInputControl adds its filters and last chosen search type. Any
                // other control leaves the facade's base filter unchanged.
                DiGaSearchInputControl diGaSearchInput = inputControl as DiGaSearchInputControl;
                if (diGaSearchInput != null)
                {
                    string searchInput = diGaSearchInput.GetSearchInput() ?? string.Empty;

                    // The DiGA input writes its own filter criteria into the request.
                    diGaSearchInput.CollectSearchFilters(request);

                    request.Filter.SearchType = diGaSearchInput.LastSelectedSearchType;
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
            // Focus may be requested from another thread. In that case the base Focus call is
            // marshalled to the UI thread through Invoke, which blocks until it has run.
            if (this.InvokeRequired)
            {
                this.Invoke(new SearchCustomControl.FocusDelegate(base.Focus));
            }
            else
            {
                base.Focus();
            }
        }

        public void ClearSearchFields()
        {
            // Answers the view's clear request through the inherited ClearInputs.
            this.ClearInputs(true, false);
        }

        #endregion

        /// <summary>
        /// Sets up the inherited tab control and toolbar manager between BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout, and applies localized resources to this control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchInputControlCatalog));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSearchInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            //
            // ultraToolbarsManager
            //
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            //
            // MedicamentSearchInputControlCatalog
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MedicamentSearchInputControlCatalog";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSearchInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
