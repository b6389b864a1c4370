/*
 * Lists a patient's DMP documentations in a paged grid and wires ribbon commands to view, edit,
 * delete, check, print, preview and send the selected documentation to central print. SearchData
 * runs the criteria control's query, and the results go to the grid navigator. The navigator's
 * DataRefreshed event binds the current page to the grid through _bsDataExportResult. Activating a
 * row sets _SelectedResult, which most commands read, and updates the detail control and which
 * ribbon buttons are enabled. The rows-per-page setting is loaded from per-user properties before
 * the first search and saved on each page refresh.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common.Collections;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [ToolboxItem(false)]
    public class DmpDocPatientView : SubView
    {
        /// <summary>
        /// Updated by the cost-center change handler, which OnClosing unsubscribes. CentralPrint
        /// queries the cost center again instead of reading this field.
        /// </summary>
        private long _CostCenterId;
        private readonly IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();
        private readonly IDmpService _DmpService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>();
        private readonly IUIService _UIService = ServiceManager.GetService<IUIService>();
        private readonly IPrintingSettingsService _PrinterProfileService = ServiceManager.GetService<IPrintingSettingsService>();
        private readonly IPatientRecordService _PatientRecordService = ServiceManager.GetService<IPatientRecordService>();
        private readonly IDmpClientService _DmpClientService = ServiceManager.GetService<IDmpClientService>();
        private readonly IPrintService _PrintService = ServiceManager.GetService<IPrintService>();
        private readonly IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();

        /// <summary>
        /// Only row activation sets this field, so after a new search it can still refer to a row
        /// from the previous result list.
        /// </summary>
        private DmpExportSearchResult _SelectedResult;        
        /// <summary>
        /// Replaced by each SearchData call and passed to the validation filter in
        /// CheckDocumentation together with the item being checked.
        /// </summary>
        private List<DmpExportSearchResult> _SearchResults = new List<DmpExportSearchResult>();
        private List<DmpDocumentationWrapper> _DmpDocs = new List<DmpDocumentationWrapper>();
        /// <summary>
        /// Taken once at construction. When it is null, SearchData passes a null patient id to the
        /// criteria and the central print caption has no name.
        /// </summary>
        private Patient _Patient;
        /// <summary>
        /// Property path under which the rows-per-page preference is stored per user; _PagingKey is
        /// the entry name inside that container.
        /// </summary>
        private string _Key = "/System/DmpDocPatientView/";
        private string _PagingKey = "PagingRowCount";
        private int _PagingMaxRowCount;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource _bsDataExportResult;
        private DataExportResultDetailControl dataExportResultDetailControl;
        private GridNavigatorControl gridNavigatorControl;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugDmpDocumentations;
        private DataExportSearchCriteriaControl dataExportSearchCriteriaControl;

        public DmpDocPatientView()
        {
            // The controls must exist before the criteria control can be initialized on the next
            // line.
            this.InitializeComponent();

            this.dataExportSearchCriteriaControl.InitializeData(eMDExportType.All);
            this._Patient = this._PatientRecordService.CurrentPatient;
        }
        
        /// <summary>
        /// Reads an eight-character day-month-year string, for example "05032021" gives day 5,
        /// month 3, year 2021. Null, empty, a length other than 8, "00000000" or a non-numeric part
        /// each return null.
        /// </summary>
        private DateTime? GetDateFromString(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            if ((str.Length != 8) || string.Equals(str, "00000000"))
            {
                return null;
            }

            int day;
            if (!Int32.TryParse(str.Substring(0, 2), out day))
            {
                return null;
            }
            int month;
            if (!Int32.TryParse(str.Substring(2, 2), out month))
            {
                return null;
            }
            int year;
            if (!Int32.TryParse(str.Substring(4, 4), out year))
            {
                return null;
            }

            return new DateTime(year, month, day).Date;
        }


        /// <summary>
        /// CancelView removes this subview from the document's child window by this key.
        /// </summary>
        public static string DefaultSubViewKey { get { return "DMP.Docs.Patient"; } }

        public static string DefaultSubViewCaption { get { return SR.DmpDocPateint_Caption; } }

        #region View

        /// <summary>
        /// Keeps _CostCenterId in step with the cost center chosen in user management.
        /// </summary>
        private void _UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            this._CostCenterId = this._UmService.GetSelectedCostCenter().ID;
        }

        /// <summary>
        /// Runs each time the view is shown. The checking button is made visible but disabled here,
        /// and SynchronizeRibbonButton enables it once a row is active.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            this._UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel",
                new CommandEventHandler(CancelView)).Enabled = true;

            this._UIService["CPV.Edit.ShowDocument"].CommandHandler = new CommandEventHandler(this.EditDocumentation);
            this._UIService["CPV.Edit.Delete"].CommandHandler = new CommandEventHandler(this.DeleteDocumentation);
            this._UIService["dmp.docchecking"].CommandHandler = new CommandEventHandler(this.CheckDocumentation);

            this._UIService["dmp.docchecking"].Visible = true;
            this._UIService["dmp.docchecking"].Enabled = false;

            this._UIService["CPV.Print"].Enabled = true;
            this._UIService["CPV.Print"].CommandHandler = new CommandEventHandler(PrintDmpDocumentation);

            this._UIService["CPV.Preview"].Enabled = true;
            this._UIService["CPV.Preview"].Visible = true;
            this._UIService["CPV.Preview"].CommandHandler = new CommandEventHandler(PreviewDmpDocumentation);
            this._UIService["dmp.centralprint"].Enabled = true;
            this._UIService.BindCommand("ribbon.print.centralprint", "dmp.centralprint",
            new CommandEventHandler(CentralPrint));

            // When the view is shown again with a row still remembered, the buttons are restored
            // from that row's status before the list is reloaded.
            if (this._SelectedResult != null)
            {
                this.SynchronizeRibbonButton();
            }

            // Reloads the list on every show, so changes made in other views, such as an edited
            // documentation, appear without a manual search.
            this.SearchData();
            base.OnShowUI(e);

            // Focus goes to the grid after the base call so that Return and double-click work at
            // once.
            this._ugDmpDocumentations.Select();
            this._ugDmpDocumentations.Focus();
        }

        protected override void OnHideUI(EventArgs e)
        {
            // Reverses part of OnShowUI so that the checking and print buttons do not act on this
            // view while another view is shown.
            this._UIService["dmp.docchecking"].Visible = false;
            // disable print button
            this._UIService["CPV.Print"].Enabled = false;
            base.OnHideUI(e);
        }

        /// <summary>
        /// Sends the selected documentation to central print as a PDF job tagged with the DMP
        /// client service id, the current user and the currently selected cost center.
        /// </summary>
        private void CentralPrint(object sender, CommandEventArgs e)
        {
            if (this._SelectedResult == null)
            {
                return;
            }
            var _printDocumentDescriptor = new CentralPrintItem(_DmpClientService.ServiceID.ToString(), _SelectedResult.DmpDocumentationId, SR.DmpDocPateint_Caption)
            {
                DocumentType = "PDF",
                UserID = World.Instance.CurrentUser.ID,
                CostCenterID = _UmService.GetSelectedCostCenter().ID
            };
            if (this._Patient != null)
            {
                _printDocumentDescriptor.DocumentTypeCaption = string.Format("{0} - {1} {2}", SR.DmpDocPateint_Caption, this._Patient.FirstName, this._Patient.Name);
                _printDocumentDescriptor.PatientID = this._Patient.PatientID;
            }
            else
            {
                _printDocumentDescriptor.DocumentTypeCaption = SR.DmpDocPateint_Caption;
            }
            // Print settings are created for the descriptor first; the same descriptor object is
            // then handed to central print.
            _PrintService.CreatePrintSettings(_printDocumentDescriptor);
            _PrintService.Put2CentralPrint(_printDocumentDescriptor);
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            this._UmService.CostCenterSelectionChanged -= new EventHandler(this._UmService_CostCenterSelectionChanged);

            base.OnClosing(e);
        }
        #endregion;

        #region EventHandling
        /// <summary>
        /// Setting Handled stops other handlers bound to the cancel command from also acting on it.
        /// </summary>
        private void CancelView(object sender, CommandEventArgs e)
        {
            base.Document.ChildWindow.RemoveSubView(DefaultSubViewKey);

            e.Handled = true;
        }

        /// <summary>
        /// Opens the selected documentation in update mode and then shows a notice. The grid is not
        /// reloaded here; the next OnShowUI search picks up changes.
        /// </summary>
        private void EditDocumentation(object sender, CommandEventArgs e)
        {
            if (this._SelectedResult != null)
            {
                DmpDocumentationDocument.CreateDocumentationView(DmpDocumentationViewMode.Update, this._SelectedResult.DmpDocumentationId);
                MessageDialog.Show(this, SR.Msg_EditClicked);
            }
        }

        /// <summary>
        /// Deleting with the grid's own prompt turned off sends control to
        /// _ugDmpDocumentations_BeforeRowsDeleted, which asks the user and calls the service. If no
        /// row is selected, the active row is used.
        /// </summary>
        private void DeleteDocumentation(object sender, CommandEventArgs e)
        {
            if (this._ugDmpDocumentations.Selected.Rows.Count == 1)
            {
                // Delete shows a confirmation message
                this._ugDmpDocumentations.Selected.Rows[0].Delete(false);
            }
            else
            {
                if (this._ugDmpDocumentations.ActiveRow != null)
                {
                    // Delete shows a confirmation message
                    this._ugDmpDocumentations.ActiveRow.Delete(false);
                }
            }
        }

        /// <summary>
        /// Validates one documentation by running a disc export without a dispatch list. The
        /// outcome goes to the detail control and a summary report, and then the list is reloaded
        /// so the new status is shown.
        /// </summary>
        private void CheckDocumentation(object sender, CommandEventArgs e)
        {
            if (this._SelectedResult != null)
            {
                this.dataExportResultDetailControl.ClearValidationErrors();

                DmpDocumentationExport[] exporteds = new DmpDocumentationExport[1];
                exporteds[0] = new DmpDocumentationExport(this._SelectedResult.DmpDocumentationId);
                // The utility may reject the item, for example when the check fails. An empty
                // result ends the check before any export is done.
                if (DmpUtilities.CheckXpmInstallationsAndFilterValidatables(this, _DmpService, exporteds, _SearchResults, false).Length == 0)
                {
                    return;
                }

                // The element of the array passed in is used, not the array that the filter
                // returned.
                DmpDocumentationExport exported = exporteds[0];
                exported.ExportedDate = DateTime.Now;

                if (_SelectedResult.KbvIdentifierDmp != null)
                {
                    exported.KbvIdentifierDmp = _SelectedResult.KbvIdentifierDmp.Value;
                }

                // A missing KT group is sent as -1. KbvIdentifierDmp, by contrast, is left unset
                // when it is missing.
                exported.KTGruppe = _SelectedResult.KTGruppe != null ? _SelectedResult.KTGruppe.Value : -1;
                exported.KV = _SelectedResult.KV.Value;
                exported.OrganizationIK = _SelectedResult.OrganizationIK;
                exported.UserId = World.Instance.CurrentUser.ID;

                DmpDocumentationExport[] temp = { exported };
                eMDExportProperties p = new eMDExportProperties();
                p.VersandlisteNeeded = false;
                DmpExportResult exresult = _DmpService.ExportDmps(temp, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion, PackageSize.Disc, true, p);
                if (exresult.ErronousValidationResults.Count > 0)
                {
                    this.dataExportResultDetailControl.SetValidationErrors(exresult.ErronousValidationResults);
                }

                if (!String.IsNullOrEmpty(exresult.ErrorOutput))
                {
                    MessageDialog.Show(this, exresult.ErrorOutput);
                }
                eMDExportType doctype = eMDExportType.DMP;
                // The documentation type for the report depends only on the identifier: 999 or 998
                // gives HKS, and any other value gives DMP.
                if ((exported.KbvIdentifierDmp == 999) || (exported.KbvIdentifierDmp == 998))
                {
                    doctype = eMDExportType.HKS;
                }
                // Reports one checked document. With one erroneous validation result the numbers
                // are 1 checked, 0 valid and 1 erroneous; with none they are 1, 1 and 0.
                DmpUtilities.ReportDocumentValidationResults(this, 1, 1 - exresult.ErronousValidationResults.Count, exresult.ErronousValidationResults.Count, false, doctype);
                
                SearchData();
            }
        }

        private void DataExportSearchCriteriaControlSearchButtonClicked(object sender, EventArgs e)
        {
            SearchData();
        }

        /// <summary>
        /// Raised by the navigator after paging or a new Initialize. It rebinds the grid to the
        /// visible page and persists the current rows-per-page value.
        /// </summary>
        private void NavigatorControlDataRefreshed(object sender, EventArgs e)
        {
            this._bsDataExportResult.DataSource = this.gridNavigatorControl.ShownSearchResults;
            this.SavePagingMaxRowCount();
        }

        /// <summary>
        /// This is the only place _SelectedResult is set. The detail control receives the same
        /// object, so its edits act on the grid row.
        /// </summary>
        private void _DmpDocumentationsAfterRowActivate(object sender, EventArgs e)
        {
            if (this._bsDataExportResult.Current != null)
            {
                this._SelectedResult = (DmpExportSearchResult)this._bsDataExportResult.Current;
                this.SynchronizeRibbonButton();
                this.dataExportResultDetailControl.SearchResult = this._SelectedResult;
                this.dataExportResultDetailControl.DisplayValidationErrors();
            }            
        }

        /// <summary>
        /// Fills the unbound StatusImg column with an icon and tooltip for each row. The full
        /// indication text becomes the tooltip of the short indication column.
        /// </summary>
        private void _DmpDocumentationsInitializeRow(object sender, InitializeRowEventArgs e)
        {
            DmpExportSearchResult searchResult = (DmpExportSearchResult)e.Row.ListObject;
            if (searchResult != null)
            {
                UltraGridCell statusCell = e.Row.Cells["StatusImg"];


                e.Row.Cells["IndicationShort"].ToolTipText = searchResult.Indication;
                switch (searchResult.Status)
                {
                    case DmpDocumentStatus.NotChecked:
                        statusCell.Value = SR.NotChecked_16;
                        statusCell.ToolTipText = SR.Status_NotChecked;
                        break;
                    case DmpDocumentStatus.OK:
                        statusCell.Value = SR.OK_16;
                        statusCell.ToolTipText = SR.Status_OK;
                        break;
                    case DmpDocumentStatus.Incorrect:
                        statusCell.Value = SR.Incorrect_16;
                        statusCell.ToolTipText = SR.Status_Incorrect;
                        break;
                    case DmpDocumentStatus.Exported:
                        statusCell.Value = SR.Exported_16;
                        statusCell.ToolTipText = SR.Status_Exported;
                        break;
                    // Statuses without a case, such as Printed, which PrintDmpDocumentation sets,
                    // leave the status cell empty.
                    default:
                        return;
                } 
            }
        }

        private void _DmpDocumentationsDoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            OpenSelectedDocumentation();
        }


        /// <summary>
        /// SearchData turns auto-fit off, so resizing the view and loading it both turn column
        /// auto-fit back on.
        /// </summary>
        private void DmpDocPatientViewResize(object sender, EventArgs e)
        {
            _ugDmpDocumentations.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;        
        }

        private void DmpDocPatientViewLoad(object sender, EventArgs e)
        {
            // The paging size must be loaded before SearchData, because the navigator is
            // initialized with the results using its RowCountPerPage.
            this.LoadPagingMaxRowCount();
            this.SearchData();
            this._ugDmpDocumentations.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// Replaces the grid's prompt with a message that names the documentation's indication. On
        /// Yes the documentation is deleted through the service before the grid removes the row; on
        /// No the grid deletion is cancelled.
        /// </summary>
        private void _ugDmpDocumentations_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            // Only the first row is read because the grid allows single row selection. The prompt
            // text uses the row being deleted.
            long result = (long)e.Rows[0].Cells["DmpDocumentationId"].Value;
            if (MessageDialog.YesNo(this, String.Format(CultureInfo.CurrentCulture, SR.DeleteDocumentation, ((DmpExportSearchResult)e.Rows[0].ListObject).Indication)) == DialogResult.Yes)
            {
                _DmpService.DeleteDmpDocumentation(result);
            }
            else
            {
                e.Cancel = true;
            }

        }

        private void _ugDmpDocumentations_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return: OpenSelectedDocumentation(); break;
            }
        }

        /// <summary>
        /// Applies a data receiving office chosen in the detail control to both the grid row and
        /// the stored documentation. The full documentation is loaded with export details, changed
        /// and saved back.
        /// </summary>
        private void _dataExportResultDetailControl_DatenstelleSelected(object sender, DatenstelleSelectedEventArgs e)
        {
            if (this._bsDataExportResult.Current is DmpExportSearchResult)
            {
                DmpExportSearchResult dmpExportSearchResult = (DmpExportSearchResult)this._bsDataExportResult.Current;

                dmpExportSearchResult.Datenannahmestelle = e.Datenstelle;
                dmpExportSearchResult.OrganizationIK = e.Datenstelle.OrganizationIK;
                dmpExportSearchResult.DatenannahmestelleName = e.Datenstelle.Name;

                DmpDocumentation dmpDoc = _DmpService.GetDmpDocumentation(dmpExportSearchResult.DmpDocumentationId, new DmpQueryContext { IncludeExportDetails = true });

                // Only a choice made by the user with a non-empty IK is stored as a manual
                // selection. For any other event the stored fields are cleared and the row's
                // office is reset to null, even though it was assigned just above.
                String organizationIK = e.IsUserChoice ? e.Datenstelle.OrganizationIK : null;
                if (!string.IsNullOrEmpty(organizationIK))
                {
                    dmpDoc.OrganizationIK = organizationIK;
                    dmpDoc.SddaKbvIdentifierDmp = (int)e.Datenstelle.SddaDmpKbvIdentifier;
                    dmpDoc.SddaKTGruppe = e.Datenstelle.SddaKtGroup;
                    dmpDoc.SddaKV = e.Datenstelle.SddaKvArea;
                    dmpExportSearchResult.DatenannahmestelleManuallySelected = true;
                }
                else
                {
                    dmpDoc.OrganizationIK = null;
                    dmpDoc.SddaKbvIdentifierDmp = null;
                    dmpDoc.SddaKTGruppe = null;
                    dmpDoc.SddaKV = null;
                    dmpExportSearchResult.DatenannahmestelleManuallySelected = false;
                    dmpExportSearchResult.Datenannahmestelle = null;
                }

                _DmpService.UpdateDmpDocumentation(dmpDoc);

                // The row object was changed in place, so refreshing the grid is enough to show
                // the new office name.
                this._ugDmpDocumentations.Refresh();
            }
        }
        #endregion;

        #region private Methods
        /// <summary>
        /// Auto-fit is turned off while the navigator loads the new results; the resize and load
        /// handlers turn it on again.
        /// </summary>
        private void SearchData()
        {
            _ugDmpDocumentations.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            long? patientId = null;
            if (this._Patient != null)
            {
                patientId = this._Patient.PatientID;
            }
            // The patient id limits the criteria to the current patient. Initializing the
            // navigator raises the refresh that binds the first page.
            this._SearchResults = new List<DmpExportSearchResult>(_DmpService.SearchDocumentations(dataExportSearchCriteriaControl.GetDmpExportSearchCriteria(patientId)));
            this.gridNavigatorControl.Initialize(this._SearchResults);
            // With an empty result the detail control is cleared, but _SelectedResult keeps its
            // previous value.
            if ((this._SearchResults == null) || (this._SearchResults.Count == 0))
            {
                this.dataExportResultDetailControl.SearchResult = null;
            }
        }

        /// <summary>
        /// Reads rows per page from the current user's property container and falls back to 10 when
        /// no value is stored. If the container cannot be obtained, an exception is thrown and the
        /// view does not load.
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(this._Key)), false);
            if (container == null)
            {
                throw new ArgumentNullException("property container");
            }

            this._PagingMaxRowCount = container.GetInt32(UncPathHelper.ExtractKey(this._PagingKey), 10);
            this.gridNavigatorControl.RowCountPerPage = this._PagingMaxRowCount;
        }

        /// <summary>
        /// Reads the navigator's current rows per page into the field, writes it to the same user
        /// container that the load uses, and saves it straight away.
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            this._PagingMaxRowCount = this.gridNavigatorControl.RowCountPerPage;
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(this._Key)), false);
            if (container == null)
            {
                throw new ArgumentNullException("property container");
            }

            container.SetInt32(this._PagingKey, this._PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(container);
        }


        /// <summary>
        /// Callers make sure _SelectedResult is not null. Exported documentations cannot be edited,
        /// deleted or checked, and any other status enables all three commands.
        /// </summary>
        private void SynchronizeRibbonButton()
        {
            if (this._SelectedResult.Status == DmpDocumentStatus.Exported)
            {
                this._UIService["CPV.Edit.ShowDocument"].Enabled = false;
                this._UIService["CPV.Edit.Delete"].Enabled = false;
                this._UIService["dmp.docchecking"].Enabled = false;
                
            }
            else
            {
                this._UIService["dmp.docchecking"].Enabled = true;
                this._UIService["CPV.Edit.ShowDocument"].Enabled = true;
                this._UIService["CPV.Edit.Delete"].Enabled = true;
            }
        }


        /// <summary>
        /// Fetches the PDF print data for the current row and opens each returned PDF in a viewer
        /// through its own temporary file name. An error message does not stop the returned PDFs
        /// from being shown.
        /// </summary>
        private void PreviewDmpDocumentation(object sender, CommandEventArgs e)
        {
            if (this._bsDataExportResult.Current is DmpExportSearchResult)
            {
                DmpExportSearchResult dmpExportSearchResult = (DmpExportSearchResult)this._bsDataExportResult.Current;

                long[] ids = new long[1];
                ids[0] = dmpExportSearchResult.DmpDocumentationId;

                DmpPrintDataResult result = _DmpService.GetDmpPrintData(ids, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion);

                if (result.ErrorOutput != null)
                {
                    MessageDialog.Show(this, result.ErrorOutput);
                }

                foreach (XmlSerializableKeyValuePair<long, byte[]> docPdf in result.PrintData)
                {
                    // Preview in temp file
                    string tempPdfFileName = Path.GetTempFileName();
                    _PdfService.ShowPDFInAnyViewer(docPdf.Value, tempPdfFileName, false);
                }
            }
        }

        /// <summary>
        /// Prints every returned PDF and marks each one as Printed by the key paired with its data.
        /// The list is then reloaded so the printed date is shown.
        /// </summary>
        private void PrintDmpDocumentation(object sender, CommandEventArgs e)
        {
            if (this._bsDataExportResult.Current is DmpExportSearchResult)
            {
                DmpExportSearchResult dmpExportSearchResult = (DmpExportSearchResult)this._bsDataExportResult.Current;

                long[] ids = new long[1];
                ids[0] = dmpExportSearchResult.DmpDocumentationId;

                DmpPrintDataResult result = _DmpService.GetDmpPrintData(ids, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion);

                if (result.ErrorOutput != null)
                {
                    MessageDialog.Show(this, result.ErrorOutput);
                }

                foreach (XmlSerializableKeyValuePair<long, byte[]> docPdf in result.PrintData)
                {
                    // Print selected file
                    _PdfService.Print(docPdf.Value, false);

                    _DmpService.UpdateDmpDocumentationStatus(docPdf.Key, DmpDocumentStatus.Printed);
                }

                SearchData();
            }
        }

        /// <summary>
        /// Double-click and Return both open the active documentation read-only, unlike the edit
        /// command, which opens it for update.
        /// </summary>
        private void OpenSelectedDocumentation()
        {
            if (this._SelectedResult != null)
            {
                DmpDocumentationDocument.CreateDocumentationView(DmpDocumentationViewMode.ReadOnly, this._SelectedResult.DmpDocumentationId);
            }
        }
        #endregion;

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer's component container, which owns the binding source, before the
        /// base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid layout with one visible band of DmpExportSearchResult columns, of which
        /// only a few are shown, and sets single-row selection, which the delete handler relies on.
        /// StatusImg is an unbound bitmap column filled by InitializeRow, and CareProviderName
        /// starts sorted ascending. The grid is bound through _bsDataExportResult, the controls are
        /// docked and all event handlers are attached. The detail control starts with an empty
        /// result whose DmpDocumentationId is -1.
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderName", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExportedFromUser");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HealthInsurance");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HealthInsurancePrintable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MembershipID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsurantState");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardStatusergaenzung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardIsApproved");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardApprovalDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardLastRead");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InsuranceCardVKNR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocumentationInterval");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NextDocumentationDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DueDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsFirstDocumentation");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdentifyingName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Checked");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrganizationIK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KbvIdentifierDmp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTGruppe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MoreThan1DasProvided");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusImg", 0);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DatenannahmestelleCollection", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SddaDmpKbvIdentifier");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SddaKtGroup");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SddaKvArea");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatenannahmestellenGUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrganizationIK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Organization");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Street");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HouseNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POBox");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZIP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("City");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Lastname");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Firstname");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Prefix");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StampLines");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Phone");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Fax");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Http");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("State");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FederalState");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AddressAffix");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NameAffix");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NameAlt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CellPhone");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsManuallyArranged");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SearchResult");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ftp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIdentifiers");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIndications");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KvAreas");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroups");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroupNames");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KvAreaNames");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DmpIdentifiers", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KvAreas", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DMPDisplayText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DMPToolTipText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIdentifiers");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KvCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DmpIdentifiers", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KTs", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTDisplayText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTToolTipText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DmpIdentifier");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroups");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KtGroupNames");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KtGroups", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTGruppe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KtGroupNames", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("KtGroups", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KTGruppe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Dorrezo.Evlerio.Services.Dmp.Contract.DmpExportSearchResult dmpExportSearchResult1 = new Dorrezo.Evlerio.Services.Dmp.Contract.DmpExportSearchResult();
            this._ugDmpDocumentations = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._bsDataExportResult = new System.Windows.Forms.BindingSource(this.components);
            this.gridNavigatorControl = new GridNavigatorControl();
            this.dataExportSearchCriteriaControl = new DataExportSearchCriteriaControl();
            this.dataExportResultDetailControl = new DataExportResultDetailControl();
            ((System.ComponentModel.ISupportInitialize)(this._ugDmpDocumentations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsDataExportResult)).BeginInit();
            this.SuspendLayout();
            // 
            // _ugDmpDocumentations
            // 
            this._ugDmpDocumentations.DataSource = this._bsDataExportResult;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this._ugDmpDocumentations.DisplayLayout.Appearance = appearance1;
            this._ugDmpDocumentations.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 34;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Format = "dd.MM.yyyy";
            ultraGridColumn2.Header.Caption = "Erstellungsdatum";
            ultraGridColumn2.Header.VisiblePosition = 9;
            ultraGridColumn2.Width = 96;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Format = "dd.MM.yyyy";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 51;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.Format = "dd.MM.yyyy";
            ultraGridColumn4.Header.Caption = "letzter Druckauftrag";
            ultraGridColumn4.Header.VisiblePosition = 19;
            ultraGridColumn4.Width = 108;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.Header.VisiblePosition = 7;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 81;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.Caption = "Indikation";
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 134;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn7.Header.Caption = "Indikation";
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn7.Width = 89;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn8.Header.Caption = " ";
            ultraGridColumn8.Header.VisiblePosition = 23;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 79;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn9.Header.Caption = "Fall-Nr.";
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 56;
            ultraGridColumn10.Header.Caption = "Fall-Nr.";
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.Width = 114;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 56;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.Header.Caption = "Vorname";
            ultraGridColumn12.Header.VisiblePosition = 12;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 67;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn13.Header.Caption = "Name";
            ultraGridColumn13.Header.VisiblePosition = 10;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 52;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn14.Header.Caption = "Geburtsdatum";
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 72;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 134;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn16.Header.Caption = "Quartal";
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 42;
            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn17.Header.VisiblePosition = 17;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 176;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn18.Header.Caption = "Datenstelle";
            ultraGridColumn18.Header.VisiblePosition = 16;
            ultraGridColumn18.Width = 135;
            ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn19.Header.Caption = "Datenstelle";
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 121;
            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn20.Header.VisiblePosition = 43;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn21.Header.VisiblePosition = 20;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 62;
            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn22.Header.Caption = "Behandler";
            ultraGridColumn22.Header.VisiblePosition = 21;
            ultraGridColumn22.Width = 117;
            ultraGridColumn23.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn23.Header.VisiblePosition = 22;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 87;
            ultraGridColumn24.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn24.Header.Caption = "Kasse";
            ultraGridColumn24.Header.VisiblePosition = 11;
            ultraGridColumn24.Width = 62;
            ultraGridColumn25.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn25.Header.VisiblePosition = 24;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.Width = 107;
            ultraGridColumn26.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn26.Header.VisiblePosition = 25;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 79;
            ultraGridColumn27.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn27.Header.VisiblePosition = 27;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 88;
            ultraGridColumn28.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn28.Header.VisiblePosition = 28;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 99;
            ultraGridColumn29.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn29.Header.VisiblePosition = 29;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 93;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn30.Header.VisiblePosition = 31;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 114;
            ultraGridColumn31.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn31.Header.VisiblePosition = 34;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 116;
            ultraGridColumn32.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn32.Header.VisiblePosition = 32;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 90;
            ultraGridColumn33.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn33.Header.VisiblePosition = 30;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 93;
            ultraGridColumn34.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn34.Header.VisiblePosition = 33;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 111;
            ultraGridColumn35.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn35.Header.VisiblePosition = 36;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.Width = 46;
            ultraGridColumn36.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn36.Header.VisiblePosition = 35;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.Width = 63;
            ultraGridColumn37.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn37.Header.VisiblePosition = 37;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.Width = 54;
            ultraGridColumn38.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn38.Header.VisiblePosition = 26;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn38.Width = 58;
            ultraGridColumn39.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn39.Header.VisiblePosition = 38;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn39.Width = 57;
            ultraGridColumn40.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn40.Header.VisiblePosition = 39;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn40.Width = 27;
            ultraGridColumn41.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn41.Header.VisiblePosition = 40;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn41.Width = 65;
            ultraGridColumn42.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn42.Header.VisiblePosition = 41;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn42.Width = 45;
            ultraGridColumn43.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn43.Header.VisiblePosition = 42;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.Width = 97;
            ultraGridColumn44.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn44.CellAppearance = appearance2;
            ultraGridColumn44.DataType = typeof(System.Drawing.Bitmap);
            ultraGridColumn44.Header.Caption = "Status";
            ultraGridColumn44.Header.VisiblePosition = 1;
            ultraGridColumn44.Width = 27;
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
            ultraGridColumn43,
            ultraGridColumn44});
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn45.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn45.Header.VisiblePosition = 0;
            ultraGridColumn46.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn46.Header.VisiblePosition = 2;
            ultraGridColumn47.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn47.Header.VisiblePosition = 4;
            ultraGridColumn48.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn48.Header.VisiblePosition = 1;
            ultraGridColumn49.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn49.Header.VisiblePosition = 3;
            ultraGridColumn50.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn50.Header.VisiblePosition = 6;
            ultraGridColumn51.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn51.Header.VisiblePosition = 5;
            ultraGridColumn52.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn52.Header.VisiblePosition = 7;
            ultraGridColumn53.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn53.Header.VisiblePosition = 8;
            ultraGridColumn54.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn54.Header.VisiblePosition = 9;
            ultraGridColumn55.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn55.Header.VisiblePosition = 10;
            ultraGridColumn56.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn56.Header.VisiblePosition = 11;
            ultraGridColumn57.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn57.Header.VisiblePosition = 12;
            ultraGridColumn58.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn58.Header.VisiblePosition = 13;
            ultraGridColumn59.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn59.Header.VisiblePosition = 14;
            ultraGridColumn60.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn60.Header.VisiblePosition = 15;
            ultraGridColumn61.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn61.Header.VisiblePosition = 16;
            ultraGridColumn62.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn62.Header.VisiblePosition = 17;
            ultraGridColumn63.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn63.Header.VisiblePosition = 18;
            ultraGridColumn64.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn64.Header.VisiblePosition = 19;
            ultraGridColumn65.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn65.Header.VisiblePosition = 20;
            ultraGridColumn66.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn66.Header.VisiblePosition = 22;
            ultraGridColumn67.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn67.Header.VisiblePosition = 24;
            ultraGridColumn68.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn68.Header.VisiblePosition = 25;
            ultraGridColumn69.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn69.Header.VisiblePosition = 26;
            ultraGridColumn70.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn70.Header.VisiblePosition = 27;
            ultraGridColumn71.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn71.Header.VisiblePosition = 21;
            ultraGridColumn72.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn72.Header.VisiblePosition = 23;
            ultraGridColumn73.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn73.Header.VisiblePosition = 28;
            ultraGridColumn74.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn74.Header.VisiblePosition = 32;
            ultraGridColumn75.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn75.Header.VisiblePosition = 29;
            ultraGridColumn76.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn76.Header.VisiblePosition = 33;
            ultraGridColumn77.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn77.Header.VisiblePosition = 34;
            ultraGridColumn78.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn78.Header.VisiblePosition = 30;
            ultraGridColumn79.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn79.Header.VisiblePosition = 31;
            ultraGridBand2.Columns.AddRange(new object[] {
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
            ultraGridColumn78,
            ultraGridColumn79});
            ultraGridBand2.Hidden = true;
            ultraGridColumn80.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn80.Header.VisiblePosition = 0;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn80});
            ultraGridColumn81.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn81.Header.VisiblePosition = 0;
            ultraGridColumn82.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn82.Header.VisiblePosition = 1;
            ultraGridColumn83.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn83.Header.VisiblePosition = 4;
            ultraGridColumn84.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn84.Header.VisiblePosition = 5;
            ultraGridColumn85.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn85.Header.VisiblePosition = 2;
            ultraGridColumn86.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn86.Header.VisiblePosition = 3;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86});
            ultraGridColumn87.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn87.Header.VisiblePosition = 0;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn87});
            ultraGridColumn88.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn88.Header.VisiblePosition = 0;
            ultraGridColumn89.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn89.Header.VisiblePosition = 1;
            ultraGridColumn90.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn90.Header.VisiblePosition = 2;
            ultraGridColumn91.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn91.Header.VisiblePosition = 3;
            ultraGridColumn92.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn92.Header.VisiblePosition = 4;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn92});
            ultraGridColumn93.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn93.Header.VisiblePosition = 0;
            ultraGridColumn94.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn94.Header.VisiblePosition = 1;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn93,
            ultraGridColumn94});
            ultraGridColumn95.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn95.Header.VisiblePosition = 0;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn95});
            ultraGridColumn96.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn96.Header.VisiblePosition = 0;
            ultraGridColumn97.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn97.Header.VisiblePosition = 1;
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn96,
            ultraGridColumn97});
            this._ugDmpDocumentations.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ugDmpDocumentations.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this._ugDmpDocumentations.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this._ugDmpDocumentations.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this._ugDmpDocumentations.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this._ugDmpDocumentations.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this._ugDmpDocumentations.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this._ugDmpDocumentations.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this._ugDmpDocumentations.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this._ugDmpDocumentations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ugDmpDocumentations.DisplayLayout.MaxColScrollRegions = 1;
            this._ugDmpDocumentations.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ugDmpDocumentations.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this._ugDmpDocumentations.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ugDmpDocumentations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugDmpDocumentations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._ugDmpDocumentations.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this._ugDmpDocumentations.DisplayLayout.Override.RowSelectorAppearance = appearance5;
            this._ugDmpDocumentations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugDmpDocumentations.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ugDmpDocumentations.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugDmpDocumentations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this._ugDmpDocumentations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugDmpDocumentations.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this._ugDmpDocumentations.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ugDmpDocumentations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ugDmpDocumentations.Location = new System.Drawing.Point(0, 198);
            this._ugDmpDocumentations.Name = "_ugDmpDocumentations";
            this._ugDmpDocumentations.Size = new System.Drawing.Size(750, 149);
            this._ugDmpDocumentations.TabIndex = 2;
            this._ugDmpDocumentations.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this._DmpDocumentationsInitializeRow);
            this._ugDmpDocumentations.AfterRowActivate += new System.EventHandler(this._DmpDocumentationsAfterRowActivate);
            this._ugDmpDocumentations.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this._ugDmpDocumentations_BeforeRowsDeleted);
            this._ugDmpDocumentations.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this._DmpDocumentationsDoubleClickRow);
            this._ugDmpDocumentations.KeyUp += new System.Windows.Forms.KeyEventHandler(this._ugDmpDocumentations_KeyUp);
            // 
            // _bsDataExportResult
            // 
            this._bsDataExportResult.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpExportSearchResult);
            // 
            // gridNavigatorControl
            // 
            this.gridNavigatorControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridNavigatorControl.Location = new System.Drawing.Point(0, 170);
            this.gridNavigatorControl.Name = "gridNavigatorControl";
            this.gridNavigatorControl.Padding = new System.Windows.Forms.Padding(3);
            this.gridNavigatorControl.RowCountPerPage = 10;
            this.gridNavigatorControl.Size = new System.Drawing.Size(750, 28);
            this.gridNavigatorControl.TabIndex = 1;
            this.gridNavigatorControl.DataRefreshed += new System.EventHandler(this.NavigatorControlDataRefreshed);
            // 
            // dataExportSearchCriteriaControl
            // 
            this.dataExportSearchCriteriaControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataExportSearchCriteriaControl.Location = new System.Drawing.Point(0, 0);
            this.dataExportSearchCriteriaControl.Name = "dataExportSearchCriteriaControl";
            this.dataExportSearchCriteriaControl.Padding = new System.Windows.Forms.Padding(3);
            this.dataExportSearchCriteriaControl.Size = new System.Drawing.Size(750, 170);
            this.dataExportSearchCriteriaControl.TabIndex = 0;
            this.dataExportSearchCriteriaControl.ViewType = DataExportViewType.PatientSummary;
            this.dataExportSearchCriteriaControl.SearchButtonClicked += new System.EventHandler(this.DataExportSearchCriteriaControlSearchButtonClicked);
            // 
            // dataExportResultDetailControl
            // 
            this.dataExportResultDetailControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataExportResultDetailControl.Location = new System.Drawing.Point(0, 347);
            this.dataExportResultDetailControl.Name = "dataExportResultDetailControl";
            this.dataExportResultDetailControl.Padding = new System.Windows.Forms.Padding(3);
            dmpExportSearchResult1.CareProviderId = null;
            dmpExportSearchResult1.CareProviderName = null;
            dmpExportSearchResult1.Checked = false;
            dmpExportSearchResult1.CreatedDate = null;
            dmpExportSearchResult1.Datenannahmestelle = null;
            dmpExportSearchResult1.DatenannahmestelleCollection = null;
            dmpExportSearchResult1.DatenannahmestelleManuallySelected = false;
            dmpExportSearchResult1.DatenannahmestelleName = null;
            dmpExportSearchResult1.DmpDocumentationId = ((long)(-1));
            dmpExportSearchResult1.DmpFallNummer = null;
            dmpExportSearchResult1.DocumentationInterval = null;
            dmpExportSearchResult1.DueDate = null;
            dmpExportSearchResult1.ExportedDate = null;
            dmpExportSearchResult1.ExportedFromUser = null;
            dmpExportSearchResult1.HealthInsurance = null;
            dmpExportSearchResult1.HealthInsurancePrintable = null;
            dmpExportSearchResult1.IdentifyingName = null;
            dmpExportSearchResult1.InsuranceCardApprovalDate = null;
            dmpExportSearchResult1.InsuranceCardIsApproved = null;
            dmpExportSearchResult1.InsuranceCardLastRead = null;
            dmpExportSearchResult1.InsuranceCardStatusergaenzung = null;
            dmpExportSearchResult1.InsuranceCardVKNR = null;
            dmpExportSearchResult1.InsurantState = null;
            dmpExportSearchResult1.IsFirstDocumentation = null;
            dmpExportSearchResult1.KbvIdentifierDmp = null;
            dmpExportSearchResult1.KTGruppe = null;
            dmpExportSearchResult1.KV = null;
            dmpExportSearchResult1.MembershipID = null;
            dmpExportSearchResult1.MoreThan1DasProvided = false;
            dmpExportSearchResult1.NextDocumentationDate = null;
            dmpExportSearchResult1.OrganizationIK = null;
            dmpExportSearchResult1.PatientBirhDate = null;
            dmpExportSearchResult1.PatientFirstName = null;
            dmpExportSearchResult1.PatientId = ((long)(0));
            dmpExportSearchResult1.PatientName = null;
            dmpExportSearchResult1.PrintedDate = null;
            dmpExportSearchResult1.Quarter = null;
            dmpExportSearchResult1.SignatureDate = null;
            dmpExportSearchResult1.Status = Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentStatus.None;
            this.dataExportResultDetailControl.SearchResult = dmpExportSearchResult1;
            this.dataExportResultDetailControl.Size = new System.Drawing.Size(750, 203);
            this.dataExportResultDetailControl.TabIndex = 3;
            this.dataExportResultDetailControl.ViewType = DataExportViewType.PatientSummary;
            this.dataExportResultDetailControl.DatenstelleSelected += new DataExportResultDetailControl.DatenstelleSelectedEventHandler(this._dataExportResultDetailControl_DatenstelleSelected);
            // 
            // DmpDocPatientView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ugDmpDocumentations);
            this.Controls.Add(this.gridNavigatorControl);
            this.Controls.Add(this.dataExportSearchCriteriaControl);
            this.Controls.Add(this.dataExportResultDetailControl);
            this.Name = "DmpDocPatientView";
            this.Size = new System.Drawing.Size(750, 550);
            this.Load += new System.EventHandler(this.DmpDocPatientViewLoad);
            this.Resize += new System.EventHandler(this.DmpDocPatientViewResize);
            ((System.ComponentModel.ISupportInitialize)(this._ugDmpDocumentations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsDataExportResult)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
