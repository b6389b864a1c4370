/*
 * Hosts the shipping control as a sub view of the accounting document and wires the ribbon to it.
 * When the view is shown, it binds the shipping, test shipping, cancel and four print commands,
 * and when it is hidden it switches the shipping buttons off again. The audit result logs handed
 * to the view feed the control, and the control's row count is shown in the view caption. The
 * print paths turn the control's DataSource into a flat print table, render it as a PDF and send
 * it to the PDF service or to central print. ProcessAccount groups the selected audit results by
 * care provider and calls HpService.ProcessAccount in an online pass and then an offline pass, or
 * in a single pass for a test run. It then removes the shipped Leistungen from the control and
 * opens the shipping history with the new accounts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.ContractManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Common;


namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    /// <summary>
    /// Benutzersteuerelement zur Abrechnung von AU-Fällen mit mehreren Leistungen, die noch nicht komplett
    /// abgerechnet sind.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ShippingView : AccountingSubView
    {
        /// <summary>
        /// Steuerelement zum Versand von Abrechnungen.
        /// </summary>
        private ShippingControl _ShippingControl;

        /// <summary>
        /// Resolved once, when the view is constructed, and used for the preview and direct-print
        /// paths of PrintShippingList; central print goes through PrintService instead.
        /// </summary>
        private IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();
        /// <summary>
        /// Receives the four print command handlers in OnShowUI, and is switched on or off by
        /// SynchronizePrintButtons.
        /// </summary>
        private PrintHelper _PrintHelper = new PrintHelper();

        #region Properties

        /// <summary>
        /// Konstanter Schlüssel für die View.
        /// </summary>
        public static string DefaultSubViewKey
        {
            // Identifies this view to the document's child window, for example when
            // AuditResultLogs changes the caption.
            get
            { return "HausarztPlus.Accounting.ShippingView"; }
        }

        /// <summary>
        /// Konstanter Titel für die View.
        /// </summary>
        public static string DefaultSubViewCaption
        {
            get
            { return SR.ShippingView_Caption; }
        }

        /// <summary>
        /// Getter und Setter für Abrechnungs-Logs.
        /// </summary>
        public List<AuditResultLog> AuditResultLogs
        {
            get
            {
                // Returns null instead of throwing when no control is present.
                if (_ShippingControl != null)
                {
                    return this._ShippingControl.AuditResultLogs;
                }
                return null;
            }
            set
            {
                if (_ShippingControl == null) return;

                // The control gets the logs first, and the caption below is derived from the
                // control's DataSource as it stands after this assignment.
                _ShippingControl.AuditResultLogs = value;

                // The caption is left untouched while the view has no Document or the control has
                // no DataSource; for example, 12 rows give the default caption followed by "
                // (12)".
                if (Document != null && _ShippingControl.DataSource != null)
                {
                    if (_ShippingControl.DataSource.Rows.Count > 0)
                    {
                        Document.ChildWindow.ChangeSubViewCaption(
                            DefaultSubViewKey, 
                            DefaultSubViewCaption + " (" + _ShippingControl.DataSource.Rows.Count + ")");
                    }
                    else
                    {
                        // With zero rows, this view's caption is set back to its default.
                        Document.ChildWindow.ChangeSubViewCaption(
                            DefaultSubViewKey, 
                            DefaultSubViewCaption);
                    }
                }
            }
        }

        /// <summary>
        /// Synchronisiert den Status der Druckbuttons.
        /// </summary>
        private void SynchronizePrintButtons()
        {
            // The print buttons are enabled only when the control holds at least one audit result
            // log, so a null or empty list disables them; this runs after the handlers are
            // registered in OnShowUI, and after accounting when no history view exists.
            if (_ShippingControl != null && _ShippingControl.AuditResultLogs != null && _ShippingControl.AuditResultLogs.Count > 0)
            {
                this._PrintHelper.EnablePrintButtons();
            }
            else
            {
                this._PrintHelper.DisablePrintButtons();
            }
        }

        /// <summary>
        /// Kostenträger-ID
        /// </summary>
        public long CareProviderID
        {
            // Write-only; the value is passed straight on to the control.
            set { _ShippingControl.CareProviderID = value; }
        }
        #endregion

        #region Constructor
        
        /// <summary>
        /// Standard Constructor.
        /// </summary>            
        public ShippingView()
        {
            // Instanzierung der Komponenten.
            this.InitializeComponent();

            // Create UserControl.
            this._ShippingControl = new ShippingControl(HpService);
            this._ShippingControl.Dock = DockStyle.Fill;

            // Add user control in gui.
            this.Controls.Clear();
            // Clear runs after InitializeComponent, so the shipping control is the only child of
            // the view and fills it.
            this.Controls.Add(this._ShippingControl);
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Runs on every show of the view; any exception while binding commands is traced and
        /// ignored, so base.OnShowUI and the long title below still run.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            // Adopt ui commands
            try
            {
                ApplicationCommand cancel = this.UiService.BindCommand(
                    "ribbon.cancel",
                    "Patient.RootData.Cancel",
                    new CommandEventHandler(this.CloseDocument));
                // Cancel closes the whole document window through CloseDocument, not only this sub
                // view.
                cancel.Enabled = true;

                UIButton abrechnenButton = this.UiService.GetButton("ribbon.billing.hausarztplus.shipping");
                if (abrechnenButton != null)
                {
                    // The shipping command is always made visible, but it is enabled only if the
                    // license grants HA_Quartalsabrechnung; the button gets the same state and
                    // calls OnShipping.
                    this.UiService["HausarztPlus.Accounting.Shipping"].Enabled = FeatureProvider.hasFunction(AppClientLicenseFunction.HA_Quartalsabrechnung);
                    this.UiService["HausarztPlus.Accounting.Shipping"].Visible = true;
                    abrechnenButton.LinkedCommand = this.UiService["HausarztPlus.Accounting.Shipping"];
                    abrechnenButton.LinkedCommand.CommandHandler = this.OnShipping;
                    abrechnenButton.Enabled = FeatureProvider.hasFunction(AppClientLicenseFunction.HA_Quartalsabrechnung);
                    abrechnenButton.Visible = true;
                }
                UIButton testAbrechnenButton = this.UiService.GetButton("ribbon.billing.hausarztplus.testshipping");
                if (testAbrechnenButton != null)
                {
                    // The test shipping command's visibility and enabled state both follow the
                    // control's ShowTestShipping, and its handler is attached only here, not in
                    // OnRegisterHandlers.
                    this.UiService["HausarztPlus.Accounting.TestShipping"].Enabled = this._ShippingControl.ShowTestShipping;
                    this.UiService["HausarztPlus.Accounting.TestShipping"].Visible = this._ShippingControl.ShowTestShipping;
                    testAbrechnenButton.LinkedCommand = this.UiService["HausarztPlus.Accounting.TestShipping"];
                    testAbrechnenButton.LinkedCommand.CommandHandler = this.OnTestShipping;
                }


                this._PrintHelper.RegisterPrintEventHandler(new CommandEventHandler(this.OnPrint), false, true);
                this._PrintHelper.RegisterPrintPreviewEventHandler(new CommandEventHandler(this.OnPrintPreview), false, true);
                this._PrintHelper.RegisterCentralPrintEventHandler(new CommandEventHandler(this.OnCentralPrint), false, true);
                this._PrintHelper.RegisterPrintSettingsEventHandler(new CommandEventHandler(this.OnPrintSettings), false, true);
                // Called after registration so that the new print buttons start in a state that
                // matches the current logs.
                this.SynchronizePrintButtons();
            }
            catch (Exception ex2)
            {
                System.Diagnostics.Trace.WriteLine(ex2.Message);
            }

            // The long title is set outside the try block, so the cast throws if Document is not a
            // ContractAccountingDocument.
            base.OnShowUI(e);

            // set long title
            ((ContractAccountingDocument)Document).SetLongTitle(string.Format("{0} ({1})",
                SR.ContractAccountingDocument_Caption, SR.ShippingView_Caption));
        }

        private void CloseDocument(object sender, CommandEventArgs e)
        {
            Document.ChildWindow.Close();
        }

        /// <summary>
        /// Druckt die ausgewählten Zeilen.
        /// </summary>
        /// <param name="sender">UI-Element.</param>
        /// <param name="e">Event-Argumente.</param>
        private void OnPrint(object sender, CommandEventArgs e)
        {
            this.PrintShippingList(PrintType.Print);
        }

        /// <summary>
        /// Zeigt ein Druckvoransicht zu den ausgewählten Zeilen.
        /// </summary>
        /// <param name="sender">UI-Element.</param>
        /// <param name="e">Event-Argumente.</param>
        private void OnPrintPreview(object sender, CommandEventArgs e)
        {
            this.PrintShippingList(PrintType.Preview);
        }

        /// <summary>
        /// Druckoptionen setzen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPrintSettings(object sender, CommandEventArgs e)
        {
            // Settings takes the same path as Print and differs only in the third argument passed
            // to _PdfService.Print.
            this.PrintShippingList(PrintType.Settings);
        }

        /// <summary>
        /// Druckt bzw. zeigt die Druckvoransicht.
        /// </summary>
        /// <param name="printType">Welche Druckoption.</param>
        private void PrintShippingList(PrintType printType)
        {
            DataTable printdata = this.FetchPrintData();
            
            // With no DataSource or zero rows, nothing is rendered and no message is shown.
            if (printdata == null || printdata.Rows.Count == 0)
            {
                return;
            }

            // The selected cost center's text becomes the header of the printed list and part of
            // the PDF file name.
            CostCenterBase cc = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
            // print
            ShippingListPrintDocument doc = new ShippingListPrintDocument(cc.ToString());
            doc.Table = printdata;
            byte[] buffer = doc.Print();

            //pdf-Titel
            string title = PdfTextPrintDocument.CorrectFileName(string.Format("{0}_{1}", SR.ShippingList_PrintHeader, cc.ToString()));
            // The resource header and the cost center text are joined as "{header}_{costcenter}",
            // passed through CorrectFileName, and then get ".pdf" appended.
            title = string.Format("{0}.pdf", title);

            // Preview shows the bytes in a viewer with the external flag false; Print and Settings
            // both print and differ only in the third flag; other PrintType values do nothing.
            switch (printType)
            {
                case PrintType.Preview:
                    this._PdfService.ShowPDFInAnyViewer(buffer, title, false /*no external*/);
                    break;
                case PrintType.Print:
                    this._PdfService.Print(buffer, true, false, title);
                    break;
                case PrintType.Settings:
                    this._PdfService.Print(buffer, true, true, title);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Ermittelt die Druckoptionen
        /// </summary>
        /// <param name="documentType">Document type der ID</param>
        /// <param name="documentVersion">Document version der ID</param>
        /// <param name="documentName">Name des Dokumentes</param>
        /// <param name="documentId">Id des Dokumentes</param>
        /// <returns>Druckoptionen</returns>
        internal ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion, string documentName, long documentId)
        {
            // Builds a central print item keyed by the daily statistic service's ServiceID plus
            // the given id and name, adds type and version, and lets the print service derive the
            // profile settings from it.
            IPrintService printService = ServiceManager.GetService<IPrintService>();
            CentralPrintItem item = new CentralPrintItem(
                ServiceManager.GetService<IDailyStatisticService>().ServiceID.ToString(),
                documentId, documentName);
            item.DocumentType = documentType;
            item.DocumentVersion = documentVersion;

            return printService.CreatePrintSettings(item);
        }

        /// <summary>
        /// Druckt die ausgewählten Einträge in den Zentraldruck.
        /// </summary>
        /// <param name="sender">Leistungbutton.</param>
        /// <param name="e">Event-Parameter.</param>
        private void OnCentralPrint(object sender, CommandEventArgs e)
        {
            DataTable printdata = this.FetchPrintData();
            if (printdata == null || printdata.Rows.Count == 0)
            {
                return;
            }

            CostCenterBase cc = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
            // print
            ShippingListPrintDocument doc = new ShippingListPrintDocument(cc.ToString());
            doc.Table = printdata;
            byte[] buffer = doc.Print();


            //Pdf-Datei erstellen
            string printFilePath = Path.GetTempFileName();

            // The same PDF as in PrintShippingList is written to a fresh temporary file, because
            // the central print item refers to the document by file path.
            System.IO.File.WriteAllBytes(printFilePath, buffer);

            //Centralprint item vorbereiten
            CentralPrintItem cpi = new CentralPrintItem(
                this.HpService.ServiceID.ToString(),
                4711,
                printFilePath);

            // The item carries the current user, a caption of header and cost center, the type
            // name "Shipping" and the cost center ID; its service id comes from HpService and its
            // document id is the fixed value above.
            cpi.UserID = World.Instance.CurrentUser.ID;
            cpi.DocumentTypeCaption = string.Format("{0} für {1}", SR.ShippingList_PrintHeader, cc.ToString());
            cpi.DocumentType = CentralPrintAccountingType.Shipping.ToString();
            cpi.CostCenterID = cc.ID;

            //Zentraldruck
            this.PrintService.Put2CentralPrint(cpi);
        }

        /// <summary>
        /// Ermittelt die zu druckenden Daten
        /// </summary>
        /// <returns>Druckdaten</returns>
        private DataTable FetchPrintData()
        {
            // Returns null when the control has no DataSource; callers treat null the same as an
            // empty table.
            if (this._ShippingControl.DataSource == null)
            {
                return null;
            }

            // The print table has ten text columns whose captions come from resources; the printed
            // document takes its headers from these captions.
            DataTable printdata = new DataTable();
            DataColumn dc = new DataColumn("patient");
            dc.Caption = SR.ShippingView_HeaderPatient_Caption;
            printdata.Columns.Add(dc);
            dc = new DataColumn("birthdate");
            dc.Caption = SR.ShippingView_HeaderBirthday_Caption;
            printdata.Columns.Add(dc);
            dc = new DataColumn("contract");
            dc.Caption = SR.ShippingView_HeaderContract_Caption;
            printdata.Columns.Add(dc);
            dc = new DataColumn("scheinquarter");
            dc.Caption = SR.ShippingView_HeaderSchein_Caption;
            printdata.Columns.Add(dc);
            dc = new DataColumn("leistungdate");
            dc.Caption = SR.ShippingView_HeaderLeistungDate_Caption;
            printdata.Columns.Add(dc);
            dc = new DataColumn("leistung");
            dc.Caption = SR.ShippingView_HeaderLeistung_Caption;
            printdata.Columns.Add(dc);
            dc = new DataColumn("careprovider");
            dc.Caption = SR.PrintColumnHeader_CareProvider;
            printdata.Columns.Add(dc);
            dc = new DataColumn("errortext");
            dc.Caption = SR.ErrorLogView_HeaderInformation_Caption;
            printdata.Columns.Add(dc);
            dc = new DataColumn("shippingtype");
            dc.Caption = SR.ShippingView_HeaderShippingKinds_Caption;
            printdata.Columns.Add(dc);
            dc = new DataColumn("servererrortext");
            dc.Caption = SR.ShippingView_HeaderError_Caption;
            printdata.Columns.Add(dc);

            // Each control row is copied field by field, so the print table holds formatted text
            // rather than the raw values.
            foreach (DataRow row in this._ShippingControl.DataSource.Rows)
            {
                DataRow nr = printdata.NewRow();
                nr["patient"] = row["patient"];
                nr["birthdate"] = row["birthdate"];
                nr["contract"] = row["contract"];
                nr["scheinquarter"] = row["scheinquarter"];
                // The cast requires leistungdate to hold a DateTime, and the date is printed as
                // day.month.year, for example 05.03.2024.
                nr["leistungdate"] = ((DateTime)row["leistungdate"]).ToString("dd.MM.yyyy");
                nr["leistung"] = row["leistung"];
                nr["careprovider"] = row["careprovider"];
                nr["errortext"] = row["errortext"];
                // shippingtype is stored as a name or number of DispatchType and is turned into a
                // display text; an unknown value makes Enum.Parse throw, and a null text becomes
                // an empty string.
                DispatchType dispatchType = (DispatchType)Enum.Parse(typeof(DispatchType), row["shippingtype"].ToString());
                nr["shippingtype"] = DispatchTypeText.GetText(dispatchType) ?? string.Empty;
                nr["servererrortext"] = row["servererrortext"];
                printdata.Rows.Add(nr);
            }

            // If the control reports sorted columns, the print table is re-sorted by them; with
            // none, it keeps the row order of the DataSource.
            SortData[] sorting = this._ShippingControl.GetSortedColumnNames();
            if (sorting.Length > 0)
            {
                printdata = SortData.SortDataTable(printdata, sorting);
            }

            return printdata;
        }

        protected override void OnHideUI(EventArgs e)
        {
            try
            {
                // Switches off and hides both shipping buttons and their commands; the print
                // commands registered in OnShowUI are not touched here, and exceptions are only
                // traced.
                UIButton ribbonBarButton = this.UiService.GetButton("ribbon.billing.hausarztplus.shipping");
                if (ribbonBarButton != null)
                {
                    this.UiService["HausarztPlus.Accounting.Shipping"].Enabled = false;
                    this.UiService["HausarztPlus.Accounting.Shipping"].Visible = false;
                    ribbonBarButton.Enabled = false;
                    ribbonBarButton.Visible = false;
                }
                UIButton testRibbonBarButton = this.UiService.GetButton("ribbon.billing.hausarztplus.testshipping");
                if (testRibbonBarButton != null)
                {
                    this.UiService["HausarztPlus.Accounting.TestShipping"].Enabled = false;
                    this.UiService["HausarztPlus.Accounting.TestShipping"].Visible = false;
                    testRibbonBarButton.Enabled = false;
                    testRibbonBarButton.Visible = false;
                }
            }
            catch (Exception ex2)
            {
                Trace.WriteLine(ex2.Message);
            }

            base.OnHideUI(e);
        }

        protected override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            Dictionary<string, CommandEventHandler> commandHandlers = new Dictionary<string, CommandEventHandler>(2);
            // Only the shipping command is registered here; test shipping is reachable only
            // through the button linked in OnShowUI.
            commandHandlers["HausarztPlus.Accounting.Shipping"] = this.OnShipping;
            return commandHandlers;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Startet die Abrechnung der ausgewählten Leistungen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShipping(object sender, CommandEventArgs e)
        {
            this.ProcessAccount();
        }

        /// <summary>
        /// Startet die Testabrechnung der ausgewählten Leistungen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTestShipping(object sender, CommandEventArgs e)
        {
            this.ProcessAccount(true);
        }

        /// <summary>
        /// Runs one real accounting, or one test run when testShipping is true, over the selected
        /// audit results of all logs; any exception is shown in a dialog instead of being thrown
        /// on.
        /// </summary>
        private void ProcessAccount(bool testShipping = false)
        {
            try
            {
                List<AuditResultLog> list = _ShippingControl.AuditResultLogs;

                // Without logs there is nothing to account, and the method returns without a
                // message.
                if (list == null || list.Count <= 0)
                {
                    return;
                }

                // The cost center of the first log is used for every care provider call further
                // down.
                AuditResultLog arl = list[0];

                // arLists groups results by CareProviderID across logs, and arSelectedLists holds
                // all of them; for example, logs for providers 1, 1 and 2 give two keys, and key 1
                // collects the results of both of its logs.
                Dictionary<long, List<AuditResult>> arLists = new Dictionary<long, List<AuditResult>>();
                List<AuditResult> arSelectedLists = new List<AuditResult>();

                // create dictionary key => CareProviderID
                // values => AuiditResults
                for (int i = 0; i < list.Count; i++)
                {
                    if (!arLists.ContainsKey(list[i].CareProviderID))
                    {
                        arLists.Add(list[i].CareProviderID, new List<AuditResult>());
                    }

                    arLists[list[i].CareProviderID].AddRange(list[i].AuditResults);
                    arSelectedLists.AddRange(list[i].AuditResults);
                }

                #region state is selected

                bool hasDispatchTypeElectronicTransmission = false;

                // create the list of selected leistung ids
                List<long> arIds = new List<long>();

                foreach (AuditResult ar in arSelectedLists)
                {
                    // && binds tighter than ||, so this reads (Selected and Online) or
                    // testShipping, which means a test run sets the flag as soon as there is any
                    // audit result at all.
                    if (ar.Selected
                            && ar.DispatchType == DispatchType.Online
                        || testShipping)
                    {
                        hasDispatchTypeElectronicTransmission = true;
                    }

                    // arIds here serves only the empty-selection check below and is rebuilt for
                    // each provider later.
                    if (ar.Selected)
                    {
                        arIds.Add(ar.LeistungID);
                    }
                }

                #endregion

                // AL52101p3: #5985

                if (hasDispatchTypeElectronicTransmission && !this.HpService.CheckWELDELORConnectivity(false))
                {
                    // The connectivity check runs only when electronic transmission is needed, and
                    // a failure aborts before any account is created; it comes before the
                    // selection check, so a test run with nothing selected can still stop here.
                    MessageDialog.ShowError("Es besteht keine Verbindung zum HÄVG-Rechenzentrum. Bitte überprüfen Sie, ob Ihr VPN bzw. Ihr Konnektor korrekt arbeitet.");
                    return;
                }

                // AL48702p3
                if (arIds.Count == 0)
                {
                    MessageDialog.Show(this, SR.ShippingView_NoLeistungSelected);
                    return;
                }

                #region create new account

                // accList gathers only the accounts of real runs; leistungenToBeRemovedList
                // gathers the Leistung IDs of error-free accounts, each ID once.
                List<Account> accList = new List<Account>();
                List<long> leistungenToBeRemovedList = new List<long>();

                // The first pass sends Online results and the second sends Offline ones; a test
                // run makes a single pass with the Online type.
                DispatchType dispatchType = DispatchType.Online;

                bool finished = false;

                while (!finished)
                {
                    // choose accountingtype
                    AccountingType accountingType =
                            testShipping
                            ? AccountingType.TestRun
                            : AccountingType.Accounting;

                    foreach (KeyValuePair<long, List<AuditResult>> kvp in arLists)
                    {
                        // Per provider, these are the selected results that match the current
                        // pass's dispatch type, or all selected results in a test run; for
                        // example, selected A (Online) and B (Offline) send A in pass one and B in
                        // pass two.
                        arIds = new List<long>();
                        foreach (AuditResult ar in kvp.Value)
                        {
                            if (ar.Selected)
                            {

                                if (ar.DispatchType.Equals(dispatchType)
                                    || testShipping)
                                {
                                    arIds.Add(ar.LeistungID);
                                }
                            }
                        }
                        // Providers with no matching selected results are not sent to the service
                        // in this pass.
                        if (arIds.Count >= 1)
                        {
                            // create account for careprovider
                            List<Account> tmpAccList =
                                HpService.ProcessAccount(arl.CostCenterID, kvp.Key, arIds,
                                                          dispatchType, _ShippingControl.CloseFullyAccountedScheine,
                                                          accountingType, this);

                            if (tmpAccList == null)
                            {
                                // A null result leaves only the loop over providers, so the
                                // remaining providers are skipped for this pass, but the offline
                                // pass still runs.
                                break;
                            }

                            // add to the total list
                            if (accountingType != AccountingType.TestRun)
                            {
                                // Test run accounts are not kept, so a test run ends at the empty
                                // accList check below, after its errors have been shown in the
                                // control.
                                accList.AddRange(tmpAccList);
                            }

                            // show the errors of the accounts
                            _ShippingControl.SetErrors(tmpAccList);
                        }
                    }

                    #region search for shipped leistung ids

                    // find the leistung ids that has no error and are shipped
                    foreach (Account acc in accList)
                    {
                        // Only accounts without errors count as shipped; the whole accList is
                        // scanned again on each pass, and Contains keeps the IDs from the first
                        // pass from being added twice.
                        if (acc.AccountingErrors == null || acc.AccountingErrors.Length == 0)
                        {
                            foreach (AccountEntry entry in acc.Entries)
                            {
                                if (!leistungenToBeRemovedList.Contains(entry.LeistungID))
                                {
                                    leistungenToBeRemovedList.Add(entry.LeistungID);
                                }
                            }
                        }
                    }
                    #endregion

                    // A test run stops after one pass; a real run goes Online, then Offline, and
                    // then stops.
                    if (testShipping)
                    {
                        finished = true;
                    }
                    else if (dispatchType == DispatchType.Online)
                    {
                        // send accounts by dispatchtype 'paper'
                        dispatchType = DispatchType.Offline;
                    }
                    else if (dispatchType == DispatchType.Offline)
                    {
                        // set finished because its the end of the round- its time to check the accounting result
                        finished = true;
                    }
                }

                #endregion

                // no result, do nothing
                if (accList == null || accList.Count == 0)
                {
                    // With no real accounts, for example after a test run or when the service
                    // returned nothing, the view stays as it is.
                    return;
                }

                // remove the leistung ids from the list -> to prevent them for being shown twice
                _ShippingControl.RemoveLeistungenFromView(leistungenToBeRemovedList);


                // If the control still holds Leistungen to account, the user is warned and the
                // shipping history is not opened.
                if (_ShippingControl.StillLeistungenToAccount)
                {
                    // expunge from the accounting -> inform the accountant
                    MessageDialog.ShowWarning(SR.ShippingView_LeistungenToAccount);
                    return;
                }

                // check if any shipping was successful
                if (leistungenToBeRemovedList.Count == 0)
                {
                    // no successful shipping - so stay on ShippingView
                    return;
                }

                // there was at least one accounting
                ShippingHistoryView shippingHistoryView =
                        (ShippingHistoryView)Document.GetSubViewByKey(ShippingHistoryView.DefaultSubViewKey);
                // The history view is looked up by its key, and the cast throws if a view of
                // another type is registered under that key.
                if (shippingHistoryView != null)
                {
                    shippingHistoryView.Accounts = accList;

                    if (accList == null || accList.Count <= 0)
                    {
                        shippingHistoryView.CleanSearchCriterias();
                    }
                    else
                    {
                        // The history is preselected with the first account's care provider,
                        // contract and account, refreshing the criteria with processSearch false.
                        shippingHistoryView.PreSelectSearchCriteria(accList[0].CareProviderID,
                                                                    accList[0].IdentifyingContractName,
                                                                    accList[0], true, false);
                    }
                    Document.ChildWindow.ActivateSubView(ShippingHistoryView.DefaultSubViewKey);
                }
                else
                {
                    // Without a history view this view stays active, so its print buttons are
                    // updated to match the remaining logs.
                    this.SynchronizePrintButtons();
                }

            }
            catch (Exception ex)
            {
                // The error message is shown with the accounting prefix, and the run ends at the
                // step where the exception occurred.
                MessageDialog.ShowError(this, SR.Accounting_Error_Prefix + ex.Message);
            }
        }
        #endregion

    }
}
