/*
 * Provides the aid search input area with two tabs, a simple search and a catalog tree, both added
 * when the control loads. Filters, search type and selected aid are read from the matching tab
 * control. Switching tabs clears the presenter's results and resizes the upper splitter. External
 * searches are always routed to the simple search tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Module.Aid.Model;
using Dorrezo.Evlerio.Module.Aid.Presenter;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Aid
{
    [ToolboxItem(false)]
    public class AidSearchInputControl : SearchInputControl
    {
        /// <summary>
        /// Both tab controls are created in the Load handler, so members that use them must not run
        /// before the control has loaded.
        /// </summary>
        AidSearchSimpleInputControl _SearchSimpleInputControl;
        AidSearchCatalogInputControl _SearchCatalogInputControl;
        DateTime _RequestDate;
        private IContainer components;

        /// <summary>
        /// Tab keys used both to add the tabs and, for the simple one, to select it in
        /// ProcessSearch.
        /// </summary>
        protected readonly string CatalogSearchTabKey = "catalogsearch";
        protected readonly string CatalogSimpleSearch = "simplesearch";

        public AidSearchInputControl()
        {
            InitializeComponent();
        }

        void AidSearchInputControl_Load(object sender, EventArgs e)
        {
            _SearchSimpleInputControl = new AidSearchSimpleInputControl();
            AddSearchInput(CatalogSimpleSearch, "Suche",
                           _SearchSimpleInputControl);

            _SearchCatalogInputControl = new AidSearchCatalogInputControl();
            AddSearchInput(CatalogSearchTabKey, "Katalog", _SearchCatalogInputControl);
        }

        public void PopulateCatalog(GetAidsByFilterResponse result)
        {
            _SearchCatalogInputControl.PopulateCatalog(result);
        }

        /// <summary>
        /// Returns null when the active control is neither tab control.
        /// </summary>
        public AidFilter GetSearchFilter()
        {
            AidFilter filter = null;

            if (ActivatedControl is AidSearchCatalogInputControl)
            {
                filter = _SearchCatalogInputControl.GetSearchFilter();
            }
            else if (ActivatedControl is AidSearchSimpleInputControl)
            {
                filter = _SearchSimpleInputControl.GetSearchFilter();
            }

            return filter;
        }

        /// <summary>
        /// Results are cleared only when hosted in an AidSearchChildWindow, so rows from one tab
        /// are not shown under the other.
        /// </summary>
        protected override void OnSearchInputSwitched(SearchCustomControl activatedControl)
        {
            if (SearchChildWindow is AidSearchChildWindow)
            {
                this.GetPresenter().OnClearResults();
            }

            AdjustResultControlSplitter(activatedControl);
        }

        /// <summary>
        /// Gives the catalog tab a 300-pixel upper pane and any other tab 100; nothing happens
        /// without a host window.
        /// </summary>
        void AdjustResultControlSplitter(SearchCustomControl activatedControl)
        {
            if (SearchChildWindow != null)
            {
                if (activatedControl is AidSearchCatalogInputControl)
                {
                    SearchChildWindow.DistanceUpperSplitContainer = 300;
                }
                else
                {
                    SearchChildWindow.DistanceUpperSplitContainer = 100;
                }
            }
        }

        /// <summary>
        /// Selects the simple search tab before forwarding, so the search runs in the control that
        /// SearchType and GetSearchFilter then read.
        /// </summary>
        protected internal override void ProcessSearch(string searchControlKey, object searchObject)
        {
            ultraTabControlSearchInput.SelectedTab = ultraTabControlSearchInput.Tabs[CatalogSimpleSearch];
            _SearchSimpleInputControl.ProcessSearch(searchControlKey, searchObject);
        }

        protected internal override void ValidateSplitterDistances(SearchCustomControl activatedControl)
        {
            base.ValidateSplitterDistances(activatedControl);
            AdjustResultControlSplitter(activatedControl);
        }

        /// <summary>
        /// Always read from the simple search control, even while the catalog tab is active.
        /// </summary>
        public AidSearchType SearchType
        {
            get
            {
                return _SearchSimpleInputControl.SearchType;
            }
        }

        /// <summary>
        /// Always read from the catalog control, whichever tab is active.
        /// </summary>
        public ISelectedAidLookup SelectedAid
        {
            get 
            {
                return _SearchCatalogInputControl.SelectedAid;
            }
        }

        /// <summary>
        /// Only stored here and handed back to the caller; setting it does not change either tab
        /// control.
        /// </summary>
        public DateTime RequestDate
        {
            get
            {
                return _RequestDate;
            }
            set
            {
                _RequestDate = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)ultraToolbarsManager).BeginInit();
            SuspendLayout();
            ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "AidSearchInputControl";
            Load += new EventHandler(AidSearchInputControl_Load);
            ((ISupportInitialize)ultraToolbarsManager).EndInit();
            ResumeLayout(false);
        }
    }
}
