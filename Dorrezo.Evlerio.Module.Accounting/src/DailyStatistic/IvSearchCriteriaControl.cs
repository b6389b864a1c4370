/*
 * Provides the search panel for two statistic views and loads their results into whichever host
 * view sits two parent levels up, chosen by DisplayType. The caller constructs the control, calls
 * Init to fill the combo boxes, and from then on changes cascade: a quarter or date change reloads
 * care providers, the care provider selection reloads contracts, and the contract selection
 * reloads the Leistungen list and refreshes an open cost bearer fly window. A search runs through
 * RefreshData, which pages all results from IDailyStatisticService, filters them by error state
 * and hands them to the view. Two flags hold shared state: _IsInit suppresses the cascade until
 * OnLoad, and _ShowSearchResultMessage suppresses the no-results dialog during StartSearch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win.Tools;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.ListItems;
using Dorrezo.Evlerio.Security;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    using IDailyStatisticService = Dorrezo.Evlerio.Services.Legacy.Contract.Accounting.IDailyStatisticService;
    [ToolboxItem(false)]
    public partial class IvSearchCriteriaControl : UserControl
    {
        /// <summary>
        /// Chooses between the daily statistic and the Leistung overview behaviour; only the
        /// DisplayType constructor sets it, so the parameterless constructor leaves it at the
        /// enum's default value.
        /// </summary>
        private DisplayType _DisplayType;

        /// <summary>
        /// StartSearch sets this to false for the duration of one search so that an automatic
        /// search does not pop up the no-results dialog.
        /// </summary>
        private bool _ShowSearchResultMessage = true;

        /// <summary>
        /// Stays true until OnLoad; while true, quarter and date changes do not reload care
        /// providers, and contract changes do not refresh an open search fly window, so the
        /// explicit calls in Init are not duplicated by event handlers.
        /// </summary>
        private bool _IsInit = true;

        private IHausarztPlusService _HaService;
        /// <summary>
        /// Resolved lazily on first access and cached afterwards; throws if ServiceManager has no
        /// registration, so any code path touching this property fails loudly instead of with a
        /// null reference.
        /// </summary>
        private IHausarztPlusService HaService
        {
            get
            {
                if (_HaService == null)
                {
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();
                    if (_HaService == null)
                    {
                        throw new Exception("ha service not found.");
                    }
                }
                return _HaService;
            }
        }


        private IUserManagementService _UmService;
        /// <summary>
        /// Same lazy, cached lookup as HaService; used for the selected cost center, which scopes
        /// every participation, contract and statistic query in this control.
        /// </summary>
        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }
                return _UmService;
            }
        }

        /// <summary>
        /// Besides the lazy getter, the designer Dispose reads this field to unsubscribe
        /// NewSearchWindowAdded and then clears it.
        /// </summary>
        private IKTService _KtService;
        private IKTService KtService
        {
            get
            {
                if (_KtService == null)
                {
                    _KtService = ServiceManager.GetService<IKTService>();
                    if (_KtService == null)
                    {
                        throw new Exception("kt service not found.");
                    }
                }
                return _KtService;
            }
        }
        public EventHandler<KTSearchFlyWindowResultValidatedEventArgs> Handler;

        /// <summary>
        /// Accessing KtService here forces the IKTService lookup, so construction throws if that
        /// service is missing; the subscription is removed again in Dispose.
        /// </summary>
        public IvSearchCriteriaControl()
        {
            InitializeComponent();
            KtService.NewSearchWindowAdded += KtService_KTSearchWindowCreated;
        }

        /// <summary>
        /// When a new search sub view is added, opens the cost bearer fly window with the current
        /// filter, but only if the new sub view's Key equals the Key of this control's host view of
        /// the type matching _DisplayType; any other DisplayType value does nothing.
        /// </summary>
        void KtService_KTSearchWindowCreated(SubView subView)
        {
            // The host view is Parent.Parent; before the control is placed in that hierarchy no
            // key comparison is possible.
            if (this.Parent == null || this.Parent.Parent == null)
            {
                return;
            }
            SubView view = null;
            switch (_DisplayType)
            {
                case DisplayType.IvDailyStatistic:
                    view = this.Parent.Parent as IvDailyStatisticView;
                    if (view != null)
                    {
                        if (subView.Key.Equals(view.Key))
                        {
                            KtService.ShowSearchFlyWindow(GetSearchFilter());
                        }
                    }
                    break;
                case DisplayType.IvLeistungOverview:
                    view = this.Parent.Parent as IvLeistungsOverviewView;
                    if (view != null)
                    {
                        if (subView.Key.Equals(view.Key))
                        {
                            KtService.ShowSearchFlyWindow(GetSearchFilter());
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the designer controls exist before
        /// their texts, widths and tooltips are adjusted.
        /// </summary>
        public IvSearchCriteriaControl(DisplayType displayType)
            : this()
        {
            _DisplayType = displayType;
            if (_DisplayType == DisplayType.IvLeistungOverview)
            {
                // In the overview the accounting state combo holds the outstanding items choice
                // that InitAccountingState fills, so it gets the display combo's width and a
                // matching label.
                this._cbAccountingState.Width = this._cbDisplay.Width;
                this._lblAccountingState.Text = SR.OutstandingItems;
                toolTip1.SetToolTip(_rbQuarter, "Die angezeigten Leistungen werden auf Basis des Gültigkeitzeitraums der Scheine ermittelt (z.B. 1/2012, es werden alle Scheine aus Q1 - 2012 angezeigt");
                toolTip1.SetToolTip(_rbDate, "Die angezeigten Leistungen werden auf Basis der Patientenbesuche bzw. des Anlagedatum der Scheine im angegebenen Zeitraum ermittelt");
            }
            else
            {
                this._lblAccountingState.Text = SR.AccountingState;
                toolTip1.SetToolTip(_rbQuarter, "Die angezeigten Scheine werden auf Basis des Gültigkeitzeitraums der Scheine ermittelt (z.B. 1/2012, es werden alle Scheine aus Q1 - 2012 angezeigt");
                toolTip1.SetToolTip(_rbDate, "Die angezeigten Scheine werden auf Basis der Patientenbesuche bzw. des Anlagedatum der Scheine im angegebenen Zeitraum ermittelt");
            }
        }

        /// <summary>
        /// Must run after construction and before searching, since every combo box starts empty.
        /// Selecting quarter index 0 happens while _IsInit is still true, so its handler returns at
        /// once and InitCareProvider is instead called explicitly below using that quarter's
        /// period.
        /// </summary>
        internal void Init()
        {
            this._cbQuartal.Items.AddRange(GetQuarterItems());
            this._cbQuartal.SelectedIndex = 0;
            this._cbDisplay.Items.Add(SR.DisplayAscending);
            this._cbDisplay.Items.Add(SR.DisplayDescending);
            // Start und Endzeitbeschränkungen für die DateTimePicker festlegen.
            this._dateTimePickerPeriodStart.MaxDate = DateTime.Now.Date;
            // Both pickers are capped at today, so a date range can never reach into the future.
            this._dateTimePickerPeriodEnd.MaxDate = DateTime.Now.Date;

            this._cbDisplay.SelectedIndex = 0;

            // CareProvider neu laden.
            InitCareProvider();

            // AccountingState neu laden.
            InitAccountingState();

            // Error states are filled last; CheckErrorState casts SelectedItem to ComboBoxItem and
            // therefore needs this list bound before any search.
            InitErrorStates();
        }

        /// <summary>
        /// Binds a three-way choice whose Tag is read by CheckErrorState as bool?: null keeps all
        /// results, true keeps only results with errors, false keeps only results without.
        /// </summary>
        void InitErrorStates()
        {
            BindingList<ComboBoxItem> comboBoxItems = new BindingList<ComboBoxItem>();
            comboBoxItems.Add(new ComboBoxItem(SR.AllScheinTypes, null));
            comboBoxItems.Add(new ComboBoxItem(SR.ErrorState_WithErrors, true));
            comboBoxItems.Add(new ComboBoxItem(SR.ErrorState_WithoutErrors, false));

            cb_ErrorState.DataSource = comboBoxItems;
            cb_ErrorState.DisplayMember = "Text";
            cb_ErrorState.ValueMember = "Tag";
            cb_ErrorState.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the care provider list from the participations of the selected cost center
        /// within the current period from GetStartDate and GetEndDate. Providers are deduplicated
        /// by CareProviderId in first-seen order, e.g. participations for providers 5, 7, 5 give
        /// All, 5, 7 and an enabled combo, while 5, 5 give just 5 and a disabled combo.
        /// </summary>
        internal void InitCareProvider()
        {
            BindingList<ComboBoxItem> comboBoxItems = new BindingList<ComboBoxItem>();
            List<long> careProviderIds = new List<long>();
            // The period depends on the quarter or date mode, which is why quarter and date
            // changes call back into this method.
            List<CareProviderParticipation> careProviderParticipations = CareProvider.getCareProviderParticipations(null, UmService.GetSelectedCostCenter().ID, GetStartDate(), GetEndDate());

            foreach (CareProviderParticipation item in careProviderParticipations)
            {
                if (!careProviderIds.Contains(item.CareProviderId))
                {
                    careProviderIds.Add(item.CareProviderId);

                    comboBoxItems.Add(new ComboBoxItem(CareProvider.FindByID(item.CareProviderId).ToString(), item.CareProviderId));
                }
            }

            // The All entry with a null Tag is only added when there is a real choice;
            // GetSelectedCareProvider maps that null to no provider filter.
            if (comboBoxItems.Count > 1)
            {
                comboBoxItems.Insert(0, new ComboBoxItem(SR.AllGebuehrenOrdnung, null));
            }
            
            //Uninstall evhandler
            this.cbCareProvider.SelectedValueChanged -= this.CbCareProvider_SelectedValueChanged;;
            
            // The handler is detached while the data source is swapped and the index reset to -1,
            // so binding does not trigger InitContracts with intermediate selections.
            cbCareProvider.DataSource = comboBoxItems;
            if (comboBoxItems.Count > 0)
            {
                cbCareProvider.DisplayMember = "Text";
                cbCareProvider.ValueMember = "Tag";
                this._btnStartSearch.Enabled = true;
                cbCareProvider.SelectedIndex = -1;
            }
            else
            {
                // No participations in the period: contracts, Leistungen and the start button are
                // disabled, which RefreshData treats as an empty result.
                ClearDropDownControls();
            }
            //Install evhandler
            this.cbCareProvider.SelectedValueChanged += this.CbCareProvider_SelectedValueChanged;;
            
            // Done after the handler is reattached, so moving from -1 to index 0 raises
            // SelectedValueChanged once and InitContracts loads the contracts for the first entry.
            if (comboBoxItems.Count > 0) cbCareProvider.SelectedIndex = 0;
            cbCareProvider.Enabled = cbCareProvider.Items.Count > 1;
        }

        /// <summary>
        /// For the daily statistic the combo lists the ScheinAccountingState enum, whose
        /// SelectedValue RefreshData casts to that enum; for the overview it holds a
        /// null/true/false Tag that GetOutstandingItems returns as bool?.
        /// </summary>
        private void InitAccountingState()
        {
            if (_DisplayType == DisplayType.IvDailyStatistic)
            {
                ContainerTools.FillComboBoxEnum(this._cbAccountingState, typeof(ScheinAccountingState));
                this._cbAccountingState.SelectedIndex = 0;
            }
            else
            {
                BindingList<ComboBoxItem> boxItems = new BindingList<ComboBoxItem>();
                boxItems.Add(new ComboBoxItem(SR.AllScheinTypes, null));
                boxItems.Add(new ComboBoxItem(SR.OnlyOutstandingItems, true));
                boxItems.Add(new ComboBoxItem(SR.WithoutOutstandingItems, false));
                this._cbAccountingState.DataSource = boxItems;
                this._cbAccountingState.DisplayMember = "Text";
                this._cbAccountingState.ValueMember = "Tag";
                this._cbAccountingState.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the contract list for the current period, restricted to the selected care
        /// provider unless All is chosen. Each IdentifyingContractName appears once, resolved first
        /// as a modul contract and otherwise as a regular contract; names that resolve to neither
        /// are skipped and may be retried by a later participation with the same name.
        /// </summary>
        private void InitContracts()
        {
            // Without a period the participation query below has no meaningful bounds, so the list
            // is left unchanged.
            if (!StartAndEndDateExist())
            {
                return;
            }
            CareProvider careProvider = null;
            // The item's Tag is the long CareProviderId for a specific provider and null for the
            // All entry, which leaves careProvider null and accepts every participation.
            if (this.cbCareProvider.SelectedItem != null && ((ComboBoxItem)this.cbCareProvider.SelectedItem).Tag != null)
            {
                careProvider = CareProvider.FindByID((long)((ComboBoxItem)this.cbCareProvider.SelectedItem).Tag);
            }
            List<CareProviderParticipation> careProviderParticipations = CareProvider.getCareProviderParticipations(null, UmService.GetSelectedCostCenter().ID, GetStartDate(), GetEndDate());
            List<string> identifyingNames = new List<string>();
            List<ComboBoxItem> comboBoxItems = new List<ComboBoxItem>();
            foreach (CareProviderParticipation item in careProviderParticipations)
            {
                // A contract name is only marked as seen once it resolved, so an unresolved name
                // does not block a later matching participation.
                if (!identifyingNames.Contains(item.IdentifyingContractName) && (careProvider == null || careProvider.ID == item.CareProviderId))
                {
                    //Try to find the contract as a modul contract...
                    IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getModulContract(item.IdentifyingContractName);
                    //If there is none we retrieve it as a normal contract
                    if (contract == null)
                    {
                        contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(item.IdentifyingContractName);
                    }
                    if (contract != null)
                    {
                        comboBoxItems.Add(new ComboBoxItem(contract.Name, contract));
                        identifyingNames.Add(item.IdentifyingContractName);
                    }
                }
            }
            // Sorted by display name with culture-sensitive string comparison before the combined
            // entry is inserted, so that entry stays at the top.
            comboBoxItems.Sort(delegate(ComboBoxItem cbt1, ComboBoxItem cbt2)
            {
                return cbt1.Text.CompareTo(cbt2.Text);
            });

            if (comboBoxItems.Count > 1)
            {
                // The entry with a null Tag means no contract filter; GetSearchFilter and
                // _cbContracts_SelectedValueChanged both treat a null SelectedValue that way.
                comboBoxItems.Insert(0, new ComboBoxItem(SR.DispatchType_Both, null));
            }

            //Uninstall evhandler
            this._cbContracts.SelectedValueChanged -= this._cbContracts_SelectedValueChanged;;
            
            // With ValueMember set to Tag, SelectedValue is the IntegratedCareContract itself or
            // null for the combined entry.
            _cbContracts.DataSource = comboBoxItems;
            _cbContracts.DisplayMember = "Text";
            _cbContracts.ValueMember = "Tag";
            this._cbContracts.SelectedIndex = -1;
            //Install evhandler
            this._cbContracts.SelectedValueChanged += this._cbContracts_SelectedValueChanged;;

            // Selecting index 0 after reattaching the handler fires
            // _cbContracts_SelectedValueChanged once, which fills the Leistungen combo; with an
            // empty list nothing is selected and that handler does not run.
            if (this._cbContracts.Items.Count > 0) this._cbContracts.SelectedIndex = 0;
            _cbContracts.Enabled = comboBoxItems.Count > 1;
        }


        /// <summary>
        /// True in date mode regardless of the picker values, true in quarter mode only when a
        /// QuarterItem is selected, and false when neither radio button is checked.
        /// </summary>
        private bool StartAndEndDateExist()
        {
            if (_rbQuarter.Checked)
            {
                QuarterItem quarterItem = this._cbQuartal.SelectedItem as QuarterItem;
                if (quarterItem == null)
                {
                    return false;
                } 
            }
            else if (!_rbDate.Checked)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disables every control that depends on a care provider; the disabled start button also
        /// makes RefreshData publish an empty result instead of querying.
        /// </summary>
        private void ClearDropDownControls()
        {
            _cbContracts.DataSource = null;
            _cbContracts.Enabled = false;

            _cbLeistungen.DataSource = null;
            _cbLeistungen.Enabled = false;

            _btnStartSearch.Enabled = false;
        }

        /// <summary>
        /// Builds eight items from dates three months apart: index 0 comes from today (two years
        /// back plus 24 months) and index 7 from 21 months ago, so the list runs newest first and
        /// Init's selection of index 0 picks the item built from today.
        /// </summary>
        private QuarterItem[] GetQuarterItems()
        {
            QuarterItem[] quarterItems = new QuarterItem[8];
            DateTime startDate = DateTime.Today.AddYears(-2);
            for (int i = 1; i <= quarterItems.Length; i++) quarterItems[quarterItems.Length - i] = new QuarterItem(startDate.AddMonths(3 * i));
            return quarterItems;
        }

        /// <summary>
        /// The chosen cost bearer is not returned here; it arrives later through
        /// Service_SearchFlyWindowResultValidated.
        /// </summary>
        private void _btnKtSearch_Click(object sender, EventArgs e)
        {
            this.KtService.ShowSearchFlyWindow(GetSearchFilter());
        }

        /// <summary>
        /// Builds the fly window filter from the current criteria: the reference date is the first
        /// day of the selected quarter in quarter mode and the start picker value in date mode.
        /// </summary>
        private SearchWindowFilter GetSearchFilter()
        {
            DateTime time = DateTime.Now;
            if (_rbQuarter.Checked)
            {
                IScheinManagementService service = ServiceManager.GetService<IScheinManagementService>();
                // Removes the character at index 1 of the displayed quarter text and parses the
                // rest as an integer; if the text were 1/2012 the service would receive 12012.
                time = service.GetFirstDateOfQuarter(Convert.ToInt32(_cbQuartal.Text.Remove(1, 1)));
            }
            else
            {
                time = _dateTimePickerPeriodStart.Value;
            }
            SearchWindowFilter searchWindowFilter = new SearchWindowFilter(time);
            searchWindowFilter.SearchType = SearchWindowFilter.KTSearchType.IVContract;
            searchWindowFilter.EditMode = false;

            List<IntegratedCareContract> contracts = new List<IntegratedCareContract>();
            
            // A null value means the combined entry or an empty list; then every contract of the
            // cost center valid today that the feature provider reports via hasContract is
            // offered.
            if (_cbContracts.SelectedValue == null ||
                (_cbContracts.SelectedValue is ComboBoxItem && ((ComboBoxItem)_cbContracts.SelectedValue).Tag == null))
            {
                foreach (IntegratedCareContract contract in World.Instance.IntegratedCareContracts.getIntegratedCareContracts(UmService.GetSelectedCostCenter(), DateTime.Today))
                    if (AppRuntime.FeatureProvider.hasContract(contract.IdentifyingName))
                        contracts.Add(contract);
            }
            else
            {
                IntegratedCareContract integratedCareContract = _cbContracts.SelectedValue as IntegratedCareContract;
                if (integratedCareContract != null)
                {
                    contracts.Add(integratedCareContract);
                }
            }
            // One contract passes its identifying name, several pass the wildcard *, and with none
            // HaIdentifyingName is left as the filter's constructor set it.
            if (contracts.Count > 0)
            {
                if(contracts.Count==1)
                    searchWindowFilter.HaIdentifyingName = contracts[0].IdentifyingName;
                else
                    searchWindowFilter.HaIdentifyingName="*";
            }
            return searchWindowFilter;
        }

        /// <summary>
        /// Several views can be open at once; only the one whose host is the active sub view of the
        /// active child window takes the validated cost bearer.
        /// </summary>
        internal void Service_SearchFlyWindowResultValidated(object sender, KTSearchFlyWindowResultValidatedEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == this.Parent.Parent)
            {
                // The Tag holds the billing IK used as the query filter by GetIk, while the text
                // only shows the search name.
                _tbKtSearch.Tag = e.KTValidationResult.KTIkValidationResult.AbrechnungsIk;
                _tbKtSearch.Text = e.KTValidationResult.KTKostentraegerValidationResult.Kassensuchname;
            }
        }

        /// <summary>
        /// Returns null when no cost bearer was picked or after the box was cleared with Delete or
        /// Backspace, which leaves the IK unfiltered.
        /// </summary>
        private string GetIk()
        {
            return _tbKtSearch.Tag as string;
        }

        private IVDailyStatisticType GetIVDailyStatisticType()
        {
            // Quarter mode queries by Schein validity quarter; date mode queries by year and month
            // over the picker range.
            return this._rbQuarter.Checked ? IVDailyStatisticType.Quartal : IVDailyStatisticType.JahrMonat;
        }

        /// <summary>
        /// Quarter mode: StartDate plus three months minus one second gives the last second of the
        /// quarter, e.g. a quarter starting on the first of month 4 ends at 23:59:59 on the last
        /// day of month 6. Date mode: adds 23:59:59 to the end picker value, which is the last
        /// second of that day when the value is at midnight.
        /// </summary>
        private DateTime GetEndDate()
        {
            DateTime date;
            QuarterItem item = this._cbQuartal.SelectedItem as QuarterItem;
            if (_rbQuarter.Checked && item != null)
            {  
                date = item.StartDate;
                date = date.AddMonths(3);
                return date.Subtract(new TimeSpan(0, 0, 0, 1));
            }
            else if (_rbDate.Checked)
            {
                date = this._dateTimePickerPeriodEnd.Value;
                date = date.AddHours(23);
                date = date.AddMinutes(59);
                return date.AddSeconds(59);
            }
            // Fallback when neither mode yields a value: the end of the current calendar quarter,
            // e.g. in month 5 the start month is ((5 - 1) / 3) * 3 + 1 = 4, plus three months is
            // month 7, minus one second is the end of month 6.
            date = DateTime.Today;
            int year = date.Year;
            date = DateTime.Today;
            date = new DateTime(year, ((date.Month - 1) / 3) * 3 + 1, 1).AddMonths(3);
            return date.Subtract(new TimeSpan(0, 0, 0, 1));
        }

        /// <summary>
        /// Mirrors GetEndDate: the quarter's start, the start picker's date with the time stripped,
        /// or the first day of the current calendar quarter.
        /// </summary>
        private DateTime GetStartDate()
        {
            QuarterItem item = this._cbQuartal.SelectedItem as QuarterItem;
            if (this._rbQuarter.Checked && item != null) return item.StartDate;
            else if (this._rbDate.Checked)
            {
                return this._dateTimePickerPeriodStart.Value.Date;
            }
            return new DateTime(DateTime.Today.Year, ((DateTime.Today.Month - 1) / 3) * 3 + 1, 1);
        }

        private bool GetSortOrder()
        {
            // True means ascending; any other selection, including none, sorts descending.
            if (_cbDisplay.SelectedItem as string == SR.DisplayAscending) return true;
            return false;
        }

        /// <summary>
        /// Null means no provider filter, either from the All entry whose Tag is null or from an
        /// empty selection; otherwise SelectedValue is the long CareProviderId from the Tag.
        /// </summary>
        private long[] GetSelectedCareProvider()
        {
            if (cbCareProvider.SelectedValue == null) { return null; }
            return new long[] { (long)cbCareProvider.SelectedValue };
        }

        /// <summary>
        /// The box is read-only, so Delete and Backspace are the only way to drop a chosen cost
        /// bearer; they clear both the visible name and the IK in Tag.
        /// </summary>
        private void _tbKtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                if (!String.IsNullOrEmpty(this._tbKtSearch.Text))
                {
                    this._tbKtSearch.Text = string.Empty;
                    this._tbKtSearch.Tag = null;
                }
            }
        }

        /// <summary>
        /// Rebuilds the Leistungen list for the selected contract. A list is only loaded when a
        /// specific contract and a specific care provider are both selected and the provider has a
        /// participation for that contract; otherwise only the combined entry is shown and the
        /// combo is disabled.
        /// </summary>
        private void _cbContracts_SelectedValueChanged(object sender, EventArgs e)
        {
            List<Leistungsziffer> leistungen = new List<Leistungsziffer>();
            bool containsZiffer = false;
            // The combined entry or an empty contract list leaves leistungen empty and
            // containsZiffer false.
            if (_cbContracts.SelectedValue == null ||
                (_cbContracts.SelectedValue is ComboBoxItem && ((ComboBoxItem)_cbContracts.SelectedValue).Tag == null))
            {
            }
            else
            {
                IntegratedCareContract integratedCareContract = null;
                // With ValueMember set to Tag, SelectedValue is normally the contract itself; the
                // ComboBoxItem branch also handles a value that is still the item.
                if (_cbContracts.SelectedValue is ComboBoxItem)
                {
                    integratedCareContract = ((ComboBoxItem)_cbContracts.SelectedValue).Tag as IntegratedCareContract;
                }
                else
                {
                    integratedCareContract = _cbContracts.SelectedValue as IntegratedCareContract;
                }

                List<string> zifferIds = new List<string>();

                if (integratedCareContract != null)
                {
                    CareProviderParticipation participation = null;
                    // The participation is looked up as of now and for the selected cost center,
                    // not for the search period.
                    if (cbCareProvider.SelectedValue != null)
                        participation = CareProvider.FindByID((long)cbCareProvider.SelectedValue).getCareProviderParticipation(integratedCareContract.IdentifyingName, UmService.GetSelectedCostCenter().ID, DateTime.Now);
                    if (participation != null)
                    {
                        // The fee annex comes from the participation, and WithModulContracts also
                        // returns the Ziffern of modul contracts.
                        leistungen = HaService.GetCyphers(new CypherRequest()
                        {
                            CareProviderId = participation.CareProviderId,
                            CostCenterId = UmService.GetSelectedCostCenter().ID,
                            Date = DateTime.Today,
                            FeeAnnexIdentifyingName = participation.FeeAnnexIdentifyingName,
                            IdentifyingName = integratedCareContract.IdentifyingName,
                            WithModulContracts = true,
                        });

                        //nur Leistungsziffern die abrechnungsrelevant sind anzeigen
                        leistungen.RemoveAll(item => !item.Accountable || item.Descriptor == LeistungszifferDescriptor.Pseudo);

                        // Set as soon as a cypher list was fetched, even if filtering leaves it
                        // empty; that keeps the combo disabled instead of offering a meaningless
                        // combined entry.
                        containsZiffer = true;
                        // Walks backwards so RemoveAt does not shift indices still to be visited;
                        // the last occurrence of each Ziffer in the returned order survives and
                        // earlier duplicates are removed.
                        for (int i = (leistungen.Count - 1); i >= 0; i--)
                        {
                            if (!zifferIds.Contains(leistungen[i].Ziffer))
                            {
                                zifferIds.Add(leistungen[i].Ziffer);
                            }
                            else
                            {
                                leistungen.RemoveAt(i);
                            }
                        }
                    }
                }
            }

            //ComboBox Leistungen füllen.
            List<ComboBoxItem> boxItems = new List<ComboBoxItem>();

            // Sorted by Ziffer text; with Ziffern B, A, B after deduplication the combo shows A, B
            // with the combined entry on top.
            leistungen.Sort(delegate(Leistungsziffer z1, Leistungsziffer z2)
            {
                return z1.Ziffer.CompareTo(z2.Ziffer);
            });

            foreach (Leistungsziffer leistungsziffer in leistungen)
            {
                string text = string.Empty;
                // Items with an empty Ziffer show only their name, without the separator.
                if (!string.IsNullOrEmpty(leistungsziffer.Ziffer))
                {
                    text = string.Format("{0} - ", leistungsziffer.Ziffer);
                }
                text +=  leistungsziffer.Name;
                boxItems.Add(new ComboBoxItem(text, leistungsziffer));
            }
            // With exactly one loaded Leistung no combined entry is added, so that single Leistung
            // is selected and used as the filter.
            if (!containsZiffer || boxItems.Count > 1)
            {
                boxItems.Insert(0, new ComboBoxItem(SR.DispatchType_Both, null));
            }

            // ValueMember Tag makes SelectedValue the Leistungsziffer, or null for the combined
            // entry, which GetIvDailyStatisticHelper passes to the service as is.
            _cbLeistungen.DataSource = boxItems;
            _cbLeistungen.DisplayMember = "Text";
            _cbLeistungen.ValueMember = "Tag";
            if (_cbLeistungen.Items.Count > 0) _cbLeistungen.SelectedIndex = 0;
            _cbLeistungen.Enabled = containsZiffer && boxItems.Count > 1;
            
            // After loading, an already open fly window is refreshed so its contract filter
            // follows the new selection; during Init no window refresh is attempted.
            if (!_IsInit && KtService.ExistsSearchFlyWindow())
            {
                this.KtService.ShowSearchFlyWindow(GetSearchFilter(), false);
            }
        }

        /// <summary>
        /// The daily statistic never filters by outstanding items; the overview returns the combo's
        /// tri-state Tag, where null means all.
        /// </summary>
        private bool? GetOutstandingItems()
        {
            return _DisplayType == DisplayType.IvDailyStatistic ? null : (bool?)this._cbAccountingState.SelectedValue;
        }

        /// <summary>
        /// Marks the host as searched and calls its ListSelect before loading; the sender is
        /// forwarded, so StartSearch can pass the view that should receive the results.
        /// </summary>
        private void _btnStartSearch_Click(object sender, EventArgs e)
        {
            if (this.Parent.Parent is IvDailyStatisticView)
            {
                ((IvDailyStatisticView)this.Parent.Parent).SearchClicked = true;
                ((IvDailyStatisticView)this.Parent.Parent).ListSelect();
            }
            else if (this.Parent.Parent is IvLeistungsOverviewView)
            {
                ((IvLeistungsOverviewView)this.Parent.Parent).SearchClicked = true;
                ((IvLeistungsOverviewView)this.Parent.Parent).ListSelect();
            }
            // RefreshData falls back to Parent.Parent when the sender is not a matching view,
            // which is the case for a real button click.
            RefreshData(sender);
        }

        /// <summary>
        /// Ladet die Daten je nach <see cref="DisplayType"/> neu und setzt sie.
        /// </summary>
        /// <param name="sender">Referenz auf die IvDailyStatisticView oder IvLeistungsView Dokumentenansicht</param>
        public void RefreshData(object sender)
        {
            // The using block disposes the cursor control on every exit, including the early
            // returns for a disabled start button.
            using (new Dorrezo.Evlerio.Client.Tools.CursorControl())
            {
                // Wenn die IvDailyStatistic angezeigt wird, wird die StatisticResult-Tabelle gesetzt.
                if (_DisplayType == DisplayType.IvDailyStatistic)
                {
                    IvDailyStatisticView ivDailyStatisticView;
                    if (sender is IvDailyStatisticView)
                    {
                        ivDailyStatisticView = sender as IvDailyStatisticView;
                    }
                    else
                    {
                        ivDailyStatisticView = this.Parent.Parent as IvDailyStatisticView;
                    }
                    if (ivDailyStatisticView != null)
                    {
                        // A disabled start button means no care provider exists for the period, so
                        // the view is emptied without calling the service.
                        if (!_btnStartSearch.Enabled)
                        {
                            // Result entsorgen.
                            ivDailyStatisticView.StatisticResults = new DailyStatisticResult[0];
                            return;
                        }

                        try
                        {
                            // Passes the combo value cast to ScheinAccountingState and no Leistung
                            // filtering; the cast fails unless the combo holds an enum value.
                            DailyStatisticResult[] results = GetIvDailyStatisticHelper((ScheinAccountingState)this._cbAccountingState.SelectedValue, false);

                            // Empty results are still assigned to the view below, so old rows
                            // disappear even when the dialog is suppressed.
                            if (results == null || results.Length == 0)
                            {
                                if (_ShowSearchResultMessage)
                                {
                                    MessageDialog.Show(this, SR.NoSearchResults);
                                }
                            }
                            else
                            {
                                // Fehlerstatus prüfen
                                results = CheckErrorState(results);
                            }

                            // When the view has a selection, results are set without a refresh and
                            // the selection is written back, so a reload does not lose the user's
                            // place.
                            StatisticResultSelection selection = ivDailyStatisticView.StatisticResultSelection;
                            if (selection != null)
                            {
                                ivDailyStatisticView.SetStatisticResultsNoRefresh(results);
                                ivDailyStatisticView.StatisticResultSelection = selection;
                            }
                            else
                            {
                                ivDailyStatisticView.StatisticResults = results;
                            }

                            // Cleared after a successful load so the view reports its data as
                            // matching the current criteria.
                            ivDailyStatisticView.DataChanged = false;
                        }
                        catch (Exception ex)
                        {
                            // Any failure from the service or the view is shown as an error dialog
                            // and the view keeps its previous results.
                            MessageDialog.ShowError(this, ex.Message);
                        }
                    }
                }
                else if (_DisplayType == DisplayType.IvLeistungOverview)
                {
                    // Bearbeitung für die LeistungsView.
                    IvLeistungsOverviewView ivLeistungView;
                    if (sender is IvLeistungsOverviewView)
                    {
                        ivLeistungView = sender as IvLeistungsOverviewView;
                    }
                    else
                    {
                        ivLeistungView = this.Parent.Parent as IvLeistungsOverviewView;
                    }
                    if (ivLeistungView != null)
                    {
                        if (!_btnStartSearch.Enabled)
                        {
                            // Result entsorgen.
                            ivLeistungView.StatisticResults = new DailyStatisticResult[0];
                            return;
                        }

                        try
                        {
                            // The overview always requests closed accounting with Leistung
                            // filtering; its own accounting filter travels through
                            // GetOutstandingItems instead.
                            DailyStatisticResult[] results = GetIvDailyStatisticHelper(ScheinAccountingState.AccountingClosed, true);

                            // Fehlerstatus prüfen
                            if (results != null && results.Length > 0)
                            {
                                results = CheckErrorState(results);
                            }

                            ivLeistungView.StatisticResults = results;
                            // The no-results check asks the view for its total count after
                            // assignment rather than checking the raw array.
                            if (_ShowSearchResultMessage && ivLeistungView.GetTotalCount() == 0)
                            {
                                MessageDialog.Show(this, SR.NoSearchResults);
                            }
                            ivLeistungView.DataChanged = false;
                        }
                        catch (Exception ex)
                        {
                            MessageDialog.ShowError(this, ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pages through the service 400 rows at a time from page 1 and concatenates the pages. It
        /// stops on a null or empty page or on a page shorter than 400, e.g. 950 rows take three
        /// calls (400, 400, 150), while exactly 800 rows also take three calls, the last one empty.
        /// Never returns null.
        /// </summary>
        private DailyStatisticResult[] GetIvDailyStatisticHelper(ScheinAccountingState accountingState, bool filterLeistungen)
        {
            List<DailyStatisticResult> results = new List<DailyStatisticResult>();
            using (IDailyStatisticService service = Dorrezo.Common.Services.ServiceManager.GetService<IDailyStatisticService>())
            {
                int itemsPerPage = 400;
                int pageNumber = 1;

                IntegratedCareContract contract = null;
                // Same contract extraction as in the contract handler; a null contract is sent as
                // an empty identifying name, meaning no contract filter.
                if (_cbContracts.SelectedValue is ComboBoxItem)
                {
                    contract = ((ComboBoxItem)_cbContracts.SelectedValue).Tag as IntegratedCareContract;
                }
                else
                {
                    contract = _cbContracts.SelectedValue as IntegratedCareContract;
                }

                while (true)
                {
                    // Every criterion is read from the controls again for each page, so the
                    // controls must not change while paging.
                    DailyStatisticResult[] tempResults = service.GetIvDailyStatistic(
                        UmService.GetSelectedCostCenter().ID,
                        GetSelectedCareProvider(),
                        GetIVDailyStatisticType(),
                        GetStartDate(),
                        GetEndDate(),
                        contract == null ? string.Empty : contract.IdentifyingName,
                        _cbLeistungen.SelectedValue as Leistungsziffer,
                        GetIk(),
                        accountingState,
                        GetOutstandingItems(),
                        GetSortOrder(),
                        filterLeistungen,
                        itemsPerPage,
                        pageNumber);

                    // A null or empty page ends the loop; a full page means more rows may follow.
                    if (tempResults != null && tempResults.Length > 0)
                    {
                        results.AddRange(tempResults);
                        if (tempResults.Length < itemsPerPage)
                        {
                            break;
                        }
                        else
                        {
                            pageNumber++;
                        }
                    }
                    else break;
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// Prüft das DailyStatisticResult je nach <see cref="Fehlerstatus"/>.
        /// </summary>
        /// <param name="results">Abzugleichendes Ergebnis des <see cref="IDailyStatisticService"/></param>
        /// <returns>Liste der Ergebnisse bei denen der Benutzereingabe entsprechen.</returns>
        private DailyStatisticResult[] CheckErrorState(DailyStatisticResult[] results)
        {
            // null wenn egal
            bool? hasErrors = (bool?)((ComboBoxItem)cb_ErrorState.SelectedItem).Tag;
            // The All entry carries a null Tag, so the input array is returned unchanged.
            if (hasErrors == null)
            {
                return results;
            }

            List<DailyStatisticResult> enumerable = new List<DailyStatisticResult>(results);
            // Iterates backwards so RemoveAt keeps pending indices valid: with errors requested,
            // results without any ErrorDescription are removed; without errors requested, results
            // with at least one are removed. The caller's array is not modified.
            for (int i = enumerable.Count - 1; i >= 0; i--)
            {
                if ((hasErrors.Value && enumerable[i].ErrorDescription.Count == 0)
                    || (!hasErrors.Value && enumerable[i].ErrorDescription.Count > 0))
                {
                    enumerable.RemoveAt(i);
                }
            }

            return enumerable.ToArray();
        }

        /// <summary>
        /// Reruns the current search and replaces the host view's results, but only when the view
        /// already holds results. Unlike RefreshData it shows no dialog, keeps no selection and
        /// lets service exceptions propagate to the caller.
        /// </summary>
        internal void UpdatePatientStatistic(long patientId)
        {
            if (_DisplayType == DisplayType.IvDailyStatistic)
            {
                IvDailyStatisticView ivDailyStatisticView = this.Parent.Parent as IvDailyStatisticView;
                if (ivDailyStatisticView != null && ivDailyStatisticView.StatisticResults != null)
                {
                    List<DailyStatisticResult> results = new List<DailyStatisticResult>(GetIvDailyStatisticHelper((ScheinAccountingState)_cbAccountingState.SelectedValue, false));
                    if (results != null)
                    {
                        results = new List<DailyStatisticResult>(CheckErrorState(results.ToArray()));
                    }
                    if (results != null)
                    {
                        // Copying and then clearing leaves only the fresh results, so the view
                        // receives exactly the new result set.
                        List<DailyStatisticResult> newList = new List<DailyStatisticResult>(ivDailyStatisticView.StatisticResults);
                        newList.Clear();
                        newList.AddRange(results);
                        ivDailyStatisticView.StatisticResults = newList.ToArray();
                    }
                }
            }
            else if (_DisplayType == DisplayType.IvLeistungOverview)
            {
                IvLeistungsOverviewView ivLeistungView = this.Parent.Parent as IvLeistungsOverviewView;
                if (ivLeistungView != null && ivLeistungView.StatisticResults != null)
                {
                    List<DailyStatisticResult> results = new List<DailyStatisticResult>(GetIvDailyStatisticHelper(ScheinAccountingState.AccountingClosed, true));
                    if (results != null)
                    {
                        results = new List<DailyStatisticResult>(CheckErrorState(results.ToArray()));
                    }
                    if (results != null)
                    {
                        List<DailyStatisticResult> newList = new List<DailyStatisticResult>(ivLeistungView.StatisticResults);
                        newList.Clear();
                        newList.AddRange(results);
                        ivLeistungView.StatisticResults = newList.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Runs a full search as if the start button were clicked but without the no-results
        /// dialog; the flag is restored afterwards because RefreshData catches its own exceptions.
        /// </summary>
        internal void StartSearch(object sender)
        {
            _ShowSearchResultMessage = false;
            _btnStartSearch_Click(sender, EventArgs.Empty);
            _ShowSearchResultMessage = true;
        }

        /// <summary>
        /// The base call raises Load first; only then is _IsInit cleared so later user changes
        /// start the reload cascade.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _IsInit = false;
        }

        /// <summary>
        /// Also called by both date picker handlers, so any period change reloads care providers,
        /// which in turn reloads contracts and Leistungen.
        /// </summary>
        private void cbQuartal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsInit) return; // Nur wenn der Benutzer etwas geändert hat.
            InitCareProvider();
        }

        /// <summary>
        /// Reattached by InitCareProvider only after binding, so this runs for real selection
        /// changes and for that method's final selection of index 0.
        /// </summary>
        private void CbCareProvider_SelectedValueChanged(object sender, EventArgs e)
        {
            InitContracts();
        }

        /// <summary>
        /// Switching mode only enables or disables the inputs; care providers are not reloaded
        /// until a quarter or date value changes.
        /// </summary>
        private void RbQuarterCheckedChanged(object sender, EventArgs e)
        {
            _cbQuartal.Enabled = _rbQuarter.Checked;
        }

        private void RbDateCheckedChanged(object sender, EventArgs e)
        {
            // The pickers' enabled state follows the date radio button, mirroring the quarter
            // combo above.
            _dateTimePickerPeriodEnd.Enabled = _dateTimePickerPeriodStart.Enabled = _rbDate.Checked;

        }

        /// <summary>
        /// Keeps the end date from falling before the start: the end value is moved up first and
        /// MinDate is raised afterwards, so the end picker never holds a value below its new
        /// minimum. Moving the end value raises its own ValueChanged, so the care provider reload
        /// can run twice.
        /// </summary>
        private void DateTimePickerPeriodStartValueChanged(object sender, EventArgs e)
        {

            // Korrektur des MinDate siehe Erklärung, siehe (Error 92483)
            //http://www.codeproject.com/KB/miscctrl/UseNET11MonthCalendar.aspx
            if (this._dateTimePickerPeriodEnd.Value.Date < this._dateTimePickerPeriodStart.Value.Date)
            {
                this._dateTimePickerPeriodEnd.Value = this._dateTimePickerPeriodStart.Value;
            }
            _dateTimePickerPeriodEnd.MinDate = _dateTimePickerPeriodStart.Value.Date;

            cbQuartal_SelectedIndexChanged(sender,e);
        }

        private void DateTimePickerPeriodEndValueChanged(object sender, EventArgs e)
        {
            // An end date change alters the participation period, so care providers are reloaded
            // the same way as for a quarter change.
            cbQuartal_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Gives the start button focus so that pressing Enter triggers the search.
        /// </summary>
        internal void SelectStartButton()
        {
            this._btnStartSearch.Select();
        }
    }
}
