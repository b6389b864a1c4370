namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using System.ComponentModel;
    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
    using ClientServices = Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Win;
    using Dorrezo.Evlerio.Module.Medication.Facades;
    using Dorrezo.Evlerio.Module.Medication.Presenter;
    using Dorrezo.Common.Services;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Evlerio.Client.Services.Medication;

    /// <summary>
    /// Suchformular für Medikamente.
    /// </summary>
    internal class DiGASearchChildWindowPatient : AbstractMedicamentSearchChildWindow
    {
        private IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiGASearchChildWindowPatient" /> class.
        /// </summary>
        public DiGASearchChildWindowPatient()
            : base()
        {
        }

        /// <summary>
        /// Gets the control for the search input.
        /// </summary>
        /// <value>Das Such-Input-Control.</value>
        public override SearchInputControl SearchInputControl
        {
            get
            {
                // The input control is created on first access and the same instance is returned
                // afterwards.
                if (this.SearchInputControlStore == null)
                {
                    this.SearchInputControlStore = new MedicamentSearchInputControlPatient();
                }

                return this.SearchInputControlStore;
            }
        }

        /// <summary>
        /// Gets the search input control as PackageDataRequestView.
        /// </summary>
        /// <value>Das Such-Input-Control.</value>
        public override IPackageDataRequestView PackageDataRequestView
        {
            get
            {
                // The cast uses 'as', so this is null whenever SearchInputControl returns
                // something other than a MedicamentSearchInputControlPatient.
                return this.SearchInputControl as MedicamentSearchInputControlPatient;
            }
        }

        /// <summary>
        /// Gets the control which shows the details of the searchresults.
        /// </summary>
        /// <value>Das Details-Control.</value>
        public override SearchResultDetailsControl SearchResultDetailsControl
        {
            get
            {
                // The store is replaced when it is empty and also when it holds a control of
                // another type, so this window always shows the DiGA details control.
                if (this.SearchResultDetailsControlStore == null || !(this.SearchResultDetailsControlStore is DiGASearchResultDetailsControl))
                {
                    this.SearchResultDetailsControlStore = new DiGASearchResultDetailsControl();
                }

                return this.SearchResultDetailsControlStore;
            }
        }

        /// <summary>
        /// Gets the control which shows the query results.
        /// </summary>
        /// <value>Das Search-Results-Control.</value>
        public override SearchResultsControl SearchResultsControl
        {
            get
            {
                // The store is replaced when it is empty and also when it holds another results
                // control, so this window always lists results in a DiGASearchResultsControl.
                if (this.SearchResultsControlStore == null || !(this.SearchResultsControlStore is DiGASearchResultsControl))
                {
                    this.SearchResultsControlStore = new DiGASearchResultsControl();
                }

                return this.SearchResultsControlStore;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
