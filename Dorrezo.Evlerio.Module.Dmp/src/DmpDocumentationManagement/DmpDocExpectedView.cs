/*
 * Shows DMP documentations that are due in a paged grid, prints that list, or sends a single
 * documentation to central print. On load, the user's stored page size is applied and a search
 * runs. Each search reads the criteria control and sets the user's date range aside. It then
 * queries the service over a lookback window chosen by the export type, and filters and sorts the
 * results by due date before handing them to the grid navigator. The navigator's DataRefreshed
 * event binds its shown rows to the grid's binding source and saves the page size; OnShowUI and
 * OnHideUI wire and unwire the ribbon commands and the search-window subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

#region Usings

#endregion

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    [ToolboxItem(false)]
    public class DmpDocExpectedView : Dorrezo.Evlerio.Client.DocumentView.SubView
    {
        #region Membervariablen

        private readonly IUIService _UIService = ServiceManager.GetService<IUIService>();

        private DmpDocExportHistoryView _ExportHistoryView;
        private DmpDocExportView _ExportView;
        private readonly IDmpService _DmpService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>();
        private readonly IPrintingSettingsService _PrinterProfileService;
        /// <summary>
        /// Filtered, due-date-sorted results of the last search; SearchData replaces it with a new
        /// list before each fill, so AddRange never mixes two searches.
        /// </summary>
        private List<DmpExportSearchResult> _SearchResults;
        private readonly IPdfHandlingService _PdfService;
        private readonly IDmpClientService _DmpClientService;
        private readonly IPrintService _PrintService;
        private readonly IUserManagementService _UmService;
        private readonly IPatientManagementService _PatientMgmtService;
        /// <summary>
        /// Chooses the query window in SearchData: quarterly looks back 9 months, yearly 27 months,
        /// and any other value uses the criteria's own from-date.
        /// </summary>
        private eMDExportType _ExportType;

        /// <summary>
        /// The date range the user entered, kept because SearchData overwrites the criteria's
        /// dates; FillGridWithSearchResultsFor applies it to DueDate, and a null bound leaves that
        /// side open.
        /// </summary>
        private DateTime? _RangeExpectedMin;
        private DateTime? _RangeExpectedMax;
        /// <summary>
        /// Rows per navigator page, read from and written to the user's property store; 10 when
        /// nothing is stored.
        /// </summary>
        private int _PagingMaxRowCount;

        /// <summary>
        /// Property path under which the page size is kept per user; _PagingKey names the value
        /// inside that container.
        /// </summary>
        private string _Key = "/System/DmpDocExpectedView/";
        private string _PagingKey = "PagingRowCount";

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugSearchResult;
        private DataExportSearchCriteriaControl dataExportSearchCriteriaControl;
        private GridNavigatorControl gridNavigatorControl;
        private System.Windows.Forms.BindingSource _bsExpectedResult;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the DmpDocExpectedView class.
        /// </summary>
        public DmpDocExpectedView(eMDExportType ExportType)
        {
            // Creates the child controls first, because the lines below call into
            // dataExportSearchCriteriaControl, which exists only after this.
            InitializeComponent();

            _PrinterProfileService = ServiceManager.GetService<IPrintingSettingsService>();
            _SearchResults = new List<DmpExportSearchResult>();

            _PdfService = ServiceManager.GetService<IPdfHandlingService>();
            _DmpClientService = ServiceManager.GetService<IDmpClientService>();
            _PrintService = ServiceManager.GetService<IPrintService>();
            _UmService = ServiceManager.GetService<IUserManagementService>();
            _PatientMgmtService = ServiceManager.GetService<IPatientManagementService>();

            this._ExportType = ExportType;

            this.dataExportSearchCriteriaControl.InitializeData(this._ExportType);
            // Kept on the control so that OnShowUI and OnHideUI subscribe and unsubscribe the same
            // handler on the KT service.
            this.dataExportSearchCriteriaControl.Handler = new EventHandler<KTSearchFlyWindowResultValidatedEventArgs>(dataExportSearchCriteriaControl.Service_SearchFlyWindowResultValidated);


            // Indication changes are forwarded to the sibling export and history views.
            dataExportSearchCriteriaControl.IndicationChanged += dataExportSearchCriteriaControl_IndicationChanged;
        }


        #endregion

        #region Properties


        /// <summary>
        /// Key under which this sub-view is registered; the caption below comes from the resources.
        /// </summary>
        public static string DefaultSubViewKey
        {
            get { return "DMP.Export.Expected"; }
        }

        public static string DefaultSubViewCaption
        {
            get { return SR.DmpDocExpectedView_Caption; }
        }

        /// <summary>
        /// Sibling views that receive indication changes; both must be assigned before the criteria
        /// control raises IndicationChanged, since the handler calls them without a null check.
        /// </summary>
        public DmpDocExportHistoryView ExportHistoryView
        {
            get { return _ExportHistoryView; }
            set { _ExportHistoryView = value; }
        }

        public DmpDocExportView ExportView
        {
            get { return _ExportView; }
            set { _ExportView = value; }
        }

        #endregion

        #region Eventhandler

        private void dataExportSearchCriteriaControl_IndicationChanged(object sender, DmpSearchCriteriaEventArgs e)
        {
            _ExportView.SetIndication(e.SelectedIndicationIndex);
            this._ExportHistoryView.SetIndication(e.SelectedIndicationIndex);
        }

        protected override void OnShowUI(EventArgs e)
        {
            // Subscribes while visible; OnHideUI removes the same handler, so the criteria control
            // reacts to search-window results only while this view is shown.
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated += dataExportSearchCriteriaControl.Handler;

            this._UIService["CPV.Print"].Enabled = true;
            this._UIService["CPV.Print"].CommandHandler = PrintDmpDocumentation;

            this._UIService["CPV.Preview"].Enabled = true;
            this._UIService["CPV.Preview"].Visible = true;
            this._UIService["CPV.Preview"].CommandHandler = PreviewDmpDocumentation;
          
            // Central print starts disabled each time the view is shown, and the ribbon command
            // below is bound to CentralPrint.
            this._UIService["dmp.centralprint"].Enabled = false;

            this._UIService.BindCommand("ribbon.print.centralprint",
                "dmp.centralprint",
                this.CentralPrint);

            // Cancel closes the surrounding document through CloseDocument.
            this._UIService.BindCommand("ribbon.cancel",
                "Patient.RootData.Cancel",
                this.CloseDocument).Enabled = true;


        

            base.OnShowUI(e);
        }

        protected override void OnHideUI(EventArgs e)
        {
            // Unsubscribes first so a hidden view no longer receives search-window results, then
            // disables and hides the print commands that OnShowUI turned on.
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated -= dataExportSearchCriteriaControl.Handler;

            base.OnHideUI(e);

            this._UIService["CPV.Print"].Enabled = false;

            this._UIService["CPV.Preview"].Enabled = false;
            this._UIService["CPV.Settings"].Enabled = false;

            this._UIService["CPV.Preview"].Visible = false;
            this._UIService["CPV.Settings"].Visible = false;

            this._UIService["ribbon.print.centralprint"].Enabled = false;
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            base.OnClosing(e);

      
        }

        /// <summary>
        /// Closes only when hosted in a DataExportDocument; in any other document the command does
        /// nothing.
        /// </summary>
        public void CloseDocument(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            if (Document is DataExportDocument)
                ((DataExportDocument)Document).CloseDocument(sender, e);
        }

        private void GridNavigatorControl_DataRefreshed(object sender, EventArgs e)
        {
            // Binds just the rows the navigator currently shows, so the grid and
            // FetchDmpDocExpected see that set rather than all of _SearchResults, then stores the
            // page size the user may have changed.
            _bsExpectedResult.DataSource = gridNavigatorControl.ShownSearchResults;
       
            SavePagingMaxRowCount();
        }


        private void DataExportSearchCriteriaControl_SearchButtonClicked(object sender, EventArgs e)
        {
            this.SearchData();
        }

        private void DmpDocExpectedView_Load(object sender, System.EventArgs e)
        {
            // The page size is applied before the first search so the navigator pages with the
            // stored value; since each DataRefreshed saves the navigator's count, a refresh before
            // loading would store the designer default of 10 over it.
            LoadPagingMaxRowCount();
            this.SearchData();
        }

        private void DmpDocExpectedViewResize(object sender, System.EventArgs e)
        {
            // SearchData turns column auto-fit off; a resize turns it back on.
            this._ugSearchResult.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        private void _ugSearchResultInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Only on a row's first initialisation, the short indication cell gets the full
            // indication text as its tooltip.
            if (e.ReInitialize == false)
            {
                DmpExportSearchResult o = (DmpExportSearchResult)e.Row.ListObject;
                if (o != null)
                {
                    e.Row.Cells["IndicationShort"].ToolTipText = o.Indication;
                }
            }
        }

        private void _ugSearchResult_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Cancels every delete without a prompt, so the user cannot remove rows from the grid.
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }

        #endregion

        #region Member

        /// <summary>
        /// Lets the sibling views push an indication index into this view's criteria control.
        /// </summary>
        public void SetIndication(int SelectedIndex)
        {
            this.dataExportSearchCriteriaControl.SetIndication(SelectedIndex);
        }

        private void SearchData()
        {
            // Auto-fit is switched off while the grid is refilled; DmpDocExpectedViewResize
            // switches it back on.
            _ugSearchResult.DisplayLayout.AutoFitStyle = AutoFitStyle.None;

            DmpExportSearchCriteria currentSearchCriteria = this.dataExportSearchCriteriaControl.GetDmpExportSearchCriteria(
                patientId: null, status: DmpDocumentStatus.Exported);

            
            // The user's range is saved before it is replaced below; the service query runs on the
            // lookback window, and this range is applied to DueDate afterwards.
            _RangeExpectedMin = currentSearchCriteria.DateFrom;
            _RangeExpectedMax = currentSearchCriteria.DateUntil;

            DateTime? dueDateFrom;
            DateTime dueDateUntil;

            // Example: a quarterly view queries from now minus 9 months up to now, then keeps only
            // the rows whose DueDate lies in the user's range.
            if (this._ExportType == eMDExportType.quarterly)
            {
                //9 Monate rein
                dueDateFrom = DateTime.Now.AddMonths(-9);
            }
            else if (this._ExportType == eMDExportType.yearly)
            {
                //27 Monate rein
                dueDateFrom = DateTime.Now.AddMonths(-27);
            }
            else
            {
                dueDateFrom = currentSearchCriteria.DateFrom;
            }

            // The query always ends now, whatever until-date the user entered; that date survives
            // only in _RangeExpectedMax.
            dueDateUntil = DateTime.Now;


            //Mehr als 27 Monate soll nie zurück gesucht werden

            currentSearchCriteria.DateFrom = dueDateFrom;

            currentSearchCriteria.DateUntil = dueDateUntil;


            // A new list per search, so the previous search's results are not appended to.
            _SearchResults = new List<DmpExportSearchResult>();
            FillGridWithSearchResultsFor(currentSearchCriteria);
        }

        private void LoadPagingMaxRowCount()
        {
            // Per-user container at the path taken from _Key, fetched without forcing a reload.
            IPropertyContainer lastSelectionPropertyContainer = AppRuntime.PropertyService // property service
          .GetPropertyContainer(
          Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID, // party-id (user ID)
          UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_Key)), // uncPath
          false); // forceReload = false

            // A missing container is treated as an error, so the view's Load fails instead of
            // running without a page size.
            if (lastSelectionPropertyContainer == null)
                throw new ArgumentNullException("property container");

            // Stored value, or 10 if none, which matches the navigator's designer default.
            _PagingMaxRowCount = lastSelectionPropertyContainer.GetInt32(UncPathHelper.ExtractKey(_PagingKey),10);
         
          
            // Pushes the loaded value into the navigator before any results are paged.
            this.gridNavigatorControl.RowCountPerPage = _PagingMaxRowCount;
        }

        private void SavePagingMaxRowCount()
        {
             // Takes the navigator's current page size, which the user may have changed, and
             // persists it under _PagingKey.
             _PagingMaxRowCount = this.gridNavigatorControl.RowCountPerPage;

           IPropertyContainer lastSelectionPropertyContainer = AppRuntime.PropertyService // property service
               .GetPropertyContainer(
               Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID, // party-id (user ID)
               UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_Key)), // uncPath
               false); // forceReload = false

           if (lastSelectionPropertyContainer == null)
               throw new ArgumentNullException("property container");

           lastSelectionPropertyContainer.SetInt32(_PagingKey, _PagingMaxRowCount);

           // Writes the container back through the property service so the value is there on the
           // next load.
           AppRuntime.PropertyService.SaveProperties(
               lastSelectionPropertyContainer);
        }


        private void FillGridWithSearchResultsFor(DmpExportSearchCriteria searchCriteria)
        {
            // Without a DMP licence, the grid shows a notice image as its background and the
            // method returns; no service call is made and the navigator is not reinitialised.
            if (AppRuntime.FeatureProvider.DmpLicenceKey == Common.LicenceKeyValidation.Alert_201_NO_DMP_LICENCE)
            {
                _ugSearchResult.DisplayLayout.Appearance.ImageBackground = SR.Meldung_zuerwartendenDokus;
                _ugSearchResult.DisplayLayout.Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
                return;
            }
            // Copies the service result into a List so that FindAll and Sort can be used.
            List<DmpExportSearchResult> tempList = new List<DmpExportSearchResult>(_DmpService.SearchDocumentations(searchCriteria));

            // Keeps rows that have a DueDate inside the user's range; both bounds are inclusive
            // and a null bound is open. Example: with only an until-date set, every row due on or
            // before it passes, and rows without a DueDate never do.
            List<DmpExportSearchResult> filteredSearchResults =
                tempList.FindAll( s => { if ((s.DueDate != null) && 
                                              ((_RangeExpectedMin == null) || s.DueDate >= _RangeExpectedMin) &&
                                              ((_RangeExpectedMax == null) || s.DueDate <= _RangeExpectedMax))
                                         { return true;}
                                         else return false;  });
            

            // Sorts ascending by DueDate; .Value cannot throw here because the filter above
            // dropped rows without a DueDate, and removing that check would let Sort throw.
            filteredSearchResults.Sort(delegate(DmpExportSearchResult a, DmpExportSearchResult b)
            {
                return a.DueDate.Value.CompareTo(b.DueDate.Value);
            });

            _SearchResults.AddRange(filteredSearchResults);

            // Hands the full list to the navigator, which pages it; the rows it shows reach the
            // grid through DataRefreshed.
            gridNavigatorControl.Initialize(_SearchResults);
        }

        #endregion
        #region Button

        #region Print

        private void PrintDmpDocumentation(object sender, CommandEventArgs e)
        {
            // Print and preview both go through PrintDmpDocExpectedList; only the final output
            // step differs.
            this.PrintDmpDocExpectedList(false);
        }

        private void PreviewDmpDocumentation(object sender, CommandEventArgs e)
        {
            this.PrintDmpDocExpectedList(true);
           
        }

        /// <summary>
        /// Queues the current grid row's documentation for central print; nothing happens when no
        /// DmpExportSearchResult is current.
        /// </summary>
        private void CentralPrint(object sender, CommandEventArgs e)
        {
            DmpExportSearchResult exportSearchResult;
            if (_bsExpectedResult.Current is DmpExportSearchResult)
            {
                exportSearchResult = (DmpExportSearchResult)_bsExpectedResult.Current;

                CentralPrintItem document;
                // The item is identified by the DMP client service ID and the documentation ID,
                // typed as PDF and tied to the current user and the selected cost center.
                document = new CentralPrintItem(this._DmpClientService.ServiceID.ToString(),
                    exportSearchResult.DmpDocumentationId,
                    SR.DmpDocPateint_Caption);
                document.DocumentType = "PDF";
                document.UserID = Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID;
                document.CostCenterID = _UmService.GetSelectedCostCenter().ID;
                Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = _PatientMgmtService.GetPatientByID(exportSearchResult.PatientId, this);

                // The caption carries the patient's first name and name when the patient is found;
                // otherwise it is only the base caption and no patient ID is set.
                if (patient != null)
                {
                    document.DocumentTypeCaption = string.Format("{0} - {1} {2}", SR.DmpDocPateint_Caption, patient.FirstName, patient.Name);
                    document.PatientID = patient.PatientID;
                }
                else
                {
                    document.DocumentTypeCaption = SR.DmpDocPateint_Caption;
                }
                

                // Print settings are created for the item before it is put into the central print
                // queue.
                _PrintService.CreatePrintSettings(document);
                _PrintService.Put2CentralPrint(document);
            }
        }

        private void PrintDmpDocExpectedList(bool preview)
        {
            //Daten holen
            DataTable dtDmpDocExpectedList = this.FetchDmpDocExpected();

            // Nothing bound means nothing to print, so the method returns without a message.
            if (dtDmpDocExpectedList == null)
                return;


            #region Falldaten für Kopf holen
            DmpExportSearchCriteria currentSearchCriteria = this.dataExportSearchCriteriaControl.GetDmpExportSearchCriteria(
              patientId: null, status: DmpDocumentStatus.Exported);


            #endregion


            //Drucklayout bahucen
            DmpPrintExpected printLayout = new DmpPrintExpected(
              dtDmpDocExpectedList,
              _UmService.GetSelectedCostCenter().Name,
              dataExportSearchCriteriaControl.Indication,
              dataExportSearchCriteriaControl.CaseNumber,
              dataExportSearchCriteriaControl.HealthInsurance,
              dataExportSearchCriteriaControl.Patient,
              dataExportSearchCriteriaControl.Birthdate,
              dataExportSearchCriteriaControl.Datenannahmestelle);

            //Drucken, Settings
            ProfileSettingsResult printProperties = null;
            // Today's date is formatted with DateTime's default culture pattern, which includes a
            // time part; the name is used for the settings request and the preview title.
            string name = String.Format("Zu erwartende Dokumentationen {0}", DateTime.Today.Date);

            try
            {
                // Any error while getting settings is shown to the user and ends the print.
                printProperties = this.GetPrintSettings("PDF", "1.0", name, 0);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
                return;
            }

            // Output happens only when settings came back and allow printing; otherwise the method
            // ends without a message.
            if (printProperties != null)
            {
                if (printProperties.IsPrintingAllowed)
                {
                    // The layout renders the table to bytes once, and preview and print use the
                    // same data.
                    byte[] printData = printLayout.Print();

                    if (preview)
                    {

                        // Preview opens the bytes in a viewer under the document name instead of
                        // sending them to a printer.
                        _PdfService.ShowPDFInAnyViewer(printData, name, false);
                    }
                    else
                    {
                        // Printed from the bytes, as the file overload would after reading them
                        // back, without fitting the page.
                        _PdfService.Print(printData,
                            printProperties.PrintingSettings.ProfilePrinterSettings,
                            printProperties.PrintingSettings.ProfilePageSettings, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the print table from the rows currently in the binding source, one row per
        /// result; it returns null when nothing is bound, which PrintDmpDocExpectedList takes as
        /// nothing to print.
        /// </summary>
        private DataTable FetchDmpDocExpected()
        {
            if (
              (_bsExpectedResult == null) ||
              (_bsExpectedResult.Count == 0))
                return null;

            DataTable dtDmpDocExpectedTable = this.GetDmpDocExpectedTable();
            // Rows are added in due-date order, so the print layout gets them sorted by date
            // rather than by the date's text.
            foreach (DmpExportSearchResult searchResult in _bsExpectedResult.Cast<DmpExportSearchResult>().OrderBy(r => r.DueDate))
            {
                DataRow dtDmpDocExpectedRow = dtDmpDocExpectedTable.NewRow();
                dtDmpDocExpectedRow["Indikation"] = searchResult.IndicationShort; //entspricht der shortindication, bedeutet wird in die Indikation-Spate reingesetzt
                dtDmpDocExpectedRow["Fall-Nr"] = searchResult.DmpFallNummer;
                // Example: name A and first name B become "A, B".
                dtDmpDocExpectedRow["Name"] = string.Format("{0}, {1}", searchResult.PatientName, searchResult.PatientFirstName); //Name ist absichtlich verdreht!
                // The columns have no explicit type, so DataColumn's default string type holds
                // these dates as text.
                dtDmpDocExpectedRow["Geburtsdatum"] = searchResult.PatientBirthDayAsDateTime;
                dtDmpDocExpectedRow["LetzteDokumentation"] = searchResult.SignatureDate;
                dtDmpDocExpectedRow["FälligZum"] = searchResult.DueDate;
                dtDmpDocExpectedTable.Rows.Add(dtDmpDocExpectedRow);
            }

            return dtDmpDocExpectedTable;
        }

        /// <summary>
        /// Creates the six columns the print layout reads; the column names must match the keys
        /// used in FetchDmpDocExpected, and the captions are the printed headers.
        /// </summary>
        private DataTable GetDmpDocExpectedTable()
        {
            DataTable dtDmpDocExpectedTree = new DataTable("DmpDocExpectedTable");

            // Definieren der Columns.
            DataColumn dcIndication = new DataColumn("Indikation");
            dcIndication.Caption = "Indikation";
            dtDmpDocExpectedTree.Columns.Add(dcIndication);

            DataColumn dcFallNummer = new DataColumn("Fall-Nr");
            dcFallNummer.Caption = "Fall-Nr.";
            dtDmpDocExpectedTree.Columns.Add(dcFallNummer);

            DataColumn dcName = new DataColumn("Name");
            dcName.Caption = "Name";
            dtDmpDocExpectedTree.Columns.Add(dcName);

            DataColumn dctDmpDocExpectedRowValue = new DataColumn("Geburtsdatum");
            dctDmpDocExpectedRowValue.Caption = "Geburtsdatum";
            dtDmpDocExpectedTree.Columns.Add(dctDmpDocExpectedRowValue);

            DataColumn dctLetzteDokumentation = new DataColumn("LetzteDokumentation");
            dctLetzteDokumentation.Caption = "Letzte Dokumentation";
            dtDmpDocExpectedTree.Columns.Add(dctLetzteDokumentation);

            DataColumn dctFaelligZum = new DataColumn("FälligZum");
            dctFaelligZum.Caption = "Fällig zum";
            dtDmpDocExpectedTree.Columns.Add(dctFaelligZum);

            return dtDmpDocExpectedTree;
        }

        #region private

        /// <summary>
        /// Asks the print service for settings for a throwaway CentralPrintItem carrying type,
        /// version, name and ID; the item is not queued, and exceptions from the service reach the
        /// caller.
        /// </summary>
        internal ProfileSettingsResult GetPrintSettings(string documentType,
                                                       string documentVersion,
                                                       string documentName,
                                                       long documentId)
        {
            IPrintService printService = ServiceManager.GetService<IPrintService>();
            var documentToPrint = new CentralPrintItem(new Guid().ToString(), documentId, documentName);
            documentToPrint.DocumentType = documentType;
            documentToPrint.DocumentVersion = documentVersion;
            return printService.CreatePrintSettings(documentToPrint);
        }
        #endregion

        #endregion
        #endregion

        /// <exclude/>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, such as the binding source, only on explicit
            // disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code
        /// <summary>
        /// Designer layout: the grid binds to _bsExpectedResult, shows a few DmpExportSearchResult
        /// columns and hides the rest, uses a single-band view so child bands stay hidden, and
        /// selects whole rows one at a time. InsuranceCardVKNR and DueDate carry ascending sort
        /// indicators. The navigator and the criteria control dock above the grid, and their events
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DmpExportSearchResult", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExportedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PrintedDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SignatureDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Indication");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IndicationShort");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpDocumentationId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpFallNummer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortDmpFallNummer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientFirstName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientBirhDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientBirthDayAsDateTime");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Quarter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatenannahmestelleManuallySelected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatenannahmestelleName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Datenannahmestelle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatenannahmestelleCollection");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExportedFromUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HealthInsurance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HealthInsurancePrintable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MembershipID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsurantState");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardStatusergaenzung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardIsApproved");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardApprovalDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardLastRead");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardVKNR", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentationInterval");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NextDocumentationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DueDate", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsFirstDocumentation");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdentifyingName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrganizationIK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KbvIdentifierDmp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTGruppe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MoreThan1DasProvided");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DatenannahmestelleCollection", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SddaDmpKbvIdentifier");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SddaKtGroup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SddaKvArea");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatenannahmestellenGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrganizationIK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Organization");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Street");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HouseNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POBox");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZIP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("City");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Lastname");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Firstname");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Prefix");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StampLines");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Phone");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Fax");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Http");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("State");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FederalState");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AddressAffix");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NameAffix");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NameAlt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CellPhone");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsManuallyArranged");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SearchResult");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ftp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIdentifiers");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIndications");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KvAreas");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroups");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroupNames");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KvAreaNames");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DmpIdentifiers", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KvAreas", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DMPDisplayText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DMPToolTipText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIdentifiers");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KvCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DmpIdentifiers", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KTs", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTDisplayText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTToolTipText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIdentifier");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroups");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroupNames");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KtGroups", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTGruppe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KtGroupNames", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KtGroups", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTGruppe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._ugSearchResult = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._bsExpectedResult = new System.Windows.Forms.BindingSource(this.components);
            this.gridNavigatorControl = new GridNavigatorControl();
            this.dataExportSearchCriteriaControl = new DataExportSearchCriteriaControl();
            ((System.ComponentModel.ISupportInitialize)(this._ugSearchResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsExpectedResult)).BeginInit();
            this.SuspendLayout();
            // 
            // _ugSearchResult
            // 
            this._ugSearchResult.DataSource = this._bsExpectedResult;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this._ugSearchResult.DisplayLayout.Appearance = appearance1;
            this._ugSearchResult.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 35;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.Format = "dd.MM.yyyy";
            ultraGridColumn2.Header.Caption = "Erstellungsdatum";
            ultraGridColumn2.Header.VisiblePosition = 11;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 102;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn3.Format = "dd.MM.yyyy";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 51;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.Format = "dd.MM.yyyy";
            ultraGridColumn4.Header.Caption = "letzter Druckauftrag";
            ultraGridColumn4.Header.VisiblePosition = 14;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 182;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.Format = "dd.MM.yyyy";
            ultraGridColumn5.Header.Caption = "letzte Dokumentation am";
            ultraGridColumn5.Header.VisiblePosition = 24;
            ultraGridColumn5.Width = 162;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn6.Header.Caption = "Indikation";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 65;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn7.Header.Caption = "Indikation";
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn7.Width = 50;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn8.Header.Caption = " ";
            ultraGridColumn8.Header.VisiblePosition = 20;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 135;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn9.Header.Caption = "Fall-Nr.";
            ultraGridColumn9.Header.VisiblePosition = 5;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 92;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn10.Header.Caption = "Fall-Nr.";
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Width = 125;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 56;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn12.Header.Caption = "Vorname";
            ultraGridColumn12.Header.VisiblePosition = 8;
            ultraGridColumn12.Width = 172;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn13.Header.Caption = "Name";
            ultraGridColumn13.Header.VisiblePosition = 7;
            ultraGridColumn13.Width = 143;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn14.Format = "dd.MM.yyyy";
            ultraGridColumn14.Header.Caption = "BirthDateAsString";
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 96;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn15.Format = "dd.MM.yyyy";
            ultraGridColumn15.Header.Caption = "Geburtsdatum";
            ultraGridColumn15.Header.VisiblePosition = 15;
            ultraGridColumn15.Width = 150;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn16.Header.Caption = "Quartal";
            ultraGridColumn16.Header.VisiblePosition = 10;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 45;
            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 118;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn18.Header.Caption = "DatenannahmestelleId";
            ultraGridColumn18.Header.VisiblePosition = 12;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 89;
            ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn19.Header.Caption = "Datenstelle";
            ultraGridColumn19.Header.VisiblePosition = 13;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 115;
            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn20.Header.VisiblePosition = 42;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn21.Header.VisiblePosition = 17;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 62;
            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn22.Header.Caption = "Behandler";
            ultraGridColumn22.Header.VisiblePosition = 18;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 154;
            ultraGridColumn23.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn23.Header.VisiblePosition = 19;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 87;
            ultraGridColumn24.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn24.Header.VisiblePosition = 21;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 81;
            ultraGridColumn25.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn25.Header.VisiblePosition = 25;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.Width = 111;
            ultraGridColumn26.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn26.Header.VisiblePosition = 26;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 78;
            ultraGridColumn27.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn27.Header.VisiblePosition = 27;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 85;
            ultraGridColumn28.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn28.Header.VisiblePosition = 28;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 107;
            ultraGridColumn29.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn29.Header.VisiblePosition = 29;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 98;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn30.Header.VisiblePosition = 31;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 119;
            ultraGridColumn31.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn31.Header.VisiblePosition = 34;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 120;
            ultraGridColumn32.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn32.Header.VisiblePosition = 32;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 94;
            ultraGridColumn33.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn33.Header.VisiblePosition = 23;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 93;
            ultraGridColumn34.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn34.Format = "dd.MM.yyyy";
            ultraGridColumn34.Header.VisiblePosition = 30;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 96;
            ultraGridColumn35.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn35.Format = "dd.MM.yyyy";
            ultraGridColumn35.Header.Caption = "Fällig zum";
            ultraGridColumn35.Header.VisiblePosition = 36;
            ultraGridColumn35.Width = 90;
            ultraGridColumn36.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn36.Header.VisiblePosition = 33;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.Width = 79;
            ultraGridColumn37.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn37.Header.VisiblePosition = 35;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.Width = 82;
            ultraGridColumn38.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn38.Header.VisiblePosition = 22;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn38.Width = 48;
            ultraGridColumn39.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn39.Header.VisiblePosition = 37;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn39.Width = 71;
            ultraGridColumn40.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn40.Header.VisiblePosition = 38;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn40.Width = 33;
            ultraGridColumn41.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn41.Header.VisiblePosition = 39;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn41.Width = 80;
            ultraGridColumn42.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn42.Header.VisiblePosition = 40;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn42.Width = 58;
            ultraGridColumn43.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn43.Header.VisiblePosition = 41;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.Width = 130;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43});
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn44.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn44.Header.VisiblePosition = 0;
            ultraGridColumn45.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn45.Header.VisiblePosition = 2;
            ultraGridColumn46.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn46.Header.VisiblePosition = 4;
            ultraGridColumn47.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn47.Header.VisiblePosition = 1;
            ultraGridColumn48.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn48.Header.VisiblePosition = 3;
            ultraGridColumn49.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn49.Header.VisiblePosition = 6;
            ultraGridColumn50.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn50.Header.VisiblePosition = 5;
            ultraGridColumn51.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn51.Header.VisiblePosition = 7;
            ultraGridColumn52.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn52.Header.VisiblePosition = 8;
            ultraGridColumn53.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn53.Header.VisiblePosition = 9;
            ultraGridColumn54.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn54.Header.VisiblePosition = 10;
            ultraGridColumn55.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn55.Header.VisiblePosition = 11;
            ultraGridColumn56.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn56.Header.VisiblePosition = 12;
            ultraGridColumn57.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn57.Header.VisiblePosition = 13;
            ultraGridColumn58.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn58.Header.VisiblePosition = 14;
            ultraGridColumn59.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn59.Header.VisiblePosition = 15;
            ultraGridColumn60.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn60.Header.VisiblePosition = 16;
            ultraGridColumn61.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn61.Header.VisiblePosition = 17;
            ultraGridColumn62.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn62.Header.VisiblePosition = 18;
            ultraGridColumn63.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn63.Header.VisiblePosition = 19;
            ultraGridColumn64.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn64.Header.VisiblePosition = 20;
            ultraGridColumn65.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn65.Header.VisiblePosition = 22;
            ultraGridColumn66.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn66.Header.VisiblePosition = 24;
            ultraGridColumn67.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn67.Header.VisiblePosition = 25;
            ultraGridColumn68.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn68.Header.VisiblePosition = 26;
            ultraGridColumn69.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn69.Header.VisiblePosition = 27;
            ultraGridColumn70.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn70.Header.VisiblePosition = 21;
            ultraGridColumn71.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn71.Header.VisiblePosition = 23;
            ultraGridColumn72.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn72.Header.VisiblePosition = 28;
            ultraGridColumn73.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn73.Header.VisiblePosition = 32;
            ultraGridColumn74.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn74.Header.VisiblePosition = 29;
            ultraGridColumn75.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn75.Header.VisiblePosition = 33;
            ultraGridColumn76.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn76.Header.VisiblePosition = 34;
            ultraGridColumn77.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn77.Header.VisiblePosition = 30;
            ultraGridColumn78.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn78.Header.VisiblePosition = 31;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69,
            ultraGridColumn70,
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78});
            ultraGridBand2.Hidden = true;
            ultraGridColumn79.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn79.Header.VisiblePosition = 0;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn79});
            ultraGridColumn80.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn80.Header.VisiblePosition = 0;
            ultraGridColumn81.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn81.Header.VisiblePosition = 1;
            ultraGridColumn82.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn82.Header.VisiblePosition = 4;
            ultraGridColumn83.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn83.Header.VisiblePosition = 5;
            ultraGridColumn84.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn84.Header.VisiblePosition = 2;
            ultraGridColumn85.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn85.Header.VisiblePosition = 3;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn80,
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85});
            ultraGridColumn86.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn86.Header.VisiblePosition = 0;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn86});
            ultraGridColumn87.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn87.Header.VisiblePosition = 0;
            ultraGridColumn88.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn88.Header.VisiblePosition = 1;
            ultraGridColumn89.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn89.Header.VisiblePosition = 2;
            ultraGridColumn90.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn90.Header.VisiblePosition = 3;
            ultraGridColumn91.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn91.Header.VisiblePosition = 4;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91});
            ultraGridColumn92.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn92.Header.VisiblePosition = 0;
            ultraGridColumn93.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn93.Header.VisiblePosition = 1;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn92,
            ultraGridColumn93});
            ultraGridColumn94.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn94.Header.VisiblePosition = 0;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn94});
            ultraGridColumn95.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn95.Header.VisiblePosition = 0;
            ultraGridColumn96.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn96.Header.VisiblePosition = 1;
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn95,
            ultraGridColumn96});
            this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this._ugSearchResult.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this._ugSearchResult.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ugSearchResult.DisplayLayout.MaxColScrollRegions = 1;
            this._ugSearchResult.DisplayLayout.MaxRowScrollRegions = 1;
            appearance2.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ugSearchResult.DisplayLayout.Override.ActiveRowAppearance = appearance2;
            this._ugSearchResult.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ugSearchResult.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugSearchResult.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._ugSearchResult.DisplayLayout.Override.RowAlternateAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this._ugSearchResult.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            this._ugSearchResult.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugSearchResult.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ugSearchResult.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugSearchResult.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugSearchResult.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugSearchResult.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this._ugSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ugSearchResult.Location = new System.Drawing.Point(0, 196);
            this._ugSearchResult.Name = "_ugSearchResult";
            this._ugSearchResult.Size = new System.Drawing.Size(894, 350);
            this._ugSearchResult.TabIndex = 18;
            this._ugSearchResult.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(_ugSearchResultInitializeRow);
            this._ugSearchResult.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(_ugSearchResult_BeforeRowsDeleted);
            // 
            // _bsExpectedResult
            // 
            this._bsExpectedResult.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpExportSearchResult);
            // 
            // gridNavigatorControl
            // 
            this.gridNavigatorControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridNavigatorControl.Location = new System.Drawing.Point(0, 167);
            this.gridNavigatorControl.Name = "gridNavigatorControl";
            this.gridNavigatorControl.RowCountPerPage = 10;
            this.gridNavigatorControl.Size = new System.Drawing.Size(894, 29);
            this.gridNavigatorControl.TabIndex = 19;
            this.gridNavigatorControl.DataRefreshed += new EventHandler(GridNavigatorControl_DataRefreshed);
            // 
            // dataExportSearchCriteriaControl
            // 
            this.dataExportSearchCriteriaControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataExportSearchCriteriaControl.Location = new System.Drawing.Point(0, 0);
            this.dataExportSearchCriteriaControl.Name = "dataExportSearchCriteriaControl";
            this.dataExportSearchCriteriaControl.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dataExportSearchCriteriaControl.Size = new System.Drawing.Size(894, 167);
            this.dataExportSearchCriteriaControl.TabIndex = 15;
            this.dataExportSearchCriteriaControl.ViewType = DataExportViewType.Expectant;
            this.dataExportSearchCriteriaControl.SearchButtonClicked += new System.EventHandler(this.DataExportSearchCriteriaControl_SearchButtonClicked);
            // 
            // DmpDocExpectedView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ugSearchResult);
            this.Controls.Add(this.gridNavigatorControl);
            this.Controls.Add(this.dataExportSearchCriteriaControl);
            this.Name = "DmpDocExpectedView";
            this.Size = new System.Drawing.Size(894, 546);
            this.Load += new System.EventHandler(this.DmpDocExpectedView_Load);
            this.Resize += new System.EventHandler(this.DmpDocExpectedViewResize);
            ((System.ComponentModel.ISupportInitialize)(this._ugSearchResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsExpectedResult)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion
     
    }
}
