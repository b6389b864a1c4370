/*
 * Builds DiGa package search requests from the search box and the filter controls, and sends them
 * to the presenter of the DiGa catalog child window. The simple-search button, the
 * patient-packages toolbar tool and the refresh-cache label all go through StartSearch, which
 * records the search type, builds a PackageDataRequest and hands it to the presenter. Building the
 * request strips PZN and ICD matches out of the typed text before the remainder is used as name,
 * company or diagnosis text, then adds age, status and price filters. At startup the search area
 * is preset from the shared medication context's search options, on the UI thread.
 */
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Services;
using Dorrezo.Common.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    [ToolboxItem(false)]
    public partial class DiGaSearchInputControl : SearchSimpleInputControl
    {
        /// <summary>
        /// Shared medication context obtained in the constructor; InitializeSearchArea reads its
        /// SearchOptions to preselect the search area.
        /// </summary>
        private CommonMedicationContext _Context;

        /// <summary>
        /// Backing field for the lazily created PrescriptionFormularService property; Dispose sets
        /// it back to null.
        /// </summary>
        private PrescriptionFormularServiceFacade _PrescriptionFormularService = null;

        /// <summary>
        /// The context is fetched before InitializeComponent, so it is already set when the
        /// designer setup runs.
        /// </summary>
        public DiGaSearchInputControl()
        {
            _Context = CommonMedicationContext.GetOrCreate();
            InitializeComponent();
        }

        /// <summary>
        /// Shows the list's last update time and turns the text red when it is older than two
        /// weeks.
        /// </summary>
        public void SetLastUpdated(DateTime lastUpdatedTimestamp)
        {
            // The timestamp is concatenated with the default DateTime formatting, so its format
            // follows the current culture.
            this.lblListLastUpdate.Text = "Stand: " + lastUpdatedTimestamp;

            // The cutoff is today's midnight minus 14 days. A timestamp 15 days before today's
            // midnight is red; one exactly 14 days before is not, because the comparison is
            // strict.
            if (lastUpdatedTimestamp < DateTime.Today.AddDays(-14))
            {
                this.lblListLastUpdate.ForeColor = Color.Red;
            }
            else
            {
                this.lblListLastUpdate.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Fills request.Filter.Items with one item per enabled area, each tagged with the AND or
        /// OR operator from the radio buttons. With "search all" every area is added regardless of
        /// its checkbox. Unlike CreateDiGaPackageDataRequestFromInputs, age range and status are
        /// sent as the raw combo index.
        /// </summary>
        internal void CollectSearchFilters(PackageDataRequest request)
        {
            string searchTerm = GetSearchInput();
            bool searchForAll = this.rbSearchAll.Checked;
            SearchFilterItemOperator operatorToUse = SearchFilterItemOperator.OR;
            if (this.rbAND.Checked)
            {
                operatorToUse = SearchFilterItemOperator.AND;
            }
            // The same search term goes into each text area; only the ICD area splits it.
            if (searchForAll || this.cbPZN.Checked)
            {
                request.Filter.Items.Add(operatorToUse, SearchFilterItemType.PCN, searchTerm);
            }
            if (searchForAll || this.cbDiGaName.Checked)
            {
                request.Filter.Items.Add(operatorToUse, SearchFilterItemType.Name, searchTerm);
            }
            if (searchForAll || this.cbHersteller.Checked)
            {
                request.Filter.Items.Add(operatorToUse, SearchFilterItemType.CompanyName, searchTerm);
            }
            if (searchForAll || this.cbICD.Checked)
            {
                // When codes are found, they are sent joined with "|" as one code item, and the
                // term with those codes removed is sent as the text item. For two codes A and B
                // this gives "A|B" plus the leftover text.
                string[] icdCodes = DiagnosisTools.ExtractICDCodes(searchTerm);
                if (icdCodes != null && icdCodes.Any())
                {
                    request.Filter.Items.Add(operatorToUse, SearchFilterItemType.SoftDocumentsDiagnosisCodesOnly, icdCodes.ToContentString("|"));
                    request.Filter.Items.Add(operatorToUse, SearchFilterItemType.SoftDocumentsDiagnosisTextOnly, searchTerm.RemoveSeveralPartsFromString(icdCodes));
                }
                else
                {
                    request.Filter.Items.Add(operatorToUse, SearchFilterItemType.SoftDocumentsDiagnosisCodesOnly, searchTerm);
                    request.Filter.Items.Add(operatorToUse, SearchFilterItemType.SoftDocumentsDiagnosisTextOnly, searchTerm);
                }
            }
            if (searchForAll || this.cbAgeRange.Checked)
            {
                request.Filter.Items.Add(operatorToUse, SearchFilterItemType.AgeRange, this.cboAgeRange.SelectedIndex.ToString());
            }
            if (searchForAll || this.cbStatus.Checked)
            {
                request.Filter.Items.Add(operatorToUse, SearchFilterItemType.SearchHinweise, this.cboStatus.SelectedIndex.ToString());
            }
            if (searchForAll || this.cbPriceRange.Checked)
            {
                // A bound of 0 is treated as unset, so only positive spinner values become price
                // bounds.
                if (this.nudPriceFrom.Value > 0)
                    request.Filter.Items.Add(operatorToUse, SearchFilterItemType.PriceLowerBound, this.nudPriceFrom.Value.ToString());
                if (this.nudPriceTo.Value > 0)
                    request.Filter.Items.Add(operatorToUse, SearchFilterItemType.PriceUpperBound, this.nudPriceTo.Value.ToString());
            }
        }

        /// <summary>
        /// Hidden from designer serialization. Set by StartSearch and reused by the refresh-cache
        /// label to repeat the last kind of search.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal SearchType LastSelectedSearchType { get; set; }

        /// <summary>
        /// Any change of search domain resets SearchTag to None.
        /// </summary>
        private void RadioButtonSearchDomain_CheckedChanged(object sender, EventArgs e)
        {
            this.SearchTag = MedicamentSearchDomain.None;
        }

        protected void ButtonStartSimpleSearch_Click(object sender, EventArgs e)
        {
            StartSearch(SearchType.Simple);
        }

        /// <summary>
        /// The search type is stored before the child-window check, so a later cache refresh
        /// repeats it even if this call returned early. Without a DiGa catalog child window or its
        /// presenter, nothing is sent.
        /// </summary>
        private void StartSearch(SearchType searchType, bool forceCacheRefresh = false)
        {
            this.LastSelectedSearchType = searchType;
            DiGaSearchChildWindowCatalog searchchildWindow = this.SearchInputControl.SearchChildWindow as DiGaSearchChildWindowCatalog;

            if (searchchildWindow == null || searchchildWindow.Presenter == null)
            {
                return;
            }

            PackageDataRequest request;

            request = CreateDiGaPackageDataRequestFromInputs();
            // When forceCacheRefresh is true, the request carries a cache refresh; only the
            // refresh-cache label passes true.
            request.RefreshCache = forceCacheRefresh;
            searchchildWindow.Presenter.ExecuteFilterSearch(request);
        }

        /// <summary>
        /// Translates the UI state into a DigaPackages request. The text parts depend on the
        /// search-all/specific choice, while the age, status and price filters are added whether or
        /// not any text was entered.
        /// </summary>
        private PackageDataRequest CreateDiGaPackageDataRequestFromInputs()
        {
            PackageDataRequest request = new PackageDataRequest() { RequestType = PackagaDataRequestType.DigaPackages };
            // rbOR is checked by default in the designer, so without user action the request
            // combines criteria with OR.
            request.UseORInsteadOfAND = rbOR.Checked;

            request.Filter.Context = SearchFilterContext.SearchDigaList;
            string pureSearchText = this.textBoxSimpleSearchInput.Text;
            
            // An empty search box skips all text handling; the remaining filters can still produce
            // a request.
            if (!String.IsNullOrEmpty(pureSearchText))
            {
                // The PZN pattern is case-sensitive and the ICD pattern case-insensitive.
                Regex pznregex = RegexUtil.GetCommonRegex(CommonRegex.PCN);
                Regex icdregex = RegexUtil.GetCommonRegexCaseInsensitive(CommonRegex.ICD10);

                //Sucheingabe bearbeiten
                if (this.rbSearchAll.Checked == true)
                {
                    // Search all: PZN matches become PCNs and are removed from the text first, so
                    // ICD matching only sees what is left.
                    MatchCollection pznmatches = pznregex.Matches(pureSearchText);
                    if (pznmatches != null && pznmatches.Count > 0)
                    {
                        foreach (Match match in pznmatches)
                        {
                            request.AddPcn(match.Value);
                        }
                        // Replacing matches with an empty string leaves the surrounding spaces;
                        // the remaining text is not trimmed before it is used below.
                        pureSearchText = pznregex.Replace(pureSearchText, "");
                    }
                    MatchCollection icdmatches = icdregex.Matches(pureSearchText);
                    if (icdmatches != null && icdmatches.Count > 0)
                    {
                        foreach (Match match in icdmatches)
                        {
                            // Each add below first makes sure a filter and an item collection
                            // exist before appending to them.
                            if (request.Filter == null)
                            {
                                request.Filter = new SearchFilter();
                            }
                            if (request.Filter.Items.IsEmpty())
                            {
                                request.Filter.Items = new SearchFilterItemCollection();
                            }
                            request.Filter.Items.Items.Add(new SearchFilterItem { Type = SearchFilterItemType.SoftDocumentsDiagnosisCodesOnly, Value = match.Value });
                        }
                        pureSearchText = icdregex.Replace(pureSearchText, "");
                    }
                    // Whatever is not PZN or ICD and not just whitespace is searched as name,
                    // company name and diagnosis text together. For example, one PZN, one ICD code
                    // and one word yield one PCN, one code item and the word in all three text
                    // fields.
                    if (!String.IsNullOrWhiteSpace(pureSearchText))
                    {
                        request.Name = pureSearchText;
                        request.CompanyName = pureSearchText;
                        if (request.Filter == null)
                        {
                            request.Filter = new SearchFilter();
                        }
                        if (request.Filter.Items.IsEmpty())
                        {
                            request.Filter.Items = new SearchFilterItemCollection();
                        }
                        request.Filter.Items.Items.Add(new SearchFilterItem { Type = SearchFilterItemType.SoftDocumentsDiagnosisTextOnly, Value = pureSearchText });
                    }
                }
                // Spezifische Suche
                else
                {
                    // Specific search: each checkbox enables only its own extraction, and later
                    // steps see the text after earlier removals.
                    if (this.cbPZN.Checked)
                    {
                        MatchCollection pznmatches = pznregex.Matches(pureSearchText);
                        if (pznmatches != null && pznmatches.Count > 0)
                        {
                            foreach (Match match in pznmatches)
                            {
                                request.AddPcn(match.Value);
                            }
                            pureSearchText = pznregex.Replace(pureSearchText, "");
                        }
                    }
                    if (this.cbICD.Checked)
                    {
                        MatchCollection icdmatches = icdregex.Matches(pureSearchText);
                        if (icdmatches != null && icdmatches.Count > 0)
                        {
                            foreach (Match match in icdmatches)
                            {
                                if (request.Filter == null)
                                {
                                    request.Filter = new SearchFilter();
                                }
                                if (request.Filter.Items.IsEmpty())
                                {
                                    request.Filter.Items = new SearchFilterItemCollection();
                                }
                                request.Filter.Items.Items.Add(new SearchFilterItem { Type = SearchFilterItemType.SoftDocumentsDiagnosisCodesOnly, Value = match.Value });
                            }
                            pureSearchText = icdregex.Replace(pureSearchText, "");
                        }
                        // was was übrig bleibt als Textsuche
                        if (request.Filter == null)
                        {
                            request.Filter = new SearchFilter();
                        }
                        if (request.Filter.Items.IsEmpty())
                        {
                            request.Filter.Items = new SearchFilterItemCollection();
                        }
                        request.Filter.Items.Items.Add(new SearchFilterItem { Type = SearchFilterItemType.SoftDocumentsDiagnosisTextOnly, Value = pureSearchText });
                    }

                    // Name and company name receive the text after any PZN and ICD removals above.
                    if (this.cbDiGaName.Checked == true)
                    {
                        request.Name = pureSearchText;
                    }
                    if (this.cbHersteller.Checked == true)
                    {
                        request.CompanyName = pureSearchText;
                    }
                }
            }

            if (this.cbAgeRange.Checked == true)
            {
                string alterVonBisClassCode = null;
                // Index 0 has no case, so the code stays null and no age filter is added; indexes
                // 1 to 5 each map to a fixed code string.
                switch (this.cboAgeRange.SelectedIndex)
                {
                    case 1:
                        alterVonBisClassCode = "3658006"; break;
                    case 2:
                        alterVonBisClassCode = "255398004"; break;
                    case 3:
                        alterVonBisClassCode = "263659003"; break;
                    case 4:
                        alterVonBisClassCode = "41847000"; break;
                    case 5:
                        alterVonBisClassCode = "271872005"; break;
                }

                if (!String.IsNullOrEmpty(alterVonBisClassCode))
                {
                    if (request.Filter == null)
                    {
                        request.Filter = new SearchFilter();
                    }
                    if (request.Filter.Items.IsEmpty())
                    {
                        request.Filter.Items = new SearchFilterItemCollection();
                    }
                    request.Filter.Items.Items.Add(new SearchFilterItem { Type = SearchFilterItemType.AgeRange, Value = alterVonBisClassCode });
                }
            }

            if (this.cbStatus.Checked == true)
            {
                string hinweisArt = null;
                // Index 0 sends both values joined with "|"; the other indexes send a single
                // status value. An index outside 0 to 3 adds no status filter.
                switch (this.cboStatus.SelectedIndex)
                {
                    case 0:
                        hinweisArt = "draft|active";
                        break;
                    case 1:
                        hinweisArt = "draft";
                        break;
                    case 2:
                        hinweisArt = "active";
                        break;
                    case 3:
                        hinweisArt = "retired";
                        break;
                }

                if (!String.IsNullOrEmpty(hinweisArt))
                {
                    if (request.Filter == null)
                    {
                        request.Filter = new SearchFilter();
                    }
                    if (request.Filter.Items.IsEmpty())
                    {
                        request.Filter.Items = new SearchFilterItemCollection();
                    }
                    request.Filter.Items.Items.Add(new SearchFilterItem { Type = SearchFilterItemType.SearchHinweise, Value = hinweisArt });
                }
            }

            if (this.cbPriceRange.Checked == true)
            {
                // A value of 0 means no bound; both spinners are capped at 10000 by the designer
                // setup.
                if (this.nudPriceFrom.Value > 0)
                {
                    if (request.Filter == null)
                    {
                        request.Filter = new SearchFilter();
                    }
                    if (request.Filter.Items.IsEmpty())
                    {
                        request.Filter.Items = new SearchFilterItemCollection();
                    }
                    request.Filter.Items.Items.Add(new SearchFilterItem { Type = SearchFilterItemType.PriceLowerBound, Value = this.nudPriceFrom.Value.ToString() });
                }

                if (this.nudPriceTo.Value > 0)
                {
                    if (request.Filter == null)
                    {
                        request.Filter = new SearchFilter();
                    }
                    if (request.Filter.Items.IsEmpty())
                    {
                        request.Filter.Items = new SearchFilterItemCollection();
                    }
                    request.Filter.Items.Items.Add(new SearchFilterItem { Type = SearchFilterItemType.PriceUpperBound, Value = this.nudPriceTo.Value.ToString() });
                }
            }

            return request;
        }

        /// <summary>
        /// Initialization may run off the UI thread; Invoke then runs InitializeSearchArea on the
        /// control's thread and waits for it.
        /// </summary>
        protected override void InitializeAsync(object state)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new MethodInvoker(InitializeSearchArea));
            }
            else
            {
                InitializeSearchArea();
            }
        }

        /// <summary>
        /// Resets both combos to their first entry and preselects the search area from the saved
        /// options, falling back to the default options when the context has none.
        /// </summary>
        protected void InitializeSearchArea()
        {
            cboAgeRange.SelectedIndex = 0;
            cboStatus.SelectedIndex = 0;

            RadioButton rbToSelect;
            List<CheckBox> chkBoxesToSelect = new List<CheckBox>();

            var searchOptions = _Context.SearchOptions ?? SearchOptions.CreateDefault();
            var catSearchArea = searchOptions.DefaultCatalogSearchArea;

            // Every case selects rbFilter; only the checkboxes differ. Unknown areas check both
            // Hersteller and ICD.
            switch (catSearchArea)
            {
                case CatalogSearchArea.Hinweise:
                    rbToSelect = this.rbFilter;
                    chkBoxesToSelect.Add(this.cbStatus);
                    break;
                case CatalogSearchArea.Name:
                    rbToSelect = this.rbFilter;
                    chkBoxesToSelect.Add(this.cbDiGaName);
                    break;
                case CatalogSearchArea.PZN:
                    rbToSelect = this.rbFilter;
                    chkBoxesToSelect.Add(this.cbPZN);
                    break;
                case CatalogSearchArea.Hersteller:
                    rbToSelect = this.rbFilter;
                    chkBoxesToSelect.Add(this.cbHersteller);
                    break;
                default:
                    rbToSelect = this.rbFilter;
                    chkBoxesToSelect.Add(this.cbHersteller);
                    chkBoxesToSelect.Add(this.cbICD);
                    break;
            }

            if (rbToSelect == null && chkBoxesToSelect.IsNullOrEmpty())
            {
                return;
            }

            // Checkboxes are only ever checked here, never cleared, so designer defaults stay on.
            // With area PZN, for example, PZN, DiGa name and ICD end up checked.
            if (rbToSelect.InvokeRequired == true)
            {
                rbToSelect.Invoke(new MethodInvoker(() =>
                {
                    rbToSelect.Checked = true;

                    foreach (CheckBox chkBox in chkBoxesToSelect)
                    {
                        chkBox.Checked = true;
                    }
                }));
            }
            else
            {
                rbToSelect.Checked = true;

                foreach (CheckBox chkBox in chkBoxesToSelect)
                {
                    chkBox.Checked = true;
                }
            }
        }

        /// <summary>
        /// If called off the UI thread, the method re-invokes itself through a delegate on the
        /// control's thread; a null control is ignored.
        /// </summary>
        protected void SetControlText(Control control, String text)
        {
            if (control == null) return;
            if (control.InvokeRequired)
            {
                SetControlTextDelegate del = new SetControlTextDelegate(SetControlText);
                control.Invoke(del, new object[] { control, text });
            }
            else
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// Same thread marshalling as SetControlText, applied to a list control's SelectedValue.
        /// </summary>
        protected void SetListControlSelectedValue(ListControl lc, Object value)
        {
            if (lc == null) return;
            if (lc.InvokeRequired)
            {
                SetListControlSelectedValueDelegate del = new SetListControlSelectedValueDelegate(SetListControlSelectedValue);
                lc.Invoke(del, new object[] { lc, value });
            }
            else
            {
                lc.SelectedValue = value;
            }
        }

        /// <summary>
        /// Same thread marshalling as SetControlText, applied to a radio button's Checked state.
        /// </summary>
        protected void SetRadioButtonChecked(RadioButton rb, bool isChecked)
        {
            if (rb == null) return;
            if (rb.InvokeRequired)
            {
                SetRadioButtonCheckedDelegate del = new SetRadioButtonCheckedDelegate(SetRadioButtonChecked);
                rb.Invoke(del, new object[] { rb, isChecked });
            }
            else
            {
                rb.Checked = isChecked;
            }
        }

        /// <summary>
        /// Drops the context and service references, disposes the designer components only when
        /// disposing, then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _Context = null;
            _PrescriptionFormularService = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Delegate types that let the three setter methods re-invoke themselves on the UI thread.
        /// </summary>
        private delegate void SetControlTextDelegate(System.Windows.Forms.Control control, String text);
        private delegate void SetListControlSelectedValueDelegate(System.Windows.Forms.ListControl lc, Object value);
        private delegate void SetRadioButtonCheckedDelegate(System.Windows.Forms.RadioButton rb, bool isChecked);

        /// <summary>
        /// The base handler runs first for every tool; this override adds only the patient-packages
        /// search and leaves all other keys to the base class.
        /// </summary>
        protected override void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            base.UltraToolbarsManager_ToolClick(sender, e);

            string key = e.Tool.Key;

            if (key == "ButtonToolPatientPackages")
            {
                StartSearch(SearchType.PatientPackages); return;
            }
        }

        /// <summary>
        /// Created on first access from the layout manager and three services taken from
        /// ServiceManager, then cached. After Dispose clears the field, a later access would build
        /// a new one.
        /// </summary>
        private PrescriptionFormularServiceFacade PrescriptionFormularService
        {
            get
            {
                if (_PrescriptionFormularService == null)
                {
                    _PrescriptionFormularService = new PrescriptionFormularServiceFacade(AppRuntime.LayoutManager, ServiceManager.GetService<IPrescriptionFormularService>(), ServiceManager.GetService<IMedicationService>(), ServiceManager.GetService<IFormInfoService>());
                }
                return _PrescriptionFormularService;
            }
        }



        /// <summary>
        /// Repeats the last search type with a forced cache refresh.
        /// </summary>
        private void lblRefreshCache_Click(object sender, EventArgs e)
        {
            StartSearch(LastSelectedSearchType, true);
        }
    }
}
