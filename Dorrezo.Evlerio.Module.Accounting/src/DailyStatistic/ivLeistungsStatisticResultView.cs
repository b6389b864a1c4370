/*
 * Shows daily statistic results in an Infragistics grid, either one row per result
 * (IvDailyStatistic) or one row per assigned Leistung found in each result's details (any other
 * DisplayType). Setting StatisticResults or PagingIndex rebuilds the bound DataTable through
 * DisplayStatistic, and that table holds only the rows of the current page, whose first and last
 * 1-based items PagingIndex gives. The daily view sorts a copy of the results with the nested
 * comparers before cutting out the page, while the Leistung view builds one cached table of all
 * rows and pages through a DataView sorted by a string. In both views the grid's sorted columns
 * choose the order; they are saved before rebinding and written back afterwards, and setByPrg
 * keeps those programmatic changes from starting another redisplay. Selection, double-click, Enter
 * and checkbox edits reach listeners through the public events, and GetHonorar reports the Honorar
 * total minus the checked rows of the shown page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Print;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    /// <summary>
    /// UserControl whose only child is ultraGridResultView; the DisplayType passed to the
    /// constructor fixes, for the life of the control, which columns are built and which display
    /// path runs.
    /// </summary>
    [ToolboxItem(false)]
    public class IvLeistungsStatisticResultView : UserControl
    {
        #region class CompareByPatientNameAsc

        /// <summary>
        /// Orders results by surname, then first name. Null results sort before any non-null
        /// result. Every other comparer in this class uses this one as its last tie-break, directly
        /// or with swapped arguments.
        /// </summary>
        private class CompareByPatientNameAsc : IComparer<DailyStatisticResult>
        {
            public int Compare(DailyStatisticResult x, DailyStatisticResult y)
            {
                if (x == null)
                {
                    if (y == null)
                    {
                        // If x is null and y is null, they're
                        // equal. 
                        return 0;
                    }
                    // If x is null and y is not null, y
                    // is greater. 
                    return -1;
                }
                // If x is not null...
                if (y == null)
                // ...and y is null, x is greater.
                {
                    return 1;
                }
                // Each surname is padded with spaces to exactly 50 characters, or cut to its first
                // 50, before the first name is appended, so the first name only matters when the
                // two padded surnames are equal. For example "Li" becomes "Li" plus 48 spaces and
                // meets "Lindner" at the third character, a space against 'n', before any first
                // name is reached. Characters after the fiftieth of a surname never affect the
                // order.
                string beide1 = new string(' ', 50);
                string beide2 = x.Patient.Name.Length < 50
                    ? x.Patient.Name + beide1.Substring(0, beide1.Length - x.Patient.Name.Length)
                    : x.Patient.Name.Substring(0, 50);

                string beide3 = beide2 + x.Patient.FirstName;
                string beide4 = new string(' ', 50);
                string beide5 = y.Patient.Name.Length < 50
                    ? y.Patient.Name + beide4.Substring(0, beide4.Length - y.Patient.Name.Length)
                    : y.Patient.Name.Substring(0, 50);
                string beide6 = beide5 + y.Patient.FirstName;

                // string.CompareTo compares using the current culture, so the resulting order can
                // differ between cultures.
                return beide3.CompareTo(beide6);
            }
        }

        #endregion

        #region class CompareByPatientNameDesc

        /// <summary>
        /// Swapping the arguments reverses the whole ascending order: null results come last, and
        /// equal surnames are ordered by first name descending as well.
        /// </summary>
        private class CompareByPatientNameDesc : IComparer<DailyStatisticResult>
        {
            public int Compare(DailyStatisticResult x, DailyStatisticResult y)
            {
                return new CompareByPatientNameAsc().Compare(y, x);
            }
        }

        #endregion

        #region class CompareByPatientNumberAsc

        /// <summary>
        /// Orders by PatientNumber and breaks ties with the ascending name order; null results come
        /// first, as in CompareByPatientNameAsc.
        /// </summary>
        private class CompareByPatientNumberAsc : IComparer<DailyStatisticResult>
        {
            public int Compare(DailyStatisticResult x, DailyStatisticResult y)
            {
                if (x == null)
                {
                    if (y == null)
                    {
                        // If x is null and y is null, they're
                        // equal. 
                        return 0;
                    }
                    // If x is null and y is not null, y
                    // is greater. 
                    return -1;
                }
                // If x is not null...
                if (y == null)
                // ...and y is null, x is greater.
                {
                    return 1;
                }
                int retval = x.Patient.PatientNumber.CompareTo(y.Patient.PatientNumber);

                if (retval != 0)
                {
                    return retval;
                }

                return new CompareByPatientNameAsc().Compare(x, y);
            }
        }

        #endregion

        #region class CompareByPatientNumberDesc

        /// <summary>
        /// Passing the arguments in swapped order reverses CompareByPatientNumberAsc completely,
        /// including its name tie-break.
        /// </summary>
        private class CompareByPatientNumberDesc : IComparer<DailyStatisticResult>
        {
            public int Compare(DailyStatisticResult x, DailyStatisticResult y)
            {
                return new CompareByPatientNumberAsc().Compare(y, x);
            }
        }

        #endregion

        #region class CompareByScheinCreationDateAsc

        private class CompareByScheinCreationDateAsc : IComparer<DailyStatisticResult>
        {
            public int Compare(DailyStatisticResult x, DailyStatisticResult y)
            {
                if (x == null)
                {
                    if (y == null)
                    {
                        // If x is null and y is null, they're
                        // equal. 
                        return 0;
                    }
                    // If x is null and y is not null, y
                    // is greater. 
                    return -1;
                }
                // If x is not null...
                if (y == null)
                // ...and y is null, x is greater.
                {
                    return 1;
                }
                // Only the date part is compared, so two Scheine created at different times of the
                // same day tie and fall through to the name order.
                int retval = x.Schein.CreationDate.Date.CompareTo(y.Schein.CreationDate.Date);
                if (retval != 0)
                {
                    return retval;
                }
                return new CompareByPatientNameAsc().Compare(x, y);
            }
        }

        #endregion

        #region class CompareByScheinCreationDateDesc

        /// <summary>
        /// Full reverse of CompareByScheinCreationDateAsc, with nulls last and the name tie-break
        /// descending.
        /// </summary>
        private class CompareByScheinCreationDateDesc : IComparer<DailyStatisticResult>
        {
            public int Compare(DailyStatisticResult x, DailyStatisticResult y)
            {
                return new CompareByScheinCreationDateAsc().Compare(y, x);
            }
        }

        #endregion

        #region class CompareByScheinAsc

        private class CompareByScheinAsc : IComparer<DailyStatisticResult>
        {
            public int Compare(DailyStatisticResult x, DailyStatisticResult y)
            {
                if (x == null)
                {
                    if (y == null)
                    {
                        // If x is null and y is null, they're
                        // equal. 
                        return 0;
                    }
                    // If x is null and y is not null, y
                    // is greater. 
                    return -1;
                }
                // If x is not null...
                if (y == null)
                // ...and y is null, x is greater.
                {
                    return 1;
                }
                // ContractName is compared with the culture-sensitive string.CompareTo; results
                // with the same contract name are then ordered by name.
                int retval = x.ContractName.CompareTo(y.ContractName);
                if (retval != 0)
                {
                    return retval;
                }
                return new CompareByPatientNameAsc().Compare(x, y);
            }
        }

        #endregion

        #region class CompareByScheinDesc

        /// <summary>
        /// Full reverse of CompareByScheinAsc through swapped arguments.
        /// </summary>
        private class CompareByScheinDesc : IComparer<DailyStatisticResult>
        {
            public int Compare(DailyStatisticResult x, DailyStatisticResult y)
            {
                return new CompareByScheinAsc().Compare(y, x);
            }
        }

        #endregion

        #region class CompareByLeistungsDateAsc

        /// <summary>
        /// Orders results by the date of an assigned Leistung taken from each result's detail keys,
        /// ignoring the time of day; ties fall back on the name order.
        /// </summary>
        private class CompareByLeistungsDateAsc : IComparer<DailyStatisticResult>
        {
            public int Compare(DailyStatisticResult x, DailyStatisticResult y)
            {
                if (x == null)
                {
                    if (y == null)
                    {
                        // If x is null and y is null, they're
                        // equal. 
                        return 0;
                    }
                    // If x is null and y is not null, y
                    // is greater. 
                    return -1;
                }
                // If x is not null...
                if (y == null)
                // ...and y is null, x is greater.
                {
                    return 1;
                }
                // Each loop below stops at the first key that is a LeistungRecordEntryDetail with
                // an AssignedLeistung; with an empty key collection the variable keeps its default
                // of null.
                var leistungRecordEntryDetailX = default(LeistungRecordEntryDetail);
                var leistungRecordEntryDetailY = default(LeistungRecordEntryDetail);
                foreach (var detail in x.DetailWrapper.Dictionary.Keys)
                {
                    leistungRecordEntryDetailX = detail as LeistungRecordEntryDetail;
                    if (leistungRecordEntryDetailX != null && leistungRecordEntryDetailX.AssignedLeistung != null)
                    {
                        break;
                    }
                }
                foreach (var detail in y.DetailWrapper.Dictionary.Keys)
                {
                    leistungRecordEntryDetailY = detail as LeistungRecordEntryDetail;
                    if (leistungRecordEntryDetailY != null && leistungRecordEntryDetailY.AssignedLeistung != null)
                    {
                        break;
                    }
                }
                // A result whose variable is null sorts before one that has a detail, and two such
                // results count as equal without the name being consulted.
                if (leistungRecordEntryDetailX == null && leistungRecordEntryDetailY == null)
                    return 0;
                if (leistungRecordEntryDetailX != null && leistungRecordEntryDetailY == null)
                    return 1;
                if (leistungRecordEntryDetailX == null && leistungRecordEntryDetailY != null)
                    return -1;
                int retval = leistungRecordEntryDetailX.AssignedLeistung.Date.Date.CompareTo(leistungRecordEntryDetailY.AssignedLeistung.Date.Date);
                if (retval != 0)
                {
                    return retval;
                }
                return new CompareByPatientNameAsc().Compare(x, y);
            }
        }

        #endregion

        #region class CompareByLeistungsDateDesc

        /// <summary>
        /// Full reverse of CompareByLeistungsDateAsc through swapped arguments.
        /// </summary>
        private class CompareByLeistungsDateDesc : IComparer<DailyStatisticResult>
        {
            public int Compare(DailyStatisticResult x, DailyStatisticResult y)
            {
                return new CompareByLeistungsDateAsc().Compare(y, x);
            }
        }

        #endregion

        /// <summary>
        /// Raised with the selected row's result on a row double-click and when Enter is released
        /// while exactly one row is selected.
        /// </summary>
        public event System.EventHandler<StatisticResultDoubleClickEventArgs> StatisticResultDoubleClick;
        /// <summary>
        /// Raised by FilterStatistic with the number of results before the page is cut out, so
        /// listeners can size their paging; only the daily view raises it.
        /// </summary>
        public event System.EventHandler<ItemCountChangedEventArgs> ItemCountChanged;

        /// <summary>
        /// Raised after a checkbox in the Selected column changes and when the creation filter
        /// reports a check change.
        /// </summary>
        public event EventHandler CheckStateChanged;

        /// <summary>
        /// Raised with the result of the first selected row, or with null when the selection
        /// becomes empty.
        /// </summary>
        public event System.EventHandler<StatisticResultChangedEventArgs> StatisticResultChanged;

        /// <summary>
        /// Each On method below raises its event only when a handler is attached; a subclass can
        /// override it to intercept the event.
        /// </summary>
        protected virtual void OnStatisticResultDoubleClick(StatisticResultDoubleClickEventArgs e)
        {
            if (StatisticResultDoubleClick != null)
                StatisticResultDoubleClick(this, e);
        }

        /// <summary>
        /// Stays true until OnLoad, so column position changes raised while the grid is being set
        /// up are ignored by UltraGridResultView_AfterColPosChanged.
        /// </summary>
        private bool _IsInit = true;
        protected virtual void OnItemCountChanged(ItemCountChangedEventArgs e)
        {
            if (ItemCountChanged != null)
                ItemCountChanged(this, e);
        }

        protected virtual void OnCheckStateChanged()
        {
            if (CheckStateChanged != null)
                CheckStateChanged(this, EventArgs.Empty);
        }

        protected virtual void OnStatisticResultChanged(StatisticResultChangedEventArgs e)
        {
            if (StatisticResultChanged != null)
                StatisticResultChanged(this, e);
        }

        /// <summary>
        /// Working list of the daily view: FilterStatistic refills it from _StatisticResults, sorts
        /// it and trims it to the current page, and DisplayIvStatistic builds the grid rows from
        /// it.
        /// </summary>
        private readonly List<DailyStatisticResult> _Results = new List<DailyStatisticResult>();

        /// <summary>
        /// Input array of the control; null means no data and leads to an empty grid in both views.
        /// </summary>
        private DailyStatisticResult[] _StatisticResults;

        private UltraGrid ultraGridResultView;

        private IContainer components = null;

        /// <summary>
        /// The getter returns the array as assigned; the setter redisplays immediately using the
        /// current PagingIndex.
        /// </summary>
        public DailyStatisticResult[] StatisticResults
        {
            get { return _StatisticResults; }
            set 
            {   _StatisticResults = value;
                // Dropping the cache forces DisplayIvLeistungsStatistic to rebuild its rows from
                // the new array instead of reusing rows of the old one.
                _IvLeistungsStatistic = null;
                DisplayStatistic();
            }
        }

        /// <summary>
        /// Returns the table bound to the grid, which holds only the rows of the current page, not
        /// all results.
        /// </summary>
        public DataTable DataSource
        {
            get { return ultraGridResultView.DataSource as DataTable; }
        }

        /// <summary>
        /// Identifies the selected row by patient ID and Schein ID; the getter returns null when no
        /// row is selected.
        /// </summary>
        public StatisticResultSelection StatisticResultSelection
        {
            get
            {
                StatisticResultSelection retVal = null;
                if (ultraGridResultView.Selected.Rows.Count > 0)
                {
                    DailyStatisticResult result =
                        ultraGridResultView.Selected.Rows[0].Cells["Result"].Value as DailyStatisticResult;

                    retVal = new StatisticResultSelection(
                        result.Patient.PatientID,
                        result.Schein.ScheinId);
                }
                return retVal;
            }

            // Selects the first row whose result matches both IDs and replaces the previous
            // selection. A null value or no matching row leaves the selection as it is, and only
            // rows of the current page are searched.
            set
            {
                if (value != null)
                {
                    foreach (UltraGridRow row in ultraGridResultView.Rows)
                    {
                        DailyStatisticResult result =
                            row.Cells["Result"].Value as DailyStatisticResult;

                        if (result.Patient.PatientID == value.PatientId
                            && result.Schein.ScheinId == value.ScheinId)
                        {
                            ultraGridResultView.Selected.Rows.Clear();
                            ultraGridResultView.Selected.Rows.Add(row);
                            break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Collects the Leistung objects of the rows currently bound to the grid, in grid row
        /// order, so only the current page of the Leistung overview; the Leistung column exists
        /// only in that view.
        /// </summary>
        internal List<Leistung> GetLeistungen()
        {
            var retVal = new List<Leistung>();
            foreach (UltraGridRow row in ultraGridResultView.Rows)
            {
                retVal.Add(row.Cells["Leistung"].Value as Leistung);
            }
            return retVal;
        }

        /// <summary>
        /// True while code itself changes the grid's sorted columns; the sort-change handlers then
        /// neither cancel the change nor redisplay, which would otherwise re-enter DisplayStatistic
        /// in the middle of a display.
        /// </summary>
        private bool setByPrg = false;

        /// <summary>
        /// Cache of all rows of the Leistung overview, one per assigned Leistung, built once per
        /// StatisticResults assignment; page and sort changes copy from it instead of rebuilding
        /// rows.
        /// </summary>
        private DataTable _IvLeistungsStatistic = null;


        /// <summary>
        /// Key is the first and Value the last item of the page, both 1-based and inclusive; the
        /// default pair 0/0 shows no rows in either view.
        /// </summary>
        private KeyValuePair<int, int> _PagingIndex;

        /// <summary>
        /// Setting the page redisplays at once; Key 21 and Value 40 show items 21 to 40, which are
        /// list indices 20 to 39.
        /// </summary>
        public KeyValuePair<int, int> PagingIndex
        {
            get { return _PagingIndex; }
            set
            {
                _PagingIndex = value;
                DisplayStatistic();
            }
        }

        /// <summary>
        /// Sum of the Bewertung values of all assigned Leistungen in _StatisticResults, set by
        /// CalculalteHonorarSum and read by GetHonorar.
        /// </summary>
        private double _TotalHonorar;
        private IHausarztPlusService _HausarztPlusService;

        /// <summary>
        /// The display type is stored before the first DisplayStatistic call, because both the
        /// display path and InitializeLayout branch on it. That first call runs without results and
        /// binds an empty table that already has the columns of the chosen view.
        /// </summary>
        public IvLeistungsStatisticResultView(DisplayType displayType)
        {
            InitializeComponent();
            _HausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
            _DisplayType = displayType;
            _CreationFilter = new FullSelectionCreationFilter();
            // Check changes reported by the creation filter are forwarded as CheckStateChanged;
            // Dispose removes this subscription.
            _CreationFilter.CheckStateChanged += CreationFilter_CheckStateChanged;
            ultraGridResultView.CreationFilter = _CreationFilter;
            DisplayStatistic();
        }

        /// <summary>
        /// Fills _Results for the daily view: copy all results, sort them by the first sorted grid
        /// column, report the full count, then keep only the current page. Only Name, Number,
        /// ScheinCreationDate, Schein and LeistungsDate choose a comparer; any other column, such
        /// as BirthDate, keeps the input order before paging.
        /// </summary>
        private void FilterStatistic()
        {
            _Results.Clear();
            // Without input the list stays empty and no ItemCountChanged is raised.
            if (_StatisticResults == null)
                return;
            _Results.AddRange(_StatisticResults);
            SortData[] tmpSortedColumnNames = GetSortedColumnNames();
            if (tmpSortedColumnNames.Length > 0)
            {
                switch (tmpSortedColumnNames[0].ColumnName)
                {
                    case "Name":
                        {
                            if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                                _Results.Sort(new CompareByPatientNameAsc());
                            else
                                _Results.Sort(new CompareByPatientNameDesc());
                            break;
                        }
                    case "Number":
                        {
                            if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                                _Results.Sort(new CompareByPatientNumberAsc());
                            else
                                _Results.Sort(new CompareByPatientNumberDesc());
                            break;
                        }
                    case "ScheinCreationDate":
                        {
                            if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                                _Results.Sort(new CompareByScheinCreationDateAsc());
                            else
                                _Results.Sort(new CompareByScheinCreationDateDesc());
                            break;
                        }
                    case "Schein":
                        {
                            if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                                _Results.Sort(new CompareByScheinAsc());
                            else
                                _Results.Sort(new CompareByScheinDesc());
                            break;
                        }
                    case "LeistungsDate":
                        {
                            if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                                _Results.Sort(new CompareByLeistungsDateAsc());
                            else
                                _Results.Sort(new CompareByLeistungsDateDesc());
                            break;
                        }
                    default:
                        break;
                }
            }
            // The count is taken before paging, so it covers every result and not just the visible
            // page.
            OnItemCountChanged(
                new ItemCountChangedEventArgs(_Results.Count));

            // Es müssen nur die Daten angezeigt werden die auch auf der Seite sichtbar sind.
            // Die restlichen Daten werden gelöscht. Es werden auch nur die Daten an das Grid 
            // übergeben die angezeigt werden sollen.
            for (int i = _Results.Count - 1; i >= 0; i--)
            {
                // Walking backwards keeps removals from shifting the indices still to be checked.
                // With Key 11 and Value 20 only indices 10 to 19 survive; with the default 0/0
                // every index is greater than -1, so the list ends empty.
                if (i < PagingIndex.Key - 1 || i > PagingIndex.Value - 1)
                {
                    _Results.RemoveAt(i);
                }
            }

        }

        /// <summary>
        /// Configures the grid whenever its layout is initialized, which binding a new DataSource
        /// causes: styling, captions, hidden helper columns and, for the Leistung overview, the
        /// editable checkbox column. Any exception, for instance from a column key missing in the
        /// current view, is only written to the trace, and the settings after the failing line are
        /// not applied.
        /// </summary>
        private void UltraGridResultView_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Appearance.BorderColor = Color.Silver;
                e.Layout.Appearance.BackColor = Color.White;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                // SortMulti lets the user sort by several columns, but only the first sorted
                // column decides the order used when paging.
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;

                e.Layout.Bands[0].Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.None;
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                e.Layout.Bands[0].Override.HeaderAppearance.TextHAlign = HAlign.Left;
                // Only the Leistung overview table has Selected, Leistung, InsuranceNumber,
                // LeistungsDate, LeistungsText and Honorar; the daily table has Error and State
                // instead.
                if (_DisplayType == DisplayType.IvLeistungOverview)
                {
                    ultraGridResultView.DisplayLayout.Bands[0].Columns["Selected"].Style = ColumnStyle.CheckBox;
                    ultraGridResultView.DisplayLayout.Bands[0].Columns["Leistung"].Hidden = true;
                    ultraGridResultView.DisplayLayout.Bands[0].Columns["Selected"].CellClickAction = CellClickAction.Edit;



                    CheckEditor check = (ultraGridResultView.DisplayLayout.Bands[0].Columns["Selected"].Editor as CheckEditor);

                    // The delegate kept in _CheckHandler is removed before it is added again, so
                    // repeated layout initializations attach it only once. On the first run
                    // _CheckHandler is still null and the removal has no effect.
                    check.AfterCheckStateChanged -= _CheckHandler;
                    _CheckHandler = Check_AfterCheckStateChanged;
                    check.AfterCheckStateChanged += _CheckHandler;
                    check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;


                    e.Layout.Bands[0].Columns["InsuranceNumber"].Header.Caption = SR.CaptionInsuranceNumber;
                    e.Layout.Bands[0].Columns["LeistungsDate"].Header.Caption = SR.CaptionLeistungsDate;
                    e.Layout.Bands[0].Columns["LeistungsText"].Header.Caption = SR.CaptionLeistung;
                    e.Layout.Bands[0].Columns["Honorar"].Header.Caption = SR.CaptionHonorar;
                    e.Layout.Bands[0].Columns["Selected"].Header.Caption = SR.CaptionSelected;
                    e.Layout.Bands[0].Columns["Honorar"].CellAppearance.TextHAlign = HAlign.Right;
                }
                else
                {
                    e.Layout.Bands[0].Columns["Error"].Header.Caption = SR.Errors;
                    e.Layout.Bands[0].Columns["State"].Header.Caption = SR.CaptionState;
                }

                // These columns carry data for the code only: the result object used by selection
                // and events, the attention text that picks the icon, and the row tooltip text.
                ultraGridResultView.DisplayLayout.Bands[0].Columns["Result"].Hidden = true;
                ultraGridResultView.DisplayLayout.Bands[0].Columns["AttentionCount"].Hidden = true;
                ultraGridResultView.DisplayLayout.Bands[0].Columns["ToolTip"].Hidden = true;

                // Every layout initialization resets the sort to Number, then Name, both
                // ascending; the display methods therefore save the user's sort before binding and
                // write it back afterwards.
                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("Number", false);
                e.Layout.Bands[0].SortedColumns.Add("Name", false);
                e.Layout.Bands[0].Columns["Attention"].Header.Caption = SR.CaptionAttention;
                e.Layout.Bands[0].Columns["Number"].Header.Caption = SR.CaptionNumber;
                e.Layout.Bands[0].Columns["Name"].Header.Caption = SR.CaptionName;
                e.Layout.Bands[0].Columns["FirstName"].Header.Caption = SR.CaptionFirstName;
                e.Layout.Bands[0].Columns["BirthDate"].Header.Caption = SR.CaptionBirthDate;
                e.Layout.Bands[0].Columns["ScheinCreationDate"].Header.Caption = SR.CaptionScheinCreationDate;
                e.Layout.Bands[0].Columns["Schein"].Header.Caption = SR.CaptionSchein;
                
                
                e.Layout.Bands[0].Columns["Attention"].CellAppearance.TextHAlign = HAlign.Right;

                e.Layout.Override.RowAppearance.BorderColor = SystemColors.Control;
                e.Layout.Override.RowSpacingAfter = 0;
                e.Layout.Override.RowSpacingBefore = 0;
                e.Layout.Override.CellPadding = 0;
                e.Layout.Override.CellSpacing = 0;
                e.Layout.Override.DefaultRowHeight = 5;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Lists the grid's sorted columns in sort order with key and indicator; entry 0 is the
        /// primary sort used by both display paths, and the array is empty when nothing is sorted.
        /// </summary>
        public SortData[] GetSortedColumnNames()
        {
            List<SortData> retval = new List<SortData>();
            foreach (UltraGridColumn column in ultraGridResultView.DisplayLayout.Bands[0].SortedColumns)
            {
                retval.Add(new SortData(column.Key, column.SortIndicator));
            }
            return retval.ToArray();
        }

        /// <summary>
        /// Gives the grid the input focus.
        /// </summary>
        public void ListSelect()
        {
            ultraGridResultView.Select();
        }

        /// <summary>
        /// Builds the Leistung overview: one row per LeistungRecordEntryDetail with an
        /// AssignedLeistung, cached in _IvLeistungsStatistic, sorted by a DataView and cut to the
        /// current page before binding. tmpStatistic serves both as the schema for the cache and as
        /// the page table that is finally bound.
        /// </summary>
        private void DisplayIvLeistungsStatistic()
        {
            DataTable tmpStatistic = new DataTable();
            tmpStatistic.Columns.Add("Attention", typeof(string));
            tmpStatistic.Columns.Add("Number", typeof(long));
            tmpStatistic.Columns.Add("Name", typeof(string));
            tmpStatistic.Columns.Add("FirstName", typeof(string));
            tmpStatistic.Columns.Add("BirthDate", typeof(DateTime));
            tmpStatistic.Columns.Add("InsuranceNumber", typeof(string));
            tmpStatistic.Columns.Add("ScheinCreationDate", typeof(DateTime));
            tmpStatistic.Columns.Add("Schein", typeof(string));
            tmpStatistic.Columns.Add("LeistungsDate", typeof(DateTime));
            tmpStatistic.Columns.Add("LeistungsText", typeof(string));
            tmpStatistic.Columns.Add("Honorar", typeof(decimal));
            tmpStatistic.Columns.Add("Selected", typeof(bool));
            tmpStatistic.Columns.Add("Result", typeof(DailyStatisticResult));
            tmpStatistic.Columns.Add("AttentionCount", typeof(string));
            tmpStatistic.Columns.Add("ToolTip", typeof(string));
            tmpStatistic.Columns.Add("Leistung", typeof(Leistung));
            // Rows are built only when results exist and the cache was cleared by the
            // StatisticResults setter; page and sort changes reuse the existing cache.
            if (_StatisticResults != null && _IvLeistungsStatistic == null)
            {
                // Clone copies the column schema without rows, so cache and page table have
                // identical columns and ImportRow can copy rows between them.
                _IvLeistungsStatistic = tmpStatistic.Clone();
                // Maps contract name plus FK4101 to the contract's display name, so each
                // combination is looked up once per rebuild. The lookup uses the creation date of
                // the first Schein seen for a key; later Scheine with that key reuse its name.
                var phwContractGueltigkeiten = new Dictionary<string, string>();

                var hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
                var userManagementService = ServiceManager.GetService<IUserManagementService>();

                foreach (DailyStatisticResult statisticResult in _StatisticResults)
                {
                    string gueltigkeit = string.Empty;

                    // Only IvScheine, and only when an IHausarztPlusService is registered, get a
                    // contract name; otherwise the Schein column stays empty for every row of this
                    // result.
                    if (statisticResult.Schein is IvSchein)
                    {
                        if (hausarztPlusService != null)
                        {
                            if (!phwContractGueltigkeiten.ContainsKey(((IvSchein)statisticResult.Schein).PatientParticipation.IdentifyingContractName + statisticResult.Schein.FK4101))
                            {
                                gueltigkeit =
                                World.Instance.IntegratedCareContracts.getIntegratedCareContract(userManagementService.GetSelectedCostCenter(), ((IvSchein)statisticResult.Schein).PatientParticipation.IdentifyingContractName, statisticResult.Schein.CreationDate)
                                    .Name;

                                phwContractGueltigkeiten.Add(((IvSchein)statisticResult.Schein).PatientParticipation.IdentifyingContractName + statisticResult.Schein.FK4101, gueltigkeit);
                            }
                            else
                            {
                                gueltigkeit = phwContractGueltigkeiten[((IvSchein)statisticResult.Schein).PatientParticipation.IdentifyingContractName + statisticResult.Schein.FK4101];
                            }
                        }
                    }

                    // A result yields one row per qualifying detail, so several rows can share one
                    // DailyStatisticResult; details that are no LeistungRecordEntryDetail or have
                    // no AssignedLeistung give no row.
                    foreach (var detail in statisticResult.DetailWrapper.Dictionary.Keys)
                    {
                        var leistungRecordEntryDetail = detail as LeistungRecordEntryDetail;
                        if (leistungRecordEntryDetail == null || leistungRecordEntryDetail.AssignedLeistung == null)
                            continue;

                        DataRow iRow = _IvLeistungsStatistic.NewRow();
                        // The number is written as text; the DataTable converts it to the long
                        // type of the column.
                        iRow["Number"] = statisticResult.Patient.PatientNumber.ToString();
                        iRow["Name"] = statisticResult.Patient.Name;
                        iRow["FirstName"] = statisticResult.Patient.FirstName;
                        if (statisticResult.Patient.BirthDayAsDateTime.HasValue)
                            iRow["BirthDate"] = statisticResult.Patient.BirthDayAsDateTime.Value;
                        iRow["InsuranceNumber"] = statisticResult.KvkOfSchein.MembershipID;
                        iRow["ScheinCreationDate"] = statisticResult.Schein.CreationDate.Date;
                        iRow["Schein"] = gueltigkeit;
                        iRow["LeistungsDate"] = leistungRecordEntryDetail.AssignedLeistung.Date.Date;
                        iRow["LeistungsText"] = leistungRecordEntryDetail.AssignedLeistung.Leistungstext;
                        // Writes "F2" text into a decimal column, so the DataTable parses it back
                        // using the current culture. A null Bewertung is written as 0, in line
                        // with CalculalteHonorarSum, which skips that case.
                        iRow["Honorar"] = Convert.ToDecimal(leistungRecordEntryDetail.AssignedLeistung.Bewertung.GetValueOrDefault()).ToString("F2");
                        // The checkbox starts from the Leistung's current IsTagtrennungsLeistung
                        // flag, which Check_AfterCheckStateChanged writes back when the box is
                        // edited.
                        iRow["Selected"] = leistungRecordEntryDetail.AssignedLeistung.IsTagtrennungsLeistung;
                        iRow["Result"] = statisticResult;
                        iRow["AttentionCount"] = statisticResult.GetAttentionString();
                        iRow["Tooltip"] = statisticResult.GetPatientDescription();
                        iRow["Leistung"] = leistungRecordEntryDetail.AssignedLeistung;
                        _IvLeistungsStatistic.Rows.Add(iRow);
                    }
                }
            }
            // Read before the rebind below, because binding runs InitializeLayout and that resets
            // the sorted columns.
            SortData[] tmpSortedColumnNames = GetSortedColumnNames();
            // Name and FirstName follow the direction of the primary column as tie-breaks;
            // LeistungsDate descending, for example, gives "LeistungsDate desc, Name desc,
            // FirstName desc". Columns without a case here, and an unsorted grid, keep this Number
            // order.
            string sort = "Number asc, Name asc, FirstName asc";
            if (tmpSortedColumnNames.Length > 0)
            {
                switch (tmpSortedColumnNames[0].ColumnName)
                {
                    case "Name":
                        if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                            sort = "Name asc, FirstName asc";
                        else
                            sort = "Name desc, FirstName desc";
                        break;
                    case "Number":
                        if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                            sort = "Number asc, Name asc, FirstName asc";
                        else
                            sort = "Number desc, Name desc, FirstName desc";
                        break;
                    case "BirthDate":
                        if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                            sort = "BirthDate asc, Name asc, FirstName asc";
                        else
                            sort = "BirthDate desc, Name desc, FirstName desc";
                        break;
                    case "ScheinCreationDate":
                        if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                            sort = "ScheinCreationDate asc, Name asc, FirstName asc";
                        else
                            sort = "ScheinCreationDate desc, Name desc, FirstName desc";
                        break;
                    case "Schein":
                        if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                            sort = "Schein asc, Name asc, FirstName asc";
                        else
                            sort = "Schein desc, Name desc, FirstName desc";
                        break;
                    case "LeistungsDate":
                        if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                            sort = "LeistungsDate asc, Name asc, FirstName asc";
                        else
                            sort = "LeistungsDate desc, Name desc, FirstName desc";
                        break;
                    case "LeistungsText":
                        if (tmpSortedColumnNames[0].Indicator == SortIndicator.Ascending)
                            sort = "LeistungsText asc, Name asc, FirstName asc";
                        else
                            sort = "LeistungsText desc, Name desc, FirstName desc";
                        break;
                    default:
                        break;
                }
            }
            // A page is copied only when Value lies between 1 and the cached row count; otherwise
            // the empty page table is bound.
            if (_IvLeistungsStatistic != null && PagingIndex.Value > 0 && PagingIndex.Value <= _IvLeistungsStatistic.Rows.Count)
            {
                var statisticsDataView = new DataView(_IvLeistungsStatistic);
                statisticsDataView.Sort = sort;
                // Indices Key-1 to Value-1 of the sorted view are imported; a Key of 0 gives index
                // -1, which is skipped, so the page then starts at the first row.
                for (int i = PagingIndex.Key - 1; i <= _PagingIndex.Value - 1; i++)
                {
                    if (i >= 0)
                        tmpStatistic.ImportRow(statisticsDataView[i].Row);
                }
            }
            
            // Binding replaces the grid rows and runs InitializeLayout.
            ultraGridResultView.DataSource = tmpStatistic;

            // Rows without attention text get a green check mark; otherwise the attention text is
            // shown over an exclamation mark.
            foreach (UltraGridRow row in ultraGridResultView.Rows)
            {
                if (string.IsNullOrEmpty(row.Cells["AttentionCount"].Value.ToString()))
                {
                    row.Cells["Attention"].Appearance.ImageBackground = ScheinStateImage.GreenCheckMark;
                }
                else
                {
                    row.Cells["Attention"].Appearance.ImageBackground = ScheinStateImage.ExclamationMark;
                    row.Cells["Attention"].Value = row.Cells["AttentionCount"].Value.ToString();
                }
            }
            // The sort is written back under setByPrg so the sort handlers ignore it. Without a
            // saved sort, Name and Number are added as descending sort columns; otherwise the
            // saved columns are restored in their order. RefreshSort then reorders only the rows
            // of the bound page.
            if (tmpSortedColumnNames.Length == 0)
            {
                setByPrg = true;
                ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.Add("Name", true);
                ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.Add("Number", true);
                ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                setByPrg = false;
            }
            else
            {
                setByPrg = true;
                ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.Clear();
                foreach (SortData sortColumns in tmpSortedColumnNames)
                {
                    ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.Add(sortColumns.ColumnName,
                                                                                 sortColumns.Indicator ==
                                                                                 SortIndicator.Descending);
                }
                ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                setByPrg = false;
            }

            // Date cells can be activated but not edited.
            ultraGridResultView.DisplayLayout.Bands[0].Columns["BirthDate"].CellActivation = Activation.ActivateOnly;
            ultraGridResultView.DisplayLayout.Bands[0].Columns["ScheinCreationDate"].CellActivation = Activation.ActivateOnly;
            ultraGridResultView.DisplayLayout.Bands[0].Columns["LeistungsDate"].CellActivation = Activation.ActivateOnly;

            // Selecting and activating the first row gives every rebuild a defined current row,
            // which StatisticResultSelection then reports.
            if (ultraGridResultView.Rows.Count > 0)
            {
                ultraGridResultView.Rows[0].Selected = true;
            }

            if (ultraGridResultView.DisplayLayout.Bands[0].Layout.Rows.Count > 0)
            {
                ultraGridResultView.DisplayLayout.Bands[0].Layout.Rows[0].Activate();
            }
        }

        /// <summary>
        /// Set once in the constructor; IvDailyStatistic picks the per-result view, any other value
        /// the Leistung overview.
        /// </summary>
        private DisplayType _DisplayType;
        private FullSelectionCreationFilter _CreationFilter;
        /// <summary>
        /// Kept so the same delegate instance can be detached before it is attached again in
        /// InitializeLayout.
        /// </summary>
        private CheckEditor.AfterCheckStateChangedHandler _CheckHandler;

        /// <summary>
        /// Central refresh used by the constructor, both property setters and AfterSortChange.
        /// </summary>
        private void DisplayStatistic()
        {
            if (_DisplayType == DisplayType.IvDailyStatistic)
            {
                DisplayIvStatistic();
            }
            else
            {
                DisplayIvLeistungsStatistic();
            }
        }

        /// <summary>
        /// Builds the daily view: one row per result of the current page, in the order
        /// FilterStatistic left them, with a short error list and a status text per result.
        /// </summary>
        private void DisplayIvStatistic()
        {
            DataTable tmpStatistic = new DataTable();
            tmpStatistic.Columns.Add("Attention", typeof(string));
            tmpStatistic.Columns.Add("Number", typeof(long));
            tmpStatistic.Columns.Add("Name", typeof(string));
            tmpStatistic.Columns.Add("FirstName", typeof(string));
            tmpStatistic.Columns.Add("BirthDate", typeof(DateTime));
            tmpStatistic.Columns.Add("ScheinCreationDate", typeof(DateTime));
            tmpStatistic.Columns.Add("Schein", typeof(string));
            tmpStatistic.Columns.Add("Error", typeof(string));
            tmpStatistic.Columns.Add("State", typeof(string));
            tmpStatistic.Columns.Add("Result", typeof(DailyStatisticResult));
            tmpStatistic.Columns.Add("AttentionCount", typeof(string));
            tmpStatistic.Columns.Add("ToolTip", typeof(string));
            // Sorts and pages _Results and raises ItemCountChanged before any row is built.
            FilterStatistic();
            if (_Results != null)
            {
                foreach (DailyStatisticResult result in _Results)
                {
                    DataRow iRow = tmpStatistic.NewRow();
                    iRow["Number"] = result.Patient.PatientNumber;
                    iRow["Name"] = result.Patient.Name;
                    iRow["FirstName"] = result.Patient.FirstName;
                    if (result.Patient.BirthDayAsDateTime.HasValue)
                        iRow["BirthDate"] = result.Patient.BirthDayAsDateTime.Value;
                    iRow["ScheinCreationDate"] = result.Schein.CreationDate.Date;
                    iRow["Schein"] = result.ContractName;
                    iRow["Error"] = result.BuildErrorListShort();
                    iRow["State"] = result.GetStatusDescription();
                    iRow["Result"] = result;
                    iRow["AttentionCount"] = result.GetAttentionString();
                    iRow["Tooltip"] = result.GetPatientDescription();
                    tmpStatistic.Rows.Add(iRow);
                }
            }
            else
            {
                OnStatisticResultChanged(
                    new StatisticResultChangedEventArgs(null));
            }

            // Saved before binding, since binding runs InitializeLayout and that resets the sorted
            // columns.
            SortData[] tmpSortedColumnNames = GetSortedColumnNames();
            ultraGridResultView.DataSource = tmpStatistic;

            foreach (UltraGridRow row in ultraGridResultView.Rows)
            {
                if (string.IsNullOrEmpty(row.Cells["AttentionCount"].Value.ToString()))
                {
                    row.Cells["Attention"].Appearance.ImageBackground = ScheinStateImage.GreenCheckMark;
                }
                else
                {
                    row.Cells["Attention"].Appearance.ImageBackground = ScheinStateImage.ExclamationMark;
                    row.Cells["Attention"].Value = row.Cells["AttentionCount"].Value.ToString();
                }
            }
            // Restores the saved sort or, when there was none, adds Name and Number as descending
            // sort columns; setByPrg keeps the sort handlers from redisplaying meanwhile. The grid
            // then reorders the rows of the page it holds.
            if (ultraGridResultView.DisplayLayout != null 
                && ultraGridResultView.DisplayLayout.Bands != null 
                && ultraGridResultView.DisplayLayout.Bands.Count > 0)
            {
                if (tmpSortedColumnNames.Length == 0)
                {
                    setByPrg = true;
                    ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.Add("Name", true);
                    ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.Add("Number", true);
                    ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                    setByPrg = false;
                }
                else
                {
                    setByPrg = true;
                    ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.Clear();
                    foreach (SortData sortColumns in tmpSortedColumnNames)
                    {
                        ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.Add(sortColumns.ColumnName,
                                                                                     sortColumns.Indicator ==
                                                                                     SortIndicator.Descending);
                        ultraGridResultView.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                    }
                    setByPrg = false;
                }
            }

            ultraGridResultView.DisplayLayout.Bands[0].Columns["BirthDate"].CellActivation = Activation.ActivateOnly;
            ultraGridResultView.DisplayLayout.Bands[0].Columns["ScheinCreationDate"].CellActivation = Activation.ActivateOnly;

            if (ultraGridResultView.Rows.Count > 0)
            {
                ultraGridResultView.Rows[0].Selected = true;
            }

            if (ultraGridResultView.DisplayLayout.Bands[0].Layout.Rows.Count > 0)
            {
                ultraGridResultView.DisplayLayout.Bands[0].Layout.Rows[0].Activate();
            }
        }

        /// <summary>
        /// Sets the row tooltip from the hidden ToolTip column when the mouse enters a cell of a
        /// data row.
        /// </summary>
        private void UltraGridResultView_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            UltraGridRow row = (UltraGridRow)e.Element.GetContext(typeof(UltraGridRow));
            UltraGridCell cell = (UltraGridCell)e.Element.GetContext(typeof(UltraGridCell));

            // Elements outside a cell, such as headers, and the placeholder rows shown by
            // ShowEmptyRows get no tooltip.
            if (row == null || cell == null || row is UltraGridEmptyRow)
                return;
            row.ToolTipText = row.Cells["ToolTip"].Value.ToString();
        }


        /// <summary>
        /// Gives the fixed columns set widths, then fits the grid width: spare space widens
        /// LeistungsText in the Leistung overview or Schein in the daily view. When the grid is too
        /// narrow, the overview fixes Schein at 110 and gives LeistungsText the rest if at least 53
        /// pixels remain, while the daily view gives Schein the rest if at least 110 pixels remain;
        /// otherwise both scrollbars are shown.
        /// </summary>
        private void UltraGridResultView_Resize(object sender, EventArgs e)
        {
            // Before the first binding the band has no columns and there is nothing to size.
            if (ultraGridResultView.DisplayLayout.Bands.Count == 0
                || ultraGridResultView.DisplayLayout.Bands[0].Columns.Count == 0)
            {
                return;
            }

            ultraGridResultView.DisplayLayout.Bands[0].Columns["Attention"].Width = 50;
            ultraGridResultView.DisplayLayout.Bands[0].Columns["Number"].Width = 45;
            ultraGridResultView.DisplayLayout.Bands[0].Columns["BirthDate"].Width = 80;
            ultraGridResultView.DisplayLayout.Bands[0].Columns["ScheinCreationDate"].Width = 95;

            if (_DisplayType == DisplayType.IvLeistungOverview)
            {
                ultraGridResultView.DisplayLayout.Bands[0].Columns["Selected"].Width = 94;
                ultraGridResultView.DisplayLayout.Bands[0].Columns["Schein"].Width = 200;
                ultraGridResultView.DisplayLayout.Bands[0].Columns["LeistungsDate"].Width = 90;
                ultraGridResultView.DisplayLayout.Bands[0].Columns["Honorar"].Width = 60;

                ultraGridResultView.DisplayLayout.Bands[0].Columns["Leistungstext"].Width = 200;
            }
            else
            {
                ultraGridResultView.DisplayLayout.Bands[0].Columns["State"].Width = 150;
                ultraGridResultView.DisplayLayout.Bands[0].Columns["Error"].Width = 50;
            }                

            // Sum of the visible column widths, to which 2 pixels and the width of a vertical
            // scrollbar are added below.
            int tmpWidth = 0;

            foreach (UltraGridColumn column in ultraGridResultView.DisplayLayout.Bands[0].Columns)
            {
                if (column.Hidden)
                    continue;

                tmpWidth += column.Width;
            }


            tmpWidth += 2 + SystemInformation.VerticalScrollBarWidth;

            // Example, daily view: visible columns of 700 pixels with Schein at 100 and a 17 pixel
            // scrollbar give 719; an 800 pixel grid widens Schein by 81 to 181.
            if (ultraGridResultView.Width > tmpWidth)
            {
                if (_DisplayType == DisplayType.IvLeistungOverview)
                {
                    ultraGridResultView.DisplayLayout.Bands[0].Columns["LeistungsText"].Width +=
                        ultraGridResultView.Width - tmpWidth; 
                }
                else
                {
                    ultraGridResultView.DisplayLayout.Bands[0].Columns["Schein"].Width +=
                        ultraGridResultView.Width - tmpWidth; 
                }

                
                ultraGridResultView.DisplayLayout.Scrollbars = Scrollbars.Vertical;
            }
            else
            {
                // The overview recomputes the total with Schein at 110 and without LeistungsText,
                // so LeistungsText can take all the remaining width.
                if (_DisplayType == DisplayType.IvLeistungOverview)
                {
                    tmpWidth -= ultraGridResultView.DisplayLayout.Bands[0].Columns["Schein"].Width;
                    ultraGridResultView.DisplayLayout.Bands[0].Columns["Schein"].Width = 110;
                    tmpWidth += 110;
                    tmpWidth -= ultraGridResultView.DisplayLayout.Bands[0].Columns["LeistungsText"].Width;


                    if (ultraGridResultView.Width > tmpWidth && ((ultraGridResultView.Width - tmpWidth) >= 53))
                    {
                        ultraGridResultView.DisplayLayout.Bands[0].Columns["LeistungsText"].Width =
     ultraGridResultView.Width - tmpWidth;
                        ultraGridResultView.DisplayLayout.Scrollbars = Scrollbars.Vertical;

                    }
                    else
                    {
                        ultraGridResultView.DisplayLayout.Scrollbars = Scrollbars.Both;
                    }
                }
                else
                {
                    // Example: a total of 919 with Schein at 300 leaves 619 for the other columns;
                    // an 800 pixel grid gives Schein 181, which is at least 110, so only the
                    // vertical scrollbar is shown. A 700 pixel grid would leave 81 and switch to
                    // both scrollbars.
                    tmpWidth -= ultraGridResultView.DisplayLayout.Bands[0].Columns["Schein"].Width;


                    if (ultraGridResultView.Width > tmpWidth && ((ultraGridResultView.Width - tmpWidth) >= 110))
                    {
                        ultraGridResultView.DisplayLayout.Bands[0].Columns["Schein"].Width =
                            ultraGridResultView.Width - tmpWidth;
                        ultraGridResultView.DisplayLayout.Scrollbars = Scrollbars.Vertical;

                    }
                    else
                    {
                        ultraGridResultView.DisplayLayout.Scrollbars = Scrollbars.Both;
                    }
                }
            }

        }

        /// <summary>
        /// Handles a checkbox edit in the Selected column: the new state is written to the row's
        /// Leistung as IsTagtrennungsLeistung and to the cell, then CheckStateChanged is raised.
        /// </summary>
        private void Check_AfterCheckStateChanged(object sender, EventArgs e)
        {
            CheckEditor cms = sender as CheckEditor;

            if (cms == null)
                return;

            System.Windows.Forms.CheckState checkState = cms.CheckState;

            // Without an owning cell there is no row to update, so the change is ignored.
            CellUIElement cellUI = cms.ElementBeingEdited.OwnerContext as CellUIElement;

            if (cellUI == null)
            {
                return;
            }

            var leistung = (Leistung)cellUI.Row.Cells["Leistung"].Value;
            // The Leistung object itself is changed, not only the grid cell.
            leistung.IsTagtrennungsLeistung = checkState == System.Windows.Forms.CheckState.Checked;
            cellUI.Row.Cells["Selected"].Value = checkState == System.Windows.Forms.CheckState.Checked;

            OnCheckStateChanged();
        }

        /// <summary>
        /// Returns _TotalHonorar minus the Honorar of the checked rows on the current page, with
        /// two decimals and a euro sign. Example: a total of 150 with checked rows of 20.00 and
        /// 10.50 gives "119.50 €", the decimal separator following the current culture.
        /// CalculalteHonorarSum must have run for the current results, or the total is stale or 0.
        /// </summary>
        internal string GetHonorar()
        {
            double tmpHonorar = 0;
            foreach (UltraGridRow row in ultraGridResultView.Rows)
            {
                if ((bool)row.Cells["Selected"].Value)
                {
                    tmpHonorar += Convert.ToDouble(row.Cells["Honorar"].Value);
                }
            }
            return string.Format("{0} €", (_TotalHonorar - tmpHonorar).ToString("F2"));
        }

        /// <summary>
        /// Forwards the creation filter's check change as this control's CheckStateChanged.
        /// </summary>
        private void CreationFilter_CheckStateChanged(object sender, EventArgs e)
        {
            OnCheckStateChanged();
        }

        /// <summary>
        /// Detaches from the creation filter before the base disposal, so the filter no longer
        /// holds a handler of this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_CreationFilter != null)
            {
                _CreationFilter.CheckStateChanged -= CreationFilter_CheckStateChanged;
                _CreationFilter = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reports the first selected row's result, or null when nothing is selected; a row without
        /// a result object raises nothing.
        /// </summary>
        private void UltraGridResultView_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (ultraGridResultView.Selected.Rows.Count == 0)
            {
                OnStatisticResultChanged(
                    new StatisticResultChangedEventArgs(null));

                return;
            }

            UltraGridRow row =
                ultraGridResultView.Selected.Rows[0];

            DailyStatisticResult result =
                row.Cells["Result"].Value as DailyStatisticResult;

            if (result != null)
            {
                OnStatisticResultChanged(
                    new StatisticResultChangedEventArgs(result));
            }
        }

        /// <summary>
        /// After load, switches to both scrollbars when the sum of all column widths, hidden ones
        /// included, exceeds the grid width; it never switches back.
        /// </summary>
        private void UltraGridResultView_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            if (_IsInit == true) return;

            int iColumnWidth = 0;
            foreach (UltraGridColumn column in ultraGridResultView.DisplayLayout.Bands[0].Columns)
            {
                iColumnWidth += column.Width;
            }

            if (iColumnWidth > ultraGridResultView.Width)
            {
                ultraGridResultView.DisplayLayout.Scrollbars = Scrollbars.Both;
            }            
        }

        /// <summary>
        /// Ends the initialization phase checked by UltraGridResultView_AfterColPosChanged.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Nach AfterColPosChanged wird IsInit wieder false -> Workaround
            _IsInit = false;
        }

        /// <summary>
        /// Counts the rows the Leistung overview has across all pages: one per detail that is a
        /// LeistungRecordEntryDetail with an AssignedLeistung. Returns 0 without results.
        /// </summary>
        internal int GetTotalResultCount()
        {
            if (_StatisticResults == null)
                return 0;
            int itemCount = 0;
            foreach (DailyStatisticResult result in StatisticResults)
            {
                foreach (var detail in result.DetailWrapper.Dictionary.Keys)
                {
                    var leistungRecordEntryDetail = detail as LeistungRecordEntryDetail;
                    if (leistungRecordEntryDetail == null || leistungRecordEntryDetail.AssignedLeistung == null)
                        continue;
                    itemCount++;
                }
            }
            return itemCount;
        }

        /// <summary>
        /// Replaces the input without clearing the cached Leistung table or redisplaying, so the
        /// grid keeps its current rows while GetTotalResultCount and CalculalteHonorarSum already
        /// work on the new array.
        /// </summary>
        public void SetStatisticResultsNoRefresh(DailyStatisticResult[] statisticResults)
        {
            _StatisticResults = statisticResults;
        }

        /// <summary>
        /// Releasing Enter with exactly one selected row raises StatisticResultDoubleClick, the
        /// same event as a double-click.
        /// </summary>
        private void ultraGridResultView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ultraGridResultView.Selected.Rows.Count == 1)
                {
                    DailyStatisticResult result =
                        ultraGridResultView.Selected.Rows[0].Cells["Result"].Value as DailyStatisticResult;

                    OnStatisticResultDoubleClick(new StatisticResultDoubleClickEventArgs(result));
                }
            }
        }

        /// <summary>
        /// Recomputes _TotalHonorar from all results; details without an AssignedLeistung or
        /// without a Bewertung add nothing. The StatisticResults setter does not call it, so
        /// callers run it before GetHonorar.
        /// </summary>
        internal void CalculalteHonorarSum()
        {
            _TotalHonorar = 0;
            if (_StatisticResults != null)
            {
                foreach (DailyStatisticResult statisticResult in _StatisticResults)
                {
                    foreach (var result in statisticResult.DetailWrapper.Dictionary.Keys)
                    {
                        var leistungRecordEntryDetail = result as LeistungRecordEntryDetail;
                        if (leistungRecordEntryDetail == null || leistungRecordEntryDetail.AssignedLeistung == null ||
                            !leistungRecordEntryDetail.AssignedLeistung.Bewertung.HasValue)
                            continue;
                        _TotalHonorar += leistungRecordEntryDetail.AssignedLeistung.Bewertung.Value;
                    }
                }

            }
        }

        /// <summary>
        /// A double-click on a row carrying a result object raises StatisticResultDoubleClick; rows
        /// without one raise nothing.
        /// </summary>
        private void ultraGridResultView_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            var result = e.Row.Cells["Result"].Value as DailyStatisticResult;
            if (result != null)
                OnStatisticResultDoubleClick(new StatisticResultDoubleClickEventArgs(result));
        }


        /// <summary>
        /// A user sort change redisplays, so the page is taken from the newly sorted data; changes
        /// made under setByPrg are ignored. Both known display types redisplay in the same way, and
        /// other values do nothing.
        /// </summary>
        private void ultraGridResultView_AfterSortChange(object sender, BandEventArgs e)
        {
            if (!setByPrg)
            {
                // Nothing is redisplayed while the control has no parent or that parent has no
                // parent of its own.
                if (Parent == null || Parent.Parent == null)
                    return;
                switch (_DisplayType)
                {
                    case DisplayType.IvDailyStatistic:
                        DisplayStatistic();
                        break;
                    case DisplayType.IvLeistungOverview:
                        DisplayStatistic();
                        break;
                }
            }
        }

        /// <summary>
        /// Cancels a user sort whose first column is not one of the listed keys, so Attention,
        /// FirstName, InsuranceNumber, Honorar, Selected, Error and State cannot become the primary
        /// sort.
        /// </summary>
        private void ultraGridResultView_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            if (!setByPrg)
            {
                if (e.SortedColumns.Count > 0)
                {
                    // All[0] is the first column of the requested sort, the one both display paths
                    // use for ordering.
                    var column = e.SortedColumns.All[0] as UltraGridColumn;
                    if (column != null)
                    {
                        switch (column.Key)
                        {
                            case "Name":
                            case "ScheinCreationDate":
                            case "Number":
                            case "Schein":
                            case "LeistungsDate":
                            case "LeistungsText":
                            case "BirthDate":
                                break;
                            default:
                                e.Cancel = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Designer setup: a single-band grid filling the control, with at most one selected row,
        /// clicks selecting whole rows, no adding or deleting rows and no moving or swapping
        /// columns, and all grid handlers of this class attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraGridResultView = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridResultView)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGridResultView
            // 
            this.ultraGridResultView.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridResultView.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.ultraGridResultView.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridResultView.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridResultView.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridResultView.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridResultView.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGridResultView.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridResultView.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridResultView.DisplayLayout.Override.MaxSelectedRows = 1;
            this.ultraGridResultView.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGridResultView.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
            this.ultraGridResultView.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.ultraGridResultView.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridResultView.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridResultView.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridResultView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridResultView.Location = new System.Drawing.Point(0, 0);
            this.ultraGridResultView.Name = "ultraGridResultView";
            this.ultraGridResultView.Size = new System.Drawing.Size(622, 438);
            this.ultraGridResultView.TabIndex = 0;
            this.ultraGridResultView.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UltraGridResultView_InitializeLayout);
            this.ultraGridResultView.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.UltraGridResultView_AfterSelectChange);
            this.ultraGridResultView.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridResultView_DoubleClickRow);
            this.ultraGridResultView.BeforeSortChange += new Infragistics.Win.UltraWinGrid.BeforeSortChangeEventHandler(this.ultraGridResultView_BeforeSortChange);
            this.ultraGridResultView.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGridResultView_AfterSortChange);
            this.ultraGridResultView.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.UltraGridResultView_AfterColPosChanged);
            this.ultraGridResultView.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.UltraGridResultView_MouseEnterElement);
            this.ultraGridResultView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ultraGridResultView_KeyUp);
            this.ultraGridResultView.Resize += new System.EventHandler(this.UltraGridResultView_Resize);
            // 
            // IvLeistungsStatisticResultView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridResultView);
            this.Name = "IvLeistungsStatisticResultView";
            this.Size = new System.Drawing.Size(622, 438);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridResultView)).EndInit();
            this.ResumeLayout(false);
        }

    }

}
