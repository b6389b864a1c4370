/*
 * A WinForms user control for searching shipped accounts and listing their entries in a paged
 * grid. Changing the cost center (and loading the control) fills the quarter, contract, account
 * and care provider combo boxes from the service. The start button turns the selections into an
 * AccountSearchFilter and assigns the result to Accounts. That setter flattens the accounts into
 * one DataTable kept in _SortedHistoryTable. UpdateShippingHistoryGrid sorts that table and binds
 * only the navigation panel's current page, and it runs again on every sort change and page
 * change. Clicking a cell that reads "anzeigen" opens the account's transfer protocol.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using Dorrezo.Common;

//CORE SERVICES and TOOLS
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.Services.LeistungService;

//OTHER BASE SERVICESERVICES and TOOLS
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;

//MODULE SERVICES
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;

//EVLERIO MODULE STUFF

using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Evlerio.Win;

using Dorrezo.Evlerio.Beo.Common;

using Dorrezo.Evlerio.Beo.HausarztPlus;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    [ToolboxItem(false)]
    public class ShippingHistoryControl : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Each service property resolves its service from ServiceManager on first access, caches
        /// it in its backing field and throws when the service is not registered, so any use of the
        /// control needs these services present.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                        throw new Exception("um service not found");
                }

                return _UmService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal IHausarztPlusService HpService
        {
            get
            {
                if (_HpService == null)
                {
                    _HpService = ServiceManager.GetService<IHausarztPlusService>();
                    if (_HpService == null)
                        throw new Exception("P4M HZV service not found");
                }
                return _HpService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal ILeistungsvergabeService LvService
        {
            get
            {
                if (_LvService == null)
                {
                    _LvService = ServiceManager.GetService<ILeistungsvergabeService>();
                    if (_LvService == null)
                        throw new Exception("lv service not found");
                }

                return _LvService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                        throw new Exception("pm service not found");
                }

                return _PmService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                        throw new Exception("sm service not found");
                }

                return _SmService;
            }
        }

        /// <summary>
        /// Unlike the other service properties, this one throws InvalidOperationException when the
        /// service is missing.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IUIService UiService
        {
            get
            {
                if (_UIService == null)
                {
                    _UIService = ServiceManager.GetService<IUIService>();
                    if (_UIService == null)
                        throw new InvalidOperationException("UI service not found");
                }

                return _UIService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Account> Accounts
        {
            set
            {
                // A null assignment becomes an empty list, so the getter and the click handler
                // always have a list to search.
                _Accounts = value ?? new List<Account>();
                DataTable dt = new DataTable();

                dt.Columns.Add("accountcontent", typeof(int));
                dt.Columns.Add("accountid", typeof(long));
                dt.Columns.Add("entryid", typeof(long));
                dt.Columns.Add("patient", typeof(string));
                dt.Columns.Add("birthdate", typeof(string));
                dt.Columns.Add("contract", typeof(string));
                dt.Columns.Add("leistungdate", typeof(string));
                dt.Columns.Add("leistung", typeof(string));
                dt.Columns.Add("shippingtype", typeof(string));
                dt.Columns.Add("shippingstate", typeof(string));
                dt.Columns.Add("transferprotocol", typeof(string));

                foreach (Account account in _Accounts)
                {
                    // Accounts that carry any accounting errors add no rows at all; only
                    // error-free accounts are listed.
                    if (account.AccountingErrors == null || account.AccountingErrors.Length == 0)
                    {
                        foreach (AccountEntry entry in account.Entries)
                        {
                            // Entries without a Helper are skipped because every column below is
                            // read from it.
                            if (entry == null ||  entry.Helper == null) 
                                continue;

                            // #4980 -- when content = Abschlag, don't show accounting entries, they relate to invoiced services, not Abschlag
                            // don't compare with accountingEntry.AccountContent directly, as it could be an older Entry, which doesn't have this property set

                            if (account.Content.Equals(AccountContent.Abschlag) && entry.AccountEntryID < 1)
                                continue;

                            string dateText;
                            DataRow dr = dt.NewRow();
                            dr["accountcontent"] = (int) account.Content;
                            dr["accountid"] = account.AccountID;
                            dr["entryid"] = entry.AccountEntryID;

                            if (!string.IsNullOrEmpty(entry.Helper.PatientFirstName))
                                dr["patient"] = String.Format("{0}, {1}", entry.Helper.PatientName, entry.Helper.PatientFirstName);
                            else
                                dr["patient"] = String.Format("{0}", entry.Helper.PatientName);

                            dr["birthdate"] = entry.Helper.BirthDate;
                            dr["contract"] = entry.Helper.ContractName;

                            // The service date is stored as text, so the grid sorts it through the
                            // DateStringComparer set in UpdateShippingHistoryGrid.
                            dr["leistungdate"] = entry.Helper.LeistungDate.ToString("dd.MM.yyyy");

                            dateText = string.Empty;
                            // When a service number exists it is prefixed to the text, e.g. number
                            // 0001 and text X give "0001 - X"; otherwise only the text is shown.
                            if (!string.IsNullOrEmpty(entry.Helper.LeistungsZiffer))
                                dateText = String.Format("{0} - ", entry.Helper.LeistungsZiffer);

                            dr["leistung"] = dateText + entry.Helper.LeistungsText;
                            dr["shippingtype"] = account.DispatchType;
                            // A Sent account shows the sent text for Online dispatch, the
                            // file-created text for Offline and an empty string for any other
                            // type; every other status shows the enum name via format "g".
                            dr["shippingstate"] = (account.DispatchStatus == Dorrezo.Evlerio.Beo.HausarztPlus.DispatchStatus.Sent) ? (account.DispatchType == Dorrezo.Evlerio.Security.Wrapper.DispatchType.Online ? SR.ShippingHistoryView_ShippingStatus_Sent : (account.DispatchType == Dorrezo.Evlerio.Security.Wrapper.DispatchType.Offline) ? SR.ShippingHistoryView_ShippingStatus_FileCreated : String.Empty) : account.DispatchStatus.ToString("g");

                            // The literal "anzeigen" is the marker that
                            // ultraGridShippedLeistungen_ClickCell checks before opening the
                            // protocol, so both places must use the same text.
                            if (account.AccountTransferProtocol != null && account.AccountTransferProtocol.Length > 0)
                                dr["transferprotocol"] = "anzeigen";
                            else
                                dr["transferprotocol"] = String.Empty;

                            dt.Rows.Add(dr);
                        }
                    }
                }

                // Clearing the user's sort before rebinding makes UpdateShippingHistoryGrid fall
                // back to its default order for the new result.
                if (ultraGridShippedLeistungen.DisplayLayout != null && ultraGridShippedLeistungen.DisplayLayout.Bands.Count > 0)
                    ultraGridShippedLeistungen.DisplayLayout.Bands[0].SortedColumns.Clear();

                // The panel must know the new total row count before UpdateShippingHistoryGrid
                // reads its page start and end indices.
                navigationPanel1.Init(dt.Rows.Count);

                _SortedHistoryTable = dt;
                UpdateShippingHistoryGrid();

                if (DataRefreshed != null)
                    DataRefreshed(this, new EventArgs());
            }

            get
            {
                try
                {
                    // Pushes pending grid edits to the data source before the list is returned;
                    // any failure is only traced.
                    ultraGridShippedLeistungen.UpdateData();
                    if (ultraGridShippedLeistungen.DataSource is DataTable)
                    {
                    }
                }
                catch (Exception ex) { Trace.WriteLine(ex.Message); }

                return _Accounts ?? new List<Account>();
            }
        }

        /// <summary>
        /// Raised after every assignment to Accounts, once the grid shows the new data.
        /// </summary>
        public event EventHandler DataRefreshed;

        /// <summary>
        /// Backing list for Accounts; the click handler looks up and replaces accounts in it.
        /// </summary>
        List<Account> _Accounts = null;

        #region singleService declaration
        IUserManagementService _UmService = null;
        IHausarztPlusService _HpService = null;
        ILeistungsvergabeService _LvService = null;
        IPatientManagementService _PmService = null;
        IScheinManagementService _SmService = null;
        IUIService _UIService = null;
        #endregion

        #region ctors
        public ShippingHistoryControl()
        {
            // The quarter radio button starts checked (see InitializeComponent), so the date
            // editor only matters after the user switches modes.
            InitializeComponent();
            ultraDateTimeEditorDate.DateTime = DateTime.Now.Date;
            // Subscribing here means constructing the control already requires the user management
            // service; Dispose removes this handler.
            UmService.CostCenterSelectionChanged += new EventHandler(UmService_CostCenterSelectionChanged);
            // The NullText is shown when the date editor holds no value, which StartButtonClick
            // then passes as a null DispatchDate.
            ultraDateTimeEditorDate.NullText = SR.ShippingHistoryControl_SearchCriteriaNoLimitation;
        }
        #endregion

        #region event handler
        /// <summary>
        /// Rebuilds every filter combo for the selected cost center; with no cost center selected,
        /// only the care provider step runs, and that returns early too.
        /// </summary>
        void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            InitCareProviderSelection();

            CostCenterBase ccb = UmService.GetSelectedCostCenter();
            if (ccb == null) return;

            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService srv = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                AccountFilterRequest req = new AccountFilterRequest();
                req.CostCenterId = ccb.ID;
                // #4900
                req.Content = AccountContent.Abrechnung;

                AccountFilterData afd = srv.GetShippingControlFilter(req);

                // The SortedList orders the quarters by QuarterYear and requires unique keys,
                // because SortedList.Add throws on a duplicate.
                SortedList<int, AccountFilterQuarter> qs = new SortedList<int, AccountFilterQuarter>();
                foreach (AccountFilterQuarter qrt in afd.Quarters)
                {
                    qs.Add(qrt.QuarterYear, qrt);
                }

                Dictionary<int, KeyValuePair<int, string>> qks = new Dictionary<int,KeyValuePair<int,string>>();
                // Walks from the highest QuarterYear down, keyed by QuarterYear, so each quarter
                // appears once with a "quarter / year" label.
                for (int i = qs.Count - 1; i >= 0; i--)
                {
                    qks[qs.Values[i].QuarterYear] = new KeyValuePair<int, string>(qs.Values[i].QuarterYear, String.Format("{0} / {1}", qs.Values[i].Quarter, qs.Values[i].Year));
                }

                List<KeyValuePair<int, string>> qkl = new List<KeyValuePair<int, string>>(qks.Values);
                // Key 0 is the "no limitation" entry; StartButtonClick treats 0 as no quarter
                // filter.
                qkl.Insert(0, new KeyValuePair<int, string>(0, SR.ShippingHistoryControl_SearchCriteriaNoLimitation));

                ultraComboEditorQuarter.DataSource = qkl; 
                ultraComboEditorQuarter.DisplayMember = "Value";
                ultraComboEditorQuarter.ValueMember = "Key";
                FormatNoLimitationItem(ultraComboEditorQuarter);
                ultraComboEditorQuarter.SelectedIndex = 0;

                // #2725   During the search, remove all the contracts which have no assignments from the list.  
                // #3539   All contract names are now being shown, but during the search, we are filtering our data
                // before sending the request. 
                List<KeyValuePair<string, string>> contractsList = new List<KeyValuePair<string, string>>();

                foreach (AccountFilterContract c in afd.ContractNames)
                {
                    contractsList.Add(new KeyValuePair<string, string>(c.IdentifyingName, c.ContractName));
                }
                
                // An empty key is the "no limitation" entry; StartButtonClick sends no contract
                // name for it.
                contractsList.Insert(0, new KeyValuePair<string, string>(string.Empty, SR.ShippingHistoryControl_SearchCriteriaNoLimitation));

                ultraComboEditorContract.DataSource = contractsList;
                ultraComboEditorContract.DisplayMember = "Value";
                ultraComboEditorContract.ValueMember = "Key";
                FormatNoLimitationItem(ultraComboEditorContract);
                ultraComboEditorContract.SelectedIndex = 0;

                List<KeyValuePair<AccountFilterName, string>> accs = new List<KeyValuePair<AccountFilterName, string>>(afd.AccountNames.Count + 1);
                foreach (AccountFilterName acc in afd.AccountNames)
                {
                    // #2372
                    accs.Add(new KeyValuePair<AccountFilterName, string>(acc, acc.AccountingName + " (" + acc.IdentifyingName + ")"));
                }
                // The "no limitation" entry has a null key, so StartButtonClick leaves AccountID
                // unset for it.
                accs.Add(new KeyValuePair<AccountFilterName, string>(null, SR.ShippingHistoryControl_SearchCriteriaNoLimitation));

                // sorting
                ultraComboEditorAccount.DataSource = null;
                // DataSource is set to null first so the combo fully rebinds to the new list.
                ultraComboEditorAccount.DataSource = accs;
                ultraComboEditorAccount.DisplayMember = "Value";
                ultraComboEditorAccount.ValueMember = "Key";
                ultraComboEditorAccount.SortStyle = ValueListSortStyle.Ascending;

                FormatNoLimitationItem(ultraComboEditorAccount);
                ultraComboEditorAccount.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists the selected cost center's care providers with a key-0 "no limitation" entry,
        /// sorted by display text.
        /// </summary>
        private void InitCareProviderSelection()
        {
            CostCenterBase ccb = UmService.GetSelectedCostCenter();
            if (ccb == null) return;

            List<KeyValuePair<long, string>> cps = new List<KeyValuePair<long, string>>(ccb.CareProviders.Length);
            foreach(CareProvider cp in ccb.CareProviders)
            {
                cps.Add(new KeyValuePair<long, string>(cp.ID, cp.ToString()));
            }

            cps.Add(new KeyValuePair<long, string>(0, SR.ShippingHistoryControl_SearchCriteriaNoLimitation));

            ultraComboEditorCareProvider.DataSource = cps; 
            ultraComboEditorCareProvider.DisplayMember = "Value";
            ultraComboEditorCareProvider.ValueMember = "Key";
            ultraComboEditorCareProvider.SortStyle = ValueListSortStyle.Ascending;
            FormatNoLimitationItem(ultraComboEditorCareProvider);
            ultraComboEditorCareProvider.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the filter combos once at runtime load; designer hosting skips this so no services
        /// are needed there.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (this.DesignMode)
                return;

            UmService_CostCenterSelectionChanged(this, EventArgs.Empty);

            base.OnLoad(e);
        }

        /// <summary>
        /// Detaches from the user management service so the service does not keep calling a
        /// disposed control, then drops the cached service references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    UmService.CostCenterSelectionChanged -= new EventHandler(UmService_CostCenterSelectionChanged);
                    _UmService = null;
                    _HpService = null;
                }
                catch (Exception ex) { Trace.WriteLine(ex.Message); }

            }

            if(disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only one of the date and quarter criteria is editable at a time, matching the branch
        /// StartButtonClick takes.
        /// </summary>
        private void DateRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            ultraDateTimeEditorDate.Enabled = radioButtonDate.Checked;
            ultraComboEditorQuarter.Enabled = radioButtonQuarter.Checked;
        }

        /// <summary>
        /// Builds the search filter from the current selections, fetches matching accounts with a
        /// deep request, and hands them to the Accounts setter, which rebuilds the grid.
        /// </summary>
        private void StartButtonClick(object sender, EventArgs e)
        {
            AccountSearchFilter asf = new AccountSearchFilter();

            CostCenterBase ccb;
            if ((ccb = UmService.GetSelectedCostCenter()) != null)
                asf.CostCenterID = ccb.ID;

            if (radioButtonQuarter.Checked)
            {
                if (ultraComboEditorQuarter.Value != null)
                {
                    // The quarter key packs quarter and year together: for example 31234 splits
                    // into Quarter 3 (31234 / 10000) and Year 1234 (31234 % 10000); 0 leaves both
                    // unset.
                    int value = (int)ultraComboEditorQuarter.Value;
                    if (value > 0)
                    {
                        //all these are integers
                        asf.Quarter = (value / 10000);
                        asf.Year = (value % 10000);
                    }
                }
            }
            else
                asf.DispatchDate = (DateTime?)ultraDateTimeEditorDate.Value;

            // Only a nonzero long key sets a care provider; the key-0 entry or any other value
            // clears the filter.
            if (ultraComboEditorCareProvider.Value != null && ultraComboEditorCareProvider.Value is long && ((long)ultraComboEditorCareProvider.Value) != 0)
            {
                asf.CareProviderID = ((long)ultraComboEditorCareProvider.Value);
            }
            else
            {
                asf.CareProviderID = null;
            }

            if (ultraComboEditorContract.Value != null && ultraComboEditorContract.Value is string && !String.IsNullOrEmpty(((string)ultraComboEditorContract.Value)))
            {
                // #3539
                asf.IdentifyingContractName = ((string)ultraComboEditorContract.Value);
            }
            else
            {
                asf.IdentifyingContractName = null;
            }

            // #2372 sorting
            if (ultraComboEditorAccount.Value != null)
            {
                // A list item yields its AccountFilterName and filters by ID; text typed into the
                // drop-down arrives as a string and filters by name instead.
                AccountFilterName afn = ultraComboEditorAccount.Value as AccountFilterName;
                if (afn != null)
                    asf.AccountID = afn.AccountId;
                else if (ultraComboEditorAccount.Value is string)
                    asf.AccountName = (string)ultraComboEditorAccount.Value;
            }
            else
            {
                asf.AccountName = null;
            }

            asf.DeepRequest = true;
            Accounts = HpService.GetShippingHistory(
                asf, 
                this
                );

            // Reapplies the grid styling for the newly bound data.
            ShippedLeistungenGridResize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs when the grid builds its layout for a bound table; any failure is only traced so
        /// the grid still shows data.
        /// </summary>
        private void ShippedLeistungenGridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Always-merged cells let repeated values such as the same patient in consecutive
                // rows appear as one cell, which is why a stable sort order matters.
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                // no row selectors
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                e.Layout.Bands[0].Columns["entryid"].Hidden = true;
                e.Layout.Bands[0].Columns["accountid"].Hidden = true;

                // #3102 - Translate Shipping Type and State
                ValueList vl = new ValueList();
                // The value lists map enum values to display texts for the type and state columns.
                foreach (Dorrezo.Evlerio.Security.Wrapper.DispatchType type in Enum.GetValues(typeof(Dorrezo.Evlerio.Security.Wrapper.DispatchType)))
                {
                    vl.ValueListItems.Add(type, Dorrezo.Evlerio.Security.Wrapper.DispatchTypeText.GetText(type) ?? String.Empty);
                }
                vl.SortStyle = ValueListSortStyle.Ascending;
                e.Layout.Bands[0].Columns["shippingtype"].ValueList = vl;

                // #3102
                vl = new ValueList();
                foreach (Dorrezo.Evlerio.Beo.HausarztPlus.DispatchStatus status in Enum.GetValues(typeof(Dorrezo.Evlerio.Beo.HausarztPlus.DispatchStatus)))
                {
                    vl.ValueListItems.Add(status, Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(status, null, null) ?? String.Empty);
                }
                vl.SortStyle = ValueListSortStyle.Ascending;
                e.Layout.Bands[0].Columns["shippingstate"].ValueList = vl;

                // needed for correct grouping
                if (e.Layout.Bands[0].SortedColumns.Count <= 0)
                {
                    e.Layout.Bands[0].SortedColumns.Add("accountcontent", false);
                    e.Layout.Bands[0].SortedColumns.Add("patient", false);
                    e.Layout.Bands[0].SortedColumns.Add("birthdate", false);
                    e.Layout.Bands[0].SortedColumns.Add("contract", false);
                }

                // #3550 - Layout Verbesserung
                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    // Every cell is read-only; the transfer protocol column still reacts to clicks
                    // through ClickCell.
                    column.CellActivation = Activation.NoEdit;
                }

                e.Layout.Bands[0].Columns["accountcontent"].Hidden = true;
                e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.ShippingHistoryView_HeaderPatient_Caption;
                e.Layout.Bands[0].Columns["birthdate"].Header.Caption = SR.ShippingHistoryView_HeaderBirthday_Caption;
                e.Layout.Bands[0].Columns["contract"].Header.Caption = SR.ShippingHistoryView_HeaderContract_Caption;
                e.Layout.Bands[0].Columns["leistungdate"].Header.Caption = SR.ShippingHistoryView_HeaderLeistungDate_Caption;
                e.Layout.Bands[0].Columns["leistung"].Header.Caption = SR.ShippingHistoryView_HeaderLeistung_Caption;
                e.Layout.Bands[0].Columns["shippingtype"].Header.Caption = SR.ShippingHistoryView_HeaderShippingKind_Caption;
                e.Layout.Bands[0].Columns["shippingstate"].Header.Caption = SR.ShippingHistoryView_HeaderShippingStatus_Caption;
                e.Layout.Bands[0].Columns["transferprotocol"].Header.Caption = SR.ShippingHistoryView_HeaderShippingTransferProtocol_Caption;

                // #3556
                e.Layout.Bands[0].Columns["transferprotocol"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                e.Layout.Bands[0].Columns["transferprotocol"].CellAppearance.TextHAlign = HAlign.Center;

                // #3550
                GridHelper.StyleUltraGridLayout(e.Layout, "leistung");

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }
        
        #region sorting and printing criteria processing helper

        /// <summary>
        /// Returns the band's sorted columns with their sort direction, in sort order, so callers
        /// can reproduce the grid order.
        /// </summary>
        public Dorrezo.Evlerio.Win.Print.SortData[] GetSortedColumnNames()
        {
            List<Dorrezo.Evlerio.Win.Print.SortData> columns = new List<Dorrezo.Evlerio.Win.Print.SortData>();
            foreach (UltraGridColumn col in ultraGridShippedLeistungen.DisplayLayout.Bands[0].SortedColumns)
            {
                columns.Add(new Dorrezo.Evlerio.Win.Print.SortData(col.Key, col.SortIndicator));
            }
            return columns.ToArray();
        }

        /// <summary>
        /// Resets each filled combo to its first item and the date to today; it does not run a
        /// search.
        /// </summary>
        public void CleanSearchCriterias()
        {
            if (ultraComboEditorAccount.Items.Count > 0)
                ultraComboEditorAccount.SelectedIndex = 0;
            if (ultraComboEditorCareProvider.Items.Count > 0)
                ultraComboEditorCareProvider.SelectedIndex = 0;
            if (ultraComboEditorContract.Items.Count > 0)
                ultraComboEditorContract.SelectedIndex = 0;
            if (ultraComboEditorQuarter.Items.Count > 0)
                ultraComboEditorQuarter.SelectedIndex = 0;
            ultraDateTimeEditorDate.DateTime = DateTime.Now.Date;
        }

        /// <summary>
        /// Greys and italicises items whose key is 0 (int or long) or an empty string, the keys
        /// used for the "no limitation" entries.
        /// </summary>
        private void FormatNoLimitationItem(UltraComboEditor ultraCombo)
        {
            if (ultraCombo == null || ultraCombo.Items == null)
                return;

            try
            {
                foreach (ValueListItem item in ultraCombo.Items)
                {
                    if ((item.DataValue is int && ((int)item.DataValue) == 0) ||
                        (item.DataValue is long && ((long)item.DataValue) == 0) ||
                        (item.DataValue is string && String.IsNullOrEmpty((string)item.DataValue)))
                    {
                        item.Appearance.FontData.Italic = DefaultableBoolean.True;
                        item.Appearance.ForeColor = Color.DarkGray;
                    }
                }
            }
            catch (Exception ex) { Trace.WriteLine(ex.Message); }
        }

        /// <summary>
        /// Lets callers set the filters from outside, optionally reloading the combo lists first
        /// and optionally starting the search right away.
        /// </summary>
        public void PreSelectSearchCriteria(long careProviderID, string identifyingContractName, Account account, bool refreshSearchSelectCriterias, bool processSearch)
        {
            if (refreshSearchSelectCriterias)
                UmService_CostCenterSelectionChanged(null, EventArgs.Empty);

            ultraComboEditorCareProvider.Value = careProviderID;
            ultraComboEditorContract.Value = identifyingContractName;
            // Prefers the matching combo item by account ID; if none exists, the account name is
            // set as text, which StartButtonClick then sends as AccountName.
            ultraComboEditorAccount.Value = (account == null ? null : (object)FindAccountFilterName(account) ?? account.AccountName);

            if (processSearch)
                StartButtonClick(null, EventArgs.Empty);
        }

        /// <summary>
        /// Linear scan of the account combo items for the entry whose AccountId matches; returns
        /// null when none does.
        /// </summary>
        private AccountFilterName FindAccountFilterName(Account account)
        {
            foreach (ValueListItem item in ultraComboEditorAccount.Items)
            {
                AccountFilterName afn = item.DataValue as AccountFilterName;
                if (afn != null && afn.AccountId == account.AccountID)
                    return afn;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Reapplies the shared grid styling, with the "leistung" column passed, after each resize
        /// and after each search.
        /// </summary>
        private void ShippedLeistungenGridResize(object sender, EventArgs e)
        {
            if (ultraGridShippedLeistungen.DisplayLayout == null) return;
            // #3550
            GridHelper.StyleUltraGridLayout(ultraGridShippedLeistungen.DisplayLayout, "leistung");
        }
        #endregion

        /// <summary>
        /// Page changes re-slice the stored table without fetching data again.
        /// </summary>
        private void NavigationValuesChanged(object sender, NavigationPanelEventArgs e)
        {
            UpdateShippingHistoryGrid();
        }

        /// <summary>
        /// Sorts the full result and binds only the current page, so the grid never has to sort or
        /// hold every row itself.
        /// </summary>
        public void UpdateShippingHistoryGrid()
        {
            if (_SortedHistoryTable == null)
                return;

            StringBuilder sb = new StringBuilder(String.Empty);

            if (ultraGridShippedLeistungen.DisplayLayout != null && ultraGridShippedLeistungen.DisplayLayout.Bands.Count > 0)
            {
                // #3345
                foreach (UltraGridColumn col in ultraGridShippedLeistungen.DisplayLayout.Bands[0].SortedColumns)
                {
                    // Builds the sort expression from the grid's sort; for example patient
                    // ascending and leistungdate descending give
                    // "accountcontent,patient,leistungdate DESC" after the prefix and the comma
                    // trim below.
                    sb.AppendFormat("{0}{1},", col.Key, col.SortIndicator == SortIndicator.Descending ? " DESC" : String.Empty);
                }

                if (String.IsNullOrEmpty(sb.ToString()))
                    sb.Append("patient,birthdate,contract");
            }

            // The account content column is always the leading sort key, so rows are grouped by
            // content before any user sort.
            sb.Insert(0, "accountcontent,");

            DataView dw = new DataView(_SortedHistoryTable);
            dw.Sort = sb.ToString().TrimEnd(',');

            // Keeping the sorted copy means later page changes slice the same order.
            _SortedHistoryTable = dw.ToTable();

            DataTable dt = dw.ToTable();
            //above to compenstate infragistics expensive sorting of grid --> just for preview

            for (int i = dt.Rows.Count - 1; i > navigationPanel1.CurrentPageEndIndex; i--)
            {
                dt.Rows.RemoveAt(i);
            }

            for (int i = navigationPanel1.CurrentPageStartIndex-1; i >= 0; i--)
            {
                dt.Rows.RemoveAt(i);
            }

            ultraGridShippedLeistungen.DataSource = dt;

            //after DataSource has been set
            try
            {
                // The comparer must be set after binding because the columns exist only once
                // DataSource is assigned.
                ultraGridShippedLeistungen.DisplayLayout.Bands[0].Columns["leistungdate"].SortComparer = new DateStringComparer();
            }
            catch
            {
                // its an optional feature -- just catch exception
            }
        }

        /// <summary>
        /// A header-click sort is redone on the full table, so it orders all pages and not only the
        /// visible one.
        /// </summary>
        private void ShippedLeistungenGridAfterSortChange(object sender, BandEventArgs e)
        {
            UpdateShippingHistoryGrid();
        }

        /// <summary>
        /// The full unpaged result, reordered by every call to UpdateShippingHistoryGrid; null
        /// until Accounts is first assigned.
        /// </summary>
        private DataTable _SortedHistoryTable = null;

        /// <summary>
        /// Returns the entry IDs of the grid rows in displayed order, so only the current page is
        /// included because the grid is bound to the page table.
        /// </summary>
        public long[] GetSortedIdentifiers()
        {
            List<long> ids = new List<long>();

            foreach (UltraGridRow row in ultraGridShippedLeistungen.Rows)
            {
                long entryId = long.Parse(row.Cells["entryid"].Value.ToString());
                ids.Add(entryId);
            }

            return ids.ToArray();
        }

        /// <summary>
        /// Opens the transfer protocol of the clicked row's account, found in _Accounts by the
        /// hidden account ID.
        /// </summary>
        private void ultraGridShippedLeistungen_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Column.Key == "transferprotocol" && e.Cell.Text == "anzeigen")
            {
                string accIdStr = e.Cell.Row.Cells["accountid"].Value.ToString(); 
                int accId = -1;
                if (int.TryParse(accIdStr, out accId))
                {
                    Account account = _Accounts.Find(acc => { return (acc.AccountID == accId); });
                    if (account != null)
                    {
                        // account data was fetched without transfer protocol, refetch with transfer protocol 
                        if (account.AccountTransferProtocol != null && account.AccountTransferProtocol.Length == 1)
                        {
                            // The refetched account replaces the cached one at the end of the
                            // list; the grid rows are not rebuilt.
                            _Accounts.Remove(account);
                            account = HpService.GetAccountByID(account.AccountID, false, this);
                            _Accounts.Add(account);
                        }
                        HpService.ShowAccountingTransferProtocol(account);
                    }
                }
            }
        }

        internal void ShowUI()
        {

        }

        internal void HideUI()
        {

        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Bound to one page of _SortedHistoryTable at a time.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridShippedLeistungen;
        private System.Windows.Forms.Button buttonStart;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorAccount;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorContract;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorCareProvider;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorQuarter;
        private System.Windows.Forms.RadioButton radioButtonQuarter;
        private System.Windows.Forms.RadioButton radioButtonDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorDate;
        /// <summary>
        /// Pages the grid rows; its start and end indices drive the slicing in
        /// UpdateShippingHistoryGrid.
        /// </summary>
        private Dorrezo.Evlerio.Win.NavigationPanel navigationPanel1;

        /// <summary>
        /// Designer code that creates the filter group and grid, sets 20 rows per page, and wires
        /// the click, sort, resize, layout and page change handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShippingHistoryControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonDate = new System.Windows.Forms.RadioButton();
            this.ultraDateTimeEditorDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.radioButtonQuarter = new System.Windows.Forms.RadioButton();
            this.buttonStart = new System.Windows.Forms.Button();
            this.ultraComboEditorAccount = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorContract = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorCareProvider = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditorQuarter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraGridShippedLeistungen = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.navigationPanel1 = new Dorrezo.Evlerio.Win.NavigationPanel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorContract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCareProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorQuarter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridShippedLeistungen)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButtonDate);
            this.groupBox1.Controls.Add(this.ultraDateTimeEditorDate);
            this.groupBox1.Controls.Add(this.radioButtonQuarter);
            this.groupBox1.Controls.Add(this.buttonStart);
            this.groupBox1.Controls.Add(this.ultraComboEditorAccount);
            this.groupBox1.Controls.Add(this.ultraComboEditorContract);
            this.groupBox1.Controls.Add(this.ultraComboEditorCareProvider);
            this.groupBox1.Controls.Add(this.ultraComboEditorQuarter);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonDate
            // 
            resources.ApplyResources(this.radioButtonDate, "radioButtonDate");
            this.radioButtonDate.Name = "radioButtonDate";
            this.radioButtonDate.UseVisualStyleBackColor = true;
            this.radioButtonDate.CheckedChanged += new System.EventHandler(this.DateRadioButtonCheckedChanged);
            // 
            // ultraDateTimeEditorDate
            // 
            resources.ApplyResources(this.ultraDateTimeEditorDate, "ultraDateTimeEditorDate");
            this.ultraDateTimeEditorDate.MinDate = new System.DateTime(1880, 1, 1, 0, 0, 0, 0);
            this.ultraDateTimeEditorDate.Name = "ultraDateTimeEditorDate";
            // 
            // radioButtonQuarter
            // 
            this.radioButtonQuarter.Checked = true;
            resources.ApplyResources(this.radioButtonQuarter, "radioButtonQuarter");
            this.radioButtonQuarter.Name = "radioButtonQuarter";
            this.radioButtonQuarter.TabStop = true;
            this.radioButtonQuarter.UseVisualStyleBackColor = true;
            // 
            // buttonStart
            // 
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.StartButtonClick);
            // 
            // ultraComboEditorAccount
            // 
            this.ultraComboEditorAccount.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ultraComboEditorAccount, "ultraComboEditorAccount");
            this.ultraComboEditorAccount.Name = "ultraComboEditorAccount";
            // 
            // ultraComboEditorContract
            // 
            this.ultraComboEditorContract.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ultraComboEditorContract, "ultraComboEditorContract");
            this.ultraComboEditorContract.Name = "ultraComboEditorContract";
            // 
            // ultraComboEditorCareProvider
            // 
            this.ultraComboEditorCareProvider.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ultraComboEditorCareProvider, "ultraComboEditorCareProvider");
            this.ultraComboEditorCareProvider.Name = "ultraComboEditorCareProvider";
            // 
            // ultraComboEditorQuarter
            // 
            this.ultraComboEditorQuarter.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.ultraComboEditorQuarter, "ultraComboEditorQuarter");
            this.ultraComboEditorQuarter.Name = "ultraComboEditorQuarter";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ultraGridShippedLeistungen
            // 
            resources.ApplyResources(this.ultraGridShippedLeistungen, "ultraGridShippedLeistungen");
            this.ultraGridShippedLeistungen.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridShippedLeistungen.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridShippedLeistungen.Name = "ultraGridShippedLeistungen";
            this.ultraGridShippedLeistungen.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ShippedLeistungenGridInitializeLayout);
            this.ultraGridShippedLeistungen.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ultraGridShippedLeistungen_ClickCell);
            this.ultraGridShippedLeistungen.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ShippedLeistungenGridAfterSortChange);
            this.ultraGridShippedLeistungen.Resize += new System.EventHandler(this.ShippedLeistungenGridResize);
            // 
            // navigationPanel1
            // 
            resources.ApplyResources(this.navigationPanel1, "navigationPanel1");
            this.navigationPanel1.Name = "navigationPanel1";
            this.navigationPanel1.RowsPerPage = 20;
            this.navigationPanel1.NavigationValuesChanged += new System.EventHandler<Dorrezo.Evlerio.Win.NavigationPanelEventArgs>(this.NavigationValuesChanged);
            // 
            // ShippingHistoryControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navigationPanel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ultraGridShippedLeistungen);
            this.Name = "ShippingHistoryControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorContract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorCareProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorQuarter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridShippedLeistungen)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
