/*
 * Shows the result of a private-liquidation accounting run as a read-only error log: a header with
 * auditor, audited care providers, date and time, and a grid with one row per faulty Leistung,
 * faulty Schein or Schein advice. Assigning Response does all of the work: it fills the header
 * labels, builds a fresh DataTable, updates the parent view's tab caption with the row count and
 * binds the table to the grid. The grid's layout handler then hides the navigation columns, sets
 * the initial sort and sizes the columns. Activating an error-message cell reads the hidden
 * fieldname, patientid and scheinid values and opens the matching patient or Schein view through
 * lazily resolved services. CareProviderID has to be set before Response, because the setter reads
 * it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [ToolboxItem(false)]
    public class PLErrorLogControl : UserControl
    {
        /// <summary>
        /// Never null after the constructor has run, since the Response setter replaces null with
        /// an empty response.
        /// </summary>
        private AccountingDataCacheResponse _Response;
        private IPatientRecordService _PrService;
        private IScheinManagementService _SmService;
        private IPatientManagementService _PmService;
        private long _CareProviderID;

        // -----------------------------------------------------------------------------------------
        // Public Properties
        // -----------------------------------------------------------------------------------------

        public long CareProviderID
        {
            // Write-only; -1 makes the Response setter list every care provider in the response
            // under its cost center, and any other value names only Response.CareProviderId.
            set { _CareProviderID = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AccountingDataCacheResponse Response
        {
            // The fallback only matters for reads before the constructor's first assignment; it
            // builds a new empty object on each such read and does not store it.
            get { return _Response ?? new AccountingDataCacheResponse(); }
            set
            {
                // Normalising null here means the rest of the setter never sees null; the
                // constructor relies on this to clear the labels and bind an empty table that
                // still has every column.
                _Response = value ?? new AccountingDataCacheResponse();

                // Maps care provider ID to display text; it is rebuilt on every assignment and
                // later fills each Leistung row's careprovider column.
                Dictionary<long, string> lCareProviderStrings = new Dictionary<long, string>();
                Dictionary<long, string> lCareProviderTokens = new Dictionary<long, string>();

                // With no data the header fields are blanked, but the grid is still rebuilt below
                // from whatever error lists the response holds.
                if (!Response.hasData)
                {
                    labelAuditorName.Text = labelAuditedFor.Text =
                        labelAuditDate.Text = labelAuditTime.Text = string.Empty;
                    labelAuditTimePostfix.Visible = false;
                }
                else
                {
                    // The auditor shown is the current user, not a value carried by the response.
                    labelAuditorName.Text = World.Instance.CurrentUser.Name;

                    string zErrorsfuer = "";
                    // Example: IDs 5, 7, 5 whose care providers print as A and B give the text "A,
                    // B", preceded by the cost-center line.
                    if (_CareProviderID == -1)
                    {
                        foreach (long zCareProviderId in Response.CareProviderIDs)
                        {
                            // Skips repeated IDs, so each care provider is listed once and
                            // Dictionary.Add never meets a duplicate key; IDs that FindByID cannot
                            // resolve are left out entirely.
                            if (!lCareProviderStrings.ContainsKey(zCareProviderId))
                            {
                                CareProvider zCP = CareProvider.FindByID(zCareProviderId);
                                if (zCP != null)
                                {
                                    // Puts the separator only between names, never before the
                                    // first one.
                                    if (!string.IsNullOrEmpty(zErrorsfuer))
                                        zErrorsfuer += ", ";

                                    lCareProviderStrings.Add(zCareProviderId, zCP.ToString());
                                    lCareProviderTokens.Add(zCareProviderId, zCP.Token);
                                    zErrorsfuer += zCP.ToString();
                                }
                            }
                        }

                        CostCenter cc = CostCenter.FindByID(Response.CostCenterId);
                        // The cost-center line and a line break come first, so the label shows the
                        // cost center above the comma-separated provider list.
                        zErrorsfuer = string.Format(SR.ErrorLogControl_AllCareProvidersFromCostCenter + "\n", cc.ToString()) + zErrorsfuer;
                    }
                    else
                    {
                        // A null CareProviderId becomes 0 here; only this one provider enters the
                        // lookup, so Leistung rows of other providers get an empty careprovider
                        // cell.
                        CareProvider zCP = CareProvider.FindByID(Response.CareProviderId.GetValueOrDefault());
                        if (zCP != null)
                        {
                            lCareProviderStrings.Add(Response.CareProviderId.GetValueOrDefault(), zCP.ToString());
                            zErrorsfuer = zCP.ToString();
                        }
                    }
                    labelAuditedFor.Text = zErrorsfuer;

                    // Date and time both come from the same AccountingDate and go into separate
                    // labels.
                    labelAuditDate.Text = Response.AccountingDate.ToString("dd.MM.yyyy");
                    labelAuditTime.Text = Response.AccountingDate.ToString("HH:mm");
                    labelAuditTimePostfix.Visible = true;
                }

                // Rows are added in three groups (Leistung errors, Schein errors, Schein advices);
                // the grid's initial sort reorders them for display. The last four columns are
                // hidden by the layout handler and only carry navigation data.
                DataTable zDataTable = new DataTable();
                zDataTable.Columns.Add("patient", typeof(string));
                zDataTable.Columns.Add("birthdate", typeof(string));
                zDataTable.Columns.Add("scheinquarter", typeof(string));
                zDataTable.Columns.Add("leistungdate", typeof(DateTime));
                zDataTable.Columns.Add("leistung", typeof(string));
                zDataTable.Columns.Add("careprovider", typeof(string));
                zDataTable.Columns.Add("errormessage", typeof(string));
                zDataTable.Columns.Add("leistungid", typeof(long));
                zDataTable.Columns.Add("fieldname", typeof(string));
                zDataTable.Columns.Add("patientid", typeof(long));
                zDataTable.Columns.Add("scheinid", typeof(long));

                // zuerst die Fehler in den Leistungen
                foreach (LeistungWithError zLeistungWithError in Response.ErrorLeistungen)
                {
                    // Entries without an error object produce no row and are not counted in the
                    // tab caption.
                    if (zLeistungWithError.error != null)
                    {
                        // The patient is looked up from the Leistung through the response's own
                        // cache, not through the services.
                        Patient zPatient = Response.getPatient(zLeistungWithError.leistung);

                        DataRow zNewRow = zDataTable.NewRow();
                        zNewRow["patient"] = string.Format("{0}, {1}", zPatient.Name, zPatient.FirstName);
                        zNewRow["birthdate"] = ConvertUtil.FormatDateWithDots(zPatient.BirthDate);
                        // The Schein ID in brackets, the quarter index of the Leistung date, the
                        // year and " BG" for a BGSchein; Schein 17 with quarter index 2 and a
                        // BGSchein gives "[17] 2/" followed by the year and " BG".
                        zNewRow["scheinquarter"] = string.Format("[{0}] {1}/{2}{3}", zLeistungWithError.leistung.ScheinId,
                            ((int)new Quarter(zLeistungWithError.leistung.Date).QuarterIndex).ToString(),
                            zLeistungWithError.leistung.Date.Year,
                            Response.getSchein(zLeistungWithError.leistung.ScheinId) != null &&
                            Response.getSchein(zLeistungWithError.leistung.ScheinId) is
                            BGSchein ? " BG" : string.Empty);
                        zNewRow["leistungdate"] = zLeistungWithError.leistung.Date.ToString("dd.MM.yyyy");

                        string zZiffer = string.Empty;
                        // The code number becomes a prefix: FK5001 "X" with text "T" gives "X -
                        // T"; an empty FK5001 leaves just "T".
                        if (!string.IsNullOrEmpty(zLeistungWithError.leistung.FK5001))
                            zZiffer = string.Format("{0} - ", zLeistungWithError.leistung.FK5001);
                        zNewRow["leistung"] = zZiffer + zLeistungWithError.leistung.Leistungstext;

                        string zCareProviderString;
                        zNewRow["careprovider"] = lCareProviderStrings.TryGetValue(zLeistungWithError.leistung.CareProviderId, out zCareProviderString) ? zCareProviderString : string.Empty;

                        // Fehlertext umformulieren, da die Nachfrage in diesem Fall entfernt werden soll
                        string zErrorMessage = zLeistungWithError.error.Message;
                        // Only codes 2001, 5001 and 6001 change the text; every other code, listed
                        // or not, keeps the message as it is. For 6001 the removed clause is
                        // replaced with a full stop so the sentence still ends properly, and Trim
                        // drops the whitespace left behind.
                        switch (zLeistungWithError.error.ErrorCode)
                        {
                            case 1001:
                                break;
                            case 2001:
                                zErrorMessage = zErrorMessage.Replace("Möchten Sie die Ziffer vergeben?", "").Trim();
                                break;
                            case 3001:
                                break;
                            case 4001:
                                break;
                            case 5001:
                                zErrorMessage = zErrorMessage.Replace("Soll die GNR trotzdem vergeben werden?", "").Trim();
                                break;                            
                            case 6001:
                                zErrorMessage = zErrorMessage.Replace(", möchten Sie diese jetzt eingeben?", ".").Trim();
                                break;
                            case 7001:
                                break;
                            case 8001:
                                break;
                            case 9001:
                                break;
                            case 10001:
                                break;
                            case 11001:
                                break;
                            case 12001:
                                break;
                            case 13001:
                                break;
                        }

                        zNewRow["errormessage"] = zErrorMessage;
                        zNewRow["leistungID"] = zLeistungWithError.leistung.LeistungId;
                        // Read back by the cell-activation handler as "area:detail"; with an empty
                        // FK5001 the detail part is empty, so clicking the row's message opens
                        // nothing.
                        zNewRow["fieldname"] = string.Format("Leistung:{0}", zLeistungWithError.leistung.FK5001);
                        // The patient ID comes from the Leistung's Schein, while the displayed
                        // patient came from getPatient above.
                        zNewRow["patientid"] = Response.getSchein(zLeistungWithError.leistung).PatientId;
                        zNewRow["scheinid"] = zLeistungWithError.leistung.ScheinId;
                        zDataTable.Rows.Add(zNewRow);
                    }
                }

                // Fehlerhafte Scheine
                foreach (ScheinWithError zScheinWithError in Response.ScheineWithErrors)
                {
                    // Schein rows leave leistung, careprovider and leistungid unset; the date
                    // column and the quarter use the Schein's creation date, and no " BG" suffix
                    // is added.
                    Patient zPatient = Response.getPatient(zScheinWithError.Schein.PatientId);

                    DataRow zNewRow = zDataTable.NewRow();
                    zNewRow["patient"] = string.Format("{0}, {1}", zPatient.Name, zPatient.FirstName);
                    zNewRow["birthdate"] = ConvertUtil.FormatDateWithDots(zPatient.BirthDate);
                    zNewRow["scheinquarter"] = string.Format("[{0}] {1}/{2}", zScheinWithError.Schein.ScheinId,
                        ((int)new Quarter(zScheinWithError.Schein.CreationDate).QuarterIndex).ToString(),
                        zScheinWithError.Schein.CreationDate.Year);
                    zNewRow["leistungdate"] = zScheinWithError.Schein.CreationDate.ToString("dd.MM.yyyy");
                    zNewRow["errormessage"] = zScheinWithError.Error.Message;
                    // Only the first additional info is used as the navigation key; without any,
                    // the row's message cannot be clicked through.
                    zNewRow["fieldname"] = zScheinWithError.Error.AdditionalInfos != null &&
                        zScheinWithError.Error.AdditionalInfos.Count > 0 ? zScheinWithError.Error.AdditionalInfos[0] : string.Empty;
                    zNewRow["patientid"] = zScheinWithError.Schein.PatientId;
                    zNewRow["scheinid"] = zScheinWithError.Schein.ScheinId;
                    zDataTable.Rows.Add(zNewRow);
                }
                
                // Hinweise
                foreach (ScheinWithAdvice zScheinWithAdvice in Response.ScheineWithAdvices)
                {
                    // Advice rows are built exactly like the Schein error rows, from the advice's
                    // Error object.
                    Patient zPatient = Response.getPatient(zScheinWithAdvice.Schein.PatientId);

                    DataRow zNewRow = zDataTable.NewRow();
                    zNewRow["patient"] = string.Format("{0}, {1}", zPatient.Name, zPatient.FirstName);
                    zNewRow["birthdate"] = ConvertUtil.FormatDateWithDots(zPatient.BirthDate);
                    zNewRow["scheinquarter"] = string.Format("[{0}] {1}/{2}", zScheinWithAdvice.Schein.ScheinId,
                        ((int)new Quarter(zScheinWithAdvice.Schein.CreationDate).QuarterIndex).ToString(),
                        zScheinWithAdvice.Schein.CreationDate.Year);
                    zNewRow["leistungdate"] = zScheinWithAdvice.Schein.CreationDate.ToString("dd.MM.yyyy");
                    zNewRow["errormessage"] = zScheinWithAdvice.Error.Message;
                    zNewRow["fieldname"] = zScheinWithAdvice.Error.AdditionalInfos != null &&
                        zScheinWithAdvice.Error.AdditionalInfos.Count > 0 ? zScheinWithAdvice.Error.AdditionalInfos[0] : string.Empty;
                    zNewRow["patientid"] = zScheinWithAdvice.Schein.PatientId;
                    zNewRow["scheinid"] = zScheinWithAdvice.Schein.ScheinId;
                    zDataTable.Rows.Add(zNewRow);
                }

                // Anzahl der Fehler am "Fehlerprotokoll"-Tab anzeigen
                if (Parent != null)
                {
                    // Requires the parent to be a PLErrorLogView. The count includes advice rows
                    // and is shown only when the response reports errors: three rows with errors
                    // give the caption followed by " (3)", while no errors give the bare caption.
                    PLErrorLogView zPlErrorLogView = (PLErrorLogView)Parent;
                    zPlErrorLogView.Document.ChildWindow.ChangeSubViewCaption(zPlErrorLogView.Key,
                        SR.PrivateLiquidationErrors + (Response.hasErrors && zDataTable.Rows.Count > 0 ? (" (" + zDataTable.Rows.Count.ToString() + ")") : ""));
                }

                // Tabelle einblenden
                ultraGridLeistungen.DataSource = zDataTable;
            }
        }

        /// <summary>
        /// Returns the table bound by the Response setter, or null if the grid holds something that
        /// is not a DataTable.
        /// </summary>
        public DataTable DataSource
        {
            get { return ultraGridLeistungen.DataSource as DataTable; }
        }

        /// <summary>
        /// Reads the live sort state of the first band, so sorts the user added by clicking headers
        /// are included, in their sort priority order, each with its key and direction.
        /// </summary>
        public SortData[] GetSortedColumnNames()
        {
            List<SortData> zSorts = new List<SortData>();
            foreach (UltraGridColumn zCol in ultraGridLeistungen.DisplayLayout.Bands[0].SortedColumns)
            {
                zSorts.Add(new SortData(zCol.Key, zCol.SortIndicator));
            }
            return zSorts.ToArray();
        }

        // -----------------------------------------------------------------------------------------
        // Private properties 
        // -----------------------------------------------------------------------------------------
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private IPatientRecordService PrService
        {
            get
            {
                // The service is resolved on first use and then cached; a failed lookup throws,
                // and the next access tries again because the field stays null.
                if (_PrService == null)
                {
                    _PrService = ServiceManager.GetService<IPatientRecordService>();

                    if (_PrService == null)
                    {
                        throw new System.Exception("pr service not found.");
                    }
                }

                return _PrService;
            }

        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private IScheinManagementService SmService
        {
            get
            {
                // Resolved and cached the same way as PrService; only the bgemployer navigation
                // uses it.
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();

                    if (_SmService == null)
                    {
                        throw new System.Exception("sm service not found.");
                    }
                }

                return _SmService;
            }

        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private IPatientManagementService PmService
        {
            get
            {
                // Resolved and cached the same way as PrService; only the bgemployer navigation
                // uses it.
                if (_PmService == null)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();

                    if (_PmService == null)
                    {
                        throw new System.Exception("pm service not found.");
                    }
                }

                return _PmService;
            }

        }
        // -----------------------------------------------------------------------------------------
        // Construction / Destruction
        // -----------------------------------------------------------------------------------------

        public PLErrorLogControl()
        {
            // Must run before the Response assignment, because the setter writes to the labels and
            // the grid that it creates.
            InitializeComponent();

            // Damit das Response-Property initalisiert wird
            Response = null;
        }

        // -----------------------------------------------------------------------------------------
        // Methoden
        // -----------------------------------------------------------------------------------------
        private void ErrorsGridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Any failure, such as a missing column key, is only traced, so the grid stays usable
            // with whatever settings were already applied.
            try
            {
                // Equal values in neighbouring rows are drawn as one merged cell; the sort set
                // below keeps a patient's rows together so the merging takes effect.
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VirtualRect;
                // Header clicks can add further sort columns; GetSortedColumnNames reports the
                // result.
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;

                // Tooltip-Spalte und Spalte für Feldname deaktivieren
                e.Layout.Bands[0].Columns["leistungid"].Hidden = true;
                // The hidden columns stay in the row, so the activation handler can still read
                // their cells.
                e.Layout.Bands[0].Columns["fieldname"].Hidden = true;
                e.Layout.Bands[0].Columns["patientid"].Hidden = true;
                e.Layout.Bands[0].Columns["scheinid"].Hidden = true;
                // Displays the message like a link, matching the navigation that activating it
                // triggers.
                e.Layout.Bands[0].Columns["errormessage"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;

                foreach (UltraGridColumn zCol in e.Layout.Bands[0].Columns)
                {
                    // Cells can be activated, which raises AfterCellActivate, but not edited.
                    zCol.CellActivation = Activation.ActivateOnly;
                }

                // Sortierte Spalten vorbelegen
                e.Layout.Bands[0].Columns["birthdate"].SortComparer = new BirthDateGridCellComparer();
                // Clearing first keeps the sort from building up when the layout is initialised
                // again; the four columns are sorted ascending in this order of priority.
                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("patient", false);
                e.Layout.Bands[0].SortedColumns.Add("birthdate", false);
                e.Layout.Bands[0].SortedColumns.Add("scheinquarter", false);
                e.Layout.Bands[0].SortedColumns.Add("careprovider", false);

                // Header captions come from the localized resources rather than the DataTable
                // column names.
                e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.ErrorLogView_HeaderPatient_Caption;
                e.Layout.Bands[0].Columns["birthdate"].Header.Caption = SR.ErrorLogView_HeaderBirthday_Caption;
                e.Layout.Bands[0].Columns["scheinquarter"].Header.Caption = SR.ErrorLogView_HeaderSchein_Caption;
                e.Layout.Bands[0].Columns["leistungdate"].Header.Caption = SR.ShippingView_HeaderLeistungDate_Caption;
                e.Layout.Bands[0].Columns["leistung"].Header.Caption = SR.ShippingView_HeaderLeistung_Caption;
                e.Layout.Bands[0].Columns["careprovider"].Header.Caption = SR.ErrorLogView_HeaderCareProvider_Caption;
                e.Layout.Bands[0].Columns["errormessage"].Header.Caption = SR.ErrorLogView_HeaderError_Caption;

                // Sizes once here; LeistungenGridResize repeats it whenever the grid changes size.
                SizeGrid(e.Layout);
            }
            catch (Exception x)
            {
                // Only the message is traced; the stack trace is dropped.
                Trace.WriteLine(x.Message);
            }
        }

        void SizeGrid(UltraGridLayout layout)
        {
            // Relative weights for the visible columns (11+8+8+8+20+10+20 = 85); the hidden
            // columns have no entry.
            SortedList<string, int> widths = new SortedList<string, int>();
            widths.Add("patient", 11);
            widths.Add("birthdate", 8);
            widths.Add("scheinquarter", 8);
            widths.Add("leistungdate", 8);
            widths.Add("leistung", 20);
            widths.Add("careprovider", 10);
            widths.Add("errormessage", 20);
            GridHelper.StyleUltraGridLayout(layout, widths);
        }

        private void LeistungenGridAfterCellActivate(object sender, EventArgs e)
        {
            // Any cell other than an error message does nothing, and neither does a missing active
            // cell or column.
            if (ultraGridLeistungen.ActiveCell == null || ultraGridLeistungen.ActiveCell.Column == null ||
                string.Compare(ultraGridLeistungen.ActiveCell.Column.Key, "errormessage") != 0)
            { /* alle Spalten außer Fehlermeldung: nichts tun */ }
            else
            {
                // Example: "Leistung:X" splits into "Leistung" and "X" and leads to the
                // DiagnosenUndHinweise view; "Leistung:" or a text without a colon returns early.
                string zFieldName = ultraGridLeistungen.ActiveCell.Row.Cells["fieldname"].Text;

                if (string.IsNullOrEmpty(zFieldName))
                    return;

                string[] zParts = zFieldName.Split(':');
                if (zParts == null || zParts.Length < 2 || string.IsNullOrEmpty(zParts[0]) || string.IsNullOrEmpty(zParts[1]))
                    return;

                // Both IDs are unboxed directly, so every row that passes the fieldname check must
                // carry a long in both hidden columns, as all three row builders do.
                long zPatientId = (long)ultraGridLeistungen.ActiveCell.Row.Cells["patientid"].Value;
                long zScheinId = (long)ultraGridLeistungen.ActiveCell.Row.Cells["scheinid"].Value;

                // Matching ignores case; an unknown area leaves the switch without opening
                // anything, but the active cell is still cleared below.
                switch (zParts[0].ToLower())
                {
                    // Patienten-, Basis- und Abrechnungsdaten
                    case "versicherungsnachweis":
                    case "patient":
                    case "schein":
                    case "praxisgebuehr":
                        PrService.OpenPatientDocument(zPatientId, PatientSubviewChoice.PatientenUndBasisdaten);
                        break;
                    // Diagnosen und Hinweise
                    case "leistung":
                    case "diagnose":
                    case "indikatorwirkstoffliste":
                    case "canbeassignedtoshein":
                    case "hinweis":
                        PrService.OpenPatientDocument(zPatientId, PatientSubviewChoice.DiagnosenUndHinweise);
                        break;
                    // Scheinmanagement
                    case "bgemployer":
                        // Opens the patient first and then the Schein in Schein management,
                        // loading both objects through the services rather than from the response.
                        Schein zSchein = SmService.GetScheinByID(zScheinId);
                        Patient zPatient = PmService.GetPatientByID(zPatientId, null);
                        PrService.OpenPatientDocument(zPatientId, PatientSubviewChoice.DiagnosenUndHinweise);
                        SmService.OpenScheinInScheinManagement(zSchein, zPatient);
                        break;
                }

                this.ultraGridLeistungen.ActiveCell.Refresh();
                // Clearing the active cell lets a later click on the same cell activate it again
                // and raise the event once more.
                this.ultraGridLeistungen.ActiveCell = null;
            }

        }

        /// <summary>
        /// Frees the designer components, which include the tooltip manager, before the base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void LeistungenGridResize(object sender, System.EventArgs e)
        {
            // Guards calls made while the grid has no layout yet.
            if (ultraGridLeistungen.DisplayLayout == null)
                return;

            SizeGrid(ultraGridLeistungen.DisplayLayout);
        }

        private void ultraGridLeistungen_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // The grid's own cell tips are hidden in the designer, so this manager shows the full
            // message of the hovered error cell.
            if (e.Element is CellUIElement && (e.Element as CellUIElement).Cell.Column.Key == "errormessage")
            {
                uttmErrorProtocoll.SetUltraToolTip(ultraGridLeistungen, new UltraToolTipInfo() { ToolTipText = (e.Element as CellUIElement).Cell.Text });
                uttmErrorProtocoll.ShowToolTip(ultraGridLeistungen);
            }
        }
        private void ultraGridLeistungen_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // Clears the tip set on entry, so it does not show over other cells.
            if (e.Element is CellUIElement && (e.Element as CellUIElement).Cell.Column.Key == "errormessage")
            {
                uttmErrorProtocoll.SetUltraToolTip(ultraGridLeistungen, null);
                uttmErrorProtocoll.HideToolTip();
            }
        }

        // -----------------------------------------------------------------------------------------
        // Designer
        // -----------------------------------------------------------------------------------------

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created child controls; the labels without an audit name are static captions
        /// whose text comes from the resources.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelAuditedFor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelAuditTime;
        private System.Windows.Forms.Label labelAuditDate;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridLeistungen;
        private System.Windows.Forms.Label labelAuditTimePostfix;
        private System.Windows.Forms.Label labelAuditorName;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uttmErrorProtocoll;

        /// <summary>
        /// Builds the header group box and the grid, loads texts and layout from the resources, and
        /// connects the five grid events to this class's handlers; the grid's row data is only set
        /// later by the Response setter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLErrorLogControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelAuditorName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelAuditTimePostfix = new System.Windows.Forms.Label();
            this.labelAuditTime = new System.Windows.Forms.Label();
            this.labelAuditDate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelAuditedFor = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraGridLeistungen = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uttmErrorProtocoll = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridLeistungen)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.labelAuditorName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.labelAuditTimePostfix);
            this.groupBox1.Controls.Add(this.labelAuditTime);
            this.groupBox1.Controls.Add(this.labelAuditDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.labelAuditedFor);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelAuditorName
            // 
            resources.ApplyResources(this.labelAuditorName, "labelAuditorName");
            this.labelAuditorName.Name = "labelAuditorName";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelAuditTimePostfix
            // 
            resources.ApplyResources(this.labelAuditTimePostfix, "labelAuditTimePostfix");
            this.labelAuditTimePostfix.Name = "labelAuditTimePostfix";
            // 
            // labelAuditTime
            // 
            resources.ApplyResources(this.labelAuditTime, "labelAuditTime");
            this.labelAuditTime.Name = "labelAuditTime";
            // 
            // labelAuditDate
            // 
            resources.ApplyResources(this.labelAuditDate, "labelAuditDate");
            this.labelAuditDate.Name = "labelAuditDate";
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
            // labelAuditedFor
            // 
            resources.ApplyResources(this.labelAuditedFor, "labelAuditedFor");
            this.labelAuditedFor.Name = "labelAuditedFor";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ultraGridLeistungen
            // 
            resources.ApplyResources(this.ultraGridLeistungen, "ultraGridLeistungen");
            this.ultraGridLeistungen.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridLeistungen.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridLeistungen.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ultraGridLeistungen.Name = "ultraGridLeistungen";
            this.ultraGridLeistungen.AfterCellActivate += new System.EventHandler(this.LeistungenGridAfterCellActivate);
            this.ultraGridLeistungen.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ErrorsGridInitializeLayout);
            this.ultraGridLeistungen.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridLeistungen_MouseEnterElement);
            this.ultraGridLeistungen.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridLeistungen_MouseLeaveElement);
            this.ultraGridLeistungen.Resize += new System.EventHandler(this.LeistungenGridResize);
            // 
            // uttmErrorProtocoll
            // 
            this.uttmErrorProtocoll.ContainingControl = this;
            // 
            // PLErrorLogControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridLeistungen);
            this.Controls.Add(this.groupBox1);
            this.Name = "PLErrorLogControl";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridLeistungen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
