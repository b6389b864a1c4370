/*
 * Shows the fatal findings of one or more audit result logs as a grid with a header of audit
 * details. Setting AuditResultLogs fills the header labels from the logs and the current user,
 * then builds a DataTable with one row per fatal result and binds it to the grid. Laying out the
 * grid hides the helper columns, sets the initial sort, captions and column widths, and resizing
 * recomputes the widths. Activating an error-message cell reads the row's hidden fieldname,
 * patientid and scheinid and opens a patient view, a schein editor or an error dialog through
 * lazily resolved services. CareProviderID must be assigned before AuditResultLogs, because only
 * the setter reads it.
 */
namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    using System;
    using SR = Dorrezo.Evlerio.Module.HausarztPlus.SR;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.Tools;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolTip;

    /// <summary>
    /// This control displays the result of the prüfung.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ErrorLogControl : UserControl
    {
        #region Fields

        /// <summary>
        /// The list of audit result logs.
        /// </summary>
        private List<AuditResultLog> _AuditResultLogs;

        /// <summary>
        /// The Patient Record Service reference.
        /// </summary>
        private IPatientRecordService _PrService;

        /// <summary>
        /// The Schein Management Service refernce.
        /// </summary>
        private IScheinManagementService _SmService;

        /// <summary>
        /// The careProviderID used to create the audit results
        /// </summary>
        private long _CareProviderID;
        #endregion
        #region Properties

        /// <summary>
        /// Sets the care provider which was used to create the error list.
        /// </summary>
        public long CareProviderID
        {
            // Write-only and read only when AuditResultLogs is set, so changing it later has no
            // effect until the logs are set again. -1 selects the all-providers branch; any other
            // value, including the default 0, shows only the first log's provider.
            set
            {
                _CareProviderID = value;
            }
        }

        /// <summary>
        /// Gets or sets the Data.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AuditResultLog> AuditResultLogs
        {
            get
            {
                // The empty list returned here is not stored, so anything added to it is lost. The
                // field is null only until the first set, and the constructor performs that set.
                if (_AuditResultLogs == null)
                {
                    return new List<AuditResultLog>();
                }

                return _AuditResultLogs;
            }

            set
            {
                // Null is replaced by an empty list, so the rest of the setter and the getter
                // always work on a real list.
                if (value == null)
                {
                    _AuditResultLogs = new List<AuditResultLog>(0);
                }
                else
                {
                    _AuditResultLogs = value;
                }

                // calculate the common part of the audit results
                
                // the dictionaries
                Dictionary<long, string> careProviders = new Dictionary<long, string>();
                // careProviders maps a provider ID to the display name used in the grid's
                // careprovider column. Tokens are filled only in the all-providers branch and
                // prefix the auditor member IDs.
                Dictionary<long, string> careProviderTokens = new Dictionary<long, string>();
                // The setter has just assigned the field, so the getter returns that same list
                // here.
                if (AuditResultLogs.Count <= 0)
                {
                    // With no logs, every header label is cleared and the postfix hidden. The grid
                    // still receives an empty table with all columns below.
                    labelAuditorName.Text = labelAuditedFor.Text = labelAuditorMemberID.Text = labelAuditDate.Text = labelAuditTime.Text = string.Empty;
                    labelAuditTimePostfix.Visible = false;
                }
                else
                {
                    // The auditor shown is the logged-in user, not a value from the logs.
                    labelAuditorName.Text = World.Instance.CurrentUser.Name;

                    // label audited for
                    string careProviderNames = string.Empty;
                    string auditorMemberIDs = string.Empty;
                    if (_CareProviderID == -1)
                    {
                        // alle careProvider
                        foreach (AuditResultLog auditResultLog in _AuditResultLogs)
                        {
                            // Each provider ID above zero is looked up once, in order of first
                            // appearance, and its name is appended to a ", "-separated list.
                            if (auditResultLog.CareProviderID > 0 && careProviders.ContainsKey(auditResultLog.CareProviderID) == false)
                            {
                                if (string.IsNullOrEmpty(careProviderNames) == false)
                                {
                                    careProviderNames += ", ";
                                }

                                CareProvider cp = CareProvider.FindByID(auditResultLog.CareProviderID);
                                careProviders.Add(auditResultLog.CareProviderID, cp.ToString());
                                careProviderTokens.Add(auditResultLog.CareProviderID, cp.Token);
                                careProviderNames += cp.ToString();
                            }

                            if (auditResultLog.AuditorMemberID != null)
                            {
                                // Both the list and the candidate are wrapped in ", " so only a
                                // whole entry counts as a duplicate. With the list "(AB) 123, (CD)
                                // 45", the candidate ", (CD) 4, " is not found inside ", (AB) 123,
                                // (CD) 45, " because a 5 follows the 4, so "(CD) 4" is added.
                                if ((", " + auditorMemberIDs + ", ").IndexOf(", (" + careProviderTokens[auditResultLog.CareProviderID] + ") " + auditResultLog.AuditorMemberID + ", ") < 0)
                                {
                                    if (string.IsNullOrEmpty(auditorMemberIDs) == false)
                                    {
                                        auditorMemberIDs += ", ";
                                    }

                                    auditorMemberIDs += "(" + careProviderTokens[auditResultLog.CareProviderID] + ") " + auditResultLog.AuditorMemberID;
                                }
                            }
                        }

                        // The localized heading is formatted with the cost center of the first log
                        // only, followed by a line break and the joined provider names.
                        careProviderNames = string.Format(SR.ErrorLogControl_AllCareProvidersFromCostCenter + "\n", CostCenter.FindByID(_AuditResultLogs[0].CostCenterID).ToString()) + careProviderNames;
                    }
                    else
                    {
                        // der mitgegebene careProvider
                        CareProvider cp = CareProvider.FindByID(_AuditResultLogs[0].CareProviderID);
                        // Only the first log's provider is registered. Every log must carry this
                        // same provider ID, or the careprovider lookup while building rows cannot
                        // find it.
                        careProviders.Add(_AuditResultLogs[0].CareProviderID, cp.ToString());
                        careProviderNames = cp.ToString();

                        // label auditor
                        foreach (AuditResultLog auditResultLog in _AuditResultLogs)
                        {
                            if (auditResultLog.AuditorMemberID != null)
                            {
                                // Only the first non-null member ID is shown, prefixed with the
                                // provider token; the loop stops there.
                                auditorMemberIDs = "(" + cp.Token + ") " + auditResultLog.AuditorMemberID;
                                break;
                            }
                        }
                    }

                    // set the labels
                    labelAuditedFor.Text = careProviderNames;
                    labelAuditorMemberID.Text = auditorMemberIDs;
                    // Date and time come from the first log only and are formatted as
                    // day.month.year and 24-hour hours:minutes.
                    labelAuditDate.Text = _AuditResultLogs[0].AuditDateTime.ToString("dd.MM.yyyy");
                    labelAuditTime.Text = _AuditResultLogs[0].AuditDateTime.ToString("HH:mm");
                    labelAuditTimePostfix.Visible = true;
                }

                // make the source
                // create the datastructure
                DataTable dataTable = new DataTable();

                // These column keys are matched by string in the layout handler, SizeGrid and the
                // cell activation handler, so a rename must be made in all of them. Birthdate is a
                // string column, so it gets a custom sort comparer in the layout handler.
                dataTable.Columns.Add("patient", typeof(String));
                dataTable.Columns.Add("birthdate", typeof(String));
                dataTable.Columns.Add("contract", typeof(String));
                dataTable.Columns.Add("scheinquarter", typeof(String));
                dataTable.Columns.Add("leistungdate", typeof(DateTime));
                dataTable.Columns.Add("leistung", typeof(String));
                dataTable.Columns.Add("careprovider", typeof(String));
                dataTable.Columns.Add("errormessage", typeof(String));
                // The last four columns hold IDs and the fieldname for the cell activation handler
                // and are hidden in the grid.
                dataTable.Columns.Add("leistungid", typeof(long));
                dataTable.Columns.Add("fieldname", typeof(string));
                dataTable.Columns.Add("patientid", typeof(long));
                dataTable.Columns.Add("scheinid", typeof(long));

                // add the results
                foreach (AuditResultLog auditResultLog in _AuditResultLogs)
                {
                    foreach (AuditResult auditResult in auditResultLog.AuditResults)
                    {
                        // Only fatal results become rows; results of any other error type are
                        // dropped.
                        if (auditResult.ErrorType == AuditErrorType.Fatal)
                        {
                            DataRow row = dataTable.NewRow();

                            row["patient"] = string.Format("{0}, {1}", auditResult.PatientName, auditResult.PatientFirstName);
                            row["birthdate"] = auditResult.BirthDate;
                            row["contract"] = auditResult.ContractName;
                            // The schein ID comes first in brackets, then the quarter as a decimal
                            // number, then the year. Schein 17 in quarter 3 gives "[17] 3/"
                            // followed by the year.
                            row["scheinquarter"] = string.Format("[{0}] {1}/{2}", auditResult.ScheinID, auditResult.Quarter.ToString("d"), auditResult.Year);
                            row["leistungdate"] = auditResult.LeistungDate.ToString("dd.MM.yyyy");
                            string lzArbeitet = string.Empty;
                            // The service number, when present, is put before the text with " - ".
                            // An empty number leaves just the text.
                            if (string.IsNullOrEmpty(auditResult.LeistungsZiffer) == false)
                            {
                                lzArbeitet = string.Format("{0} - ", auditResult.LeistungsZiffer);
                            }

                            row["leistung"] = lzArbeitet + auditResult.LeistungText;
                            row["careprovider"] = careProviders[auditResultLog.CareProviderID];
                            row["errormessage"] = auditResult.ErrorText;
                            // The key differs only in case from "leistungid". DataRow lookup
                            // ignores case when just one column matches, so the value lands in
                            // that column.
                            row["leistungID"] = auditResult.LeistungID;
                            row["fieldname"] = auditResult.FieldName;
                            row["patientid"] = auditResult.PatientID;
                            row["scheinid"] = auditResult.ScheinID;

                            dataTable.Rows.Add(row);
                        }
                    }
                }

                // Binding the new table makes the grid lay itself out again through
                // ErrorsGridInitializeLayout.
                ultraGridLeistungen.DataSource = dataTable;
            }
        }

        /// <summary>
        /// gets the grid datasource
        /// </summary>
        public DataTable DataSource
        {
            get
            {
                // Null if the data source is not a DataTable. After construction the setter has
                // always bound one.
                return ultraGridLeistungen.DataSource as DataTable;
            }
        }

        /// <summary>
        /// Ermittelt die Sortierungen des Grids.
        /// </summary>
        /// <returns>Die sortierten Spalten.</returns>
        public Dorrezo.Evlerio.Win.Print.SortData[] GetSortedColumnNames()
        {
            List<Dorrezo.Evlerio.Win.Print.SortData> sortData = new List<Dorrezo.Evlerio.Win.Print.SortData>();
            // Sorted columns are read in priority order. This is the initial five-column sort
            // unless the user has changed it with header clicks.
            foreach (UltraGridColumn column in this.ultraGridLeistungen.DisplayLayout.Bands[0].SortedColumns)
            {
                // Each sorted column becomes a SortData with its key and sort direction, and an
                // empty array results when nothing is sorted.
                sortData.Add(new Dorrezo.Evlerio.Win.Print.SortData(column.Key, column.SortIndicator));
            }

            return sortData.ToArray();
        }
        #endregion
        #region internal props

        /// <summary>
        /// Gets the PatientRecord Service.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private IPatientRecordService PrService
        {
            get
            {
                // The service is resolved on first use and cached. A missing service throws at the
                // first cell activation that needs it.
                if (_PrService == null)
                {
                    _PrService = ServiceManager.GetService<IPatientRecordService>();
                    if (_PrService == null)
                    {
                        throw new Exception("pr service not found.");
                    }
                }

                return _PrService;
            }
        }

        /// <summary>
        /// Gets the ScheinManagementService.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    // Resolved and cached like PrService; it is first needed when a leistung error
                    // opens the schein management sub view.
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }

                return _SmService;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorLogControl"/> class.
        /// </summary>
        public ErrorLogControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Running the setter with null at construction clears the labels and binds an empty
            // table, so the grid has its columns from the start. _CareProviderID is still 0 here.
            AuditResultLogs = null;
        }
        #endregion

        #region events

        /// <summary>
        /// Formats the Grid Layout.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Arguments describing the event.</param>
        private void ErrorsGridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Any failure, such as a missing column key, is only traced, and the remaining layout
            // steps after it are skipped.
            try
            {
                // Merged cells join adjacent equal values in a column, so a patient's repeated
                // rows show the name once.
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                // Header clicks sort by several columns at once.
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;

                // hide columns
                e.Layout.Bands[0].Columns["leistungid"].Hidden = true;
                e.Layout.Bands[0].Columns["fieldname"].Hidden = true;
                e.Layout.Bands[0].Columns["patientid"].Hidden = true;
                e.Layout.Bands[0].Columns["scheinid"].Hidden = true;

                // show errormessage as link
                e.Layout.Bands[0].Columns["errormessage"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;

                // every column can be activated
                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    // ActivateOnly lets a cell become active, which raises AfterCellActivate,
                    // without allowing edits.
                    column.CellActivation = Activation.ActivateOnly;
                }

                // the sorting for birthdate is string - this overwrites it
                e.Layout.Bands[0].Columns["birthdate"].SortComparer = new BirthDateGridCellComparer();

                // initial sortmode
                e.Layout.Bands[0].SortedColumns.Clear();
                // The initial sort is patient, birthdate, contract, schein and provider, all
                // ascending.
                e.Layout.Bands[0].SortedColumns.Add("patient", false);
                e.Layout.Bands[0].SortedColumns.Add("birthdate", false);
                e.Layout.Bands[0].SortedColumns.Add("contract", false);
                e.Layout.Bands[0].SortedColumns.Add("scheinquarter", false);
                e.Layout.Bands[0].SortedColumns.Add("careprovider", false);

                // set the labels
                e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.ErrorLogView_HeaderPatient_Caption;
                e.Layout.Bands[0].Columns["birthdate"].Header.Caption = SR.ErrorLogView_HeaderBirthday_Caption;
                e.Layout.Bands[0].Columns["contract"].Header.Caption = SR.ErrorLogView_HeaderContract_Caption;
                e.Layout.Bands[0].Columns["scheinquarter"].Header.Caption = SR.ErrorLogView_HeaderSchein_Caption;

                e.Layout.Bands[0].Columns["leistungdate"].Header.Caption = SR.ShippingView_HeaderLeistungDate_Caption;
                e.Layout.Bands[0].Columns["leistung"].Header.Caption = SR.ShippingView_HeaderLeistung_Caption;
                e.Layout.Bands[0].Columns["careprovider"].Header.Caption = SR.ErrorLogView_HeaderCareProvider_Caption;
                e.Layout.Bands[0].Columns["errormessage"].Header.Caption = SR.ErrorLogView_HeaderError_Caption;

                // resize the columns
                this.SizeGrid(e.Layout);
            }
            catch (System.Exception excep)
            {
                // Only the message reaches the trace output; the user sees no error.
                Trace.WriteLine(excep.Message);
            }
        }

        /// <summary>
        /// Calculate and set the width of the columns
        /// </summary>
        /// <param name="layout">the grid layout</param>
        private void SizeGrid(UltraGridLayout layout)
        {
            // Each key must match a table column name; the hidden helper columns are not listed.
            // SortedList orders the entries by key, not by display order, before they are handed
            // to GridHelper.
            SortedList<string, int> columnData = new SortedList<string, int>();

            columnData.Add("patient", 11);
            columnData.Add("birthdate", 8);
            columnData.Add("contract", 8);
            columnData.Add("scheinquarter", 8);
            columnData.Add("leistungdate", 8);
            columnData.Add("leistung", 20);
            columnData.Add("careprovider", 10);
            columnData.Add("errormessage", 20);

            GridHelper.StyleUltraGridLayout(layout, columnData);
        }

        /// <summary>
        /// this event is used to handle the lick on a cell which has a link in the title property
        /// Here: Handle the click on the fieldname collumn
        /// </summary>
        /// <param name="sender">Sender identity</param>
        /// <param name="e">No additional arguments</param>
        private void LeistungenGridAfterCellActivate(object sender, EventArgs e)
        {
            // Only activating an errormessage cell does anything; clicks on any other column
            // return at once.
            if (ultraGridLeistungen.ActiveCell == null || ultraGridLeistungen.ActiveCell.Column == null || String.Compare(ultraGridLeistungen.ActiveCell.Column.Key, "errormessage") != 0)
            {
                return;
            }

            // The hidden fieldname is expected to read "category:detail".
            string fieldName = ultraGridLeistungen.ActiveCell.Row.Cells["fieldname"].Text;
            if (string.IsNullOrEmpty(fieldName))
            {
                return;
            }

            // "vertragsarzt:LANR" splits into "vertragsarzt" and "LANR". A value without a colon,
            // or with an empty part, returns; parts after the second are ignored.
            string[] splittedFieldName = fieldName.Split(new char[] { ':' });
            if (splittedFieldName == null || splittedFieldName.Length < 2 || string.IsNullOrEmpty(splittedFieldName[0]) || string.IsNullOrEmpty(splittedFieldName[1]))
            {
                return;
            }

            // used all cases
            long patientID = (long)ultraGridLeistungen.ActiveCell.Row.Cells["patientid"].Value;

            // The patient ID cast is read before the switch, so every row needs a non-null
            // patientid. The category matches case-insensitively.
            switch (splittedFieldName[0].ToLower())
            {
                // Patient, insurance, schein and practice-fee errors all open the patient main
                // view.
                case "versicherungsnachweis":
                case "patient":
                case "schein":
                case "praxisgebuehr":
                    // open the patient main view
                    PrService.OpenPatientDocument(patientID, "PatientMainView");

                    break;

                // Diagnosis, indicator-list and schein-assignment errors open the "KeyPhr" patient
                // document instead.
                case "diagnose":
                case "indikatorwirkstoffliste":
                case "canbeassignedtoshein":
                    // open the medication tools
                    PrService.OpenPatientDocument(patientID, "KeyPhr");

                    break;

                // The main view is opened first, and the active sub view is read after that call,
                // so the check sees whatever window is active then. The schein is opened only when
                // the active sub view is not the error log's own one.
                case "leistung":
                    // open the patient main view
                    PrService.OpenPatientDocument(patientID, "PatientMainView");

                    // the result goes directly to the schein - use the schein management
                    if (AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Key != ErrorLogView.DefaultSubViewKey)
                    {
                        // The schein management sub view is added only if the window does not have
                        // it yet, keyed by the service's default key.
                        if (AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(this.SmService.ScheinManagementSubViewDefaultKey) == false)
                        {
                            AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(this.SmService.ScheinManagementSubViewDefaultKey, this.SmService.GetScheinManagementSubView(patientID), this.SmService.ScheinManagementSubViewCaption);
                        }

                        AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(this.SmService.ScheinManagementSubViewDefaultKey);

                        // open the schein
                        long scheinID = (long)ultraGridLeistungen.ActiveCell.Row.Cells["scheinid"].Value;
                        // The edit dialog is modal, so this handler waits until it closes before
                        // refreshing the cell.
                        this.SmService.GetEditScheinForm(scheinID).ShowDialog(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView);
                    }

                    break;

                case "schemaerror":
                    // A schema error shows only a general message, not the cell text.
                    MessageDialog.ShowError(this, SR.Error_SchemaValidation);
                    break;

                // A "LANR" detail, compared case-insensitively, shows the cell's own error text.
                // Any other detail shows the fixed missing-number message.
                case "vertragsarzt":
                    // just two errors of this type
                    if (String.Compare(splittedFieldName[1], "LANR", true) == 0)
                    {
                        // mismatch
                        MessageDialog.ShowError(this, ultraGridLeistungen.ActiveCell.Value.ToString());
                    }
                    else
                    {
                        // an empty lanr
                        MessageDialog.ShowError(this, SR.VerifierError_NoWeldelorNumberLong);
                    }

                    break;
                // Unknown categories do nothing here. Every path that gets past the early returns
                // still refreshes and deactivates the cell, so clicking the same cell again raises
                // AfterCellActivate again.
                default:
                    break;
            }

            // repaint the cell
            ultraGridLeistungen.ActiveCell.Refresh();

            // remove the activation
            ultraGridLeistungen.ActiveCell = null;
        }

        /// <summary>
        /// extend or shrink the grid columns
        /// </summary>
        /// <param name="sender">Sender identity</param>
        /// <param name="e">No additional arguments</param>
        private void LeistungenGridResize(object sender, EventArgs e)
        {
            // if there is no content, do nothing
            if (ultraGridLeistungen.DisplayLayout == null)
            {
                return;
            }

            // A resize reapplies the same column width values as the initial layout.
            SizeGrid(ultraGridLeistungen.DisplayLayout);
        }

        /// <summary>
        /// Mouse enters the element
        /// </summary>
        /// <param name="sender">Sender identity</param>
        /// <param name="e">no additional args</param>
        private void ultraGridLeistungen_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Only error-message cells get a tooltip. It shows the full cell text, which a narrow
            // column may cut off.
            if (e.Element is CellUIElement && ((CellUIElement)e.Element).Cell.Column.Key == "errormessage")
            {
                // show the error message as tooltip
                this.uttmErrorProtocoll.SetUltraToolTip(this.ultraGridLeistungen, new UltraToolTipInfo() { ToolTipText = ((CellUIElement)e.Element).Cell.Text });
                // One tooltip is attached to the whole grid, and its text is replaced each time
                // the mouse enters another error cell.
                this.uttmErrorProtocoll.ShowToolTip(this.ultraGridLeistungen);
            }
        }

        /// <summary>
        /// Mouse leaves the grid element
        /// </summary>
        /// <param name="sender">Sender identity</param>
        /// <param name="e">no additional args</param>
        private void ultraGridLeistungen_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            if (e.Element is CellUIElement && ((CellUIElement)e.Element).Cell.Column.Key == "errormessage")
            {
                // remove the errortooltip
                this.uttmErrorProtocoll.SetUltraToolTip(this.ultraGridLeistungen, null);
                // Removing the tooltip info and hiding it keeps the last message from appearing
                // over other cells.
                this.uttmErrorProtocoll.HideToolTip();
            }
        }
        #endregion
    }
}
