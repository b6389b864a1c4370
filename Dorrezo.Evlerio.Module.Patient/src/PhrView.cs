/*
 * Hosts the selected patient's health record control in a sub view and connects it to the ribbon
 * commands, the filter list, zooming, exports, text templates and refresh events. The constructor
 * builds the record control with the filter shared through the patient record service, or with a
 * built-in all-entries filter. OnLoad puts that control into the view. OnShowUI loads and caches
 * the patient's filters, fills the ribbon menus and binds command handlers; OnHideUI disables
 * those commands and marks the data as stale. OnActivateView then reloads the grid once. Most
 * other methods pass their call on to the record control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Module.Patient.Phr;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient
{
    ///<summary>
    /// Shows the health record of the selected patient.
    ///</summary>
    [ToolboxItem(false)]
    public class PhrView : SubView
    {
        private PatientDocument _Document;
        /// <summary>
        /// Cached filters keyed by filter name. The constructor creates it empty, so the first
        /// GetAllFilters call loads it from the service.
        /// </summary>
        private Dictionary<string, EntryFilter> _Filter;
        private UcPatientRecord _Phr;
        /// <summary>
        /// Filter currently applied to the grid. ForceUpdate, RefreshPhr and the filter handlers
        /// read it.
        /// </summary>
        private EntryFilter _CurrentFilter;
        private DailyStatisticResult[] _StatisticResults;
        private string _HintText;
        /// <summary>
        /// Allowed zoom percentages in ascending order. The zoom handlers step only between
        /// neighbouring entries.
        /// </summary>
        private short[] _ZoomSteps = new short[] { 10, 25, 50, 75, 100, 150, 200, 300, 400 };
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        private IPatientRecordService _PrService = ServiceManager.GetService<IPatientRecordService>();
        private ApplicationCommand _RefreshCmd = null;
        private UIPopupMenu _RefreshMenu = null;
        /// <summary>
        /// Starts true so the first activation loads the grid. OnHideUI sets it again so that the
        /// next activation reloads.
        /// </summary>
        private bool _DataChanged = true;
        private bool _Disposed = false;
        private IContainer components = null;
        /// <summary>
        /// Static, so every PhrView instance shares the same zoom percentage. It starts at 100,
        /// which is one of the steps.
        /// </summary>
        private static int _ZoomFactor = 100;

        public DailyStatisticResult[] StatisticResults
        {
            get { return _StatisticResults; }
        }

        /// <summary>
        /// Setting the hint stores it and pushes it straight into the record control.
        /// </summary>
        public string HintText
        {
            get { return _HintText; }
            set
            {
                _HintText = value;
                ShowInfoOnPhr(false);
            }
        }

        public DateTime SelectedDate
        {
            get { return _Phr.SelectedDate; }
        }

        public UcPatientRecord PatientRecord
        {
            get { return _Phr; }
        }

        /// <summary>
        /// InitializeComponent and InitCommands run before the record control exists, so neither of
        /// them may touch _Phr.
        /// </summary>
        public PhrView(PatientDocument document)
        {
            this.DoubleBuffered = true;
            _Document = document;
            InitializeComponent();
            InitCommands();
            _Filter = new Dictionary<string, EntryFilter>();
            // Reuses the filter last chosen through the service, so every opened record view
            // starts with the same filter. If there is none, all entries are shown.
            if (_PrService != null && _PrService.CurrentFilter != null)
            {
                _CurrentFilter = _PrService.CurrentFilter;
            }
            else
            {
                _CurrentFilter = CreateAllFilter();
            }
            _Phr = new UcPatientRecord(_Document.SelectedPatient, _CurrentFilter);
            _Phr.Dock = DockStyle.Fill;
            _Phr.FilterGrid._PatientVisitChanged += new EventHandler<PatientVisitSavedEventArgs>(FilterGrid_patientVisitChanged);
            _Phr.FilterGrid.SelectionCountChanged += new EventHandler<SelectionCountChangedEventArgs>(FilterGrid_SelectionCountChanged);
            // RefreshView is a static application event, so the view stays referenced by it until
            // Dispose unsubscribes.
            AppRuntime.RefreshView += new EventHandler<RefreshViewEventArgs>(FilterGrid_RefreshView);
        }

        /// <summary>
        /// Each call builds a new instance, so code compares filters by IdFilter rather than by
        /// reference.
        /// </summary>
        private EntryFilter CreateAllFilter()
        {
            return new EntryFilter(-1L, StringResources.SR.PhrView_FilterAll, true, FilterGroupBy.Date, FilterOrderBy.Chronological, _Document.SelectedPatient, -1, AccountingMode.None, new Dictionary<long, EntryType>());
        }

        /// <summary>
        /// Stores the daily statistics and passes them to the record control; ShowInfoOnPhr(true)
        /// selects the statistics rather than the hint text.
        /// </summary>
        internal void SetDailyStatisticResult(DailyStatisticResult[] results)
        {
            _StatisticResults = results;
            ShowInfoOnPhr(true);
        }

        /// <summary>
        /// Pushes either the statistics or the hint text, but never both, into the record control.
        /// </summary>
        private void ShowInfoOnPhr(bool isDailyStatistic)
        {
            if (isDailyStatistic)
                _Phr.StatisticResults = _StatisticResults;
            else
                _Phr.HintText = _HintText;
        }

        /// <summary>
        /// Forwards a saved visit date from the grid to the document, with this view as the source.
        /// </summary>
        private void FilterGrid_patientVisitChanged(object sender, PatientVisitSavedEventArgs e)
        {
            _Document.PatientVisitSaved(e.PatientVisitDate, this);
        }

        private void FilterGrid_RefreshView(object sender, RefreshViewEventArgs e)
        {
            // Patient id 0 reaches every open view. A non-zero id reaches only the view showing
            // that patient. For example, an event for patient 7 reloads the view of patient 7 and
            // is ignored by the view of patient 8.
            bool isCurrentPatient = e.PatientId != 0L && _Document.SelectedPatient != null && _Document.SelectedPatient.PatientID == e.PatientId;
            if (isCurrentPatient || e.PatientId == 0L)
            {
                // Only Patient and PatientPhrView refresh types reload the grid; other types are
                // ignored even for the matching patient.
                if (e.RefreshViewType == RefreshViewType.Patient || e.RefreshViewType == RefreshViewType.PatientPhrView)
                    ForceUpdate();
            }
        }

        private void FilterGrid_SelectionCountChanged(object sender, SelectionCountChangedEventArgs e)
        {
            // Export and delete work on any selection. Show document needs exactly one selected
            // row whose detail can be edited.
            _UIService["Patient.Phr.Export"].Enabled = e.SelectionCount > 0;
            _UIService["CPV.Edit.ShowDocument"].Enabled = e.SelectionCount == 1 && e.IsDetailEditable;
            _UIService["CPV.Edit.Delete"].Enabled = e.SelectionCount > 0;
            if (e.SelectionCount == 1)
            {
                // With exactly one row selected, it searches the entries returned by the service,
                // not just the selection. It takes the first GDT entry that has a third-party id
                // and passes that id to the GDT service.
                List<PatientRecordEntry> entries = new List<PatientRecordEntry>((IEnumerable<PatientRecordEntry>)_PrService.RetrieveHealthRecordEntries(true, false));
                PatientRecordEntry gdtEntry = entries.Find(p => p != null && p.EntryType.SystemEntryType == SystemEntryType.Gdt && !string.IsNullOrEmpty(p.ThirdPartyIdPxs));
                if (gdtEntry != null)
                {
                    IGDTService gdtService = ServiceManager.GetService<IGDTService>();
                    gdtService.Set_ShowExaminationDefaultButton(gdtEntry.ThirdPartyIdPxs);
                }
            }
        }

        /// <summary>
        /// Replaces any designer controls with the record control. It subscribes to entry type
        /// changes here; Dispose removes that handler.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            base.Controls.Clear();
            base.Controls.Add(_Phr);
            // The HausarztPlus advice check runs only when the license has that function.
            if (AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.HausarztPlus))
            {
                ServiceManager.GetService<IHausarztPlusService>().ShowPatientHaAdviceIfContractMatch(_Document.SelectedPatient, null);
            }
            if (_PrService != null)
            {
                _PrService.EntryTypesChanged += new EventHandler(OnEntryTypesChanged);
            }
        }

        protected override void OnActivateView(EventArgs e)
        {
            base.OnActivateView(e);
            // Reloads only when the data is marked stale, for example on the first activation or
            // after OnHideUI.
            if (_DataChanged)
            {
                ForceUpdate();
                _DataChanged = false;
            }
            // Focus errors are swallowed so that activation finishes even if the control cannot
            // take focus yet.
            try
            {
                base.ActiveControl = _Phr;
                _Phr.Focus();
                _Phr.SetPhrFocus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the record focus again after rendering, because rendering can follow activation.
        /// </summary>
        public override void OnRenderComplete(EventArgs e)
        {
            base.OnRenderComplete(e);
            if (_Phr != null)
            {
                _Phr.SetPhrFocus();
            }
        }

        /// <summary>
        /// Caches the refresh command and menu that OnShowUI and OnHideUI switch on and off. The
        /// search command handler is bound once here, not on every show.
        /// </summary>
        public void InitCommands()
        {
            _RefreshCmd = _UIService["Patient.Phr.Refresh"];
            _RefreshMenu = _UIService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit");
            ApplicationCommand searchCommand = _UIService["Patient.Phr.Search"];
            searchCommand.CommandHandler = new CommandEventHandler(SearchHandler);
        }

        [ExecuteHandler("Patient.Phr.Imports")]
        private void ImportsHandler(object sender, CommandEventArgs e)
        {
            _Phr.ImportFile();
        }

        [ExecuteHandler("PD.StartDocumentation")]
        private void ShowPDFlyoutHandler(object sender, CommandEventArgs e)
        {
            // Does nothing without an active child window and sub view, since the flyout is
            // attached to that sub view.
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;

            SubView subView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            PD.Search.PDSearchWindow searchWindow = (PD.Search.PDSearchWindow)SearchWindow.GetSearchWindowByKey("PDSearch", subView);
            // An existing search window under the key "PDSearch" is reactivated. Otherwise a new
            // one is created for the current user and added under that key.
            if (searchWindow == null)
            {
                searchWindow = new PD.Search.PDSearchWindow();
                searchWindow.UserId = ((Party)World.Instance.CurrentUser).ID;
                SearchWindow.AddNewSearchWindowToSubView(searchWindow, subView, "PDSearch", PD.SR.PDSearchWindow_PDSearchTitle, PD.SR.PDSearchWindow_PDSearchTitle, PD.SR.PDSearchWindow_PDSearchTitle, PD.SR.PDSearchWindow_PDSearchTitle, true);
            }
            else
            {
                subView.ActivateFlyoutWindow("PDSearch");
            }
        }

        /// <summary>
        /// Rebuilds the export menu with two items linked to the same export command. Their values
        /// 1 and 2 are what ExportsHandler switches on.
        /// </summary>
        private void RegisterExports(UIPopupMenu menu)
        {
            menu.ClearList();
            ApplicationCommand exportCommand = _UIService["Patient.Phr.Export"];
            UIButton button = menu.AddItem(StringResources.SR.PhrView_CommandCaptionExportPdf, StringResources.SR.PhrView_CommandCaptionExportPdf, exportCommand, 1);
            button.SmallImage = IR.ExportPDF_16;
            button.LargeImage = IR.ExportPDF_32;
            button = menu.AddItem(StringResources.SR.PhrView_CommandCaptionExportEmail, StringResources.SR.PhrView_CommandCaptionExportEmail, exportCommand, 2);
            button.SmallImage = IR.E_Mail_export_16;
            button.LargeImage = IR.E_Mail_export_32;
        }

        [ExecuteHandler("Patient.Phr.Exports")]
        private void ExportsHandler(object sender, CommandEventArgs e)
        {
            // A sender that is not a UIBase raises an exception. An item without a value, or with
            // a value other than 1 or 2, does nothing.
            UIBase item = sender as UIBase;
            if (item != null)
            {
                if (item.Value != null)
                {
                    switch ((int)item.Value)
                    {
                        // Value 1 exports the selection as PDF and value 2 sends it by e-mail.
                        // After either export the exports menu goes back to segmented drop-down
                        // style.
                        case 1:
                            _Phr.ExportSelection(PhrExportDestinationType.PDF);
                            _UIService.GetMenu("ribbon.patient.phr.exports").SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
                            break;
                        case 2:
                            _Phr.ExportSelection(PhrExportDestinationType.Email);
                            _UIService.GetMenu("ribbon.patient.phr.exports").SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
                            break;
                    }
                }
            }
            else
            {
                throw new ApplicationException(PatientManagement.Exceptions.StringResources.SR.ExportCommandInvalid_Text);
            }
        }

        private void GetAllFilters()
        {
            // Loads from the service only while the cache is empty. CacheFilters always adds the
            // all-entries filter, so once a load succeeds later shows reuse the cache.
            if (_Filter == null || _Filter.Count <= 0)
            {
                Dictionary<long, EntryFilter> filters = null;
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService phrService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                {
                    // With no selected patient the service is asked with patient id -1.
                    long patientId = _Document.SelectedPatient != null ? _Document.SelectedPatient.PatientID : -1L;
                    filters = phrService.GetAllFiltersByPatient(patientId).Dictionary;
                }
                CacheFilters(filters);
            }
        }

        /// <summary>
        /// Rebuilds the cache with the all-entries filter first, followed by the service filters. A
        /// null input leaves the existing cache as it is.
        /// </summary>
        private void CacheFilters(Dictionary<long, EntryFilter> filtersToCache)
        {
            if (_Filter == null)
                _Filter = new Dictionary<string, EntryFilter>();
            if (filtersToCache == null)
                return;
            _Filter.Clear();
            EntryFilter allFilter = CreateAllFilter();
            _Filter.Add(allFilter.FilterName, allFilter);
            // The sort order is a per-user setting stored under a path that includes this
            // workstation's name. It defaults to ordering by id.
            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer properties = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
            bool sortAlphabetically = properties.GetBoolean("FilterSortAlphabetically", false);
            SortedList<string, EntryFilter> sortedFilters = new SortedList<string, EntryFilter>();
            foreach (EntryFilter filter in filtersToCache.Values)
            {
                // Keys decide the order. Sorting by id pads the id to seven digits, so for example
                // id 42 becomes "0000042" and sorts before id 300 ("0000300"), as it would
                // numerically. Two filters with the same key make Add throw, and so does a filter
                // named like the all-entries filter in the later _Filter.Add.
                if (sortAlphabetically)
                    sortedFilters.Add(filter.FilterName, filter);
                else
                    sortedFilters.Add(filter.IdFilter.ToString("0000000"), filter);
            }
            foreach (EntryFilter filter in sortedFilters.Values)
            {
                _Filter.Add(filter.FilterName, filter);
            }
        }

        /// <summary>
        /// The edit-filters item always comes first, followed by one item per cached filter in
        /// cache order; all of them share the filter command.
        /// </summary>
        private void RegisterFilters(UIPopupMenu menu)
        {
            if (menu != null)
            {
                menu.ClearList();
                ApplicationCommand filterCommand = _UIService["Patient.Phr.Filter"];
                menu.AddItem(StringResources.SR.PhrView_CommandCaptionEditFilters, StringResources.SR.PhrView_CommandCaptionEditFilters, filterCommand);
                if (_Filter == null)
                {
                    return;
                }
                foreach (EntryFilter filter in _Filter.Values)
                {
                    // Points _CurrentFilter at the cached instance with the same id, so it matches
                    // the objects that FilterHandler looks up by name.
                    if (_CurrentFilter != null && filter.IdFilter == _CurrentFilter.IdFilter)
                    {
                        _CurrentFilter = filter;
                    }
                    menu.AddItem(filter.FilterName, filter.FilterName, filterCommand);
                }
            }
        }

        [ExecuteHandler("Patient.Phr.Filters")]
        private void FilterHandler(object sender, CommandEventArgs e)
        {
            UIButton button = sender as UIButton;
            // The edit item is recognised by its caption. Any other caption is looked up in the
            // cache by filter name, and an unknown name makes the indexer throw.
            if (button.Text == StringResources.SR.PhrView_CommandCaptionEditFilters)
            {
                Phr.Dialogs.LannetorFilterEditor editor = new Phr.Dialogs.LannetorFilterEditor();
                editor.ShowDialog(this);
                // The editor's filters replace the cache and the menu is rebuilt. If the active
                // filter was deleted, the view falls back to all entries.
                CacheFilters(editor.Filters);
                UIPopupMenu menu = _UIService.GetMenu("ribbon.patient.phr.filters", "ribbon.karteikarte.edit");
                RegisterFilters(menu);
                if (editor.DeletedFilter != null)
                {
                    if (_CurrentFilter.IdFilter == editor.DeletedFilter.IdFilter)
                        _CurrentFilter = CreateAllFilter();
                }
                editor.Dispose();
            }
            else
            {
                _CurrentFilter = _Filter[button.Text];
            }
            // Stores the choice in the service so that other record views start with it, then
            // filters the grid.
            _PrService.CurrentFilter = _CurrentFilter;
            _Phr.Filter(_CurrentFilter);
        }

        /// <summary>
        /// Fills the text search menu from two queries for the selected cost center: letters in the
        /// patient region, then text templates in the practice region. The menu stays empty unless
        /// both services are available.
        /// </summary>
        private void RegisterTextSearch(UIPopupMenu menu)
        {
            if (menu != null)
            {
                menu.ClearList();
                ApplicationCommand textSearchCommand = _UIService["cmd.patient.textsearch"];
                IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
                IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
                if (hausarztPlusService != null && userManagementService != null)
                {
                    TextDataRequest request = new TextDataRequest(userManagementService.GetSelectedCostCenter().ID);
                    // WithData false returns the list without text content. TextSearchHandler
                    // loads the content when an item is chosen.
                    request.Exact = false;
                    request.TextType = TextType.Letter;
                    request.TextRegion = TextRegion.Patient;
                    request.WithData = false;
                    List<TextData> texts = hausarztPlusService.GetTextDataList(request);
                    AddTextItems(menu, texts, textSearchCommand);

                    request = new TextDataRequest(userManagementService.GetSelectedCostCenter().ID);
                    request.Exact = false;
                    request.TextType = TextType.TextTemplate;
                    request.TextRegion = TextRegion.Practice;
                    request.WithData = false;
                    texts = hausarztPlusService.GetTextDataList(request);
                    AddTextItems(menu, texts, textSearchCommand);
                }
            }
        }

        /// <summary>
        /// Each item gets a unique key of id, "|" and description. It carries its TextData as value
        /// and is linked to the text search command.
        /// </summary>
        private static void AddTextItems(UIPopupMenu menu, List<TextData> texts, ApplicationCommand textSearchCommand)
        {
            if (texts == null || texts.Count <= 0)
                return;
            foreach (TextData text in texts)
            {
                UIButton button = menu.AddItem(text.TextDataId.ToString() + "|" + text.Description, text.Description);
                button.SmallImage = StringResources.SR.Document_small;
                button.LinkedCommand = textSearchCommand;
                button.Value = text;
            }
        }

        [ExecuteHandler("Patient.TextSearch")]
        private void TextSearchHandler(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;

            IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
            if (hausarztPlusService != null)
            {
                TextData text = (TextData)(sender as UIButton).Value;
                if (text != null)
                {
                    // Items from the menu have no content, so the full text is loaded from the
                    // database before the editor opens.
                    if (text.DataBin == null || text.DataBin.Length == 0)
                    {
                        text = hausarztPlusService.TextDataFromDB(text.TextDataId, false, string.Empty, 0L, 0L, text.TextRegion, text.TextType);
                    }
                    hausarztPlusService.OpenTextEditorView(text);
                    hausarztPlusService.AddNewSearchWindowToSubView(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, "textsearch", true);
                }
            }
        }

        [ExecuteHandler("Patient.Phr.Search")]
        private void SearchHandler(object sender, CommandEventArgs e)
        {
            // Opens the search flyout on the right. A new window is bound to the record of the
            // active sub view if that sub view is a PhrView, otherwise to this view's record.
            base.FlyoutLocation = DockLocation.Right;
            string key = "PhrSearchWindow";
            SubView subView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            Phr.Search.PhrSearchWindow searchWindow = (Phr.Search.PhrSearchWindow)SearchWindow.GetSearchWindowByKey(key, subView);
            if (searchWindow == null)
            {
                searchWindow = new Phr.Search.PhrSearchWindow();
                SearchWindow.AddNewSearchWindowToSubView(searchWindow, subView, key, "Karteikartensuche", "Karteikartensuche", "Karteikartensuche", "Karteikartensuche", true);
                UcPatientRecord patientRecord = _Phr;
                if (subView is PhrView)
                    patientRecord = ((PhrView)subView).PatientRecord;
                searchWindow.Phr = patientRecord;
            }
            else
            {
                subView.ActivateFlyoutWindow(key);
            }
        }

        [ExecuteHandler("Patient.Phr.SelectAll")]
        private void SelectAllHandler(object sender, CommandEventArgs e)
        {
            _Phr.SetSelectionAll(true);
        }

        internal bool DeletePatientRecordEntry(PatientRecordEntry pre)
        {
            return _Phr.DeletePatientRecordEntry(pre);
        }

        [ExecuteHandler("Patient.Phr.Prints")]
        private void PrintsHandler(object sender, CommandEventArgs e)
        {
        }

        [ExecuteHandler("Patient.Phr.Zooms")]
        private void ZoomsHandler(object sender, CommandEventArgs e)
        {
        }

        [ExecuteHandler("Patient.Phr.Zoom100RibbonControl")]
        private void ZoomHandler100Percent(object sender, CommandEventArgs e)
        {
            // Starting at index 1 still reaches 100, which sits at index 4, so the factor always
            // resets to 100.
            for (int i = 1; i < _ZoomSteps.GetLength(0); i++)
            {
                if (100 == _ZoomSteps[i])
                {
                    _ZoomFactor = _ZoomSteps[i];
                    _Phr.DoZooming(_ZoomFactor);
                    return;
                }
            }
        }

        [ExecuteHandler("Patient.Phr.Zoom")]
        private void ZoomHandler(object sender, CommandEventArgs e)
        {
        }

        [ExecuteHandler("Patient.Phr.ZoomOut")]
        private void ZoomOutHandler(object sender, CommandEventArgs e)
        {
            // Steps down one entry. The loop starts at index 1, so at 10 percent (index 0) nothing
            // matches and the zoom stays the same; for example 150 becomes 100.
            for (int i = 1; i < _ZoomSteps.GetLength(0); i++)
            {
                if (_ZoomFactor == _ZoomSteps[i])
                {
                    _ZoomFactor = _ZoomSteps[i - 1];
                    _Phr.DoZooming(_ZoomFactor);
                    return;
                }
            }
        }

        [ExecuteHandler("Patient.Phr.ZoomIn")]
        private void ZoomInHandler(object sender, CommandEventArgs e)
        {
            // Steps up one entry. The loop stops before the last index, so at 400 percent the zoom
            // stays the same; for example 100 becomes 150.
            for (int i = 0; i < _ZoomSteps.GetLength(0) - 1; i++)
            {
                if (_ZoomFactor == _ZoomSteps[i])
                {
                    _ZoomFactor = _ZoomSteps[i + 1];
                    _Phr.DoZooming(_ZoomFactor);
                    return;
                }
            }
        }

        [ExecuteHandler("Patient.Phr.NewEntry")]
        private void NewEntryHandler(object sender, CommandEventArgs e)
        {
            // New entries always use the note entry type and are created for the selected patient
            // by the current user.
            EntryType entryType = ServiceManager.GetService<IPatientRecordService>().GetEntryTypeBySystemEntryType(SystemEntryType.Note, this);
            _Phr.InsertNewEntry(_Document.SelectedPatient.PatientID, entryType, ((Party)World.Instance.CurrentUser).ID);
        }

        /// <summary>
        /// Reloads the grid with the current filter but leaves _DataChanged as it is, unlike
        /// ForceUpdate.
        /// </summary>
        [ExecuteHandler("Patient.Phr.Refresh")]
        private void RefreshPhr(object sender, CommandEventArgs e)
        {
            _Phr.ReloadGrid(_CurrentFilter);
        }

        private void DeletePhrEntries(object sender, CommandEventArgs e)
        {
            _Phr.FilterGrid.DeleteSelectedEntries();
        }

        private void UpdatePhrEntry(object sender, CommandEventArgs e)
        {
            _Phr.FilterGrid.EditEntry(_Phr.FilterGrid.GetFirstSelectedRow());
        }

        private void OnEntryTypesChanged(object sender, EventArgs e)
        {
            _Phr.EntryTypesChanged();
        }

        /// <summary>
        /// Filters are loaded before the filter menu is registered so that the menu lists them.
        /// Command handlers are bound again on every show.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            _UIService.ShowTab("KV Formulare");
            GetAllFilters();
            RegisterFilters(_UIService.GetMenu("ribbon.patient.phr.filters"));
            RegisterExports(_UIService.GetMenu("ribbon.patient.phr.exports"));
            RegisterTextSearch(_UIService.GetMenu("ribbon.patient.group.textsearch"));
            _UIService["Com.Lifesensor.List"].Enabled = true;
            _UIService["prg.pxsPopup"].Enabled = true;
            // Export, show document and delete start disabled. FilterGrid_SelectionCountChanged
            // enables them once rows are selected.
            _UIService["Patient.Phr.Export"].Enabled = false;
            _UIService["Patient.Phr.Filter"].Enabled = true;
            _UIService["Patient.Phr.Import"].Enabled = true;
            _UIService["Patient.Phr.Search"].Enabled = true;
            _UIService["PD.StartDocumentation"].Enabled = true;
            _UIService["KVConnect.eArztbrief.Send"].Enabled = true;
            _UIService["cmd.patient.textsearch"].Enabled = true;
            _RefreshCmd.Enabled = true;
            _RefreshMenu.LinkedCommand = _RefreshCmd;
            _UIService["Patient.Phr.Export"].CommandHandler = new CommandEventHandler(ExportsHandler);
            _UIService["Patient.Phr.Filter"].CommandHandler = new CommandEventHandler(FilterHandler);
            _UIService["Patient.Phr.Print"].CommandHandler = new CommandEventHandler(PrintsHandler);
            _UIService["Patient.Phr.Import"].CommandHandler = new CommandEventHandler(ImportsHandler);
            _UIService["PD.StartDocumentation"].CommandHandler = new CommandEventHandler(ShowPDFlyoutHandler);
            _UIService["cmd.patient.textsearch"].CommandHandler = new CommandEventHandler(TextSearchHandler);
            _UIService["Patient.Phr.Refresh"].CommandHandler = new CommandEventHandler(RefreshPhr);
            _UIService.BindCommand("ribbon.centralprint.showdocument", "CPV.Edit.ShowDocument", new CommandEventHandler(UpdatePhrEntry)).Enabled = false;
            _UIService.BindCommand("ribbon.centralprint.removedocument", "CPV.Edit.Delete", new CommandEventHandler(DeletePhrEntries)).Enabled = false;
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            userManagementService.LoadUserDefinedQuickAccessTools();
            _Document.ShowInitialMessageDialog();
            if (_Phr != null)
                _Phr.ShowHideePARibbon(true);
            // The ePA state shows as valid only when the document has a valid-to date later than
            // DateTime.MinValue.
            AppRuntime.ShowePAState(_Document.ePAValidTo > DateTime.MinValue, _Document.ePAValidTo);
        }

        /// <summary>
        /// Disables the commands enabled in OnShowUI and marks the data stale, so the next
        /// activation reloads the grid.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            _UIService["Com.Lifesensor.List"].Enabled = false;
            _UIService["prg.pxsPopup"].Enabled = false;
            _UIService["Patient.Phr.Export"].Enabled = false;
            _UIService["Patient.Phr.Filter"].Enabled = false;
            _UIService["Patient.Phr.Import"].Enabled = false;
            _UIService["PD.StartDocumentation"].Enabled = false;
            _UIService["KVConnect.eArztbrief.Send"].Enabled = false;
            _UIService["cmd.patient.textsearch"].Enabled = false;
            _UIService["Patient.Phr.Search"].Enabled = false;
            _UIService["Imaging.AcquireImage"].Enabled = false;
            _RefreshCmd.Enabled = false;
            _DataChanged = true;
            _UIService["CPV.Edit.ShowDocument"].Enabled = false;
            _UIService["CPV.Edit.Delete"].Enabled = false;
            AppRuntime.ShowePAState(false, null);
            if (_Phr != null)
            {
                _Phr.ShowHideePARibbon(false);
            }
        }

        internal void EditEntry(PatientRecordEntry pre)
        {
            _Phr.EditEntry(pre);
        }

        internal void SelectEntry(long entryId)
        {
            _Phr.SelectEntry(entryId);
        }

        public void SetEntryText(string text)
        {
            _Phr.SetEntryText(text);
        }

        /// <summary>
        /// Tab 0 shows the health record and tab 1 shows the ePA tab. Any other value does nothing.
        /// </summary>
        public void ShowHealthRecordTab(int tab = 0)
        {
            switch (tab)
            {
                case 0:
                    _Phr.ShowHealthRecordTab();
                    break;
                case 1:
                    _Phr.ShowePATab();
                    break;
            }
        }

        /// <summary>
        /// Finds the filter by exact name. It switches only when that filter differs by id from the
        /// current one. With no current filter set, the all-entries name is not applied.
        /// </summary>
        internal void FilterEntries(string FilterName)
        {
            EntryFilter foundFilter = null;
            foreach (EntryFilter filter in _Filter.Values)
            {
                if (filter.FilterName.Equals(FilterName))
                {
                    foundFilter = filter;
                    break;
                }
            }
            if (foundFilter != null
                && ((_CurrentFilter == null && FilterName != StringResources.SR.PhrView_FilterAll)
                    || (_CurrentFilter != null && foundFilter.IdFilter != _CurrentFilter.IdFilter)))
            {
                _CurrentFilter = foundFilter;
                _Phr.Filter(foundFilter);
            }
        }

        /// <summary>
        /// Reloads with the current filter and clears the stale flag, so the next activation does
        /// not reload again.
        /// </summary>
        internal void ForceUpdate()
        {
            _Phr.ReloadGrid(_CurrentFilter);
            _DataChanged = false;
        }

        /// <summary>
        /// A null filter is ignored. Otherwise it becomes the current and the shared filter, and
        /// the grid reloads.
        /// </summary>
        internal void ForceUpdate(EntryFilter filter)
        {
            if (filter != null)
            {
                _CurrentFilter = filter;
                _PrService.CurrentFilter = filter;
                _Phr.ReloadGrid(_CurrentFilter);
                _DataChanged = false;
            }
        }

        public void UpdateGrid(PatientRecordEntry entry, IList<AuditResultLog> auditResultLogs)
        {
            // With exactly one audit log, any result with a LeistungID below zero cancels the
            // whole update. For example, results with ids 5 and -1 leave the grid unchanged, while
            // two logs are always passed on.
            if (auditResultLogs != null && auditResultLogs.Count == 1)
            {
                foreach (AuditResult auditResult in auditResultLogs[0].AuditResults)
                {
                    if (auditResult.LeistungID < 0L)
                    {
                        return;
                    }
                }
            }
            _Phr.UpdateGrid(entry, auditResultLogs);
        }

        public void UpdateGrid(PatientRecordEntry entry)
        {
            _Phr.UpdateGrid(entry, (IList<AuditResultLog>)null);
        }

        internal void UpdateGridAfterDelete(PatientRecordEntry entry)
        {
            _Phr.UpdateGridAfterDelete(entry);
        }

        /// <summary>
        /// Registers no handlers through this mechanism; commands are bound in InitCommands and
        /// OnShowUI.
        /// </summary>
        protected sealed override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            return new Dictionary<string, CommandEventHandler>(1);
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Stopping the file watch may fail; the error is only traced so that closing
            // continues.
            try
            {
                PatientRecord.FilterGrid.EndEntryFileProcessWatch();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing. base.Dispose runs in finally even
            // if the cleanup throws.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (_PrService != null)
                        {
                            // Removing with a new delegate works because delegates compare by
                            // target and method. The static RefreshView handler is removed
                            // together with the grid handlers.
                            _PrService.EntryTypesChanged -= new EventHandler(OnEntryTypesChanged);
                        }
                        if (_Phr != null)
                        {
                            _Phr.FilterGrid._PatientVisitChanged -= new EventHandler<PatientVisitSavedEventArgs>(FilterGrid_patientVisitChanged);
                            _Phr.FilterGrid.SelectionCountChanged -= new EventHandler<SelectionCountChangedEventArgs>(FilterGrid_SelectionCountChanged);
                            AppRuntime.RefreshView -= new EventHandler<RefreshViewEventArgs>(FilterGrid_RefreshView);
                            _Phr.Dispose();
                            _Phr = null;
                        }
                        _Document = null;
                        _StatisticResults = null;
                        _UIService = null;
                        _PrService = null;
                        _HintText = null;
                        _Filter = null;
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
                _Disposed = true;
            }
        }

        /// <summary>
        /// Applies the form resources for "$this" and sets the control name while layout is
        /// suspended.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PhrView));
            base.SuspendLayout();
            resources.ApplyResources(this, "$this");
            base.Name = "PhrView";
            base.ResumeLayout(false);
        }
    }
}
