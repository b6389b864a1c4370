/*
 * Shows one page of external-doctor contact search results in a checkable list view, and lets the
 * user page through them, change the page size, sort, select and print them. The search itself is
 * not run here. The owner fills _Search with the results, page number, page size and row count,
 * then calls FillControl, which copies the first result table into the list and sets the paging
 * buttons and page combo from those numbers. User actions only change _Search.PageNumber,
 * _Search.PageSize or _SortingColumns and then raise PageNumberChanged, PageSizeChanged or
 * PageSortingChanged, so the owner has to rerun the search and call FillControl again. Selection
 * reaches the owner as ContactSelected after a short timer, and checked rows feed a PDF list print
 * and one envelope form per contact.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using System.IO;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Prg.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Foundation;
using System.IO.Compression;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Patient
{
    [ToolboxItem(false)]
    public partial class DoctorListSearchControl : System.Windows.Forms.UserControl
    {
        #region members


        /// <summary>
        /// Floor for every column width, enforced in _lvSearchResult_ColumnWidthChanged. It stays 0
        /// until the owner sets it, and the property ignores negative values.
        /// </summary>
        int _MinimumResultColumnWidth;

        /// <summary>
        /// Set by OnPageSortingChanged and cleared at the end of the next FillSearchResultGrid, so
        /// only the fill that follows a header click restores the previous selection.
        /// </summary>
        bool _IsSorting = false;

        /// <summary>
        /// Contact id parsed from the selected row's Tag; -1 marks no selection.
        /// </summary>
        long _SelectedContactId = -1;

        /// <summary>
        /// Sort string in the form "Key ASC, Key DESC", rebuilt on each header click and read by
        /// the owner through SortingColumns.
        /// </summary>
        string _SortingColumns = "";

        string _DefaultSortingColumns = "Name ASC, FirstName ASC";

        IUserManagementService _UmService;
        private IPatientManagementService _PmService;
        private IScheinManagementService _SmService;
        private IHausarztPlusService _HaService;
        private IFormFactoryService _FormService;

        /// <summary>
        /// Static, so a value set through ContactsModified is shared by every instance of this
        /// control.
        /// </summary>
        static bool _ContactsModified = false;
        /// <summary>
        /// Ordered sort keys edited by header clicks; their order is the order of the keys in
        /// _SortingColumns.
        /// </summary>
        List<PatientSearchSortedColumn> _SortedColumnsList = new List<PatientSearchSortedColumn>();

        /// <summary>
        /// Holds the paging state and the result DataSet. Dispose disposes it, including an
        /// instance assigned through the Search property.
        /// </summary>
        PatientManagement.Library.ContactSearch _Search = new PatientManagement.Library.ContactSearch();

        /// <summary>
        /// Maps a section code to display text and is built in the constructor;
        /// FillSearchResultGrid and GetAddress look codes up here.
        /// </summary>
        Dictionary<string, string> _FachgruppenDictionary = null;
        /// <summary>
        /// Debounces ContactSelected; see _lvSearchResult_SelectedIndexChanged.
        /// </summary>
        Timer _OnContactSelectedTimer = new Timer();

        ToolTip _ToolTip = new ToolTip();
        #endregion members

        #region constructor

        public DoctorListSearchControl()
        {

            // Copied once, so later changes to DefaultSortingColumns never reach SortingColumns;
            // only header clicks rebuild it.
            _SortingColumns = _DefaultSortingColumns;
            InitializeComponent();
            
            // Design-time instances skip everything below, including the service lookups, so the
            // print paths need a runtime instance.
            if (!DesignMode)
            {
                BuildImageList();

                InitColumns();

                _lvSearchResult.SortColumns(1, 2, 3);

                #region initialize SortedColumnsList

                // These two entries describe the default sort string, so a header click without
                // Ctrl replaces them and one with Ctrl adds to them.
                PatientSearchSortedColumn sortedColumn = new PatientSearchSortedColumn();
                sortedColumn.ColumnIndex = 1;
                sortedColumn.ColumnKey = "Name";
                sortedColumn.ColumnSortOrder = SortOrder.Ascending;
                _SortedColumnsList.Add(sortedColumn);

                sortedColumn = new PatientSearchSortedColumn();
                sortedColumn.ColumnIndex = 2;
                sortedColumn.ColumnKey = "FirstName";
                sortedColumn.ColumnSortOrder = SortOrder.Ascending;
                _SortedColumnsList.Add(sortedColumn);

                #endregion initialize SortedColumnsList

                // The page size comes from the shared paging options, which
                // _tbRowsPerPage_KeyPress updates, so a new control starts with the last size
                // entered in any instance.
                _Search.PageSize = SearchPagingOptions.PageSize_DoctorListSearch;

                // Each tick raises ContactSelected once, and only after 100 ms pass without a
                // further selection change.
                _OnContactSelectedTimer.Tick += OnContactSelectedTimerEventProcessor;
                _OnContactSelectedTimer.Interval = 100;

                _ToolTip.SetToolTip(_pbBack, SR.Paging_Back);
                _ToolTip.SetToolTip(_pbForward, SR.Paging_Forward);
                _ToolTip.SetToolTip(_pbStart, SR.Paging_Start);
                _ToolTip.SetToolTip(_pbEnd, SR.Paging_End);
                _ToolTip.SetToolTip(_cbGoToPage, SR.Paging_GoToPage);

                // The list's print reads the selected cost center and the Schein service's ID.
                _UmService = ServiceManager.GetService<IUserManagementService>();
                _SmService = ServiceManager.GetService<IScheinManagementService>();
                // The envelope (popup tool printCover, not licensed) opens its form through the form service.
                _FormService = ServiceManager.GetService<IFormFactoryService>();

                // The patient and HZV services and the specialty lookup are obtained only when the KIM license
                // function is present. Otherwise these fields stay null and no specialty text is
                // shown.
                if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.KimService))
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();
                    // The keys are section codes as stored in the result rows' Section column,
                    // ordered by code.
                    Dictionary<string, string> fachgruppen = ServiceManager.GetService<ILeistungsvergabeService>().GetFachgruppenInfo(FachgruppenOrderColumn.Code);

                    _FachgruppenDictionary = new Dictionary<string, string>();

                    if (fachgruppen != null && fachgruppen.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> dic in fachgruppen)
                        {
                            // A three-character prefix "SP ", "TG " or "FA " is stripped from the
                            // display text, so "FA Text" becomes "Text". The source is a
                            // dictionary, so its keys are unique and Add cannot meet a duplicate.
                            if (dic.Value.StartsWith("SP ") || dic.Value.StartsWith("TG ") || dic.Value.StartsWith("FA "))
                                _FachgruppenDictionary.Add(dic.Key, dic.Value.Substring(3));
                            else
                                _FachgruppenDictionary.Add(dic.Key, dic.Value);
                        }
                    }
                }
            }
        }

      

        #endregion constructor

        #region properties

        /// <summary>
        /// Write-only; it sets the shared static flag for all instances.
        /// </summary>
        internal static bool ContactsModified
        {
            set { _ContactsModified = value; }
        }

        internal int MinimumResultColumnWidth
        {
            get { return _MinimumResultColumnWidth; }
            // A negative value is ignored and the old minimum kept. Columns already shown are only
            // raised to a new minimum the next time their width changes.
            set
            {
                if (value >= 0)
                    _MinimumResultColumnWidth = value;
            }
        }

        internal long SelectedContactId
        {
            get { return _SelectedContactId; }
        }

        internal string SortingColumns
        {
            get { return _SortingColumns; }
        }

        /// <summary>
        /// Setting this after construction changes only this property; _SortingColumns keeps the
        /// value copied in the constructor.
        /// </summary>
        public string DefaultSortingColumns
        {
            get { return _DefaultSortingColumns; }
            set { _DefaultSortingColumns = value; }
        }

        internal PatientManagement.Library.ContactSearch Search
        {
            get { return _Search; }
            set { _Search = value; }
        }

        /// <summary>
        /// True while the list has a selected row. _lvSearchResult_SelectedIndexChanged sets it at
        /// once, without waiting for the timer.
        /// </summary>
        internal bool IsContactSelected { get; private set; }

        #endregion properties

        #region internal methods

        internal ExternalDoctor GetSelectedContact()
        {
            if (IsContactSelected &&
                _SelectedContactId > 0 &&
                _Search != null &&
                _Search.ResultList != null &&
                _Search.ResultList.Tables.Count > 0)
            {
                DataRow contactRow = _Search.ResultList.Tables[0].Rows.Find(_SelectedContactId);
            }

            return null;
        }



        internal void ShowUI(IUIService uiService)
        {
        }

        /// <summary>
        /// Call this after each search. It refreshes the page-size box, the rows, the page combo
        /// and the four paging buttons from _Search, greying Forward and End when PageEndNumber
        /// equals PageMaxNumber, and Start and Back when PageNumber is 1 or lower.
        /// </summary>
        internal void FillControl()
        {
            _tbRowsPerPage.Text = _Search.PageSize.ToString();

            FillSearchResultGrid();

            FillGoToComboBox();

            // Example: with PageEndNumber and PageMaxNumber both 45, Forward and End get grey
            // images and stop reacting to clicks.
            if (_Search.PageMaxNumber == _Search.PageEndNumber)
            {
                _pbEnd.Image = IR.End_Gray_16;
                _pbForward.Image = IR.Forward_Gray_16;
                _pbForward.Enabled = false;
                _pbEnd.Enabled = false;
            }
            else
            {
                _pbEnd.Image = IR.End_16;
                _pbForward.Image = IR.Forward_16;
                _pbForward.Enabled = true;
                _pbEnd.Enabled = true;
            }

            if (_Search.PageNumber <= 1)
            {
                _pbStart.Image = IR.Start_Gray_16;
                _pbBack.Image = IR.Back_Gray_16;
                _pbStart.Enabled = false;
                _pbBack.Enabled = false;
            }
            else
            {
                _pbStart.Image = IR.Start_16;
                _pbBack.Image = IR.Back_16;
                _pbStart.Enabled = true;
                _pbBack.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the "page/pages" items and selects the current page without reporting a page
        /// change.
        /// </summary>
        void FillGoToComboBox()
        {
            _cbGoToPage.Items.Clear();

            int pageCount = 1;

            if (_Search.PageSize > 0)
            {
                // The page count is the row count divided by the page size, rounded up, and at
                // least 1. PageMaxNumber 45 with PageSize 20 gives 3 items: "1/3", "2/3" and
                // "3/3". With PageSize 0 or less a single "1/1" item is shown.
                pageCount = (int)Decimal.Ceiling((decimal)_Search.PageMaxNumber / (decimal)_Search.PageSize);

                if (pageCount < 1)
                {
                    pageCount = 1;
                }
            }

            string comboBoxText = "";
            for (int i = 1; i <= pageCount; i++)
            {
                comboBoxText = "";
                comboBoxText = i.ToString() + "/" + pageCount.ToString();
                _cbGoToPage.Items.Add(comboBoxText);
            }
            // Unhooked while the selection is set in code, so refilling the combo does not itself
            // raise PageNumberChanged.
            _cbGoToPage.SelectedIndexChanged -= _cbGoToPage_SelectedIndexChanged;
            int nextSelectedIndex = (int)_Search.PageNumber - 1;
            // A page beyond the last is clamped to the last page, for example page 5 when only 3
            // pages remain after the page size grew. PageNumberChanged is then raised so the owner
            // reloads that page.
            if (nextSelectedIndex >= _cbGoToPage.Items.Count)
            {
                nextSelectedIndex = _cbGoToPage.Items.Count - 1;
                _Search.PageNumber = nextSelectedIndex + 1;
                this.OnPageNumberChanged(EventArgs.Empty);
            }
            // A PageNumber of 0 or below, such as the -1 stored by the End button, leaves the
            // combo without a selection.
            if (nextSelectedIndex < 0) nextSelectedIndex = -1;

            _cbGoToPage.SelectedIndex = nextSelectedIndex;

            _cbGoToPage.SelectedIndexChanged += _cbGoToPage_SelectedIndexChanged;
        }

        /// <summary>
        /// Item i (zero-based) requests page i + 1.
        /// </summary>
        void _cbGoToPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Search.PageNumber = _cbGoToPage.SelectedIndex + 1;
            this.OnPageNumberChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Enter in the combo treats its text as a page number: "2" selects the second item, which
        /// raises PageNumberChanged through the hooked handler.
        /// </summary>
        void _cbGoToComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {

                try
                {
                    // Text that is not a plain integer, such as an item's own "2/3", throws
                    // FormatException, and a number outside the item range throws
                    // ArgumentOutOfRangeException; both are ignored.
                    _cbGoToPage.SelectedIndex = Convert.ToInt32(_cbGoToPage.Text) - 1;

                }
                catch (FormatException)
                {
                    // do nothing
                }
                catch (ArgumentOutOfRangeException)
                {
                    // do nothing
                }
                finally
                {
                    // Always rebuilt afterwards, so the text returns to a proper "page/pages" item
                    // whatever was typed.
                    this.FillGoToComboBox();
                }
            }
        }

        /// <summary>
        /// Removes only the rows; _Search, the paging controls and _SelectedContactId keep their
        /// values.
        /// </summary>
        internal void ClearControl()
        {
            _lvSearchResult.BeginUpdate();
            _lvSearchResult.Items.Clear();
            _lvSearchResult.EndUpdate();
        }

        /// <summary>
        /// Builds the print table from the rows the user checked, not from _Search, using the
        /// list's column positions: 1 specialty, 2 name, 3 first name, 4 street, 5 ZIP, 6 city, 7
        /// to 9 phones and fax. It returns null for an empty list and a table without rows when
        /// nothing is checked; Print treats both as no data.
        /// </summary>
        private DataTable FetchDoctorList()
        {
            if (_lvSearchResult.Items.Count == 0)
            {
                return null;
            }

            var list = new DataTable("DoctorList");
            list.Columns.Add(new DataColumn("Section"));
            list.Columns.Add(new DataColumn("Name"));
            list.Columns.Add(new DataColumn("Street"));
            list.Columns.Add(new DataColumn("City"));
            list.Columns.Add(new DataColumn("Telephone"));
            list.Columns.Add(new DataColumn("Telephone2"));
            list.Columns.Add(new DataColumn("Fax"));

            foreach (ListViewItem item in _lvSearchResult.Items)
            {
                if (item.Checked)
                {
                    var row = list.NewRow();

                    row["Section"] = item.SubItems[1].Text;
                    // Column 2 already carries the title, so name N, title T and first name F
                    // print as "N, T, F", and as "N, T" without a first name.
                    row["Name"] = item.SubItems[2].Text + (item.SubItems[3].Text.Length > 0 ? ", " + item.SubItems[3].Text : string.Empty);
                    row["Street"] = item.SubItems[4].Text;
                    // ZIP and city are joined into one column, e.g. "Z C".
                    row["City"] = item.SubItems[5].Text + " " + item.SubItems[6].Text;
                    row["Telephone"] = item.SubItems[7].Text;
                    row["Telephone2"] = item.SubItems[8].Text;
                    row["Fax"] = item.SubItems[9].Text;
               
                    list.Rows.Add(row);
                }
            }

            return list;
        }

        /// <summary>
        /// Prints straight away with the settings the print service creates, with no preview and no
        /// settings dialog.
        /// </summary>
        internal void PrintList()
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            Print(descriptor, false, false);
        }

        /// <summary>
        /// Druck als Vorschau
        /// </summary>
        internal void PreviewPrintList()
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            descriptor.DocumentVersion = "1.0";
            Print(descriptor, true, false);
        }

        /// <summary>
        /// Druckdatensatz anlegen
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            // DocumentID and CostCenterID both get the selected cost center's ID, and Print passes
            // DocumentID on.
            CentralPrintItem document = null;

            document = new CentralPrintItem();
            document.UserID = World.Instance.CurrentUser.ID;
            document.ServiceGUID = _SmService.ServiceID.ToString();
            document.DocumentID = _UmService.GetSelectedCostCenter().ID;
            document.DocumentName = nameof(DoctorListSearchControl);
            document.DocumentType = nameof(DoctorListSearchControl);
            document.CostCenterID = _UmService.GetSelectedCostCenter().ID;
            document.DocumentTypeCaption = Printing.SR.DoctorListPrint_Title;

            return document;
        }

        /// <summary>
        /// Renders the checked rows to PDF bytes and writes them to a fixed file name in the temp
        /// folder. It then either opens the file in a viewer (showPreview) or sends it to the
        /// printer with settings from the print service, which the user may edit first
        /// (showSettings). It returns null only when there is nothing to print; on any failure it
        /// shows PrintError and returns the descriptor with SuccessfulPrinted false.
        /// </summary>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            DataTable list = FetchDoctorList();

            if (list != null && list.Rows.Count > 0)
            {
                var reportId = descriptor.DocumentID;
                var print = new Printing.PrintExternalDoctorList();
                print.CreatePrintingData(_UmService.GetSelectedCostCenter(), list);

                try
                {
                    byte[] report = print.Print();
                    // The file name is the localized list title plus ".pdf", so each print
                    // overwrites the previous file.
                    string dataFileName = Path.Combine(Path.GetTempPath(), Printing.SR.DoctorListPrint_Title + ".pdf");

                    File.WriteAllBytes(dataFileName, report);

                    IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();

                    using (IPrintService service = ServiceManager.GetService<IPrintService>())
                    {
                        if (service == null)
                        {
                            // Caught by the handler below, so a missing print service surfaces as
                            // the general print error message.
                            throw new Exception("print service not found.");
                        }

                        // Created in both branches, but preview ignores it and marks the
                        // descriptor printed as soon as the viewer is asked to open the file.
                        var printingSetting = service.CreatePrintSettings(descriptor);

                        if (showPreview)
                        {
                            pdfService.ShowPDFInAnyViewer(dataFileName, true);
                            descriptor.SuccessfulPrinted = true;
                        }
                        else
                        {
                            if (showSettings)
                            {
                                // The settings the user chooses replace the created ones, and
                                // IsPrintingAllowed then decides whether anything reaches the
                                // printer.
                                printingSetting = service.ShowPrintSettings(descriptor);
                            }
                            // When printing is not allowed, SuccessfulPrinted is left as it was
                            // and no message is shown.
                            if (printingSetting.IsPrintingAllowed)
                            {
                                pdfService.Print(dataFileName, printingSetting.PrintingSettings.ProfilePrinterSettings, printingSetting.PrintingSettings.ProfilePageSettings);
                                descriptor.SuccessfulPrinted = true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    descriptor.SuccessfulPrinted = false;
                    MessageDialog.ShowError(Printing.SR.PrintError);
                }
            } 
            else
            {
                MessageDialog.ShowError(Printing.SR.Print_NoData);
                return null;
            }

            return descriptor;
        }
        #endregion internal methods

        #region Fill search results

        /// <summary>
        /// Replaces the list rows with the first table of _Search.ResultList, one row per DataRow,
        /// in the 13 designer column positions from ContactId to BSNR. If nothing else is selected
        /// afterwards it selects the first row, which reaches the owner as ContactSelected through
        /// the timer.
        /// </summary>
        private void FillSearchResultGrid()
        {

            try
            {
                _lvSearchResult.BeginUpdate();

                _lvSearchResult.Items.Clear();

                // An empty result raises ContactSelected at once with id -1, without the timer.
                // The finally block below still runs before the return.
                if (_Search.ResultList == null || _Search.ResultList.Tables.Count == 0 || _Search.ResultList.Tables[0].Rows.Count == 0)
                {
                    _SelectedContactId = -1;
                    this.OnContactSelected(EventArgs.Empty);
                    return;
                }

                if (_Search.ResultList.Tables.Count > 0)
                {

                    foreach (DataRow drow in _Search.ResultList.Tables[0].Rows)
                    {
                        string[] itemArray = new string[13];
                        string sID = drow["ContactId"].ToString();
                        itemArray[0] = sID.ToString();

                        string specialty = string.Empty;

                        // The section code is shown as specialty text only when the dictionary
                        // exists and contains the code; otherwise the column stays empty.
                        if (_FachgruppenDictionary != null && _FachgruppenDictionary.Count > 0)
                            if (_FachgruppenDictionary.ContainsKey(drow["Section"].ToString()))
                            {
                                specialty = _FachgruppenDictionary[drow["Section"].ToString()];
                            };

                        itemArray[1] = specialty;
                        // The title follows the surname: name N with title T shows "N, T", and
                        // without a title just "N". Trim removes spaces around the combined value.
                        itemArray[2] = (drow["Name"].ToString() + (!string.IsNullOrEmpty(drow["Title"].ToString()) ? ", " + drow["Title"].ToString() : string.Empty)).Trim();
                        itemArray[3] = drow["FirstName"].ToString();
                        itemArray[4] = drow["Street"].ToString();
                        itemArray[5] = drow["ZipCode"].ToString();
                        itemArray[6] = drow["City"].ToString();
                        itemArray[7] = drow["Telephone"].ToString();
                        itemArray[8] = drow["Telephone2"].ToString();
                        itemArray[9] = drow["Fax"].ToString();
                        itemArray[10] = drow["KIM"].ToString();
                        itemArray[11] = drow["LANR"].ToString();
                        itemArray[12] = drow["BSNR"].ToString();

                        var item = new ListViewItem(itemArray);
                        
                        // The id string is kept in Tag; selection parses it with the invariant
                        // culture, and the envelope print with long.Parse.
                        item.Tag = sID;

                        // After a re-sort the previously selected contact is selected again if it
                        // is on this page; in any other fill no row is preselected here.
                        if (_IsSorting)
                        {
                            if (_SelectedContactId > 0 && (string)item.Tag == _SelectedContactId.ToString())
                            {
                                item.Selected = true;
                            }
                        }

                        _lvSearchResult.Items.Add(item);
                    }

                    _IsSorting = false;
                }
            }
            catch (Exception ex)
            {
                // Any error while reading the rows, such as a missing column, is rethrown with the
                // search-failed message and the original as inner exception.
                throw new ApplicationException(SR.PatientSearch_SearchFailed, ex);
            }
            finally
            {
                // This runs even when filling fails, so the list view is never left inside
                // BeginUpdate. The columns are sized after it: inside it Mono's list reports the
                // pending auto-size width (-2) to ColumnWidthChanged, whose minimum made it 0.
                _lvSearchResult.EndUpdate();
                _lvSearchResult.AutoSizeAllColumns();
            }

            // Selecting the first row raises SelectedIndexChanged, which stores its id and starts
            // the selection timer.
            if (_lvSearchResult.SelectedItems.Count == 0 && _lvSearchResult.Items.Count > 0)
            {
                _lvSearchResult.Items[0].Selected = true;
            }
            else if (_lvSearchResult.Items.Count == 0)
            {
                _SelectedContactId = -1;
            }
        }

        /// <summary>
        /// The result list's columns all compare as text.
        /// </summary>
        void InitColumns()
        {
            // The array is sized from the designer's column count, so a column added there
            // automatically gets a type here.
            ListViewCompareType[] types = new ListViewCompareType[_lvSearchResult.Columns.Count];
            for (int i = 0; i < types.Length; i++)
                types[i] = ListViewCompareType.String;
            _lvSearchResult.InitColumns(types);
        }

        void BuildImageList()
        {
        }


        int GetPriorityImageIndex(DataRow drow)
        {
  
            return -1;
        } 
        #endregion Fill search results


        #region paging


        /// <summary>
        /// Keeps the list above the navigation strip: the list height is the control height minus
        /// the navigation panel's height.
        /// </summary>
        private void DoctorListSearchControl_Resize(object sender, EventArgs e)
        {
            _lvSearchResult.Height = Height - _pNavigation.Height;
        }

        /// <summary>
        /// Stores -1 as the page number and leaves it to the owner's search to resolve; this
        /// control does not compute the last page itself.
        /// </summary>
        private void _pbEnd_MouseClick(object sender, MouseEventArgs e)
        {
            _Search.PageNumber = -1;
            this.OnPageNumberChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Moves on only if the next page's first row exists. With PageSize 20, page 3 and 45 rows,
        /// page 4 would start at row 61, which is above 45, so the number is set back to 3 and no
        /// event is raised.
        /// </summary>
        private void _pbForward_MouseClick(object sender, MouseEventArgs e)
        {
            _Search.PageNumber = _Search.PageNumber + 1;

            if ((_Search.PageSize * (_Search.PageNumber - 1) + 1) > _Search.PageMaxNumber)
            {
                _Search.PageNumber = _Search.PageNumber - 1;
            }
            else
                this.OnPageNumberChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Page 1 stays page 1 because 0 is clamped back, and PageNumberChanged is raised in every
        /// case, even when the page did not change.
        /// </summary>
        private void _pbBack_MouseClick(object sender, MouseEventArgs e)
        {
            _Search.PageNumber = _Search.PageNumber - 1;

            if (_Search.PageNumber <= 0)
                _Search.PageNumber = 1;

            this.OnPageNumberChanged(EventArgs.Empty);
        }

        private void _pbStart_MouseClick(object sender, MouseEventArgs e)
        {
            _Search.PageNumber = 1;
            this.OnPageNumberChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Enter commits the typed page size. A positive integer is stored in the shared paging
        /// options and in _Search and raises PageSizeChanged. Zero, negatives and non-numbers put
        /// the current size back in the box and raise nothing.
        /// </summary>
        private void _tbRowsPerPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                //check entered value

                try
                {
                    int rowsPerPage = Convert.ToInt32(_tbRowsPerPage.Text);

                    if (rowsPerPage <= 0)
                    {
                        _tbRowsPerPage.Text = _Search.PageSize.ToString();
                        return;
                    }
                    // Stored in the shared options first, so later instances also start with this
                    // size.
                    SearchPagingOptions.PageSize_DoctorListSearch = rowsPerPage;
                    _Search.PageSize = rowsPerPage;
                    this.OnPageSizeChanged(EventArgs.Empty);
                }
                catch (FormatException)
                {
                    _tbRowsPerPage.Text = _Search.PageSize.ToString();
                    return;
                }
                catch (OverflowException)
                {
                    // Input too large for an int restores the previous page size in the text box.
                    _tbRowsPerPage.Text = _Search.PageSize.ToString();
                    return;
                }
            }
        }
        #endregion paging

        #region _lvSearchResult event processors

        /// <summary>
        /// Each selection change restarts the 100 ms timer, so moving through rows with the arrow
        /// keys raises ContactSelected once, after the user stops. IsContactSelected and
        /// _SelectedContactId are updated at once, and losing the selection keeps the old id.
        /// </summary>
        private void _lvSearchResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lvSearchResult.SelectedItems.Count > 0)
            {
                _OnContactSelectedTimer.Stop();
                _SelectedContactId = Convert.ToInt64(_lvSearchResult.SelectedItems[0].Tag, CultureInfo.InvariantCulture);
                _OnContactSelectedTimer.Start();
                IsContactSelected = true;
            }
            else
            {
                IsContactSelected = false;
            }
        }

        /// <summary>
        /// Stops the timer before raising, so the event fires once per timer start.
        /// </summary>
        private void OnContactSelectedTimerEventProcessor(Object MyObject, EventArgs MyEventArgs)
        {
            _OnContactSelectedTimer.Stop();
            this.OnContactSelected(EventArgs.Empty);
        }

        /// <summary>
        /// Raises a column back to MinimumResultColumnWidth whenever it shrinks below it.
        /// </summary>
        private void _lvSearchResult_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (_lvSearchResult.Columns[e.ColumnIndex].Width < _MinimumResultColumnWidth)
                _lvSearchResult.Columns[e.ColumnIndex].Width = _MinimumResultColumnWidth;
        }

        private void _lvSearchResult_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
        }

        /// <summary>
        /// Only the left button counts; the owner gets ContactDoubleClick without arguments and
        /// reads the selection itself.
        /// </summary>
        private void _lvSearchResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.OnContactDoubleClick(EventArgs.Empty);
            }

        }

        /// <summary>
        /// Enter acts like a double-click, and Handled keeps the list view from processing the key
        /// any further.
        /// </summary>
        private void _lvSearchResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                this.OnContactDoubleClick(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Updates the sort keys, rebuilds _SortingColumns and then asks the owner to re-sort.
        /// Clicking a listed column toggles it between ASC and DESC; without Ctrl the list becomes
        /// that column alone, with Ctrl the other columns stay. An unlisted column is added as ASC,
        /// alone without Ctrl or after the others with it.
        /// </summary>
        private void _lvSearchResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            bool columnFound = false;

            foreach (PatientSearchSortedColumn sortedColumn in _SortedColumnsList)
            {
                if (sortedColumn.ColumnIndex == e.Column)
                {
                    columnFound = true;
                    if (sortedColumn.ColumnSortOrder == SortOrder.Ascending)
                        sortedColumn.ColumnSortOrder = SortOrder.Descending;
                    else
                        sortedColumn.ColumnSortOrder = SortOrder.Ascending;

                    // Only Ctrl on its own counts; Ctrl together with Shift or Alt acts like a
                    // plain click.
                    if (ModifierKeys != Keys.Control)
                    {
                        _SortedColumnsList = new List<PatientSearchSortedColumn>();
                        _SortedColumnsList.Add(sortedColumn);
                    }
                    break;
                }
            }

            if (!columnFound)
            {
                //clear List
                if (ModifierKeys != Keys.Control)
                {
                    _SortedColumnsList = new List<PatientSearchSortedColumn>();
                }
                //add new sort object to list
                PatientSearchSortedColumn sortedColumn = new PatientSearchSortedColumn();
                sortedColumn.ColumnIndex = e.Column;
                // The sort key is the header's Tag text, so it must name a field the owner's
                // search can sort by.
                sortedColumn.ColumnKey = _lvSearchResult.Columns[e.Column].Tag.ToString();
                sortedColumn.ColumnSortOrder = SortOrder.Ascending;
                _SortedColumnsList.Add(sortedColumn);
            }

            // Example: key Name ASC followed by a Ctrl-click on a new column tagged City gives
            // "Name ASC, City ASC".
            _SortingColumns = string.Empty;
            bool firstColumn = true;
            foreach (PatientSearchSortedColumn sortedColumn in _SortedColumnsList)
            {
                if (firstColumn)
                {
                    firstColumn = false;
                    _SortingColumns += sortedColumn.ColumnKey;
                }
                else
                {
                    _SortingColumns = _SortingColumns + ", " + sortedColumn.ColumnKey;
                }

                if (sortedColumn.ColumnSortOrder == SortOrder.Ascending)
                    _SortingColumns += " ASC";
                else
                    _SortingColumns += " DESC";
            }

            this.OnPageSortingChanged(EventArgs.Empty);

        }
        #endregion _lvSearchResult event processors

        #region events

        /// <summary>
        /// Each public event wraps a private backing event, so Dispose can drop all subscribers by
        /// setting the backing fields to null.
        /// </summary>
        private event EventHandler _ContactSelected;

        public event EventHandler ContactSelected
        {
            add { _ContactSelected += value; }
            remove { _ContactSelected -= value; }
        }

        protected virtual void OnContactSelected(EventArgs eventArgs)
        {
            if (_ContactSelected != null)
                _ContactSelected(this, eventArgs);
        }


        private event EventHandler _ContactDoubleClick;

        public event EventHandler ContactDoubleClick
        {
            add { _ContactDoubleClick += value; }
            remove { _ContactDoubleClick -= value; }
        }

        protected virtual void OnContactDoubleClick(EventArgs e)
        {
            if (_ContactDoubleClick != null)
                _ContactDoubleClick(this, e);
        }


        private event EventHandler _PageNumberChanged;

        public event EventHandler PageNumberChanged
        {
            add { _PageNumberChanged += value; }
            remove { _PageNumberChanged -= value; }
        }

        protected virtual void OnPageNumberChanged(EventArgs e)
        {
            if (_PageNumberChanged != null)
                _PageNumberChanged(this, e);
        }


        private event EventHandler _PageSizeChanged;

        public event EventHandler PageSizeChanged
        {
            add { _PageSizeChanged += value; }
            remove { _PageSizeChanged -= value; }
        }

        protected virtual void OnPageSizeChanged(EventArgs e)
        {
            if (_PageSizeChanged != null)
                _PageSizeChanged(this, e);
        }


        private event EventHandler _PageSortingChanged;

        public event EventHandler PageSortingChanged
        {
            add { _PageSortingChanged += value; }
            remove { _PageSortingChanged -= value; }
        }

        /// <summary>
        /// Sets _IsSorting before notifying, so the fill the owner runs in response selects the
        /// current contact again.
        /// </summary>
        protected virtual void OnPageSortingChanged(EventArgs e)
        {
            _IsSorting = true;

            if (_PageSortingChanged != null)
            {
                _PageSortingChanged(this, e);
            }
        }


        private event EventHandler _ContactsHasChanged;

        public event EventHandler ContactsHasChanged
        {
            add { _ContactsHasChanged += value; }
            remove { _ContactsHasChanged -= value; }
        }

        protected virtual void OnContactsHasChanged(EventArgs e)
        {
            if (_ContactsHasChanged != null)
                _ContactsHasChanged(this, e);
        }
        #endregion events

        /// <summary>
        /// A right-click opens the envelope popup at the list, but only when the popup has tools;
        /// the designer gives it the printCover button.
        /// </summary>
        private void _lvSearchResult_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && _lvSearchResult.SelectedItems != null)
            {
                PopupMenuTool popupPrintCover = (PopupMenuTool)this.ultraToolbarsManager1.Tools["popupPrintCover"];
                if (popupPrintCover.Tools.Count > 0)
                    ultraToolbarsManager1.ShowPopup("popupPrintCover", _lvSearchResult);
            }
        }

        /// <summary>
        /// printCover opens one envelope form per checked row. If no row is checked it falls back
        /// to the single selected row, and otherwise does nothing. Failures are rethrown with the
        /// search-failed message.
        /// </summary>
        private void UltraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool != null)
            {
                try
                {
                    switch (e.Tool.Key)
                    {
                        case "printCover":

                            bool isChecked = false;

                            foreach (ListViewItem item in _lvSearchResult.Items)
                            {
                                if (item.Checked)
                                {
                                    long contractId = long.Parse(item.Tag.ToString());
                                    ShowForm(contractId);
                                    isChecked = true;
                                }
                            }

                            if (!isChecked && _lvSearchResult.SelectedItems.Count == 1)
                            {
                                long contractId = long.Parse(_lvSearchResult.SelectedItems[0].Tag.ToString());
                                ShowForm(contractId);
                            }
                            break;

                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    throw new ApplicationException(SR.PatientSearch_SearchFailed, ex);
                }
            }
        }

        /// <summary>
        /// Opens an envelope form from a fixed template id, resolved as valid at a fixed date. The
        /// form gets "txtAdresse" prefilled from GetAddress, is bound to the selected cost center,
        /// is shown as a sub view and is kept from saving.
        /// </summary>
        private void ShowForm(long contactId)
        {
            string templateId = "CO_DE_Kuvert_DL_SonstigeAdresse";
            DateTime validationDate = new DateTime(2013, 04, 01);

            DataContext context = new DataContext();            
            context.SetData("txtAdresse", GetAddress(contactId));
                                                                
            var call = From.TemplateIdentifiedBy(templateId, validationDate)
                .WithBinding<Security.CostCenterBase>(this._UmService.GetSelectedCostCenter())
                .WithPrefilledData(context)
                .DisplayedAsSubView()
                .PreventFromSave();

            var form = _FormService.CreateForm(call);

            form.ShowView();
        }

        /// <summary>
        /// Finds the contact in the current result page by a linear scan and returns an empty
        /// string when it is not there. A non-empty LetterAddress is used as is; otherwise the
        /// address is built line by line.
        /// </summary>
        private string GetAddress(long contactId)
        {
            var address = string.Empty;
            DataRow drow = null;
            // Equals compares the boxed cell with a boxed long, so only an Int64 ContactId column
            // can match.
            foreach (DataRow row in _Search.ResultList.Tables[0].Rows)
                if (row["ContactId"].Equals(contactId))
                {
                    drow = row;
                    break;
                }

            if (drow != null)
            {
                string specialty = string.Empty;

                if (_FachgruppenDictionary != null && _FachgruppenDictionary.Count > 0)
                    if (_FachgruppenDictionary.ContainsKey(drow["Section"].ToString()))
                    {
                        specialty = _FachgruppenDictionary[drow["Section"].ToString()];
                    };

                if (!string.IsNullOrEmpty(drow["LetterAddress"].ToString()))
                { 
                    address = drow["LetterAddress"].ToString();
                }
                else
                { 
                    // Example without LetterAddress: specialty S, no title, first name F, name N,
                    // street St, ZIP Z and city C give the four lines "S", "F N", "St" and "Z C".
                    // Without a specialty the first line is left out.
                    address += specialty;
                    if (address.Length > 0) address += Environment.NewLine;
                    address += (!string.IsNullOrEmpty(drow["Title"].ToString()) ? drow["Title"].ToString() + " " : string.Empty) + drow["FirstName"].ToString() + " " + drow["Name"].ToString();
                    if (address.Length > 0) address += Environment.NewLine;
                    address += drow["Street"].ToString();
                    if (address.Length > 0) address += Environment.NewLine;
                    address += drow["ZipCode"].ToString() + " " + drow["City"].ToString();
                }                
            }

            return address;
        }

        /// <summary>
        /// Component.Dispose() calls the virtual Dispose(true), so this runs the override below.
        /// </summary>
        internal void DisposeAll()
        {
            base.Dispose();
        }

        /// <summary>
        /// Unhooks every handler and clears every event's subscribers, then disposes the list view,
        /// timer, search and tooltip and drops the service references. The designer's components
        /// are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            _cbGoToPage.SelectedIndexChanged -= _cbGoToPage_SelectedIndexChanged;
            this._ContactSelected = null;
            this._ContactDoubleClick = null;
            this._PageNumberChanged = null;            
            this._PageSizeChanged = null;
            this._PageSortingChanged = null;
            this._ContactsHasChanged = null;

            this.Resize -= DoctorListSearchControl_Resize;
            _pbEnd.MouseClick -= _pbEnd_MouseClick;
            _pbForward.MouseClick -= _pbForward_MouseClick;
            _tbRowsPerPage.KeyPress -= _tbRowsPerPage_KeyPress;
            _pbBack.MouseClick -= _pbBack_MouseClick;
            _pbStart.MouseClick -= _pbStart_MouseClick;
            _cbGoToPage.SelectedIndexChanged -= _cbGoToPage_SelectedIndexChanged;
            _cbGoToPage.KeyPress -= this._cbGoToComboBox_KeyPress;

            if (_lvSearchResult != null)
            {
                this._lvSearchResult.ColumnClick -= _lvSearchResult_ColumnClick;
                this._lvSearchResult.ColumnWidthChanged -= _lvSearchResult_ColumnWidthChanged;
                this._lvSearchResult.ColumnWidthChanging -= _lvSearchResult_ColumnWidthChanging;
                this._lvSearchResult.SelectedIndexChanged -= _lvSearchResult_SelectedIndexChanged;
                this._lvSearchResult.KeyPress -= _lvSearchResult_KeyPress;
                this._lvSearchResult.MouseDoubleClick -= _lvSearchResult_MouseDoubleClick;
                _lvSearchResult.Dispose();
                _lvSearchResult = null;
            }

            if (_SortedColumnsList != null)
            {
                _SortedColumnsList.Clear();
                _SortedColumnsList = null;
            }

            if (_OnContactSelectedTimer != null)
            {
                _OnContactSelectedTimer.Tick -= this.OnContactSelectedTimerEventProcessor;
                _OnContactSelectedTimer.Dispose();
                _OnContactSelectedTimer = null;
            }

            if (_Search != null)
            {
                _Search.Dispose();
                _Search = null;
            }

            _LayoutPanel = null;
            _pNavigation = null;

            _pNavigationRight = null;

            _ToolTip.Dispose();
            _ToolTip = null;
         
            _UmService = null;
            _PmService = null;
            _SmService = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
