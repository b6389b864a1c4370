/*
 * Searches contacts of the BG contact type by name, shows them one page at a time in an
 * Infragistics grid, and offers new, edit, delete, refresh and printing of the whole result as a
 * PDF or into the central print queue. A search runs from btStart_Click through LoadData, which
 * stores every match in _Data and passes the total to _CountControl. Grid rows are built from
 * _Data by FillGrid, reached from _CountControl's paging events and from RefreshGrid. Each command
 * locates its entry through getSelectedEntry, and edit and delete act only on entries that are not
 * imported. OnShowUI and OnHideUI link and unlink the ribbon commands and swap the main window's
 * accept button to btStart and back, while the rows-per-page value is kept in a per-user property
 * container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Win;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;

namespace Dorrezo.Evlerio.Module.Accounting.BG
{
    using BG = Dorrezo.Evlerio.Beo.PatientManagement.Contacts.BG;

    [ToolboxItem(false)]
    public partial class BGManagementView : BGSubView, IDisposable
    {
        #region Members 

        /// <summary>
        /// Path from which UncPathHelper takes the property-container location that holds this
        /// view's per-user paging setting.
        /// </summary>
        private string _Key = @"/System/BGManagementView/";
        /// <summary>
        /// Property key of the stored rows-per-page value, read in LoadPagingMaxRowCount and
        /// written in SavePagingMaxRowCount.
        /// </summary>
        private string _PagingKey = "PagingRowCount";
        /// <summary>
        /// Rows per page; loaded from the user properties with a default of 10 and replaced
        /// whenever the paging control reports a different value.
        /// </summary>
        private int _PagingMaxRowCount = 0;
        /// <summary>
        /// Full result of the last search, not just the shown page; null until LoadData first runs,
        /// which is what Print and Print2CentralPrint test for.
        /// </summary>
        private List<Contact> _Data;
        /// <summary>
        /// Makes Dispose run its cleanup only once.
        /// </summary>
        private bool _Disposed = false;
        /// <summary>
        /// Main window accept button saved by SetStartButtonAsAcceptButton(true) and put back by
        /// SetStartButtonAsAcceptButton(false).
        /// </summary>
        private IButtonControl _FormerAcceptButton = null;

        #region Commands
        /// <summary>
        /// Command handles created in InitUICommands; OnShowUI links them to ribbon entries and
        /// sets their enabled state.
        /// </summary>
        private ApplicationCommand _CancelCommand;
        private ApplicationCommand _DeleteCommand;
        private ApplicationCommand _EditCommand;
        private ApplicationCommand _NewCommand;
        private ApplicationCommand _RefreshCommand;
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the designer controls, binds the commands, and subscribes to cost center changes;
        /// Dispose removes that subscription again.
        /// </summary>
        public BGManagementView()
        {
            InitializeComponent();
            InitUICommands();

            if (UmService != null)
            {
                UmService.CostCenterSelectionChanged += userService_CostCenterSelectionChanged;
            }
        }
        /// <summary>
        /// A cost center change runs Init, which reloads the page size and empties the grid; _Data
        /// keeps the old result until the next search.
        /// </summary>
        private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            this.Init();
        }
        #endregion

        #region public Methods

        #region Abstract Methods

        /// <summary>
        /// Cost center of the owning BGDocument, passed into the print data; the cast throws if
        /// Document is of another type.
        /// </summary>
        public CostCenterBase CostCenter
        {
            get { return ((BGDocument)this.Document).CostCenter; }
        }
        #endregion

        /// <summary>
        /// Key of this sub view, also used as document name and type in the print descriptor.
        /// </summary>
        public static string DefaultSubViewKey
        {
            get { return @"BGManagementView"; }
        }
        #region internal Methods
        /// <summary>
        /// Builds a fresh DataSet for one page of _Data and binds it. index.Key is a 1-based first
        /// row and index.Value an inclusive last row, so page 2 at 10 rows per page arrives as 11
        /// and 20 and copies _Data[10] to _Data[19]. _Data must be set, and each entry must be a
        /// BG, since the as-cast gives null and the next property read would then throw.
        /// </summary>
        private void FillGrid(KeyValuePair<int, int> index)
        {
            SetWaitCursor(true);
            DataSet ds = new DataSet("List");
            DataTable dt = new DataTable("TableList");
            // Hidden column carrying the BG object itself, so getSelectedEntry and the row
            // colouring can get it back from a grid row.
            dt.Columns.Add("container", typeof(Dorrezo.Evlerio.Beo.PatientManagement.Contacts.BG));
            dt.Columns.Add("ik", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("name1", typeof(string));
            dt.Columns.Add("street", typeof(string));
            dt.Columns.Add("zipcode", typeof(string));
            dt.Columns.Add("city", typeof(string));
            dt.Columns.Add("telephone", typeof(string));
            dt.Columns.Add("fax", typeof(string));

            DataRow dr = null;

            BG item = null;
            for (int i = index.Key-1; i < index.Value; i++)
            {
                // Skips indexes past the end, so a last page of 37 results at 10 per page shows
                // rows 31 to 37 only.
                if (i < _Data.Count)
                {
                    item = _Data[i] as BG;
                    dr = dt.NewRow();
                    dr["container"] = item;
                    dr["ik"] = item.BG_IK;
                    dr["name"] = item.Name;
                    dr["name1"] = item.FirstName;
                    dr["street"] = item.Street;
                    dr["zipcode"] = item.ZipCode;
                    dr["city"] = item.City;
                    dr["telephone"] = item.Telephone;
                    dr["fax"] = item.Fax;
                    dt.Rows.Add(dr);
                }
            }
            ds.Tables.Add(dt);

            if (this.Document!= null)
            {
                // The caption counts all results, not the page, e.g. 37 matches append " (37)"; an
                // empty result leaves the bare caption.
                this.Document.ChildWindow.ChangeSubViewCaption(this.Key,SR.BG_BGManagement +  (_Data.Count > 0 ? " (" + _Data.Count.ToString() + ")" : string.Empty));
            }
            // Binding the new DataSet raises GridInitializeLayout and InitializeRow for the grid.
            ugData.DataSource = ds;

            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                // Making the first row active lets ugData_AfterRowActivate set the edit and delete
                // commands for that row.
                ugData.ActiveRow = ugData.Rows[0];
                foreach (UltraGridRow row in ugData.Rows)
                {
                    BG contact = null;
                    contact = (BG)row.Cells["container"].Value;
                    // Entries not marked as imported are shown in red; these are the only ones
                    // edit and delete act on.
                    if (contact != null && !contact.Imported) row.Appearance.BackColor = System.Drawing.Color.IndianRed;
                }
            }
            SetWaitCursor(false);
        }


        /// <summary>
        /// Returns the BG of the active row when that row is in the root band, otherwise null;
        /// every command, the context menu and the double click go through here.
        /// </summary>
        internal Dorrezo.Evlerio.Beo.PatientManagement.Contacts.BG getSelectedEntry()
        {
            BG Billentry = null;
            UltraGridRow Row = ugData.ActiveRow;

            if (((Row != null) && (Row.Band.Index == 0)))
            {
                Billentry = (BG)Row.Cells["container"].Value;
            }

            return Billentry;
        }

        /// <summary>
        /// Initializes the memebers of the control
        /// </summary>
        internal void Init()
        {
            // The stored count is loaded first so the paging control starts with the user's page
            // size; clearing DataSource leaves the grid empty until the next search.
            LoadPagingMaxRowCount();
            _CountControl.RowCountPerPage = _PagingMaxRowCount;
            ugData.DataSource = null;
        }

        /// <summary>
        /// Binds command names to handlers only; their ribbon buttons are attached later in
        /// OnShowUI.
        /// </summary>
        private void InitUICommands()
        {
            _CancelCommand = UiService.BindCommand("Patient.RootData.Cancel", CloseDocument);
            _DeleteCommand = UiService.BindCommand("CPV.Edit.Delete", EntryDelete);
            _EditCommand = UiService.BindCommand("CPV.Edit.ShowDocument", EntryEdit);
            _NewCommand = UiService.BindCommand("CPV.Edit.New", EntryNew);
            _RefreshCommand = UiService.BindCommand("CPV.Refresh.Refresh", OnRefresh);
        }

        /// <summary>
        /// Initialize the controls in the view. 
        /// </summary>
        public override void InitializeControls()
        {
            // The base setup runs before Init so the paging control is set after the base view is
            // ready.
            base.InitializeControls();
            Init();
        }

        /// <summary>
        /// Loads the data into the vars
        /// </summary>
        internal void LoadData(Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactListRequest r)
        {
            // Replaces _Data with the service result and passes the new total to the paging
            // control; it builds no grid rows itself.
            SetWaitCursor(true);

            // The service instance is disposed after the one call; the result is copied into a new
            // list held in _Data.
            using (IContactService cs = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
            {
                _Data = new List<Contact>(cs.GetContactsBy(r));
            }
            // The total count lets the paging control work out its pages and row ranges.
            SetPagingTotalRowCount(_Data.Count);

            ugData.Focus();
            ugData.Select();
            SetWaitCursor(false);
        }

        /// <summary>
        /// Loads the paging count
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            // Property container for the current user at the path taken from _Key.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
                World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_Key)),
                false);

            if (pc == null)
            {
                // Without a container Init fails with this exception, which reaches
                // InitializeControls or the cost center handler.
                throw new ArgumentNullException("property container");
            }

            // Falls back to 10 rows per page when no value is stored.
            _PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
        }
        /// <summary>
        /// Rebuilds the current page from _Data without asking the contact service again, using the
        /// paging control's current start and end indexes.
        /// </summary>
        internal void RefreshGrid()
        {
            FillGrid(new KeyValuePair<int, int>(_CountControl.PageStartIndex, _CountControl.PageEndIndex));
            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }
        }

        /// <summary>
        /// With true, Enter in the main window triggers the search; the current accept button is
        /// remembered first. With false, the remembered button is restored. OnShowUI passes true
        /// and OnHideUI false.
        /// </summary>
        public void SetStartButtonAsAcceptButton(bool enable)
        {
            if (enable)
            {
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                AppRuntime.MainWindow.AcceptButton = btStart;
                btStart.Focus();
                btStart.Select();
            }
            else
            {
                AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
            }
        }

        /// <summary>
        /// Saves the paging vars 
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            // Writes to the same per-user container that LoadPagingMaxRowCount reads.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
                World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_Key)),
                false);

            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }
            // The value is saved right away, so a changed page size persists without further
            // calls.
            pc.SetInt32(_PagingKey, _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(pc);
        }

        /// <summary>
        /// The total row count has to be enetered here. It is used to calculate how many pages are needed.
        /// </summary>
        /// <param name="totalRowCount">Number of total rows. This is usually the count of the list.</param>
        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            // Both the base view and the paging control receive the total.
            base.SetPagingTotalRowCount(totalRowCount);
            _CountControl.TotalRowCount = totalRowCount;
        }

        /// <summary>
        /// Sets or removes the wait cursor of the view and the control itself.
        /// </summary>
        /// <param name="set">If true, the wait cursor is shown. False to remove it.</param>
        internal void SetWaitCursor(bool set)
        {
            // Sets Cursor and UseWaitCursor together so the wait cursor shows over the view and
            // its child controls.
            if (set)
            {
                this.Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Hands a table of column names and width values to GridHelper.StyleUltraGridLayout.
        /// </summary>
        private void SizeGrid(UltraGridLayout layout)
        {
            SortedList<string, int> columnSizes = new SortedList<string, int>();
            columnSizes.Add("patient", 11);
            columnSizes.Add("birthdate", 8);
            columnSizes.Add("scheinquarter", 8);
            columnSizes.Add("leistungdate", 8);
            columnSizes.Add("leistung", 20);
            columnSizes.Add("careprovider", 10);
            columnSizes.Add("errormessage", 20);

            GridHelper.StyleUltraGridLayout(layout, columnSizes);
        }
        internal void ShowPdfViewer(byte[] data, string title)
        {
            // Null or empty data is ignored and no viewer is opened.
            if (data != null && data.Length > 0) PdfService.ShowPDFInAnyViewer(data, title, false);
        }
        /// <summary>
        /// Describes this list for the print service: current user, PDF service ID, the selected
        /// cost center's ID as both document ID and cost center ID, and the sub view key as name
        /// and type.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            CentralPrintItem PrintDoc = null;
            PrintDoc = new CentralPrintItem();
            PrintDoc.UserID = Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID;
            PrintDoc.ServiceGUID = PdfService.ServiceID.ToString();
            PrintDoc.DocumentID = UmService.GetSelectedCostCenter().ID;
            PrintDoc.DocumentName = DefaultSubViewKey;
            PrintDoc.DocumentType = DefaultSubViewKey.ToString();
            PrintDoc.CostCenterID = UmService.GetSelectedCostCenter().ID;
            PrintDoc.DocumentTypeCaption = SR.BG_BGManagement;
            return PrintDoc;
        }

        /// <summary>
        /// Builds a PDF of all of _Data, not only the visible page, writes it to a temp file and
        /// either previews it or prints it. Returns null when no search has run yet; otherwise
        /// returns the same descriptor with SuccessfulPrinted set. An empty search result still
        /// goes through to the PDF build.
        /// </summary>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }

            long documentId = descriptor.DocumentID;
            BGPrintBGManagement print = new BGPrintBGManagement();
            print.CreatePrintingData(CostCenter, _Data);

            #region iText

            try
            {
                // HINT: Write bytes to pdf and open pdf with adobe or pdfhandling of service                

                byte[] bytes = print.Print();

                // Fixed file name in the temp folder; each call overwrites the previous file.
                string filename = Path.Combine(Path.GetTempPath(), "UVTrägerÜbersicht.pdf");
                File.WriteAllBytes(filename, bytes);

                IPdfHandlingService service = ServiceManager.GetService<IPdfHandlingService>();
                using (var printingService = ServiceManager.GetService<IPrintService>())
                {
                    if (printingService == null)
                    {
                        throw new Exception("print service not found.");
                    }

                    // Default settings from the print service; they are used when neither preview
                    // nor the settings dialog is requested.
                    var result = printingService.CreatePrintSettings(descriptor);
                    if (showPreview)
                    {
                        // The preview path counts as printed once the viewer is called and does
                        // not look at the print settings.
                        service.ShowPDFInAnyViewer(filename, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                        {
                            // The settings dialog result replaces the defaults; printing then
                            // happens only if that result allows it.
                            result = printingService.ShowPrintSettings(descriptor);
                        }

                        if (result.IsPrintingAllowed)
                        {
                            service.Print(filename, result.PrintingSettings.ProfilePrinterSettings, result.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure in building, writing or printing the PDF marks the descriptor as not
                // printed and shows one general error; the exception details are dropped.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }

            #endregion

            return descriptor;
        }
        #endregion

        #region Print-Features

        /// <summary>
        /// Print the BG list
        /// </summary>
        /// <param name="sender">
        /// Sender
        /// </param>
        /// <param name="e">
        /// Event arguments
        /// </param>
        internal void Print(object sender, CommandEventArgs e)
        {
            // Direct print with the print service's default settings, no preview and no dialog.
            IPrintDocumentDescriptor PrintDoc = CreateCentralPrintdocument();

            this.Print(PrintDoc, false, false);
        }

        /// <summary>
        /// Show the print preview of the BG list
        /// </summary>
        /// <param name="sender">
        /// Sender
        /// </param>
        /// <param name="e">
        /// Event arguments
        /// </param>
        internal void PrintPreview(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor PrintDoc = CreateCentralPrintdocument();
            // Only the preview descriptor gets a document version.
            PrintDoc.DocumentVersion = "1.0";
            this.Print(PrintDoc, true, false);
        }

        /// <summary>
        /// Show the print settings and print the BG list
        /// </summary>
        /// <param name="sender">
        /// Sender
        /// </param>
        /// <param name="e">
        /// Event arguments
        /// </param>
        internal void PrintSettings(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor PrintDoc = CreateCentralPrintdocument();

            // Shows the print settings dialog, then prints if the dialog result allows it.
            this.Print(PrintDoc, false, true);

        }

        /// <summary>
        /// Put the BG list into the central print
        /// </summary>
        /// <param name="sender">
        /// Sender
        /// </param>
        /// <param name="e">
        /// Event arguments
        /// </param>
        internal void Print2CentralPrint(object sender, CommandEventArgs e)
        {
            // Queues the PDF of all of _Data in the central print instead of printing it now.
            IPrintDocumentDescriptor PrintDoc = CreateCentralPrintdocument();
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return;
            }
            if (PrintDoc == null) throw new ArgumentNullException("NULL");
            using (var printingService = ServiceManager.GetService<IPrintService>())
            {
                if (printingService == null)
                {
                    throw new Exception("print service not found.");
                }
                byte[] bytes = null;
                // The PDF is built from the full result list, the same way as in Print.
                BGPrintBGManagement print = new BGPrintBGManagement();
                print.CreatePrintingData(CostCenter, _Data);
                try
                {
                    bytes = print.Print();
                    // A null PDF is never queued. Errors from the PDF build or the queue call are
                    // written to the debug output and shown to the user.
                    if (bytes != null) printingService.Put2CentralPrintWithContent(PrintDoc, bytes);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                    MessageDialog.ShowError(SR.PrintError);
                }
            }


        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Starts a BG contact search filtered by the name box; refresh, new, edit and delete call
        /// this too, so they reload with the name currently in the box.
        /// </summary>
        private void btStart_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactListRequest r = new Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactListRequest();
            r.ContactTypes.Add(Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes.BG);
            r.Name = tbName.Text;

            LoadData(r);
        }

        private void CloseDocument(object sender, CommandEventArgs e)
        {
            // Closes the child window that hosts this view's document.
            this.Document.ChildWindow.Close();
        }

        /// <summary>
        /// Wired to both PagingChanged and RowCountPerPageChanged, so a page switch and a page-size
        /// change both end up here.
        /// </summary>
        private void _CountControl_PagingChanged(object sender, Dorrezo.Evlerio.Win.PagingChangedEventArgs e)
        {
            KeyValuePair<int, int> index = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);//Paging Only rows

            // A new page size is stored at once, e.g. switching from 10 to 25 rows writes 25 to
            // the user properties.
            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }

            // A normal range such as 11 to 20 fills the grid. An empty result arrives as 1 to 0
            // and clears the grid and the count in the caption; any other inverted range leaves
            // the grid as it is.
            if (!(index.Value < index.Key))
            {
                FillGrid(index);
            }
            else if (index.Key == 1 && index.Value == 0)
            {
                ugData.DataSource = null;
                if (this.Document != null)
                {
                    this.Document.ChildWindow.ChangeSubViewCaption(this.Key, SR.BG_BGManagement);
                }
            }
        }

        /// <summary>
        /// Deletes the selected entry after a yes answer, and only if it is not imported; imported
        /// or missing entries are ignored without a message.
        /// </summary>
        private void EntryDelete(object sender, CommandEventArgs e)
        {
            BG b = getSelectedEntry();
            if (b != null && !b.Imported)
            {
                if (MessageDialog.YesNo(this, SR.BG_BGManagement_DeleteEntry) == System.Windows.Forms.DialogResult.Yes)
                {
                    using (IContactService cs = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
                    {
                        cs.DeleteContact(b.ContactID);
                        // Runs the search again so the deleted contact disappears from _Data and
                        // the grid.
                        btStart_Click(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the contact editor for a non-imported entry and reloads only when the editor
        /// returns true.
        /// </summary>
        private void EntryEdit(object sender, CommandEventArgs e)
        {
            BG b = getSelectedEntry();
            if (b != null && !b.Imported)
            {
                if(PmService.EditContact(b, Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes.BG))
                {
                    btStart_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Reloads the list only when CreateContact returns a contact.
        /// </summary>
        private void EntryNew(object sender, CommandEventArgs e)
        {
            if (PmService.CreateContact(Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes.BG) != null)
            {
                btStart_Click(null, null);
            }
        }

        /// <summary>
        /// Sets a read-only, row-selecting layout sorted by name and then first name, with fixed
        /// column widths. The footer caption uses _Data: null gives the no-BGs text, a count of 1
        /// the singular text, and 37 gives "37 " plus the plural text. Exceptions are only traced,
        /// so a missing column leaves the layout partly applied.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowUpdate = DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.AutoFitStyle = AutoFitStyle.None;

                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                e.Layout.Bands[0].SummaryFooterCaption = _Data != null ?
                                                            _Data.Count == 1 ? "1 " + SR.BG_BGManagement_BG : _Data.Count.ToString() + " " + SR.BG_BGManagement_BGs :
                                                            SR.BG_BGManagement_NoBGs;
                // Removes any summaries the layout already had.
                e.Layout.Bands[0].Summaries.Clear();

                // Kept hidden but present, since getSelectedEntry reads the BG object from it.
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["container"].Header.Caption = SR.BG_BGManagement_Header_Container;
                e.Layout.Bands[0].Columns["ik"].Header.Caption = SR.BG_BGManagement_Header_IK;
                e.Layout.Bands[0].Columns["name"].Header.Caption = SR.BG_BGManagement_Header_Name;
                e.Layout.Bands[0].Columns["name1"].Header.Caption = SR.BG_BGManagement_Header_Name1;
                e.Layout.Bands[0].Columns["street"].Header.Caption = SR.BG_BGManagement_Header_Street;
                e.Layout.Bands[0].Columns["zipcode"].Header.Caption = SR.BG_BGManagement_Header_Zipcode;
                e.Layout.Bands[0].Columns["city"].Header.Caption = SR.BG_BGManagement_Header_City;
                e.Layout.Bands[0].Columns["telephone"].Header.Caption = SR.BG_BGManagement_Header_Telephone;
                e.Layout.Bands[0].Columns["fax"].Header.Caption = SR.BG_BGManagement_Header_Fax;

                // Equal minimum and maximum width fixes each column's width.
                e.Layout.Bands[0].Columns["ik"].MinWidth = 50;
                e.Layout.Bands[0].Columns["ik"].MaxWidth = 50;
                e.Layout.Bands[0].Columns["ik"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[0].Columns["name"].MinWidth = 200;
                e.Layout.Bands[0].Columns["name"].MaxWidth = 200;
                e.Layout.Bands[0].Columns["name1"].MinWidth = 200;
                e.Layout.Bands[0].Columns["name1"].MaxWidth = 200;
                e.Layout.Bands[0].Columns["street"].MinWidth = 100;
                e.Layout.Bands[0].Columns["street"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["zipcode"].MinWidth = 50;
                e.Layout.Bands[0].Columns["zipcode"].MaxWidth = 50;
                e.Layout.Bands[0].Columns["city"].MinWidth = 100;
                e.Layout.Bands[0].Columns["city"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["telephone"].MinWidth = 100;
                e.Layout.Bands[0].Columns["telephone"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["fax"].MinWidth = 100;
                e.Layout.Bands[0].Columns["fax"].MaxWidth = 100;

                e.Layout.Bands[0].SortedColumns.Clear();
                // The second argument is the descending flag, so both sort columns sort ascending.
                e.Layout.Bands[0].SortedColumns.Add("name", false);
                e.Layout.Bands[0].SortedColumns.Add("name1", false);

                foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
                {
                    c.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    // Disabled cells cannot be edited; whole rows are selected by the click action
                    // set above.
                    c.CellActivation = Activation.Disabled;
                }
                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        private void GridResize(object sender, EventArgs e)
        {
            if (ugData.DisplayLayout != null)
            {
            }
        }

        /// <summary>
        /// Links the ribbon entries to this view's commands and enables them; edit and delete
        /// depend on the active row. Errors here are only traced, and the base call, the title
        /// update and the accept button switch after the catch run in any case.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            try
            {
                UiService.ShowTab("ribbon.main");

                BG b = getSelectedEntry();

                UiService.BindCommand("ribbon.cancel", _CancelCommand.Name);
                _CancelCommand.Enabled = true;

                UiService.BindCommand("ribbon.edit.new", _NewCommand.Name);
                _NewCommand.Enabled = true;

                UiService.BindCommand("ribbon.centralprint.removedocument", _DeleteCommand.Name);
                // Delete is enabled only for a selected entry that is not imported.
                _DeleteCommand.Enabled = b != null && !b.Imported;


                UiService.BindCommand("ribbon.centralprint.showdocument", _EditCommand.Name);
                _EditCommand.Enabled = b != null && !b.Imported;


                UiService.BindCommand("ribbon.print.refresh", _RefreshCommand.Name);
                _RefreshCommand.Enabled = true;

                UiService["CPV.Preview"].Visible = true;
                UiService["CPV.Settings"].Visible = true;
                // This BindCommand overload returns the command, whose Enabled flag is set in the
                // same statement.
                UiService.BindCommand("ribbon.print", "CPV.Print", Print).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", PrintPreview).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", PrintSettings).Enabled = true;

                UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", Print2CentralPrint).Enabled = true;
                // Focus moves to the grid only when a row is active.
                if (this.ugData.ActiveRow != null) this.ugData.Focus();

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(
                    string.Format("OnShowUI (CypherStatisticView): {0}", ex.Message));
            }

            base.OnShowUI(e);
            ((BGDocument)this.Document).ForceUpdateTitle(string.Format("{0}", SR.BG_BGManagement));
            SetStartButtonAsAcceptButton(true);
        }

        /// <summary>
        /// Unlinks and disables each ribbon entry that OnShowUI set up, then restores the former
        /// accept button. Unlike OnShowUI there is no try block, so a missing ribbon entry stops
        /// the steps after it.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            ((UIBase)UiService.GetButton("ribbon.cancel")).LinkedCommand = null;
            UiService.GetButton("ribbon.cancel").Enabled = false;

            ((UIBase)UiService.GetButton("ribbon.edit.new")).LinkedCommand = null;
            UiService.GetButton("ribbon.edit.new").Enabled = false;

            ((UIBase)UiService.GetButton("ribbon.centralprint.removedocument")).LinkedCommand = null;
            UiService.GetButton("ribbon.centralprint.removedocument").Enabled = false;

            ((UIBase)UiService.GetButton("ribbon.centralprint.showdocument")).LinkedCommand = null;
            UiService.GetButton("ribbon.centralprint.showdocument").Enabled = false;

            ((UIBase)UiService.GetMenu("ribbon.print.refresh")).LinkedCommand = null;
            UiService.GetMenu("ribbon.print.refresh").Enabled = false;
            UiService["CPV.Print"].Enabled = false;
            UiService["CPV.Preview"].Enabled = false;
            UiService["CPV.Settings"].Enabled = false;
            UiService["CPV.Preview"].Visible = false;
            UiService["CPV.Settings"].Visible = false;
            UiService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);
            ((BGDocument)this.Document).ForceUpdateTitle(string.Format("{0}", SR.BG_BGManagement));
            SetStartButtonAsAcceptButton(false);
        }

        /// <summary>
        /// Refresh runs the full search again through the contact service rather than only
        /// rebuilding the grid page.
        /// </summary>
        private void OnRefresh(object sender, CommandEventArgs e)
        {
            btStart_Click(null, null);
        }

        /// <summary>
        /// Keeps edit and delete enabled only while the active row holds a non-imported entry.
        /// </summary>
        private void ugData_AfterRowActivate(object sender, EventArgs e)
        {
            BG b = getSelectedEntry();
            _EditCommand.Enabled = b != null && !b.Imported;
            _DeleteCommand.Enabled = b != null && !b.Imported;
        }

        private void ugData_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
        }

        private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Rows being reinitialized are skipped.
            if (e.ReInitialize)
                return;

            // An ArgumentException from the band lookups below is ignored.
            try
            {
                // row initialization for rechnung root band
                if (e.Row.Band == ugData.DisplayLayout.Bands[0])
                {
                    return;
                }

                // row initialization for child band
                if (e.Row.Band == ugData.DisplayLayout.Bands[1])
                {
                    return;
                }

                if(e.Row.Band == ugData.DisplayLayout.Bands[2])
                {
                 
                }
            }
            catch (System.ArgumentException)
            {
            }
        }

        private void ugData_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A left double click opens the editor for a non-imported entry; EntryEdit checks the
        /// entry again itself.
        /// </summary>
        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                BG b = getSelectedEntry();

                if (b != null && !b.Imported)
                    EntryEdit(null, null);
            }
        }

        /// <summary>
        /// A right click selects and activates the row under the pointer, so the context menu's
        /// Opening handler sees that row as the selected entry.
        /// </summary>
        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow uGR = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (uGR != null)
                {
                    uGR.Selected = true;
                    ugData.ActiveRow = uGR;
                }
            }
        }

        /// <summary>
        /// The menu opens only when a row is selected; with no selection the opening is cancelled.
        /// </summary>
        private void cmsContext_Opening(object sender, CancelEventArgs e)
        {
            // in principle, no wrong data should stay in the grid, especially not for a right click
            // but the grid might stay empty when switching between different system defaults 
            BG b = getSelectedEntry();
            if (b != null)
            {
                tsmiPrint.Enabled = false;
                tsmiDelete.Enabled = false;
            }
            else
                e.Cancel = true;
        }
        #endregion

        #region Cleanup

        /// <summary>
        /// Runs once: removes the cost center handler, restores the accept button only while
        /// btStart still holds it, and disposes the designer components. The base Dispose runs in
        /// the finally block even if a cleanup step throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (UmService != null)
                        {
                            UmService.CostCenterSelectionChanged -= userService_CostCenterSelectionChanged;
                        }

                        if (AppRuntime.MainWindow.AcceptButton == btStart) { SetStartButtonAsAcceptButton(false); }



                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }

                // Set after the base call, so a second Dispose call does nothing.
                _Disposed = true;
            }
        }

        #endregion
    }
}
