namespace Dorrezo.Evlerio.Module.Accounting.ReceiptManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Win;

    /// <summary>
    /// Class ReceiptManagementControl.
    /// </summary>
    [ToolboxItem(false)]
    public class ReceiptManagementControl : UserControl
    {
        /// <summary>
        /// The _PRM service.
        /// </summary>
        private IPatientReceiptManagementService _PrmService;

        /// <summary>
        /// The _SM service.
        /// </summary>
        private IScheinManagementService _SmService;

        /// <summary>
        /// The _ suspend receipt event handling.
        /// </summary>
        private bool _SuspendReceiptEventHandling;

        /// <summary>
        /// The _UserManagementService.
        /// </summary>
        private IUserManagementService _UmService;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The group box holding the search filter controls.
        /// </summary>
        private GroupBox groupBox1;

        /// <summary>
        /// The radio button selecting the quarter filter.
        /// </summary>
        private RadioButton radioButtonQuarter;

        /// <summary>
        /// The radio button selecting the day filter.
        /// </summary>
        private RadioButton radioButtonDay;

        /// <summary>
        /// The quarter selection.
        /// </summary>
        private QuarterSelection quarterSelection;

        /// <summary>
        /// The check box to show also already printed receipts.
        /// </summary>
        private CheckBox checkBoxShowAlsoPrintedReceipts;

        /// <summary>
        /// The search button.
        /// </summary>
        private Button buttonSearch;

        /// <summary>
        /// The text box for the name fragment.
        /// </summary>
        private TextBox textBoxSearch;

        /// <summary>
        /// The split container.
        /// </summary>
        private SplitContainer splitContainer1;

        /// <summary>
        /// The list view showing the receipts.
        /// </summary>
        private SortedListView sortedListViewReceipts;

        /// <summary>
        /// The date time picker for the day filter.
        /// </summary>
        private DateTimePicker dateTimePickerDay;

        /// <summary>
        /// Contains the constants for the setting of a column in the printing preview.
        /// </summary>
        private class ColumnHeaderKeys
        {
            internal const string PatientNumber = "patientNumber";

            internal const string PatientName = "patientName";

            internal const string PatientFirsName = "patientFirstName";

            internal const string PatientBirthDay = "patientBirthDay";

            internal const string ScheinType = "scheinType";

            internal const string CostCenterName = "costCenterName";

            internal const string PrintDate = "printDate";

            internal const string IssuedForDay = "issuedForDay";

            internal const string IssuedForQuarter = "issuedForQuarter";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReceiptManagementControl" /> class.
        /// </summary>
        public ReceiptManagementControl()
        {
            this.InitializeComponent();
            // One column a cell of GetItemFromSearchResult, in its order.
            this.sortedListViewReceipts.Columns.Add(ColumnHeaderKeys.PatientNumber, SR.PrManagement_ColumnNo);
            this.sortedListViewReceipts.Columns.Add(ColumnHeaderKeys.PatientName, SR.PrManagement_ColumnName);
            this.sortedListViewReceipts.Columns.Add(ColumnHeaderKeys.PatientFirsName, SR.PrManagement_ColumnFirstName);
            this.sortedListViewReceipts.Columns.Add(ColumnHeaderKeys.PatientBirthDay, SR.PrManagement_ColumnBirthday);
            this.sortedListViewReceipts.Columns.Add(ColumnHeaderKeys.ScheinType, SR.PrManagement_ColumnScheinType);
            this.sortedListViewReceipts.Columns.Add(ColumnHeaderKeys.CostCenterName, SR.PrManagement_ColumnCostCenter);
            this.sortedListViewReceipts.Columns.Add(ColumnHeaderKeys.PrintDate, SR.PrManagement_ColumnPrintDate);
            this.sortedListViewReceipts.Columns.Add(ColumnHeaderKeys.IssuedForDay, SR.PrManagement_ColumnForDay);
            this.sortedListViewReceipts.Columns.Add(ColumnHeaderKeys.IssuedForQuarter, SR.PrManagement_ColumnForQuarter);
        }

        /// <summary>
        /// Gets the PRM service.
        /// </summary>
        /// <value>The PRM service.</value>
        [Browsable(false)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IPatientReceiptManagementService PrmService
        {
            // The service is resolved once and then cached. If it is missing, the getter throws on
            // every access.
            get
            {
                if (null == this._PrmService)
                {
                    this._PrmService = ServiceManager.GetService<IPatientReceiptManagementService>();
                    if (null == this._PrmService)
                    {
                        throw new InvalidOperationException("PRM service not found.");
                    }
                }

                return this._PrmService;
            }
        }

        /// <summary>
        /// Gets the Schein management service.
        /// </summary>
        [Browsable(false)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IScheinManagementService SmService
        {
            get
            {
                if (this._SmService == null)
                {
                    this._SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (this._SmService == null)
                    {
                        throw new InvalidOperationException("SM service not found.");
                    }
                }

                return this._SmService;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [suspend receipt event handling].
        /// </summary>
        /// <value><c>true</c> if [suspend receipt event handling]; otherwise, <c>false</c>.</value>
        public bool SuspendReceiptEventHandling
        {
            get
            {
                return this._SuspendReceiptEventHandling;
            }

            set
            {
                // Setting the same value twice does nothing. This keeps the handlers from being
                // added twice or removed when they were never added.
                if (this._SuspendReceiptEventHandling == value)
                {
                    return;
                }

                this._SuspendReceiptEventHandling = value;

                // Suspending detaches all service handlers. Resuming attaches them again, so
                // nothing received during the suspension is replayed.
                if (value)
                {
                    this.UnsubscribeReceiptEvents();
                }
                else
                {
                    this.SubscribeReceiptEvents();
                }
            }
        }

        /// <summary>
        /// Gets the um service.
        /// </summary>
        /// <value>The UM service.</value>
        [Browsable(false)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IUserManagementService UmService
        {
            get
            {
                if (null == this._UmService)
                {
                    this._UmService = ServiceManager.GetService<IUserManagementService>();
                    if (null == this._UmService)
                    {
                        throw new InvalidOperationException("UM service not found.");
                    }
                }

                return this._UmService;
            }
        }

        /// <summary>
        /// Gets or sets the listViewReceipts_ select item.
        /// </summary>
        /// <value>The listViewReceipts_ select item.</value>
        private event EventHandler _ListViewReceipts_SelectItem;

        /// <summary>
        /// Occurs when [listview receipts_ select item].
        /// </summary>
        public event EventHandler ListViewReceipts_SelectItem
        {
            add
            {
                this._ListViewReceipts_SelectItem += value;
            }

            remove
            {
                this._ListViewReceipts_SelectItem -= value;
            }
        }

        /// <summary>
        /// Handles the RadioButtonTimespanSelection CheckedChanged event of the RadioButtonDay and RadioButtonQuarter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void RadioButtonTimespanSelectionCheckedChanged(object sender, EventArgs e)
        {
            // Only the date input that belongs to the checked mode stays enabled.
            this.quarterSelection.Enabled = this.radioButtonQuarter.Checked;
            this.dateTimePickerDay.Enabled = this.radioButtonDay.Checked;
        }

        /// <summary>
        /// Handles the Click event of the buttonSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ButtonSearchClick(object sender, EventArgs e)
        {
            this.ProcessFilteredSearch();
        }

        /// <summary>
        /// Processes the filtered search.
        /// </summary>
        private void ProcessFilteredSearch()
        {
            var filter = new ReceiptManagementSearchFilter
            {
                DateFilterType = this.radioButtonDay.Checked ? ReceiptType.Day : ReceiptType.Quarter,
                Date = this.radioButtonDay.Checked
                    ? this.dateTimePickerDay.Value
                    : this.SmService.GetFirstDateOfQuarter((int)this.quarterSelection.SelectedValue)
            };
            // Without a selected cost center, CostCenterID keeps its default and no cost center is
            // set on the filter.
            if (this.UmService.GetSelectedCostCenter() != null)
            {
                filter.CostCenterID = this.UmService.GetSelectedCostCenter().ID;
            }

            filter.NameFragment = this.textBoxSearch.Text;
            filter.ShowAlsoPrintedReceipts = this.checkBoxShowAlsoPrintedReceipts.Checked;
            // Untyped receipts are requested on purpose, since the loop below gives them the
            // filter's type.
            filter.IncludeTypeUndefinedReceipts = true;
            filter.IncludeLeistungValidation = true;
            // The list is cleared before the service call. If GetPatientReceiptsByFilter throws,
            // the list stays empty rather than showing stale rows.
            this.sortedListViewReceipts.Items.Clear();
            List<ReceiptManagementSearchResult> results = this.PrmService.GetPatientReceiptsByFilter(filter);
            foreach (var result in results)
            {
                if (result.PatientReceipt.ReceiptType == ReceiptType.TypeUndefined)
                {
                    // Receipts without a type take the type of the active date filter. This change
                    // is made on the result object itself, so the Day or Quarter column logic
                    // below treats them like the searched type.
                    result.PatientReceipt.ReceiptType = filter.DateFilterType;
                }

                ListViewItem item = this.GetItemFromSearchResult(result);
                this.sortedListViewReceipts.Items.Add(item);
            }

            this.sortedListViewReceipts.AutoSizeAllColumns();
            // Column 0 is the patient number column. It is marked as the last sorted column to
            // match the fresh list.
            this.sortedListViewReceipts.LastSortedColumn = 0;

            // manually adjust the width of the first coulumn because the behavoir of AutoSizeAllColumns is not good enough
            this.sortedListViewReceipts.Columns[0].Width = 60;
            // The width given to the first column is taken back from the last one, so the total
            // row width stays what AutoSizeAllColumns produced. If the last column is narrower
            // than 60 pixels, the subtraction could leave it very narrow or zero.
            this.sortedListViewReceipts.Columns[this.sortedListViewReceipts.Columns.Count - 1].Width -= 60;
        }

        /// <summary>
        /// Returns an appropriate list view item for the given search result object.
        /// </summary>
        /// <param name="result">The search result to be displayed in the list view.</param>
        /// <returns>The list view item corresponding to the given search result object.</returns>
        /// <exception cref="System.ArgumentNullException">If, result is null</exception>
        private ListViewItem GetItemFromSearchResult(ReceiptManagementSearchResult result)
        {
            if (null == result)
            {
                throw new ArgumentNullException("result");
            }

            var item = new ListViewItem();
            item.Text = result.Patient.PatientID.ToString();
            item.SubItems.Add(result.Patient.Name);
            item.SubItems.Add(result.Patient.FirstName);
            item.SubItems.Add(result.Patient.FormattedBirthDateYY);
            item.SubItems.Add(
                $"{ContainerTools.GetDisplayText(result.Schein.ScheinType)} / {ContainerTools.GetDisplayText(result.Schein.FK4239)}");
            item.SubItems.Add(result.CostCenterName);
            // The newest print date is the last entry in PrintDates. An empty list leaves the
            // print column blank.
            var lastPrintDate = result.PatientReceipt.PrintDates.Count > 0
                ? result.PatientReceipt.PrintDates.PrintDates[result.PatientReceipt.PrintDates.Count - 1]
                : null;

            // A print date that has not yet been printed is a central-print entry. It gets the
            // short central-print marker appended, so it can be told apart from a real print.
            var lastPrintDateStr = lastPrintDate != null
                ? lastPrintDate.Printed
                    ? lastPrintDate.Date.ToShortDateString()
                    : $"{lastPrintDate.Date.ToShortDateString()} {SR.Centralprint_Short}"
                : string.Empty;
            item.SubItems.Add(lastPrintDateStr).Name = ColumnHeaderKeys.PrintDate;

            // The day column is filled only for Day receipts that have a date. Quarter receipts
            // leave it empty.
            item.SubItems.Add(
                result.PatientReceipt.ReceiptType == ReceiptType.Day
                    ? result.PatientReceipt.Date.HasValue ? result.PatientReceipt.Date.Value.ToShortDateString() : string.Empty
                    : string.Empty);
            int quarter = -1;
            if (result.PatientReceipt.ReceiptType == ReceiptType.Quarter && result.PatientReceipt.Date.HasValue)
            {
                quarter = this.SmService.GetQuarter(result.PatientReceipt.Date.Value);
            }

            // The quarter value is split by decimal position: the part above 10000 is shown before
            // the slash and the remainder after it. For example, 12024 is shown as "1/2024". A
            // value of -1 means there is no quarter and gives an empty cell.
            item.SubItems.Add(quarter == -1 ? string.Empty : $"{quarter / 10000}/{quarter % 10000}");
            // The whole search result is stored in the Tag. The lookup by receipt ID and the
            // selection read it back from there.
            item.Tag = result;
            return item;
        }

        /// <summary>
        /// Handles the ValueChanged event of the dateTimePickerDay control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void DateTimePickerDayValueChanged(object sender, EventArgs e)
        {
            // Today and earlier dates are accepted. A future date is reported and reset to today.
            if (this.dateTimePickerDay.Value.Date <= DateTime.Now.Date)
            {
                return;
            }

            MessageDialog.ShowError(this, SR.PrManagement_FilterDayNoFutureAllowed);
            // Setting Value raises ValueChanged again. Today passes the check, so the handler
            // stops there.
            this.dateTimePickerDay.Value = DateTime.Now.Date;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer no services exist. Touching PrmService there would throw.
            if (this.DesignMode)
            {
                return;
            }

            // The backing field is written directly, bypassing the setter, so that subscribing
            // happens exactly once here. A second subscription would refresh the list twice for
            // each event.
            this._SuspendReceiptEventHandling = false;
            this.SubscribeReceiptEvents();
            this.ProcessFilteredSearch();
        }

        /// <summary>
        /// Returns the ListViewItem that is associated with the given patientReceiptID.
        /// </summary>
        /// <param name="patientReceiptID">The given patient receipt id.</param>
        /// <returns>
        /// The ListViewItem that is associated with the given patient receipt id. Null if no list view item is
        /// associated with the given patientReceiptId.
        ///
        /// </returns>
        private ListViewItem GetItemByPatientReceiptID(long patientReceiptID)
        {
            // This is a linear scan over all rows. Rows whose Tag is not a search result, or that
            // hold no receipt, are skipped. If no row matches, the method returns null.
            foreach (ListViewItem item in this.sortedListViewReceipts.Items)
            {
                var searchResult = item.Tag as ReceiptManagementSearchResult;
                var patientReceipt = searchResult?.PatientReceipt;
                if (patientReceipt == null)
                {
                    continue;
                }

                if (patientReceipt.PatientReceiptID == patientReceiptID)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Handles the PatientReceiptPrinted event of the PRM service.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Services.PatientReceiptProcessedEventArgs" /> instance containing the event data.</param>
        private void OnPatientReceiptPrinted(object sender, PatientReceiptProcessedEventArgs e)
        {
            // Printing can change which receipts match the filter, for example when printed
            // receipts are hidden, so the whole search is run again.
            this.ProcessFilteredSearch();
        }

        /// <summary>
        /// Handles the PatientReceiptAdded event of the PRM service.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Services.PatientReceiptProcessedEventArgs" /> instance containing the event data.</param>
        private void OnPatientReceiptAdded(object sender, PatientReceiptProcessedEventArgs e)
        {
            this.ProcessFilteredSearch();
        }

        /// <summary>
        /// Handles the PatientReceiptUpdated event of the PRM service.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Services.PatientReceiptProcessedEventArgs" /> instance containing the event data.</param>
        private void OnPatientReceiptUpdated(object sender, PatientReceiptProcessedEventArgs e)
        {
            // An update only patches the print column of an existing row, instead of running a new
            // search. Receipts that are not listed are ignored.
            ListViewItem item = this.GetItemByPatientReceiptID(e.PatientReceiptID);
            if (item == null)
            {
                return;
            }

            if (!item.SubItems.ContainsKey("printDate"))
            {
                return;
            }

            item.SubItems["printDate"].Text = e.PatientReceipt.PrintDates.Count > 0
                ? e.PatientReceipt.PrintDates[e.PatientReceipt.PrintDates.Count - 1].ToShortDateString()
                : string.Empty;
        }

        /// <summary>
        /// Handles the PatientReceiptDeleted event of the PRM service.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Services.PatientReceiptProcessedEventArgs" /> instance containing the event data.</param>
        private void OnPatientReceiptDeleted(object sender, PatientReceiptProcessedEventArgs e)
        {
            // A deleted receipt's row is removed directly. If the receipt is not listed, nothing
            // changes.
            ListViewItem item = this.GetItemByPatientReceiptID(e.PatientReceiptID);
            if (item == null)
            {
                return;
            }

            this.sortedListViewReceipts.Items.Remove(item);
        }

        /// <summary>
        /// Handles the Schein Reactivated event of the SM service.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Services.ScheinReactivatedEventArgs" /> instance containing the event data.</param>
        private void OnScheinReactivated(object sender, ScheinReactivatedEventArgs e)
        {
            // Billing case changes can add or remove receipts in the result, so the search is
            // repeated.
            this.ProcessFilteredSearch();
        }

        /// <summary>
        /// Handles the Schein deleted event of the SM service.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.Services.ScheinDeletedEventArgs" /> instance containing the event data.</param>
        private void OnScheinDeleted(object sender, ScheinDeletedEventArgs e)
        {
            this.ProcessFilteredSearch();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control" /> and its child
        /// controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged
        /// resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Failures while unsubscribing are only traced, so disposal still releases the
                // components and the base control. If the services cannot be resolved, the getters
                // throw and end up here.
                this.UnsubscribeReceiptEvents();
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.Message);
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles the DoubleClick event of the sortedListViewReceipts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void SortedListViewReceiptsDoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gets the selected patient receipts.
        /// </summary>
        /// <returns>System.Collections.Generic.List{PatientReceipt}.</returns>
        internal List<PatientReceipt> GetSelectedPatientReceipts()
        {
            // Only rows whose Tag carries a receipt are returned. The list may be empty but is
            // never null.
            var result = new List<PatientReceipt>(this.sortedListViewReceipts.SelectedItems.Count);
            foreach (ListViewItem item in this.sortedListViewReceipts.SelectedItems)
            {
                var searchResult = item.Tag as ReceiptManagementSearchResult;
                if (searchResult == null || searchResult.PatientReceipt == null)
                {
                    continue;
                }

                result.Add(searchResult.PatientReceipt);
            }

            return result;
        }

        /// <summary>
        /// Subscribes the Receipt events.
        /// </summary>
        private void SubscribeReceiptEvents()
        {
            this.PrmService.PatientReceiptAdded += this.OnPatientReceiptAdded;
            this.PrmService.PatientReceiptDeleted += this.OnPatientReceiptDeleted;
            this.PrmService.PatientReceiptUpdated += this.OnPatientReceiptUpdated;
            this.PrmService.PatientReceiptPrinted += this.OnPatientReceiptPrinted;
            this.SmService.ScheinDeleted += this.OnScheinDeleted;
            this.SmService.ScheinReactivated += this.OnScheinReactivated;
        }

        /// <summary>
        /// Unsubscribe the Receipt events.
        /// </summary>
        private void UnsubscribeReceiptEvents()
        {
            this.PrmService.PatientReceiptAdded -= this.OnPatientReceiptAdded;
            this.PrmService.PatientReceiptDeleted -= this.OnPatientReceiptDeleted;
            this.PrmService.PatientReceiptUpdated -= this.OnPatientReceiptUpdated;
            this.PrmService.PatientReceiptPrinted -= this.OnPatientReceiptPrinted;
            this.SmService.ScheinDeleted -= this.OnScheinDeleted;
            this.SmService.ScheinReactivated -= this.OnScheinReactivated;
        }

        /// <summary>
        /// Refreshes the search results.
        /// </summary>
        public void RefreshSearchResults()
        {
            // Errors are traced, not thrown, because callers refresh right after a print action.
            try
            {
                this.ProcessFilteredSearch();
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the sortedListViewReceipts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        private void SortedListViewReceiptsSelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes are forwarded to subscribers so that they can enable or disable
            // actions that need a selected receipt.
            this._ListViewReceipts_SelectItem?.Invoke(this, e);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptManagementControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dateTimePickerDay = new System.Windows.Forms.DateTimePicker();
            this.checkBoxShowAlsoPrintedReceipts = new System.Windows.Forms.CheckBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.quarterSelection = new Dorrezo.Evlerio.Win.QuarterSelection();
            this.radioButtonQuarter = new System.Windows.Forms.RadioButton();
            this.radioButtonDay = new System.Windows.Forms.RadioButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.sortedListViewReceipts = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this.groupBox1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dateTimePickerDay);
            this.groupBox1.Controls.Add(this.checkBoxShowAlsoPrintedReceipts);
            this.groupBox1.Controls.Add(this.buttonSearch);
            this.groupBox1.Controls.Add(this.textBoxSearch);
            this.groupBox1.Controls.Add(this.quarterSelection);
            this.groupBox1.Controls.Add(this.radioButtonQuarter);
            this.groupBox1.Controls.Add(this.radioButtonDay);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dateTimePickerDay
            // 
            this.dateTimePickerDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dateTimePickerDay, "dateTimePickerDay");
            this.dateTimePickerDay.Name = "dateTimePickerDay";
            this.dateTimePickerDay.ValueChanged += new System.EventHandler(this.DateTimePickerDayValueChanged);
            // 
            // checkBoxShowAlsoPrintedReceipts
            // 
            resources.ApplyResources(this.checkBoxShowAlsoPrintedReceipts, "checkBoxShowAlsoPrintedReceipts");
            this.checkBoxShowAlsoPrintedReceipts.Name = "checkBoxShowAlsoPrintedReceipts";
            this.checkBoxShowAlsoPrintedReceipts.UseVisualStyleBackColor = true;
            // 
            // buttonSearch
            // 
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.ButtonSearchClick);
            // 
            // textBoxSearch
            // 
            resources.ApplyResources(this.textBoxSearch, "textBoxSearch");
            this.textBoxSearch.Name = "textBoxSearch";
            // 
            // quarterSelection
            // 
            this.quarterSelection.DisplayMember = "Text";
            this.quarterSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.quarterSelection, "quarterSelection");
            this.quarterSelection.FormattingEnabled = true;
            this.quarterSelection.Name = "quarterSelection";
            this.quarterSelection.ShowEmptyItem = false;
            this.quarterSelection.ValueMember = "Tag";
            // 
            // radioButtonQuarter
            // 
            resources.ApplyResources(this.radioButtonQuarter, "radioButtonQuarter");
            this.radioButtonQuarter.Name = "radioButtonQuarter";
            this.radioButtonQuarter.UseVisualStyleBackColor = true;
            // 
            // radioButtonDay
            // 
            this.radioButtonDay.Checked = true;
            resources.ApplyResources(this.radioButtonDay, "radioButtonDay");
            this.radioButtonDay.Name = "radioButtonDay";
            this.radioButtonDay.TabStop = true;
            this.radioButtonDay.UseVisualStyleBackColor = true;
            this.radioButtonDay.CheckedChanged += new System.EventHandler(this.RadioButtonTimespanSelectionCheckedChanged);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.sortedListViewReceipts);
            // 
            // sortedListViewReceipts
            // 
            resources.ApplyResources(this.sortedListViewReceipts, "sortedListViewReceipts");
            this.sortedListViewReceipts.FullRowSelect = true;
            this.sortedListViewReceipts.Name = "sortedListViewReceipts";
            this.sortedListViewReceipts.UseCompatibleStateImageBehavior = false;
            this.sortedListViewReceipts.View = System.Windows.Forms.View.Details;
            this.sortedListViewReceipts.DoubleClick += new System.EventHandler(this.SortedListViewReceiptsDoubleClick);
            this.sortedListViewReceipts.SelectedIndexChanged += new System.EventHandler(this.SortedListViewReceiptsSelectedIndexChanged);
            // 
            // ReceiptManagementControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "ReceiptManagementControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
