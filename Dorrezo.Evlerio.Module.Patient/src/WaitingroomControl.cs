/*
 * Lists waiting-room entries in a paged, sortable Windows Forms list view and lets the user
 * select, remove, move, edit, reprioritize and print them. The owner supplies a PatientSearch,
 * holding the result DataSet and the paging state, and the WaitingRooms array, then calls
 * FillControl, which turns each result row into a 19-column item. Selection, paging, sorting,
 * calendar and list changes are reported through events such as PatientSelected,
 * PageNumberChanged, PageSortingChanged and PatientsHasChanged; the control does not query results
 * itself. Sort order and hidden columns are stored per user and workstation through the property
 * service and restored at construction and in ShowUI. Actions on an entry work from
 * _SelectedWaitingRoomEntry, rebuilt from the selected row's hidden columns, and call the
 * waiting-room service directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using System.Globalization;
using UW = Infragistics.Win.UltraWinToolbars;
using System.ComponentModel;
using System.IO;

namespace Dorrezo.Evlerio.Module.Patient
{
    using IWaitingRoomService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IWaitingRoomService;
    #region WaitingroomControl
    [ToolboxItem(false)]
    public partial class WaitingroomControl : UserControl
    {
        #region constructors

        /// <summary>
        /// Setup runs only outside the designer: image list, column comparers, saved sort order,
        /// paging, tooltips, then the client services. The saved order is a string of entries
        /// joined by '|', each 'index#key#direction' with direction 1 for ascending. For example
        /// '6#m.WaitingRoomName#1|14#k.Time#0' yields two sorted columns and SortingColumns
        /// 'm.WaitingRoomName ASC, k.Time DESC'. Without a saved value the list sorts by room name
        /// (6), then check-in time (14), both ascending.
        /// </summary>
        public WaitingroomControl()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                // _ilPriority becomes the SmallImageList, so the ImageIndex values set in
                // FillSearchResultGrid refer to the keys registered here.
                BuildImageList();
                _lvSearchResult.SmallImageList = _ilPriority;
                InitColumns();

                //Sortieren der Spalten aus den Properties laden
                string sWaitingProperties = string.Empty;
                // Sort order and hidden columns live in a property container scoped to the current
                // user and this workstation's name. ColumnClick, BuildUltraContextMenu and
                // btSub_ToolChecked use the same path.
                Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
                    World.Instance.CurrentUser.ID,
                    UncPathHelper.BuildDbsUncPath("/WaitingroomControl/ComputerName/" + AppRuntime.GetWorkStationName() + "/"));
                sWaitingProperties = pc.GetString(SR.WaitingRoomControl_SortOrder, string.Empty);
                if (!string.IsNullOrEmpty(sWaitingProperties))
                {
                    string[] sWaitingColumnsList = sWaitingProperties.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    bool ParameterFirst = true;
                    for (int i = 0; i < sWaitingColumnsList.Length; i++)
                    {
                        // Entries that do not split into exactly three parts are skipped. A
                        // non-numeric index makes int.Parse throw out of the constructor.
                        string[] sWaitingColumns = sWaitingColumnsList[i].Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                        if (sWaitingColumns.Length == 3)
                        {
                            Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn newSort = new Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn();
                            newSort.ColumnIndex = int.Parse(sWaitingColumns[0]);
                            newSort.ColumnKey = sWaitingColumns[1];
                            // Only '1' means ascending; any other direction text is read as
                            // descending.
                            if (sWaitingColumns[2] == "1")
                                newSort.ColumnSortOrder = SortOrder.Ascending;
                            else
                                newSort.ColumnSortOrder = SortOrder.Descending;
                            _SortedColumnsList.Add(newSort);
                            // The third argument is false only for the first applied column. The
                            // fourth is true only for the last entry of the split string, judged
                            // by position even if later entries were skipped.
                            _lvSearchResult.SortColumn(newSort.ColumnIndex, newSort.ColumnSortOrder == SortOrder.Ascending,
                                                       !ParameterFirst, i == sWaitingColumnsList.Length - 1);
                            ParameterFirst = false;
                        }
                    }
                }
                else
                {
                    // Default when nothing is saved: room name (column 6), then check-in time
                    // (column 14), both ascending. SortColumns applies both to the list view in
                    // one call.
                    Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn searchSorted = new Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn();
                    searchSorted.ColumnIndex = 6;
                    searchSorted.ColumnKey = "m.WaitingRoomName";
                    searchSorted.ColumnSortOrder = System.Windows.Forms.SortOrder.Ascending;
                    _SortedColumnsList.Add(searchSorted);
                    searchSorted = new Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn();
                    searchSorted.ColumnIndex = 14;
                    searchSorted.ColumnKey = "k.Time";
                    searchSorted.ColumnSortOrder = System.Windows.Forms.SortOrder.Ascending;
                    _SortedColumnsList.Add(searchSorted);
                    _lvSearchResult.SortColumns(6, 14, true);
                }
                // Rebuilds _SortingColumns from the list, so the field initializer's value
                // survives only when a saved string produced no valid entry. In the default case
                // the result is 'm.WaitingRoomName ASC, k.Time ASC'.
                if (_SortedColumnsList.Count > 0)
                {
                    _SortingColumns = string.Empty;
                    foreach (Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn sortedColumn in _SortedColumnsList)
                        _SortingColumns += (_SortingColumns.Length > 0 ? ", " : "") + sortedColumn.ColumnKey + (sortedColumn.ColumnSortOrder == SortOrder.Ascending ? " ASC" : " DESC");
                }


                // Page size starts from the shared SearchPagingOptions value, which
                // _tbRowsPerPage_KeyPress writes back when the user enters a new size.
                _Search.PageSize = SearchPagingOptions.PageSize_WaitingRoom;

                // Trick um verspätetes Laden des Patienten zu verzögern bzw. wenn in der Zwischenzeit
                // ein weiterer Patient ausgewählt wurde
                _OnPatientSelectedTimer.Tick += new EventHandler(OnPatientSelectedTimerEventProcessor);
                // Each selection change restarts this timer, so PatientSelected fires only after
                // the selection has rested for 100 ms. Moving quickly through five rows raises it
                // once, for the last row.
                _OnPatientSelectedTimer.Interval = 100;

                _Tooltip.SetToolTip(_pbBack, SR.Paging_Back);
                _Tooltip.SetToolTip(_pbForward, SR.Paging_Forward);
                _Tooltip.SetToolTip(_pbStart, SR.Paging_Start);
                _Tooltip.SetToolTip(_pbEnd, SR.Paging_End);
                _Tooltip.SetToolTip(_cbGoToPage, SR.Paging_GoToPage);

                // Fetched once and kept for the control's lifetime. Printing takes the selected
                // cost center from _UmService and the ServiceID from _SmService.
                _UmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
                _PmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
                _SmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>();
                _HaService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IHausarztPlusService>();
            }
        }
        #endregion constructors

        #region Field

        private ColumnHeader _chPatientID;
        /// <summary>
        /// Rooms set through WaitingRooms. BuildUltraContextMenu, BuildMoveToContextMenu and
        /// GetWaitingRoomIsClearAfterCall iterate this array, so it must be set before ShowUI, a
        /// right-click or a double-click.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] _WaitingRooms;
        /// <summary>
        /// Holds the result DataSet and the paging numbers PageNumber, PageSize, PageMaxNumber and
        /// PageEndNumber. The owner may replace it through Search; DisposeAll disposes whichever
        /// instance is current.
        /// </summary>
        private PatientSearch _Search = new PatientSearch();
        /// <summary>
        /// Set by OnPageSortingChanged and cleared after the next non-empty fill. During that fill,
        /// the row matching _SelectedWaitingRoomEntry is reselected instead of the first row.
        /// </summary>
        private bool _IsSorting;
        /// <summary>
        /// -1 means no patient. A fill that finds no rows resets it to -1.
        /// </summary>
        private long _SelectedPatientID = -1;
        private long _SelectedWaitingRoomEntryID = -1;
        /// <summary>
        /// Order text built from _SortedColumnsList as key plus ASC or DESC, joined by ', '. The
        /// owner reads it through SortingColumns.
        /// </summary>
        string _SortingColumns = "m.WaitingRoomName ASC, k.Time DESC";
        /// <summary>
        /// Rebuilt from the selected row's text columns on each selection, and set to null by
        /// MoveWR after a move. UpdatePriorityChanges and BuildMoveToContextMenu read it directly,
        /// so they need a selected row.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry _SelectedWaitingRoomEntry;
        /// <summary>
        /// Minimum width that _lvSearchResult_ColumnWidthChanged enforces on the user-facing
        /// columns.
        /// </summary>
        private int _MinimumResultColumnWidth;
        /// <summary>
        /// Sort columns in order; the first entry is the primary sort. Both the persisted property
        /// string and _SortingColumns are generated from this list.
        /// </summary>
        private List<Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn> _SortedColumnsList = new List<Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn>();
        /// <summary>
        /// Windows Forms timer used to delay PatientSelected; its Tick runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer _OnPatientSelectedTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Null until the constructor runs outside the designer.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IUserManagementService _UmService = null;
        private Dorrezo.Evlerio.Client.Services.IPatientManagementService _PmService = null;
        private Dorrezo.Evlerio.Client.Services.IScheinManagementService _SmService = null;
        private Dorrezo.Evlerio.Client.Services.IHausarztPlusService _HaService = null;

        /// <summary>
        /// Tracks which of the two links is showing. Only the calendar link handlers change it.
        /// </summary>
        private bool _CalenderIsVisible = false;
        private ToolTip _Tooltip = new ToolTip();

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region properties


        internal long SelectedPatientID
        {
            get { return _SelectedPatientID; }
        }
        internal long SelectedWaitingRoomEntryID
        {
            get { return _SelectedWaitingRoomEntryID; }
        }

        /// <summary>
        /// The setter ignores negative values and keeps the previous minimum.
        /// </summary>
        internal int MinimumResultColumnWidth
        {
            get { return _MinimumResultColumnWidth; }
            set
            {
                if (0 <= value)
                    _MinimumResultColumnWidth = value;
            }
        }

        /// <summary>
        /// Read-only; it changes only in the constructor and on column clicks.
        /// </summary>
        internal string SortingColumns
        {
            get { return _SortingColumns; }
        }

        internal PatientSearch Search
        {
            get { return _Search; }
            // Replacing the search does not refill the list; FillControl must be called
            // afterwards.
            set { _Search = value; }
        }

        internal Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] WaitingRooms
        {
            // Write-only. The move-to buttons in the context menu are registered from this array
            // only on the next ShowUI, while BuildMoveToContextMenu and the clear-after-call
            // lookup read it on each use.
            set { _WaitingRooms = value; }
        }

        internal bool CalenderIsVisible
        {
            get { return _CalenderIsVisible; }
        }

        /// <summary>
        /// Set in _lvSearchResult_SelectedIndexChanged right away, without waiting for the timer.
        /// </summary>
        internal bool IsPatientSelected { get; private set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Rebuilds the context menu and applies the saved hidden-column widths, so WaitingRooms
        /// must be set before this call.
        /// </summary>
        internal void ShowUI()
        {
            BuildUltraContextMenu();
        }

        /// <summary>
        /// Refreshes the list, the page combo and the four navigation buttons from _Search. Forward
        /// and End are grayed out when PageEndNumber equals PageMaxNumber. Start and Back are
        /// grayed out on page 1 or lower, which includes the -1 set by End.
        /// </summary>
        internal void FillControl()
        {
            _tbRowsPerPage.Text = _Search.PageSize.ToString();
            FillSearchResultGrid();
            FillGoToComboBox();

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
        /// Lists one 'n/total' entry per page and selects the current page. The total is the
        /// ceiling of PageMaxNumber / PageSize, at least 1, and 1 when PageSize is 0. For example,
        /// 45 rows at 20 per page give '1/3', '2/3' and '3/3'.
        /// </summary>
        private void FillGoToComboBox()
        {
            _cbGoToPage.Items.Clear();

            int numPages = 1;
            if (_Search.PageSize > 0)
            {
                numPages = (int)Decimal.Ceiling((Decimal)_Search.PageMaxNumber / (Decimal)_Search.PageSize);
                if (numPages < 1)
                {
                    numPages = 1;
                }
            }

            string x = "";
            for (int i = 1; i <= numPages; i++)
            {
                x = "";
                x = i.ToString() + "/" + numPages.ToString();
                _cbGoToPage.Items.Add(x);
            }

            // store current state of the 'goto page' box, remove change event handler, and refresh the comboBox
            _cbGoToPage.SelectedIndexChanged -= new EventHandler(_cbGoToPage_SelectedIndexChanged);

            // The change handler is detached here, so selecting the current page does not raise
            // PageNumberChanged. A page beyond the list is clamped to the last page, and
            // PageNumberChanged is then raised explicitly. PageNumber -1 gives index -2, which
            // becomes -1 and leaves nothing selected.
            int currentPageIndex = (int)(_Search.PageNumber - 1);
            if (currentPageIndex >= _cbGoToPage.Items.Count)
            {
                // user has searched a browse index > maximum page index, so set the search to max page.
                currentPageIndex = _cbGoToPage.Items.Count - 1;
                _Search.PageNumber = currentPageIndex + 1;
                OnPageNumberChanged(EventArgs.Empty);
            }

            if (currentPageIndex < 0)
                currentPageIndex = -1;

            _cbGoToPage.SelectedIndex = currentPageIndex;
            // Reattached last, so only later user changes turn into page requests.
            _cbGoToPage.SelectedIndexChanged += new EventHandler(_cbGoToPage_SelectedIndexChanged);
        }

        /// <summary>
        /// Combo entries are in page order, so index 0 is page 1.
        /// </summary>
        private void _cbGoToPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            _Search.PageNumber = _cbGoToPage.SelectedIndex + 1;
            OnPageNumberChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Enter takes the typed text as a page number: typing 2 selects index 1, and its change
        /// handler raises PageNumberChanged. Text that is not a number, or is out of range, is
        /// ignored. The finally block rebuilds the combo in every case, which replaces the typed
        /// text with the current page's entry.
        /// </summary>
        private void _cbGoToComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                try
                {
                    try
                    {
                        _cbGoToPage.SelectedIndex = Convert.ToInt32(_cbGoToPage.Text) - 1;
                    }
                    catch (FormatException)
                    {
                        // Ignoriere Fehler bei ungültiger Eingabe.
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // Ignoriere Fehler bei ungültiger Eingabe.
                    }
                }
                finally
                {
                    FillGoToComboBox();
                }
            }
        }

        /// <summary>
        /// Empties the list only; the selection fields, paging state and page combo keep their
        /// values.
        /// </summary>
        internal void ClearControl()
        {
            _lvSearchResult.BeginUpdate();
            _lvSearchResult.Items.Clear();
            _lvSearchResult.EndUpdate();
        }
        /// <summary>
        /// Copies the visible page into a seven-column table for printing, reading subitems by
        /// fixed index. The birth date keeps any '+' marker. Returns null when the list is empty,
        /// which Print reports as no data.
        /// </summary>
        private DataTable FetchWRList()
        {
            if (_lvSearchResult.Items.Count == 0)
            {
                return null;
            }


            DataTable dtWRList = new DataTable("WaitingRoomList");

            dtWRList.Columns.Add(new DataColumn("Waitingroom"));
            dtWRList.Columns.Add(new DataColumn("Number"));
            dtWRList.Columns.Add(new DataColumn("Name"));
            dtWRList.Columns.Add(new DataColumn("Firstname"));
            dtWRList.Columns.Add(new DataColumn("BirthDate"));
            dtWRList.Columns.Add(new DataColumn("Time"));
            dtWRList.Columns.Add(new DataColumn("Remark"));

            foreach (ListViewItem item in _lvSearchResult.Items)
            {
                DataRow dr = dtWRList.NewRow();

                dr["Waitingroom"] = item.SubItems[6].Text; // wartezimmer
                dr["Number"] = item.SubItems[8].Text;      // nummer
                dr["Name"] = item.SubItems[9].Text;     // name
                dr["Firstname"] = item.SubItems[10].Text;  // vorname
                dr["BirthDate"] = item.SubItems[11].Text;  // geburtsdatum
                // The raw value in column 13 is reparsed, so the printed time is 'HH:mm' only,
                // with no date, even for entries from earlier days.
                dr["Time"] = DateTime.Parse(item.SubItems[13].Text).ToString("HH:mm");   // Hiddenfield termin
                dr["Remark"] = item.SubItems[18].Text;     // Notiz

                dtWRList.Rows.Add(dr);
            }

            return dtWRList;
        }

        /// <summary>
        /// Prints directly, without preview or a settings dialog. The cast holds because
        /// CreateCentralPrintdocument always returns a new CentralPrintItem.
        /// </summary>
        internal void PrintList()
        {
            CentralPrintItem cpm = (CentralPrintItem)CreateCentralPrintdocument();

            Print(cpm, false, false);
        }

        /// <summary>
        /// Opens the PDF in a viewer instead of printing. Only this path sets DocumentVersion to
        /// '1.0' on the descriptor.
        /// </summary>
        internal void PreviewPrintList()
        {
            CentralPrintItem cpm = (CentralPrintItem)CreateCentralPrintdocument();
            cpm.DocumentVersion = "1.0";

            Print(cpm, true, false);

        }

        /// <summary>
        /// Describes the job for the print service: the current user, _SmService's ID, and the
        /// selected cost center as both DocumentID and CostCenterID. The document name and type are
        /// both the class name.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            CentralPrintItem cpi = null;

            //zum Drucken
            cpi = new CentralPrintItem();
            cpi.UserID = World.Instance.CurrentUser.ID;
            cpi.ServiceGUID = _SmService.ServiceID.ToString();
            cpi.DocumentID = _UmService.GetSelectedCostCenter().ID; //im Drucker kommen dann die Auftragsnummer mit der Kostenstell wohin
            cpi.DocumentName = nameof(WaitingroomControl);
            cpi.DocumentType = nameof(WaitingroomControl).ToString();
            cpi.CostCenterID = _UmService.GetSelectedCostCenter().ID;
            cpi.DocumentTypeCaption = Dorrezo.Evlerio.Module.Patient.Printing.SR.WaitingRoomListPrint_Title;

            return cpi;
        }

        /// <summary>
        /// Renders the current page with PrintWaitingRoomList to PDF bytes and writes them to a
        /// fixed file name in the temp folder, replacing any earlier file. It then either shows or
        /// prints that file, using settings from IPrintService. Returns null when there is no data,
        /// and the descriptor otherwise. SuccessfulPrinted is true after a preview or an allowed
        /// print, false after any exception, and unchanged when printing was not allowed.
        /// </summary>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            DataTable dtPrintingData = FetchWRList();
            if ((dtPrintingData != null) && (dtPrintingData.Rows.Count > 0))
            {

                long lPrintCount = descriptor.DocumentID;

                Dorrezo.Evlerio.Module.Patient.Printing.PrintWaitingRoomList print = new Dorrezo.Evlerio.Module.Patient.Printing.PrintWaitingRoomList();
                print.CreatePrintingData(_UmService.GetSelectedCostCenter(), dtPrintingData);
                try
                {
                    byte[] renderedData = print.Print();

                    string outputFile = Path.Combine(Path.GetTempPath(), Dorrezo.Evlerio.Module.Patient.Printing.SR.WaitingRoomListPrint_Title + ".pdf");

                    System.IO.File.WriteAllBytes(outputFile, renderedData);

                    IPdfHandlingService pdfViewerService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPdfHandlingService>();

                    using (IPrintService svc = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPrintService>())
                    {
                        if (svc == null)
                        {
                            // Thrown inside the try, so a missing print service ends in the same
                            // print-error message as any other failure.
                            throw new Exception("print service not found.");
                        }
                        var ps = svc.CreatePrintSettings(descriptor);
                        if (showPreview)
                        {
                            pdfViewerService.ShowPDFInAnyViewer(outputFile, true);
                            descriptor.SuccessfulPrinted = true;
                        }
                        else
                        {
                            // With showSettings, the settings returned from the dialog replace the
                            // defaults, and IsPrintingAllowed is read from whichever settings are
                            // in use.
                            if (showSettings)
                            {
                                ps = svc.ShowPrintSettings(descriptor);
                            }
                            if (ps.IsPrintingAllowed)
                            {
                                pdfViewerService.Print(outputFile, ps.PrintingSettings.ProfilePrinterSettings, ps.PrintingSettings.ProfilePageSettings);
                                descriptor.SuccessfulPrinted = true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    descriptor.SuccessfulPrinted = false;
                    MessageDialog.ShowError(Dorrezo.Evlerio.Module.Patient.Printing.SR.PrintError);
                }

            }
            else
            {
                MessageDialog.ShowError(Dorrezo.Evlerio.Module.Patient.Printing.SR.Print_NoData);
                return null;
            }
            return descriptor;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Keeps the user-facing columns 0, 6, 9, 10, 11, 14 and 18 at least
        /// MinimumResultColumnWidth wide. The data-only columns and the four toggled columns 7, 8,
        /// 12 and 15 are exempt, so HideShowColumns can set the toggled ones to 0 without them
        /// being widened again.
        /// </summary>
        private void _lvSearchResult_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 ||
                e.ColumnIndex == 5 || e.ColumnIndex == 7 || e.ColumnIndex == 8 || e.ColumnIndex == 12 ||
                e.ColumnIndex == 13 || e.ColumnIndex == 15 || e.ColumnIndex == 16 || e.ColumnIndex == 17)
                return;

            if (_lvSearchResult.Columns[e.ColumnIndex].Width < _MinimumResultColumnWidth)
                _lvSearchResult.Columns[e.ColumnIndex].Width = _MinimumResultColumnWidth;
        }

        /// <summary>
        /// Cancels any resize of the data-only columns 1 to 5, 13, 16 and 17 and sets NewWidth to
        /// 0. The toggled columns can still be resized by hand.
        /// </summary>
        private void _lvSearchResult_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 ||
                e.ColumnIndex == 5 || e.ColumnIndex == 13 || e.ColumnIndex == 16 || e.ColumnIndex == 17)
            {
                e.NewWidth = 0;
                e.Cancel = true;
            }
        }


        /// <summary>
        /// A left double-click acts like Enter in _lvSearchResult_KeyPress: the room entry is
        /// handled first, then PatientDoubleClick is raised. Nothing happens before a row has been
        /// selected.
        /// </summary>
        private void _lvSearchResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_SelectedWaitingRoomEntry != null)
                {
                    BeforeOnPatientDoubleClickEvent();
                    OnPatientDoubleClick(EventArgs.Empty);
                }
                else return;
            }
        }

        private void _lvSearchResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (_SelectedWaitingRoomEntry != null)
                {
                    BeforeOnPatientDoubleClickEvent();
                    OnPatientDoubleClick(EventArgs.Empty);
                }
                else return;
            }
        }

        /// <summary>
        /// Delete asks first and removes the entry; PatientsHasChanged is raised only if the entry
        /// was actually removed.
        /// </summary>
        private void _lvSearchResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (AskAndDeletePatientFromWR())
                    OnPatientsHasChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rebuilds _SelectedWaitingRoomEntry immediately but delays PatientSelected: stopping and
        /// restarting the timer restarts the 100 ms wait on every change. The patient ID in column
        /// 1 is parsed with the invariant culture.
        /// </summary>
        private void _lvSearchResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lvSearchResult.SelectedItems.Count > 0)
            {
                GetSelectedWaitingRoomEntry(_lvSearchResult.SelectedItems[0]);

                _OnPatientSelectedTimer.Stop();

                _SelectedPatientID = Convert.ToInt64(_lvSearchResult.SelectedItems[0].SubItems[1].Text, CultureInfo.InvariantCulture);

                _OnPatientSelectedTimer.Start();
                this.IsPatientSelected = true;
            }
            else
            {
                this.IsPatientSelected = false;
            }
        }

        /// <summary>
        /// Stops first, so PatientSelected fires once per pause rather than every 100 ms.
        /// </summary>
        private void OnPatientSelectedTimerEventProcessor(object theObject, EventArgs eventArgs)
        {
            _OnPatientSelectedTimer.Stop();
            OnPatientSelected(EventArgs.Empty);
        }

        /// <summary>
        /// A right-click refreshes the move-to entries for the selected entry's room before showing
        /// the popup built in BuildUltraContextMenu.
        /// </summary>
        private void _lvSearchResult_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && _lvSearchResult.SelectedItems != null)
            {
                BuildMoveToContextMenu();
                ultraToolbarsManager1.ShowPopup("popupContextMenu", _lvSearchResult);
            }
        }

        /// <summary>
        /// Dispatches by tool key. Delete and edit use fixed keys, the three priority buttons use
        /// the priority enum names, plus the four show/hide keys. Any button owned by the move-to
        /// popup carries the target room ID as a long in its Tag. Delete and edit refresh the list
        /// through PatientsHasChanged; priority changes only update the row's icon.
        /// </summary>
        private void UltraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == _MenuButtonDeleteFromWR)
            {
                if (AskAndDeletePatientFromWR())
                    OnPatientsHasChanged(EventArgs.Empty);
            }

            if (e.Tool.Key == _MenuButtonChangeWRInfo)
            {
                if (EditPatientWRInfo())
                    OnPatientsHasChanged(EventArgs.Empty);
            }

            else if (e.Tool.Key == Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal.ToString())
            {
                UpdatePriorityChanges(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal);
            }

            else if (e.Tool.Key == Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Important.ToString())
            {
                UpdatePriorityChanges(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Important);
            }

            else if (e.Tool.Key == Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant.ToString())
            {
                UpdatePriorityChanges(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant);
            }

            else if (e.Tool.Key == _MenuShowColumnAddedBy ||
                    e.Tool.Key == _MenuShowColumnNumber ||
                    e.Tool.Key == _MenuShowColumnTermin ||
                    e.Tool.Key == _MenuShowColumnWaitingTime)
            {
                btSub_ToolChecked();
            }

            // Move-to buttons are matched by their owning menu rather than by key, because their
            // keys embed the room name and ID.
            if (e.Tool.OwningMenu != null && e.Tool.OwningMenu.Key == _MenuButtonMoveToWR)
            {
                MoveWR((long)e.Tool.SharedProps.Tag);
            }
        }

        /// <summary>
        /// Runs before PatientDoubleClick. In a room flagged ClearAfterCall the entry is removed
        /// without asking; any other room goes through the yes/no question. Either way
        /// PatientDoubleClick follows, and the list is not refreshed here.
        /// </summary>
        private void BeforeOnPatientDoubleClickEvent()
        {
            using (IWaitingRoomService WaitingRoomSvc = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
            {
                if (GetWaitingRoomIsClearAfterCall(_SelectedWaitingRoomEntry.WaitingRoomID))
                {
                    WaitingRoomSvc.RemovePatientFromWaitingRoom(_SelectedWaitingRoomEntry.PatientID, _SelectedWaitingRoomEntry.WaitingRoomID);
                }
                else
                {
                    AskAndDeletePatientFromWR();
                }
            }
        }

        /// <summary>
        /// Liefert die Information, ob der Patient automatisch aus dem Warteraum entfernt wird, wenn er zum Arzt geschickt wird.
        /// </summary>
        /// <param name="waitingRoomId">Eindeutiger Schlüssel des Warteraums</param>
        /// <returns>True, wenn der Patient automatisch aus dem Warteraum entfernt wird, wenn er zum Arzt geschickt wird, sonst false.</returns>
        private bool GetWaitingRoomIsClearAfterCall(long waitingRoomId)
        {
            // The first room with a matching ID decides; an ID not found in _WaitingRooms yields
            // false, so its entries go through the question.
            bool res = false;
            foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
            {
                if (wr.WaitingRoomID == waitingRoomId)
                    return wr.ClearAfterCall;
            }
            return res;
        }

        /// <summary>
        /// Rebuilds the popup's children on each ShowUI. Each button is registered once in the
        /// manager's shared Tools collection, guarded by Exists, and the popup receives instances
        /// of it by key. The show-columns popup is instead removed and registered anew each time.
        /// One move-to button is registered per active, non-category room; BuildMoveToContextMenu
        /// later chooses which of them appear.
        /// </summary>
        private void BuildUltraContextMenu()
        {
            // The popup itself is created in InitializeComponent; only its child tools are rebuilt
            // here.
            UW.PopupMenuTool popupTool = (UW.PopupMenuTool)ultraToolbarsManager1.Tools["popupContextMenu"];
            popupTool.Tools.Clear();

            UW.ButtonTool button;

            button = new UW.ButtonTool(_MenuButtonDeleteFromWR);
            button.SharedProps.Caption = SR.WaitingroomControl_ContextMenuDelete;
            if (!ultraToolbarsManager1.Tools.Exists(button.Key))
                ultraToolbarsManager1.Tools.Add(button);
            popupTool.Tools.AddTool(_MenuButtonDeleteFromWR);

            button = new UW.ButtonTool(_MenuButtonChangeWRInfo);
            button.SharedProps.Caption = SR.WaitingroomControl_ContextMenuEdit;
            if (!ultraToolbarsManager1.Tools.Exists(button.Key))
                ultraToolbarsManager1.Tools.Add(button);
            popupTool.Tools.AddTool(_MenuButtonChangeWRInfo);

            UW.PopupMenuTool moveToMenu = new UW.PopupMenuTool(_MenuButtonMoveToWR);
            moveToMenu.SharedProps.Caption = SR.WaitingroomControl_ContextMenuMoveToWR;
            // Stays disabled until BuildMoveToContextMenu finds another room to offer.
            moveToMenu.SharedProps.Enabled = false;
            if (!ultraToolbarsManager1.Tools.Exists(moveToMenu.Key))
                ultraToolbarsManager1.Tools.Add(moveToMenu);

            foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
            {
                if (!wr.IsCategory && wr.IsActive)
                {
                    // The key format must match the one BuildMoveToContextMenu builds. The room ID
                    // is also kept in Tag for MoveWR.
                    UW.ButtonTool submenu = new UW.ButtonTool(_MenuButtonMoveToWR + "_" + wr.WaitingRoomName + "_" + wr.WaitingRoomID);
                    submenu.SharedProps.Tag = wr.WaitingRoomID;
                    submenu.SharedProps.Caption = wr.WaitingRoomName;

                    if (!ultraToolbarsManager1.Tools.Exists(submenu.Key))
                        ultraToolbarsManager1.Tools.Add(submenu);
                }
            }


            popupTool.Tools.AddTool(_MenuButtonMoveToWR);


            // Priority buttons use the enum names as keys, which UltraToolbarsManager1_ToolClick
            // compares against. The captions pair Normal with low, Important with medium and
            // NotImportant with high, the same pairing as the ...Low and ...High icon keys.
            button = new UW.ButtonTool(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal.ToString());
            button.SharedProps.Caption = SR.WaitingRoomPriority_ContextMenu + SR.WaitingRoomPriority_Low;
            if (!ultraToolbarsManager1.Tools.Exists(button.Key))
                ultraToolbarsManager1.Tools.Add(button);
            popupTool.Tools.AddTool(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal.ToString());
            // Starts a separator group before the three priority buttons.
            popupTool.Tools[Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal.ToString()].InstanceProps.IsFirstInGroup = true;

            button = new UW.ButtonTool(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Important.ToString());
            button.SharedProps.Caption = SR.WaitingRoomPriority_ContextMenu + SR.WaitingRoomPriority_Medium;
            if (!ultraToolbarsManager1.Tools.Exists(button.Key))
                ultraToolbarsManager1.Tools.Add(button);
            popupTool.Tools.AddTool(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Important.ToString());

            button = new UW.ButtonTool(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant.ToString());
            button.SharedProps.Caption = SR.WaitingRoomPriority_ContextMenu + SR.WaitingRoomPriority_High;
            if (!ultraToolbarsManager1.Tools.Exists(button.Key))
                ultraToolbarsManager1.Tools.Add(button);
            popupTool.Tools.AddTool(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant.ToString());

            // Hide Column
            UW.PopupMenuTool showColumns = new UW.PopupMenuTool(_MenuShowColumns);
            showColumns.SharedProps.Caption = SR.WaitingroomControl_ContextMenuShowColumns;
            showColumns.SharedProps.Enabled = true;

            // Removed and registered again so the popup starts without child tools before the four
            // state buttons are added.
            if (ultraToolbarsManager1.Tools.Exists(showColumns.Key))
                ultraToolbarsManager1.Tools.RemoveAt(ultraToolbarsManager1.Tools.IndexOf(showColumns.Key));
            ultraToolbarsManager1.Tools.Add(showColumns);

            UW.StateButtonTool _MenuConfEnquiryAddedBy = new UW.StateButtonTool(_MenuShowColumnAddedBy);
            _MenuConfEnquiryAddedBy.SharedProps.Caption = SR.WaitingroomControl_HiddenColumns_AddedBy;
            if (!ultraToolbarsManager1.Tools.Exists(_MenuConfEnquiryAddedBy.Key))
                ultraToolbarsManager1.Tools.Add(_MenuConfEnquiryAddedBy);
            showColumns.Tools.AddTool(_MenuShowColumnAddedBy);

            _MenuConfEnquiryAddedBy = new UW.StateButtonTool(_MenuShowColumnNumber);
            _MenuConfEnquiryAddedBy.SharedProps.Caption = SR.WaitingroomControl_HiddenColumns_Number;
            if (!ultraToolbarsManager1.Tools.Exists(_MenuConfEnquiryAddedBy.Key))
                ultraToolbarsManager1.Tools.Add(_MenuConfEnquiryAddedBy);
            showColumns.Tools.AddTool(_MenuShowColumnNumber);

            _MenuConfEnquiryAddedBy = new UW.StateButtonTool(_MenuShowColumnTermin);
            _MenuConfEnquiryAddedBy.SharedProps.Caption = SR.WaitingroomControl_HiddenColumns_Termin;
            if (!ultraToolbarsManager1.Tools.Exists(_MenuConfEnquiryAddedBy.Key))
                ultraToolbarsManager1.Tools.Add(_MenuConfEnquiryAddedBy);
            showColumns.Tools.AddTool(_MenuShowColumnTermin);

            _MenuConfEnquiryAddedBy = new UW.StateButtonTool(_MenuShowColumnWaitingTime);
            _MenuConfEnquiryAddedBy.SharedProps.Caption = SR.WaitingroomControl_HiddenColumns_WaitingTime;
            if (!ultraToolbarsManager1.Tools.Exists(_MenuConfEnquiryAddedBy.Key))
                ultraToolbarsManager1.Tools.Add(_MenuConfEnquiryAddedBy);
            showColumns.Tools.AddTool(_MenuShowColumnWaitingTime);

            popupTool.Tools.AddTool(_MenuShowColumns);

            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
                World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath("/WaitingroomControl/ComputerName/" + AppRuntime.GetWorkStationName() + "/"));
            // The stored value lists the keys of hidden columns, separated by ';'. The default
            // '<notset>' matches no key, so every column is shown. A state button is checked when
            // its column is shown: a stored 'ShowHideNumber;ShowHideTermin' leaves AddedBy and
            // WaitingTime checked and sets columns 8 and 12 to width 0.
            List<string> t_columns = new List<string>(pc.GetString(SR.WaitingroomControl_HiddenColumns_Key, "<notset>").Split(';'));

            _MenuConfEnquiryAddedBy = ultraToolbarsManager1.Tools[_MenuShowColumnAddedBy] as UW.StateButtonTool;
            if (_MenuConfEnquiryAddedBy != null)
                if (!t_columns.Contains(_MenuShowColumnAddedBy))
                    _MenuConfEnquiryAddedBy.Checked = true;

            _MenuConfEnquiryAddedBy = ultraToolbarsManager1.Tools[_MenuShowColumnNumber] as UW.StateButtonTool;
            if (_MenuConfEnquiryAddedBy != null)
                if (!t_columns.Contains(_MenuShowColumnNumber))
                    _MenuConfEnquiryAddedBy.Checked = true;

            _MenuConfEnquiryAddedBy = ultraToolbarsManager1.Tools[_MenuShowColumnTermin] as UW.StateButtonTool;
            if (_MenuConfEnquiryAddedBy != null)
                if (!t_columns.Contains(_MenuShowColumnTermin))
                    _MenuConfEnquiryAddedBy.Checked = true;

            _MenuConfEnquiryAddedBy = ultraToolbarsManager1.Tools[_MenuShowColumnWaitingTime] as UW.StateButtonTool;
            if (_MenuConfEnquiryAddedBy != null)
                if (!t_columns.Contains(_MenuShowColumnWaitingTime))
                    _MenuConfEnquiryAddedBy.Checked = true;

            HideShowColumns(t_columns);
        }

        /// <summary>
        /// Offers every active, non-category room except the selected entry's own, and enables the
        /// menu only when at least one room remains. It needs _SelectedWaitingRoomEntry and relies
        /// on the buttons that BuildUltraContextMenu registered under the same key.
        /// </summary>
        private void BuildMoveToContextMenu()
        {
            UW.PopupMenuTool moveToMenu = (UW.PopupMenuTool)ultraToolbarsManager1.Tools[_MenuButtonMoveToWR];
            moveToMenu.Tools.Clear();

            bool ShowMoveToWR = false;

            foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
            {
                if (!wr.IsCategory && wr.IsActive)
                {
                    if (wr.WaitingRoomID != _SelectedWaitingRoomEntry.WaitingRoomID)
                    {
                        moveToMenu.Tools.AddTool(_MenuButtonMoveToWR + "_" + wr.WaitingRoomName + "_" + wr.WaitingRoomID);
                        ShowMoveToWR = true;
                    }
                }
            }

            moveToMenu.SharedProps.Enabled = ShowMoveToWR;

        }

        /// <summary>
        /// Registers the icons under the keys that GetPriorityImageIndex and
        /// UpdateImageAfterPriorityChange look up. A key that was never added gives an IndexOfKey
        /// result of -1, which means no icon. The contract icons exist only under the matching
        /// license; under the second license only the base contract key is registered.
        /// </summary>
        /// <summary>
        /// The result list's columns compare as text; the birth date (11) by _lvSearchResult_ColumnCompare.
        /// </summary>
        private void InitColumns()
        {
            ListViewCompareType[] types = new ListViewCompareType[_lvSearchResult.Columns.Count];
            for (int i = 0; i < types.Length; i++)
                types[i] = i == 11 ? ListViewCompareType.Custom : ListViewCompareType.String;
            _lvSearchResult.InitColumns(types);
        }

        private void BuildImageList()
        {
            // Added first, so the VIP picture sits at index 0, which is the index
            // GetPriorityImageIndex returns when no branch assigns one.
            _ilPriority.Images.Add(_ImageKeyVIP, IR.VIP_Partient_16x16);
            _ilPriority.Images.Add(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.SOSImportant.ToString(), IR.Notfallpatient_16x16);
            _ilPriority.Images.Add(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant.ToString(), IR.Prio_wartezimmer_oben_16x16);
            _ilPriority.Images.Add(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal.ToString(), IR.Prio_wartezimmer_unten_16x1);
            // Normal and Important register the same picture, yet GetPriorityImageIndex gives
            // Important no icon in its plain branch.
            _ilPriority.Images.Add(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Important.ToString(), IR.Prio_wartezimmer_unten_16x1);
            _ilPriority.Images.Add(_ImageKeyPrivatePatient, IR.privatpatient_16x16);
            _ilPriority.Images.Add(_ImageKeyPrivatePatientHigh, IR.privatpatient_16x16_oben);
            _ilPriority.Images.Add(_ImageKeyPrivatePatientLow, IR.privatpatient_16x16_unten);
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.HA_IVProgram))
            {
                _ilPriority.Images.Add(_ImageKeyIVPatient, IR.ha_patient_16x16);
                _ilPriority.Images.Add(_ImageKeyIVPPatient, IR.ha_patient_16x16_Vertreter);
                _ilPriority.Images.Add(_ImageKeyIVPatientHigh, IR.ha_patient_16x16_oben);
                _ilPriority.Images.Add(_ImageKeyIVPatientLow, IR.ha_patient_16x16_unten);
            }
            else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.AMBULANT_FA_IV))
            {
                _ilPriority.Images.Add(_ImageKeyIVPatient, IR.fa_patient_16x16);
            }
        }

        /// <summary>
        /// Reconstructs the entry from the row's text columns rather than from the service. It
        /// reads 1 patient, 2 room, 3 entry ID, 8 queue number, 4 priority as the enum's number, 13
        /// raw time and 18 note; column 12 is compared with SR.Yes for IsDate. An empty or
        /// non-numeric ID column makes Convert throw from the selection handler.
        /// </summary>
        private void GetSelectedWaitingRoomEntry(ListViewItem selectedItem)
        {
            _SelectedWaitingRoomEntry = new Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry();
            _SelectedWaitingRoomEntry.PatientID = Convert.ToInt64(selectedItem.SubItems[1].Text);
            _SelectedWaitingRoomEntry.WaitingRoomID = Convert.ToInt64(selectedItem.SubItems[2].Text);
            _SelectedWaitingRoomEntry.WaitingRoomEntryID = Convert.ToInt64(selectedItem.SubItems[3].Text);
            _SelectedWaitingRoomEntryID = Convert.ToInt64(selectedItem.SubItems[3].Text);
            _SelectedWaitingRoomEntry.QueueNumber = Convert.ToInt64(selectedItem.SubItems[8].Text);
            _SelectedWaitingRoomEntry.Priority = (Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority)(Int64)Convert.ToInt64(selectedItem.SubItems[4].Text);
            _SelectedWaitingRoomEntry.Time = Convert.ToDateTime(selectedItem.SubItems[13].Text);
            _SelectedWaitingRoomEntry.Note = selectedItem.SubItems[18].Text;

            if (selectedItem.SubItems[12].Text == SR.Yes)
                _SelectedWaitingRoomEntry.IsDate = true;
            else
                _SelectedWaitingRoomEntry.IsDate = false;
        }

        /// <summary>
        /// A listed key hides its column by setting width 0; otherwise the column gets width 80,
        /// replacing any width the user set. The columns are AddedBy 7, Number 8, Termin 12 and
        /// WaitingTime 15.
        /// </summary>
        private void HideShowColumns(List<string> columns)
        {
            // ToolVisibilityAddedBy
            if (columns.Contains(_MenuShowColumnAddedBy))
            {
                _lvSearchResult.Columns[7].Width = 0;
            }
            else
            {
                _lvSearchResult.Columns[7].Width = 80;
            }

            // ToolVisibilityNumber
            if (columns.Contains(_MenuShowColumnNumber))
                _lvSearchResult.Columns[8].Width = 0;
            else
                _lvSearchResult.Columns[8].Width = 80;

            // ToolVisibilityTermin
            if (columns.Contains(_MenuShowColumnTermin))
                _lvSearchResult.Columns[12].Width = 0;
            else
                _lvSearchResult.Columns[12].Width = 80;

            // ToolVisibilityWaitingTime
            if (columns.Contains(_MenuShowColumnWaitingTime))
                _lvSearchResult.Columns[15].Width = 0;
            else
                _lvSearchResult.Columns[15].Width = 80;
        }

        /// <summary>
        /// Turns each row of the first result table into a 19-subitem item. Column 0 is empty, 1 to
        /// 5 hold IDs, priority and VIP as text for later lookups, and 6 to 11 the visible room,
        /// token, number and names. Then come 12 Yes/No, 13 raw time, 14 display time, 15 waiting
        /// time, 16 contract flag, 17 insurant type and 18 note. Failures are rethrown wrapped in
        /// ApplicationException, while EndUpdate always runs.
        /// </summary>
        private void FillSearchResultGrid()
        {
            try
            {
                //Alle Löschen
                _lvSearchResult.BeginUpdate();
                _lvSearchResult.Items.Clear();

                if (_Search.ResultList == null || _Search.ResultList.Tables.Count == 0 || _Search.ResultList.Tables[0].Rows.Count == 0)
                {
                    // With no rows, the selection is reset and PatientSelected is raised at once.
                    // Returning inside the try still runs EndUpdate, but it skips the default
                    // selection and column sizing below and leaves _IsSorting unchanged.
                    _SelectedPatientID = -1;
                    OnPatientSelected(EventArgs.Empty);

                    return;
                }

                //Alle neuen laden
                if (_Search.ResultList.Tables.Count > 0)
                {
                    Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
                        World.Instance.CurrentUser.ID,
                        UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"));
                    // The quarter highlight color comes from a different container path. Its
                    // default is White, which turns the highlight off.
                    System.Drawing.Color _ColorForQuarterPatients = Color.FromArgb(pc.GetInt32("ColorForQuarterPatients", System.Drawing.Color.White.ToArgb()));

                    foreach (DataRow drow in _Search.ResultList.Tables[0].Rows)
                    {
                        string[] sItems = new string[19];
                        sItems[0] = string.Empty;
                        sItems[1] = drow["PatientID"].ToString();
                        sItems[2] = drow["WaitingRoomID"].ToString();
                        sItems[3] = drow["WaitingRoomEntryID"].ToString();
                        sItems[4] = drow["Priority"].ToString();
                        sItems[5] = drow["VIP"].ToString();
                        sItems[6] = drow["WaitingRoomName"].ToString();
                        sItems[7] = drow["Token"].ToString();
                        sItems[8] = drow["QueueNumber"].ToString();
                        sItems[9] = drow["Name"].ToString();
                        sItems[10] = drow["FirstName"].ToString();
                        // The birth date is shown with dots and prefixed with '+' when Deceased is
                        // true; _lvSearchResult_ColumnCompare strips the marker again for sorting.
                        sItems[11] = (drow["BirthDate"] != DBNull.Value) ? 
                            ((drow["Deceased"] != DBNull.Value && ((bool)drow["Deceased"])) ? "+" : string.Empty) + 
                            ConvertUtil.FormatDateWithDots(drow["BirthDate"].ToString()) : string.Empty;
                        if ((bool)drow["IsDate"])
                            sItems[12] = SR.Yes;
                        else
                            sItems[12] = SR.No;

                        DateTime dt = (DateTime)drow["Time"];
                        // Column 13 keeps the raw DateTime text for FetchWRList and
                        // GetSelectedWaitingRoomEntry; column 14 is for display only.
                        sItems[13] = drow["Time"].ToString();

                        // Today's entries show only the time; older entries show the time, then
                        // the date.
                        if (dt.Date != DateTime.Today)
                        {
                            sItems[14] = dt.ToShortTimeString() + " " + dt.ToShortDateString();
                        }
                        else
                        {
                            sItems[14] = dt.ToShortTimeString();
                        }

                        // The waiting time is measured against the current time during the fill
                        // and is not updated afterwards. For example, 1 day 2 h 5 min gives
                        // '01.02:05', and 45 min gives '00:45'.
                        TimeSpan waitingTime = DateTime.Now - dt;
                        if (waitingTime.Days != 0)
                        {
                            sItems[15] = string.Format("{0:d2}.{1:d2}:{2:d2}", waitingTime.Days, waitingTime.Hours, waitingTime.Minutes);
                        }
                        else
                        {
                            sItems[15] = string.Format("{0:d2}:{1:d2}", waitingTime.Hours, waitingTime.Minutes);
                        }

                        // Column 16 is 'True' only with the FA_IVProgram license and
                        // ContractExists 1. Otherwise it stays unset, which fails the 'True' test
                        // in UpdateImageAfterPriorityChange.
                        if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.FA_IVProgram) &&
                            (int)drow["ContractExists"] == 1)
                        {
                            sItems[16] = "True";
                        }
                        sItems[17] = drow["InsurantType"].ToString();
                        sItems[18] = drow["Note"].ToString();

                        ListViewItem newItem = new ListViewItem(sItems);

                        newItem.ImageIndex = GetPriorityImageIndex(drow);

                        // A stored color of black or 0 leaves the default background; any other
                        // color paints every cell of the row.
                        Color backColor = drow["Color"] != DBNull.Value ? System.Drawing.Color.FromArgb((int)drow["Color"]) : Color.White;
                        if ((backColor.ToArgb() != Color.Black.ToArgb()) && (backColor.ToArgb() != 0))
                        {
                            newItem.BackColor = backColor;
                            foreach (ListViewItem.ListViewSubItem subItem in newItem.SubItems)
                            {
                                subItem.BackColor = backColor;
                            }
                        }

                        // The quarter color marks only the number cell (8), and only when
                        // KVKInQuarter is 1 and the color is not black, white or 0.
                        if (_ColorForQuarterPatients.ToArgb() != Color.Black.ToArgb())
                        {
                            if (_ColorForQuarterPatients.ToArgb() != Color.White.ToArgb())
                            {
                                if (_ColorForQuarterPatients.ToArgb() != 0)
                                {
                                    if (drow["KVKInQuarter"] != DBNull.Value && int.Parse(drow["KVKInQuarter"].ToString()) == 1)
                                    {
                                        newItem.SubItems[8].BackColor = _ColorForQuarterPatients;
                                    }
                                }
                            }
                        }

                        // Inactive rows are shown in italics in every cell.
                        if ((bool)drow["Inactive"])
                        {
                            Font nFont = new Font(newItem.Font, FontStyle.Italic);
                            newItem.Font = nFont;
                            foreach (ListViewItem.ListViewSubItem subItem in newItem.SubItems)
                            {
                                subItem.Font = nFont;
                            }
                        }

                        // After a sort request, the row matching the previous entry's room and
                        // patient IDs is reselected, so the selection survives the reload.
                        if (_IsSorting)
                        {
                            if (_SelectedWaitingRoomEntry != null && sItems[2] ==
                                _SelectedWaitingRoomEntry.WaitingRoomID.ToString() &&
                                sItems[1] ==
                                _SelectedWaitingRoomEntry.PatientID.ToString())
                            {
                                newItem.Selected = true;
                            }
                        }

                        _lvSearchResult.Items.Add(newItem);
                    }

                    _IsSorting = false;
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(SR.PatientSearch_SearchFailed, ex);
            }
            finally
            {
                _lvSearchResult.EndUpdate();
            }

            // Without a reselected row the first row is selected, which raises
            // SelectedIndexChanged and starts the PatientSelected timer.
            if ((_lvSearchResult.SelectedItems.Count == 0) && (_lvSearchResult.Items.Count > 0))
            {
                _lvSearchResult.Items[0].Selected = true;
            }
            else if (_lvSearchResult.Items.Count == 0)
                _SelectedPatientID = -1;

            // Only the last column, the note, is auto-sized.
            _lvSearchResult.AutoSizeColumnWidth(_lvSearchResult.Columns.Count - 1);

            // Öffne direkt zugehörigen Patienten, wenn über View.Search, Button Anzeigen
            // eine Eingabe mit einem Treffer gestartet wurde.
            if (AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView is CommonSearchView)
            {
                ((CommonSearchView)AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView).OpenPatientByOneResultSearch(
                    _lvSearchResult,
                    _PatientDoubleClick,
                    _SelectedPatientID);
            }
        }

        /// <summary>
        /// Aktualisiert ggf. die Image ID
        /// </summary>
        private int GetPriorityImageIndex(DataRow drow)
        {
            // Chooses the icon from license, contract, VIP, insurant type and priority, in that
            // order. With FA_IVProgram and ContractExists 1 or 2, SOS priority gives the SOS icon.
            // Contract 1 picks IVPatientHigh, IVPatientLow or IVPatient by priority; contract 2
            // always gives IVPPatient. A key never registered gives -1, meaning no icon. When no
            // branch assigns, 0 is kept, which is the VIP picture.
            int iIndex = 0;
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.FA_IVProgram) &&
                ((int)drow["ContractExists"] == 1 || (int)drow["ContractExists"] == 2))
            {
                if (Convert.ToInt32(drow["Priority"].ToString()) == ((int)Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.SOSImportant))
                    iIndex = _ilPriority.Images.IndexOfKey(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.SOSImportant.ToString());
                else
                {
                    if ((int)drow["ContractExists"] == 1)
                    {
                        switch ((Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority)Convert.ToInt32(drow["Priority"].ToString()))
                        {
                            case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant:
                                iIndex = _ilPriority.Images.IndexOfKey(_ImageKeyIVPatientHigh);
                                break;
                            case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal:
                                iIndex = _ilPriority.Images.IndexOfKey(_ImageKeyIVPatientLow);
                                break;
                            default:
                                iIndex = _ilPriority.Images.IndexOfKey(_ImageKeyIVPatient);
                                break;
                        }

                        return iIndex;
                    }
                    else
                    {
                        return iIndex = _ilPriority.Images.IndexOfKey(_ImageKeyIVPPatient);
                    }
                }
            }
            else
            {
                // Without a contract, VIP rows show the SOS icon for SOS priority and the VIP icon
                // otherwise.
                if (Convert.ToBoolean(drow["VIP"].ToString()))
                {
                    if (Convert.ToInt32(drow["Priority"].ToString()) == ((int)Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.SOSImportant))
                        iIndex = _ilPriority.Images.IndexOfKey(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.SOSImportant.ToString());
                    else
                    {
                        iIndex = _ilPriority.Images.IndexOfKey(_ImageKeyVIP);
                    }
                }
                else if (drow["InsurantType"].ToString() != string.Empty && Convert.ToInt16(drow["InsurantType"].ToString()) == 0)
                {
                    if (Convert.ToInt32(drow["Priority"].ToString()) == ((int)Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.SOSImportant))
                        iIndex = _ilPriority.Images.IndexOfKey(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.SOSImportant.ToString());
                    else
                    {
                        switch ((Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority)Convert.ToInt32(drow["Priority"].ToString()))
                        {
                            case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant:
                                iIndex = _ilPriority.Images.IndexOfKey(_ImageKeyPrivatePatientHigh);
                                break;
                            case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal:
                                iIndex = _ilPriority.Images.IndexOfKey(_ImageKeyPrivatePatientLow);
                                break;
                            default:
                                iIndex = _ilPriority.Images.IndexOfKey(_ImageKeyPrivatePatient);
                                break;
                        }
                        return iIndex;
                    }
                }
                else
                {
                    // Plain patients get the priority icons by enum name; Important gets no icon.
                    switch ((Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority)Convert.ToInt32(drow["Priority"].ToString()))
                    {
                        case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.SOSImportant:
                            iIndex = _ilPriority.Images.IndexOfKey(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.SOSImportant.ToString());
                            break;
                        case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant:
                            iIndex = _ilPriority.Images.IndexOfKey(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant.ToString());
                            break;
                        case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal:
                            iIndex = _ilPriority.Images.IndexOfKey(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal.ToString());
                            break;
                        case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Important:
                            iIndex = -1;
                            break;
                    }
                }
            }

            return iIndex;
        }

        /// <summary>
        /// Maps '1' to SR.Yes and any other value to SR.No.
        /// </summary>
        private string IsTermin(string data)
        {
            if (data == "1")
                return SR.Yes;
            else return SR.No;
        }

        /// <summary>
        /// Asks first, with No as the default button. Returns true only when an entry was removed,
        /// so callers refresh only then. A search's row of a patient who waits in no room (entry
        /// ID 0) has nothing to remove, so nothing is asked.
        /// </summary>
        private bool AskAndDeletePatientFromWR()
        {
            if (_SelectedWaitingRoomEntry == null || _SelectedWaitingRoomEntry.WaitingRoomEntryID <= 0)
                return false;
            if (MessageDialog.YesNo(AppRuntime.MainWindow.ActiveMdiChild, SR.WaitingroomControl_DeletePatientQuestion,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                using (IWaitingRoomService WaitingRoomSvc = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
                {
                    // The entry is removed by patient ID and room ID, not by entry ID.
                    WaitingRoomSvc.RemovePatientFromWaitingRoom(_SelectedWaitingRoomEntry.PatientID, _SelectedWaitingRoomEntry.WaitingRoomID);
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Loads the current entry from the service rather than using the row copy, then shows the
        /// edit dialog with 'name, first name, birth date' taken from the selected row. Returns
        /// true in every case, including when no entry was found or nothing is selected, so the
        /// caller raises PatientsHasChanged after any edit attempt.
        /// </summary>
        private bool EditPatientWRInfo()
        {
            if (_SelectedWaitingRoomEntry != null && _SelectedWaitingRoomEntry.PatientID > 0)
            {
                using (IWaitingRoomService WaitingRoomSvc = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
                {
                    Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry wre = WaitingRoomSvc.GetWaitingRoomEntry(_SelectedWaitingRoomEntry.PatientID, _SelectedWaitingRoomEntry.WaitingRoomID);
                    if (wre != null)
                    {
                        using (Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.PatientToWaitingRoomDialog lannetorPatientToWR = new Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.PatientToWaitingRoomDialog())
                        {
                            lannetorPatientToWR.WaitingRoomEntry = wre;
                            lannetorPatientToWR.PatientInfo = _lvSearchResult.SelectedItems[0].SubItems[9].Text + ", " + _lvSearchResult.SelectedItems[0].SubItems[10].Text + ", " + _lvSearchResult.SelectedItems[0].SubItems[11].Text;
                            lannetorPatientToWR.PatientID = _SelectedPatientID;
                            lannetorPatientToWR.ShowDialog(AppRuntime.MainWindow);
                        }
                    }
                    else
                    {
                        MessageDialog.ShowInformation("Für den ausgewählten Patienten konnte kein Warteraum-Eintrag ermittelt werden!");
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Saves the new priority by entry ID and changes only the row's icon. The priority text in
        /// column 4, the selected entry's Priority and the list order stay unchanged until the next
        /// fill.
        /// </summary>
        private void UpdatePriorityChanges(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority wp)
        {
            ListViewItem item = _lvSearchResult.SelectedItems[0];

            using (IWaitingRoomService WaitingRoomSvc = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
            {
                WaitingRoomSvc.UpdatePriority(wp, _SelectedWaitingRoomEntry.WaitingRoomEntryID);
            }

            UpdateImageAfterPriorityChange(item, wp);
        }

        /// <summary>
        /// Recomputes the icon for the new priority from columns 5, 16 and 17, without the data
        /// row. With FA_IVProgram only contract rows ('True' in 16) change, and always to the plain
        /// IVPatient icon; other rows keep their icon. Otherwise VIP rows get the VIP icon,
        /// insurant type 0 uses the private icons, and other rows get the priority icons, with
        /// Important cleared.
        /// </summary>
        private void UpdateImageAfterPriorityChange(ListViewItem item, Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority wp)
        {
            int itemsCount = item.SubItems.Count;

            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.FA_IVProgram))
            {
                 if (itemsCount >= 16 && item.SubItems[16].Text == "True")
                {
                    item.ImageIndex = _ilPriority.Images.IndexOfKey(_ImageKeyIVPatient);
                }
            }
            else
            {
                // VIP
                if (itemsCount >= 5 && item.SubItems[5].Text == "True")
                {
                    item.ImageIndex = _ilPriority.Images.IndexOfKey(_ImageKeyVIP);
                }
                else
                {
                    // Privat
                    int privateType;
                    // A failed parse leaves 0, so an empty insurant type takes the private branch
                    // here.
                    int.TryParse(item.SubItems[17].Text, out privateType);
                    if (privateType == 0)
                    {
                        item.ImageIndex = _ilPriority.Images.IndexOfKey(wp == Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant ? _ImageKeyPrivatePatientHigh :
                            (wp == Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal ? _ImageKeyPrivatePatientLow : _ImageKeyPrivatePatient));
                    }
                    else
                        switch (wp)
                        {
                            // There is no case for SOSImportant, so that priority leaves the icon
                            // unchanged.
                            case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant:
                                item.ImageIndex = _ilPriority.Images.IndexOfKey(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.NotImportant.ToString());
                                break;
                            case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal:
                                item.ImageIndex = _ilPriority.Images.IndexOfKey(Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Normal.ToString());
                                break;
                            case Dorrezo.Evlerio.Beo.PatientManagement.WaitingPriority.Important:
                                item.ImageIndex = -1;
                                break;
                        }
                }
            }
        }
        /// <summary>
        /// When the service refuses the move, the user is shown the already-in-room message and the
        /// list is not refreshed. On success the selected entry is cleared, because it now points
        /// to the old room. Service errors are rethrown with the move-error message. A search's row
        /// of a patient who waits in no room (entry ID 0) has no entry to move: he is put into the room.
        /// </summary>
        private void MoveWR(long newWRID)
        {
            try
            {
                bool success = true;
                using (IWaitingRoomService WaitingRoomSvc = Dorrezo.Common.Services.ServiceManager.GetService<IWaitingRoomService>())
                {
                    // With no entry yet, the row copy gets the target room and the current user
                    // and is created as a new entry; this path always counts as success.
                    if (_SelectedWaitingRoomEntry.WaitingRoomEntryID <= 0)
                    {
                        _SelectedWaitingRoomEntry.WaitingRoomID = newWRID;
                        _SelectedWaitingRoomEntry.UserID = World.Instance.CurrentUser.ID;
                        WaitingRoomSvc.CreateWaitingRoomEntry(new Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry[] { _SelectedWaitingRoomEntry });
                    }
                    else
                        success = WaitingRoomSvc.MovePatientBetweenWRs(_SelectedWaitingRoomEntry.PatientID, _SelectedWaitingRoomEntry.WaitingRoomID, newWRID);
                }
                if (!success)
                {
                    MessageDialog.Show(AppRuntime.MainWindow, SR.PatientWaitingRoomSearchControl_PatientIsInWRInfo);
                    return;
                }
                _SelectedWaitingRoomEntry = null;
                OnPatientsHasChanged(EventArgs.Empty);
            }
            catch (Exception exception)
            {
                throw new System.ApplicationException(SR.WaitingroomView_WRMoveToError, exception);
            }
        }

        /// <summary>
        /// Each public event wraps a private backing event, and each On... method raises it only
        /// when a handler is attached.
        /// </summary>
        private event EventHandler _PatientSelected;
        public event EventHandler PatientSelected
        {
            add { _PatientSelected += value; }
            remove { _PatientSelected -= value; }
        }
        /// <summary>
        /// Raised by the selection timer and by a fill without rows; _SelectedPatientID is already
        /// set when it fires.
        /// </summary>
        protected virtual void OnPatientSelected(EventArgs eventArgs)
        {
            if (_PatientSelected != null)
                _PatientSelected(this, eventArgs);
        }

        private event EventHandler _PatientDoubleClick;
        public event EventHandler PatientDoubleClick
        {
            add { _PatientDoubleClick += value; }
            remove { _PatientDoubleClick -= value; }
        }
        protected virtual void OnPatientDoubleClick(EventArgs e)
        {
            if (_PatientDoubleClick != null)
                _PatientDoubleClick(this, e);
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
        /// _IsSorting is set before the handlers run, so a fill they trigger reselects the current
        /// entry.
        /// </summary>
        protected virtual void OnPageSortingChanged(EventArgs e)
        {
            _IsSorting = true;
            if (_PageSortingChanged != null)
            {
                _PageSortingChanged(this, e);
            }
        }

        private event EventHandler _PatientsHasChanged;
        public event EventHandler PatientsHasChanged
        {
            add { _PatientsHasChanged += value; }
            remove { _PatientsHasChanged -= value; }
        }
        /// <summary>
        /// Raised after a confirmed delete, any edit attempt and a successful move.
        /// </summary>
        protected virtual void OnPatientsHasChanged(EventArgs e)
        {
            if (_PatientsHasChanged != null)
                _PatientsHasChanged(this, e);
        }

        private event EventHandler _CalenderIsVisibleChanged;
        public event EventHandler CalenderIsVisibleChanged
        {
            add { _CalenderIsVisibleChanged += value; }
            remove { _CalenderIsVisibleChanged -= value; }
        }
        protected virtual void OnCalenderIsVisibleChanged(EventArgs eventArgs)
        {
            if (_CalenderIsVisibleChanged != null)
                _CalenderIsVisibleChanged(this, eventArgs);
        }
        private void _pbStart_MouseClick(object sender, MouseEventArgs e)
        {
            // Page numbers start at 1.
            _Search.PageNumber = 1;
            OnPageNumberChanged(EventArgs.Empty);
        }

        private void _pbBack_MouseClick(object sender, MouseEventArgs e)
        {
            // Back never goes below page 1; on page 1 the event is still raised.
            _Search.PageNumber = _Search.PageNumber - 1;
            if (_Search.PageNumber <= 0)
                _Search.PageNumber = 1;
            OnPageNumberChanged(EventArgs.Empty);
        }

        private void _pbForward_MouseClick(object sender, MouseEventArgs e)
        {
            // Forward is undone when the new page would start past the last row. With PageSize 20
            // and PageMaxNumber 45, going from page 3 to 4 checks 20*3+1 = 61 > 45 and reverts
            // without an event. Going from 2 to 3 checks 41, which passes, and PageNumberChanged
            // is raised.
            _Search.PageNumber = _Search.PageNumber + 1;
            if (((_Search.PageSize) * (_Search.PageNumber - 1) + 1) > _Search.PageMaxNumber)
            {
                _Search.PageNumber = _Search.PageNumber - 1;
            }
            else
                OnPageNumberChanged(EventArgs.Empty);
        }

        private void _pbEnd_MouseClick(object sender, MouseEventArgs e)
        {
            // -1 is passed instead of a computed last page number; if it is still -1 when
            // FillGoToComboBox runs, no page is selected.
            _Search.PageNumber = -1;
            OnPageNumberChanged(EventArgs.Empty);
        }
        /// <summary>
        /// Enter applies a new page size. Zero, negative or non-numeric text restores the current
        /// size. A valid value is written to the shared SearchPagingOptions setting, which new
        /// instances start from, and to _Search before PageSizeChanged is raised.
        /// </summary>
        private void _tbRowsPerPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                try
                {
                    int x = Convert.ToInt32(_tbRowsPerPage.Text);
                    if (x <= 0)
                    {
                        _tbRowsPerPage.Text = _Search.PageSize.ToString();
                        return;
                    }
                    SearchPagingOptions.PageSize_WaitingRoom = x;
                    _Search.PageSize = x;

                    OnPageSizeChanged(EventArgs.Empty);
                }
                catch (FormatException)
                {
                    _tbRowsPerPage.Text = _Search.PageSize.ToString();
                }
            }
        }

        private void WaitingroomControl_Resize(object sender, EventArgs e)
        {
            // The list takes the height not used by the navigation panel.
            _lvSearchResult.Height = Height - _pNavigation.Height;
        }

        #region _lvSearchResult_ColumnClick
        /// <summary>
        /// Column 0 (icon) sorts by priority column 4, and column 15 (waiting time) by raw time
        /// column 13, so sorting uses the underlying values. Clicking a column already in the list
        /// flips its direction; a new column is added ascending, keyed by its header Tag. Unless
        /// Control alone is held, the list is reduced to the clicked column. The result is stored
        /// and PageSortingChanged is raised.
        /// </summary>
        private void _lvSearchResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            bool isExistingColumn = false;
            int colIndex;
            if (e.Column == 0)
                colIndex = 4;
            else if (e.Column == 15)
                colIndex = 13;
            else
                colIndex = e.Column;

            foreach (Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn existingColumn in _SortedColumnsList)
            {
                if (existingColumn.ColumnIndex == colIndex)
                {
                    isExistingColumn = true;
                    if (existingColumn.ColumnSortOrder == SortOrder.Ascending)
                        existingColumn.ColumnSortOrder = SortOrder.Descending;
                    else
                        existingColumn.ColumnSortOrder = SortOrder.Ascending;

                    // ModifierKeys must equal Control alone; Ctrl+Shift counts as a plain click.
                    if (ModifierKeys != Keys.Control)
                    {
                        _SortedColumnsList = new List<Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn>();
                        _SortedColumnsList.Add(existingColumn);
                    }
                }
            }

            if (!isExistingColumn)
            {
                if (ModifierKeys != Keys.Control)
                {
                    _SortedColumnsList = new List<Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn>();
                }
                Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn newSortedColumn = new Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn();
                newSortedColumn.ColumnIndex = colIndex;
                // Every sortable column header must carry its sort key in Tag.
                newSortedColumn.ColumnKey = _lvSearchResult.Columns[colIndex].Tag.ToString();
                newSortedColumn.ColumnSortOrder = SortOrder.Ascending;

                _SortedColumnsList.Add(newSortedColumn);
            }

            _SortingColumns = string.Empty;
            bool isFirstColumn = true;
            string sortingProperties = string.Empty;
            foreach (Dorrezo.Evlerio.Beo.PatientManagement.PatientSearchSortedColumn x in _SortedColumnsList)
            {
                if (isFirstColumn)
                {
                    isFirstColumn = false;
                    _SortingColumns += x.ColumnKey;
                }
                else
                {
                    _SortingColumns += ", " + x.ColumnKey;
                }
                if (x.ColumnSortOrder == SortOrder.Ascending)
                    _SortingColumns += " ASC";
                else
                    _SortingColumns += " DESC";

                // This is the form the constructor parses. Two columns, 9 ascending then 6
                // descending, give '9#<key of 9>#1|6#m.WaitingRoomName#0' and SortingColumns '<key
                // of 9> ASC, m.WaitingRoomName DESC'.
                sortingProperties = sortingProperties +
                    (!string.IsNullOrEmpty(sortingProperties) ? "|" : "") + x.ColumnIndex.ToString() + "#" +
                    x.ColumnKey + "#" + (x.ColumnSortOrder == SortOrder.Ascending ? "1" : "0");
            }

            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
                World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath("/WaitingroomControl/ComputerName/" + AppRuntime.GetWorkStationName() + "/"));
            pc.SetProperty(SR.WaitingRoomControl_SortOrder, sortingProperties);
            AppRuntime.PropertyService.SaveProperties(pc);


            OnPageSortingChanged(EventArgs.Empty);
        }
        #endregion _lvSearchResult_ColumnClick

        #region _lvSearchResult_ColumnCompare

        /// <summary>
        /// Compares only the birth date column; for any other column it returns without setting
        /// Result.
        /// </summary>
        private void _lvSearchResult_ColumnCompare(object sender, ColumnCompareEventArgs e)
        {
            if (e.Column != 11)
                return;

            string strA = e.StrA;
            string strB = e.StrB;

            // The deceased marker is stripped, so deceased patients sort by date among the others.
            if (strA.StartsWith("+")) strA = strA.TrimStart(new char[] { '+' });
            if (strB.StartsWith("+")) strB = strB.TrimStart(new char[] { '+' });
            // An empty birth date sorts before any date. Any other value that is not exactly ten
            // characters after the marker is removed raises an exception instead of being compared.
            if (String.IsNullOrEmpty(strA) || String.IsNullOrEmpty(strB))
            {
                e.Result = String.IsNullOrEmpty(strA) ? (String.IsNullOrEmpty(strB) ? 0 : -1) : 1;
                return;
            }
            if (String.IsNullOrEmpty(strA) || strA.Length != 10)
                throw new ApplicationException("invalid length for StrA");
            if (String.IsNullOrEmpty(strB) || strB.Length != 10)
                throw new ApplicationException("invalid length for StrB");

            // Reorders 'dd.mm.yyyy' into 'yyyymmdd' so that text order equals date order:
            // '05.03.1980' becomes '19800305' and sorts before '01.01.1981', which becomes
            // '19810101'.
            strA = strA.Substring(6, 4) + strA.Substring(3, 2) + strA.Substring(0, 2);
            strB = strB.Substring(6, 4) + strB.Substring(3, 2) + strB.Substring(0, 2);

            e.Result = string.Compare(strA, strB, e.IgnoreCase, e.Culture);
        }

        #endregion _lvSearchResult_ColumnCompare

        #region Kalender
        /// <summary>
        /// Returns to patient details: shows the calendar link, hides this one and raises
        /// CalenderIsVisibleChanged after the flag has changed.
        /// </summary>
        private void _llShowPatientDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _CalenderIsVisible = false;
            _llShowCalender.Visible = true;
            _llShowPatientDetail.Visible = false;
            OnCalenderIsVisibleChanged(EventArgs.Empty);
        }
        /// <summary>
        /// Mirror of the handler above; between them, exactly one of the two links is visible after
        /// each click.
        /// </summary>
        private void _llShowCalender_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _CalenderIsVisible = true;
            _llShowCalender.Visible = false;
            _llShowPatientDetail.Visible = true;
            OnCalenderIsVisibleChanged(EventArgs.Empty);
        }
        #endregion Kalender

        /// <summary>
        /// Reads the four state buttons after a toggle, collects the keys of the unchecked ones,
        /// stores them joined by ';' and applies the widths. With all four checked the stored value
        /// is empty, which splits into one empty string and so hides nothing on the next
        /// BuildUltraContextMenu.
        /// </summary>
        private void btSub_ToolChecked()
        {
            List<string> columns = new List<string>();

            UW.StateButtonTool _MenuConfEnquiryAddedBy = ultraToolbarsManager1.Tools[_MenuShowColumnAddedBy] as UW.StateButtonTool;
            if (_MenuConfEnquiryAddedBy != null)
                if (!_MenuConfEnquiryAddedBy.Checked)
                    columns.Add(_MenuShowColumnAddedBy);

            _MenuConfEnquiryAddedBy = ultraToolbarsManager1.Tools[_MenuShowColumnNumber] as UW.StateButtonTool;
            if (_MenuConfEnquiryAddedBy != null)
                if (!_MenuConfEnquiryAddedBy.Checked)
                    columns.Add(_MenuShowColumnNumber);

            _MenuConfEnquiryAddedBy = ultraToolbarsManager1.Tools[_MenuShowColumnTermin] as UW.StateButtonTool;
            if (_MenuConfEnquiryAddedBy != null)
                if (!_MenuConfEnquiryAddedBy.Checked)
                    columns.Add(_MenuShowColumnTermin);

            _MenuConfEnquiryAddedBy = ultraToolbarsManager1.Tools[_MenuShowColumnWaitingTime] as UW.StateButtonTool;
            if (_MenuConfEnquiryAddedBy != null)
                if (!_MenuConfEnquiryAddedBy.Checked)
                    columns.Add(_MenuShowColumnWaitingTime);

            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
                World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath("/WaitingroomControl/ComputerName/" + AppRuntime.GetWorkStationName() + "/"));
            pc.SetProperty(SR.WaitingroomControl_HiddenColumns_Key, string.Join(";", columns.ToArray()));
            AppRuntime.PropertyService.SaveProperties(pc);

            HideShowColumns(columns);
        }

        #endregion

        #region DisposeAll

        /// <summary>
        /// Detaches the compare handler and the timer tick, disposes the list, timer, tooltip,
        /// search and components, and nulls the fields. It then calls base.Dispose(), which runs
        /// the Dispose(bool) override for the toolbar parts. Afterwards, any member that touches
        /// these fields would meet null.
        /// </summary>
        internal void DisposeAll()
        {
            if (_lvSearchResult != null)
            {
                _lvSearchResult.ColumnCompare -= new ColumnCompareEventHandler(_lvSearchResult_ColumnCompare);
                _lvSearchResult.SmallImageList = null;
                _lvSearchResult.Dispose();
                _lvSearchResult = null;
            }
            if (_SortedColumnsList != null)
            {
                _SortedColumnsList.Clear();
                _SortedColumnsList = null;
            }
            if(_OnPatientSelectedTimer != null)
            {
                _OnPatientSelectedTimer.Tick -= OnPatientSelectedTimerEventProcessor;
                _OnPatientSelectedTimer.Dispose();
                _OnPatientSelectedTimer = null;
            }

            if (_Tooltip != null)
            {
                _Tooltip.RemoveAll();
                _Tooltip.Dispose();
                _Tooltip = null;
            }

            if (_Search != null)
            {
                // The search, including its result set, is disposed here, so an owner still
                // holding it through Search must not use it afterwards.
                _Search.Dispose();
                _Search = null;
            }

            if (components != null)
            {
                components.Dispose();
            }

            _WaitingRooms = null;
            _SelectedWaitingRoomEntry = null;
            base.Dispose();
        }


        #endregion DisposeAll

        #region IDisposeable

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The dock areas and the toolbar manager are disposed regardless of the disposing
            // flag, before the designer components.
            _WaitingroomControl_Toolbars_Dock_Area_Left.Dispose();
            _WaitingroomControl_Toolbars_Dock_Area_Left = null;
            ultraToolbarsManager1.Dispose();
            ultraToolbarsManager1 = null;
            this._WaitingroomControl_Toolbars_Dock_Area_Right.Dispose();
            this._WaitingroomControl_Toolbars_Dock_Area_Right = null;
            this._WaitingroomControl_Toolbars_Dock_Area_Top.Dispose();
            this._WaitingroomControl_Toolbars_Dock_Area_Top = null;
            this._WaitingroomControl_Toolbars_Dock_Area_Bottom.Dispose();
            this._WaitingroomControl_Toolbars_Dock_Area_Bottom = null;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion IDisposeable

        #region Component Designer generated code


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitingroomControl));
            UW.PopupMenuTool popupMenuTool1 = new UW.PopupMenuTool("popupContextMenu");
            this._LayoutPanel = new System.Windows.Forms.Panel();
            this._pNavigation = new System.Windows.Forms.Panel();
            this._llShowPatientDetail = new System.Windows.Forms.LinkLabel();
            this._llShowCalender = new System.Windows.Forms.LinkLabel();
            this._pNavigationRight = new System.Windows.Forms.Panel();
            this._cbGoToPage = new System.Windows.Forms.ComboBox();
            this._lRowsPerPage = new System.Windows.Forms.Label();
            this._pbStart = new System.Windows.Forms.PictureBox();
            this._pbBack = new System.Windows.Forms.PictureBox();
            this._tbRowsPerPage = new System.Windows.Forms.TextBox();
            this._pbForward = new System.Windows.Forms.PictureBox();
            this._pbEnd = new System.Windows.Forms.PictureBox();
            this._lvSearchResult = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this._chInfo = new System.Windows.Forms.ColumnHeader();
            this._chPatientID = new System.Windows.Forms.ColumnHeader();
            this._chWaitingRoomID = new System.Windows.Forms.ColumnHeader();
            this._chWREID = new System.Windows.Forms.ColumnHeader();
            this._chPriority = new System.Windows.Forms.ColumnHeader();
            this._chVIP = new System.Windows.Forms.ColumnHeader();
            this._chRoom = new System.Windows.Forms.ColumnHeader();
            this._chAddedBy = new System.Windows.Forms.ColumnHeader();
            this._chNumber = new System.Windows.Forms.ColumnHeader();
            this._chName = new System.Windows.Forms.ColumnHeader();
            this._chVorname = new System.Windows.Forms.ColumnHeader();
            this._chBirthday = new System.Windows.Forms.ColumnHeader();
            this._chTermin = new System.Windows.Forms.ColumnHeader();
            this._chTime = new System.Windows.Forms.ColumnHeader();
            this._chCheckin = new System.Windows.Forms.ColumnHeader();
            this._chWaitingTime = new System.Windows.Forms.ColumnHeader();
            this._chIVPatient = new System.Windows.Forms.ColumnHeader();
            this._chInsurantType = new System.Windows.Forms.ColumnHeader();
            this._chRemark = new System.Windows.Forms.ColumnHeader();
            this._ilPriority = new System.Windows.Forms.ImageList(this.components);
            this._WaitingroomControl_Toolbars_Dock_Area_Left = new UW.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new UW.UltraToolbarsManager(this.components);
            this._WaitingroomControl_Toolbars_Dock_Area_Right = new UW.UltraToolbarsDockArea();
            this._WaitingroomControl_Toolbars_Dock_Area_Top = new UW.UltraToolbarsDockArea();
            this._WaitingroomControl_Toolbars_Dock_Area_Bottom = new UW.UltraToolbarsDockArea();
            this._LayoutPanel.SuspendLayout();
            this._pNavigation.SuspendLayout();
            this._pNavigationRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // _LayoutPanel
            // 
            this._LayoutPanel.Controls.Add(this._pNavigation);
            this._LayoutPanel.Controls.Add(this._lvSearchResult);
            resources.ApplyResources(this._LayoutPanel, "_LayoutPanel");
            this._LayoutPanel.Name = "_LayoutPanel";
            // 
            // _pNavigation
            // 
            this._pNavigation.Controls.Add(this._llShowPatientDetail);
            this._pNavigation.Controls.Add(this._llShowCalender);
            this._pNavigation.Controls.Add(this._pNavigationRight);
            resources.ApplyResources(this._pNavigation, "_pNavigation");
            this._pNavigation.Name = "_pNavigation";
            // 
            // _llShowPatientDetail
            // 
            resources.ApplyResources(this._llShowPatientDetail, "_llShowPatientDetail");
            this._llShowPatientDetail.Name = "_llShowPatientDetail";
            this._llShowPatientDetail.TabStop = true;
            this._llShowPatientDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llShowPatientDetail_LinkClicked);
            // 
            // _llShowCalender
            // 
            resources.ApplyResources(this._llShowCalender, "_llShowCalender");
            this._llShowCalender.Name = "_llShowCalender";
            this._llShowCalender.TabStop = true;
            this._llShowCalender.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._llShowCalender_LinkClicked);
            // 
            // _pNavigationRight
            // 
            this._pNavigationRight.Controls.Add(this._cbGoToPage);
            this._pNavigationRight.Controls.Add(this._lRowsPerPage);
            this._pNavigationRight.Controls.Add(this._pbStart);
            this._pNavigationRight.Controls.Add(this._pbBack);
            this._pNavigationRight.Controls.Add(this._tbRowsPerPage);
            this._pNavigationRight.Controls.Add(this._pbForward);
            this._pNavigationRight.Controls.Add(this._pbEnd);
            resources.ApplyResources(this._pNavigationRight, "_pNavigationRight");
            this._pNavigationRight.Name = "_pNavigationRight";
            // 
            // _cbGoToPage
            // 
            this._cbGoToPage.FormattingEnabled = true;
            resources.ApplyResources(this._cbGoToPage, "_cbGoToPage");
            this._cbGoToPage.Name = "_cbGoToPage";
            this._cbGoToPage.SelectedIndexChanged += new System.EventHandler(this._cbGoToPage_SelectedIndexChanged);
            this._cbGoToPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._cbGoToComboBox_KeyPress);
            // 
            // _lRowsPerPage
            // 
            resources.ApplyResources(this._lRowsPerPage, "_lRowsPerPage");
            this._lRowsPerPage.Name = "_lRowsPerPage";
            // 
            // _pbStart
            // 
            this._pbStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbStart.Image = IR.Start_Gray_16;
            resources.ApplyResources(this._pbStart, "_pbStart");
            this._pbStart.Name = "_pbStart";
            this._pbStart.TabStop = false;
            this._pbStart.MouseClick += new MouseEventHandler(this._pbStart_MouseClick);
            // 
            // _pbBack
            // 
            this._pbBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbBack.Image = IR.Back_Gray_16;
            resources.ApplyResources(this._pbBack, "_pbBack");
            this._pbBack.Name = "_pbBack";
            this._pbBack.TabStop = false;
            this._pbBack.MouseClick += new MouseEventHandler(this._pbBack_MouseClick);
            // 
            // _tbRowsPerPage
            // 
            resources.ApplyResources(this._tbRowsPerPage, "_tbRowsPerPage");
            this._tbRowsPerPage.Name = "_tbRowsPerPage";
            this._tbRowsPerPage.KeyPress += new KeyPressEventHandler(this._tbRowsPerPage_KeyPress);
            // 
            // _pbForward
            // 
            this._pbForward.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbForward.Image = IR.Forward_16;
            resources.ApplyResources(this._pbForward, "_pbForward");
            this._pbForward.Name = "_pbForward";
            this._pbForward.TabStop = false;
            this._pbForward.MouseClick += new MouseEventHandler(this._pbForward_MouseClick);
            // 
            // _pbEnd
            // 
            this._pbEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbEnd.Image = IR.End_16;
            resources.ApplyResources(this._pbEnd, "_pbEnd");
            this._pbEnd.Name = "_pbEnd";
            this._pbEnd.TabStop = false;
            this._pbEnd.MouseClick += new MouseEventHandler(this._pbEnd_MouseClick);
            // 
            // _lvSearchResult
            // 
            this._lvSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chInfo,
            this._chPatientID,
            this._chWaitingRoomID,
            this._chWREID,
            this._chPriority,
            this._chVIP,
            this._chRoom,
            this._chAddedBy,
            this._chNumber,
            this._chName,
            this._chVorname,
            this._chBirthday,
            this._chTermin,
            this._chTime,
            this._chCheckin,
            this._chWaitingTime,
            this._chIVPatient,
            this._chInsurantType,
            this._chRemark});
            resources.ApplyResources(this._lvSearchResult, "_lvSearchResult");
            this._lvSearchResult.FullRowSelect = true;
            this._lvSearchResult.GridLines = true;
            this._lvSearchResult.HideSelection = false;
            this._lvSearchResult.MultiSelect = false;
            this._lvSearchResult.Name = "_lvSearchResult";
            this._lvSearchResult.StateImageList = this._ilPriority;
            this._lvSearchResult.UseCompatibleStateImageBehavior = false;
            this._lvSearchResult.View = System.Windows.Forms.View.Details;
            // Events
            this._lvSearchResult.ColumnCompare += new ColumnCompareEventHandler(this._lvSearchResult_ColumnCompare);
            this._lvSearchResult.ColumnClick += new ColumnClickEventHandler(this._lvSearchResult_ColumnClick);
            this._lvSearchResult.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this._lvSearchResult_ColumnWidthChanged);
            this._lvSearchResult.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this._lvSearchResult_ColumnWidthChanging);
            this._lvSearchResult.SelectedIndexChanged += new EventHandler(this._lvSearchResult_SelectedIndexChanged);
            this._lvSearchResult.KeyDown += new KeyEventHandler(this._lvSearchResult_KeyDown);
            this._lvSearchResult.KeyPress += new KeyPressEventHandler(this._lvSearchResult_KeyPress);
            this._lvSearchResult.MouseClick += new MouseEventHandler(this._lvSearchResult_MouseClick);
            this._lvSearchResult.MouseDoubleClick += new MouseEventHandler(this._lvSearchResult_MouseDoubleClick);
            // 
            // _chInfo
            // 
            this._chInfo.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.WaitingroomView_WRInfoHeaderCaption;
            resources.ApplyResources(this._chInfo, "_chInfo");
            // 
            // _chPatientID
            // 
            this._chPatientID.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientDocument_BornText;
            resources.ApplyResources(this._chPatientID, "_chPatientID");
            // 
            // _chWaitingRoomID
            // 
            this._chWaitingRoomID.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientDocument_BornText;
            resources.ApplyResources(this._chWaitingRoomID, "_chWaitingRoomID");
            // 
            // _chWREID
            // 
            this._chWREID.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientDocument_BornText;
            resources.ApplyResources(this._chWREID, "_chWREID");
            // 
            // _chPriority
            // 
            this._chPriority.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientDocument_BornText;
            resources.ApplyResources(this._chPriority, "_chPriority");
            // 
            // _chVIP
            // 
            this._chVIP.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientDocument_BornText;
            resources.ApplyResources(this._chVIP, "_chVIP");
            // 
            // _chRoom
            // 
            this._chRoom.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.WaitingroomView_WRNameHeaderCaption;
            resources.ApplyResources(this._chRoom, "_chRoom");
            // 
            // _chAddedBy
            // 
            this._chAddedBy.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.WaitingroomView_WRAddedByCaption;
            resources.ApplyResources(this._chAddedBy, "_chAddedBy");
            // 
            // _chNumber
            // 
            this._chNumber.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.WaitingroomView_WRNumberHeaderCaption;
            resources.ApplyResources(this._chNumber, "_chNumber");
            // 
            // _chName
            // 
            this._chName.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientSearchView_PatientNameHeaderCaption;
            resources.ApplyResources(this._chName, "_chName");
            // 
            // _chVorname
            // 
            this._chVorname.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientSearchView_PatientFirstNameHeaderCaption;
            resources.ApplyResources(this._chVorname, "_chVorname");
            // 
            // _chBirthday
            // 
            this._chBirthday.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientSearchView_PatientBirthDateHeaderCaption;
            resources.ApplyResources(this._chBirthday, "_chBirthday");
            // 
            // _chTermin
            // 
            this._chTermin.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.WaitingroomView_WRDateHeaderCaption;
            resources.ApplyResources(this._chTermin, "_chTermin");
            // 
            // _chTime
            // 
            this._chTime.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientDocument_BornText;
            resources.ApplyResources(this._chTime, "_chTime");
            // 
            // _chCheckin
            // 
            this._chCheckin.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.WaitingroomView_WRTimeHeaderCaption;
            resources.ApplyResources(this._chCheckin, "_chCheckin");
            // 
            // _chWaitingTime
            // 
            this._chWaitingTime.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.WaitingroomView_WRWaitingTimeHeaderCaption;
            resources.ApplyResources(this._chWaitingTime, "_chWaitingTime");
            // 
            // _chIVPatient
            // 
            this._chIVPatient.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientDocument_BornText;
            resources.ApplyResources(this._chIVPatient, "_chIVPatient");
            // 
            // _chInsurantType
            // 
            this._chInsurantType.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.PatientDocument_BornText;
            resources.ApplyResources(this._chInsurantType, "_chInsurantType");
            // 
            // _chRemark
            // 
            this._chRemark.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.WaitingroomView_WRNoteHeaderCaption;
            resources.ApplyResources(this._chRemark, "_chRemark");
            // 
            // _ilPriority
            // 
            this._ilPriority.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this._ilPriority, "_ilPriority");
            this._ilPriority.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _WaitingroomControl_Toolbars_Dock_Area_Left
            // 
            this._WaitingroomControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WaitingroomControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WaitingroomControl_Toolbars_Dock_Area_Left.DockedPosition = UW.DockedPosition.Left;
            this._WaitingroomControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._WaitingroomControl_Toolbars_Dock_Area_Left, "_WaitingroomControl_Toolbars_Dock_Area_Left");
            this._WaitingroomControl_Toolbars_Dock_Area_Left.Name = "_WaitingroomControl_Toolbars_Dock_Area_Left";
            this._WaitingroomControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager1.Tools.AddRange(new UW.ToolBase[] {
            popupMenuTool1});
            this.ultraToolbarsManager1.ToolClick += new UW.ToolClickEventHandler(this.UltraToolbarsManager1_ToolClick);
            // 
            // _WaitingroomControl_Toolbars_Dock_Area_Right
            // 
            this._WaitingroomControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WaitingroomControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WaitingroomControl_Toolbars_Dock_Area_Right.DockedPosition = UW.DockedPosition.Right;
            this._WaitingroomControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._WaitingroomControl_Toolbars_Dock_Area_Right, "_WaitingroomControl_Toolbars_Dock_Area_Right");
            this._WaitingroomControl_Toolbars_Dock_Area_Right.Name = "_WaitingroomControl_Toolbars_Dock_Area_Right";
            this._WaitingroomControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WaitingroomControl_Toolbars_Dock_Area_Top
            // 
            this._WaitingroomControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WaitingroomControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WaitingroomControl_Toolbars_Dock_Area_Top.DockedPosition = UW.DockedPosition.Top;
            this._WaitingroomControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._WaitingroomControl_Toolbars_Dock_Area_Top, "_WaitingroomControl_Toolbars_Dock_Area_Top");
            this._WaitingroomControl_Toolbars_Dock_Area_Top.Name = "_WaitingroomControl_Toolbars_Dock_Area_Top";
            this._WaitingroomControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WaitingroomControl_Toolbars_Dock_Area_Bottom
            // 
            this._WaitingroomControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WaitingroomControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WaitingroomControl_Toolbars_Dock_Area_Bottom.DockedPosition = UW.DockedPosition.Bottom;
            this._WaitingroomControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._WaitingroomControl_Toolbars_Dock_Area_Bottom, "_WaitingroomControl_Toolbars_Dock_Area_Bottom");
            this._WaitingroomControl_Toolbars_Dock_Area_Bottom.Name = "_WaitingroomControl_Toolbars_Dock_Area_Bottom";
            this._WaitingroomControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // WaitingroomControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._LayoutPanel);
            this.Controls.Add(this._WaitingroomControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WaitingroomControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WaitingroomControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WaitingroomControl_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(760, 210);
            this.Name = "WaitingroomControl";
            this.Resize += new System.EventHandler(this.WaitingroomControl_Resize);
            this._LayoutPanel.ResumeLayout(false);
            this._pNavigation.ResumeLayout(false);
            this._pNavigation.PerformLayout();
            this._pNavigationRight.ResumeLayout(false);
            this._pNavigationRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _LayoutPanel;
        /// <summary>
        /// SortedListView holding the 19 columns added in InitializeComponent; every column index
        /// used in this class refers to that order.
        /// </summary>
        private Dorrezo.Evlerio.Client.UI.SortedListView _lvSearchResult;
        private System.Windows.Forms.ColumnHeader _chName;
        private System.Windows.Forms.ColumnHeader _chVorname;
        private System.Windows.Forms.ColumnHeader _chBirthday;
        private System.Windows.Forms.ColumnHeader _chRemark;
        private System.Windows.Forms.ColumnHeader _chTermin;
        private System.Windows.Forms.ColumnHeader _chInfo;
        private System.Windows.Forms.ColumnHeader _chCheckin;
        private System.Windows.Forms.ColumnHeader _chRoom;
        private System.Windows.Forms.ColumnHeader _chNumber;
        private System.Windows.Forms.ColumnHeader _chWaitingRoomID;
        private System.Windows.Forms.ColumnHeader _chWaitingTime;
        /// <summary>
        /// Serves as both the SmallImageList and the StateImageList of the list view; icons in it
        /// are looked up by key.
        /// </summary>
        private System.Windows.Forms.ImageList _ilPriority;
        private System.Windows.Forms.ColumnHeader _chAddedBy;

        private UW.UltraToolbarsManager ultraToolbarsManager1;
        private UW.UltraToolbarsDockArea _WaitingroomControl_Toolbars_Dock_Area_Left;
        private UW.UltraToolbarsDockArea _WaitingroomControl_Toolbars_Dock_Area_Right;
        private UW.UltraToolbarsDockArea _WaitingroomControl_Toolbars_Dock_Area_Top;
        private UW.UltraToolbarsDockArea _WaitingroomControl_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Panel _pNavigation;
        private System.Windows.Forms.Panel _pNavigationRight;
        private System.Windows.Forms.Label _lRowsPerPage;
        private System.Windows.Forms.PictureBox _pbStart;
        private System.Windows.Forms.PictureBox _pbBack;
        private System.Windows.Forms.TextBox _tbRowsPerPage;
        private System.Windows.Forms.PictureBox _pbForward;
        private System.Windows.Forms.PictureBox _pbEnd;
        private System.Windows.Forms.ColumnHeader _chWREID;
        private System.Windows.Forms.ColumnHeader _chPriority;
        private System.Windows.Forms.ColumnHeader _chTime;
        private System.Windows.Forms.ColumnHeader _chVIP;
        private System.Windows.Forms.ColumnHeader _chIVPatient;
        private System.Windows.Forms.ColumnHeader _chInsurantType;
        private System.Windows.Forms.LinkLabel _llShowPatientDetail;
        private System.Windows.Forms.LinkLabel _llShowCalender;
        private System.Windows.Forms.ComboBox _cbGoToPage;

        // Image IDs 
        private static string _ImageKeyVIP = "VIP";
        /// <summary>
        /// Keys under which BuildImageList registers icons and the icon lookups search; the
        /// priority icons use the enum names instead.
        /// </summary>
        private static string _ImageKeyPrivatePatient = "PrivatePatient";
        private static string _ImageKeyPrivatePatientHigh = "PrivatePatientHigh";
        private static string _ImageKeyPrivatePatientLow = "PrivatePatientLow";
        private static string _ImageKeyIVPatient = "IVPatient";
        private static string _ImageKeyIVPatientHigh = "IVPatientHigh";
        private static string _ImageKeyIVPatientLow = "IVPatientLow";
        private static string _ImageKeyIVPPatient = "IVPPatient";

        /// <summary>
        /// Keys of the context-menu tools in ultraToolbarsManager1. Move-to buttons extend
        /// _MenuButtonMoveToWR with the room name and ID.
        /// </summary>
        private static string _MenuButtonDeleteFromWR = "deleteFromWR";
        private static string _MenuButtonChangeWRInfo = "changeWRInfo";
        private static string _MenuButtonMoveToWR = "moveToWR";

        private static string _MenuShowColumns = "showColumns";
        /// <summary>
        /// These show/hide keys are also the tokens stored in the hidden-columns property, so
        /// renaming one breaks the match with its stored setting.
        /// </summary>
        private static string _MenuShowColumnAddedBy = "ShowHideAddedBy";
        private static string _MenuShowColumnNumber = "ShowHideNumber";
        private static string _MenuShowColumnTermin = "ShowHideTermin";
        private static string _MenuShowColumnWaitingTime = "ShowHideWaitingTime";
    }

    #endregion
}
