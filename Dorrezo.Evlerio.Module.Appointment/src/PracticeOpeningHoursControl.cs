/*
 * Edits the weekly opening hours of the currently selected cost center as a grid of seven day rows
 * by 96 quarter-hour cells, starting at 06:00. A click paints the activated cell open or closed,
 * depending on which radio button is checked. The cell's Tag (true means open) and its BackColor
 * hold that state. Saving turns each row's runs of open cells into WorkingHoursSegments, stores
 * them through AppointmentService and reloads. The grid is always rebuilt with InitUltraGrid
 * followed by LoadTimeGrid, which reads CurrentSchedule; that property loads itself lazily after a
 * cost-center change or a cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Client;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;

namespace Dorrezo.Evlerio.Module.Appointment
{
    [ToolboxItem(false)]
    public class PracticeOpeningHoursControl : UserControl
    {
        #region Designer

        private IContainer components;
        private GroupBox groupBox1;
        private Panel _pCommon;
        private Panel _pInfo;
        private Panel _pRadios;
        private RadioButton _rbOpen;
        private RadioButton _rbClose;
        /// <summary>
        /// Bound to a new DataTable on every InitUltraGrid call, so cell Tags and per-cell colors
        /// only last until the next rebuild.
        /// </summary>
        private UltraGrid _CalenderUltraGrid;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker _OpenColorPicker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker _ClosedColorPicker;

        #endregion

        #region private memebr fields

        /// <summary>
        /// Backing field for CurrentSchedule; null means the getter loads the selected cost
        /// center's schedule on its next read.
        /// </summary>
        private Schedule _CurrentSchedule;
        private AppointmentService _AppService;
        private IUserManagementService _UmService;
        /// <summary>
        /// Set by cell clicks that flip a cell and by color changes, and cleared only by save,
        /// cancel or the IsEdited setter.
        /// </summary>
        private bool _IsEdited = false;
        /// <summary>
        /// flag for cell value changed
        /// </summary>
        internal bool IsEdited
        {
            get { return _IsEdited; }
            set { _IsEdited = value; }
        }

        #endregion

        #region constructor

        public PracticeOpeningHoursControl()
        {
            _AppService = new AppointmentService();
            _UmService = ServiceManager.GetService<IUserManagementService>();
            // Removing before adding keeps the handler registered once; Dispose removes it again
            // so the service no longer references this control.
            _UmService.CostCenterSelectionChanged -= UMServiceCostCenterSelectionChanged;
            _UmService.CostCenterSelectionChanged += UMServiceCostCenterSelectionChanged;
            // Must run before InitUltraGrid and LoadTimeGrid, which use the grid and radio buttons
            // created here.
            InitializeComponent();
            InitUltraGrid();
            // Reading CurrentSchedule inside LoadTimeGrid triggers the lazy load, so the grid
            // starts out showing the selected cost center's hours.
            LoadTimeGrid();
        }
        /// <summary>
        /// constructor with parameters
        /// </summary>
        /// <param name="schedule"></param>
        public PracticeOpeningHoursControl(Schedule schedule)
            : this()
        {
            // this() has already built and painted the grid from the lazily loaded schedule; this
            // assignment is not shown until InitUltraGrid and LoadTimeGrid run again.
            CurrentSchedule = schedule;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the object being edited.
        /// </summary>
        public Schedule CurrentSchedule
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                }
                // Loads only when nothing is held and a cost center is selected; with no selection
                // the getter returns null and LoadTimeGrid leaves every cell closed.
                if ((_CurrentSchedule == null) && (_UmService.GetSelectedCostCenter() != null))
                {
                    _CurrentSchedule = _AppService.GetScheduleProperties(_UmService.GetSelectedCostCenterPartyId());
                }
                return _CurrentSchedule;
            }
            set { _CurrentSchedule = value; }
        }

        #endregion

        /// <summary>
        /// Raised on every activation of a time cell, with null event args, whether or not the
        /// cell's state actually changed.
        /// </summary>
        public event EventHandler ControlHasChanged;

        #region Private methods

        #region GridRegion

        /// <summary>
        /// Rebinds the grid to a new, empty week table and reapplies the layout; every cell loses
        /// its Tag and own color, so LoadTimeGrid must follow to show the schedule again.
        /// </summary>
        private void InitUltraGrid()
        {
            // Create data source and link to grid
            _CalenderUltraGrid.DataSource = CreateGridDataSource();
            // Group columns by label
            GroupColumns();
            _CalenderUltraGrid.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
            // Expand all rows to match the column widths with the header captions
            _CalenderUltraGrid.DisplayLayout.Override.DefaultColWidth = 15;
            _CalenderUltraGrid.DisplayLayout.Override.DefaultRowHeight = 50;
            //Freez Columns
            _CalenderUltraGrid.DisplayLayout.UseFixedHeaders = true;
            _CalenderUltraGrid.DisplayLayout.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            // Unpainted cells show the closed color, which is why an empty per-cell BackColor is
            // treated as closed when a cell is activated.
            _CalenderUltraGrid.DisplayLayout.Override.CellAppearance.BackColor = _rbClose.BackColor;
            _CalenderUltraGrid.DisplayLayout.Override.SelectedCellAppearance.BackColor = _rbClose.Checked ? _rbClose.BackColor : _rbOpen.BackColor;
            _CalenderUltraGrid.DisplayLayout.Bands[0].Columns["Days"].CellActivation = Activation.NoEdit;
            // Only one cell can be selected, so each click paints exactly the activated cell.
            _CalenderUltraGrid.DisplayLayout.Override.MaxSelectedCells = 1;
            _CalenderUltraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
        }

        /// <summary>
        /// Creates a DataTable which serves as the
        /// underlying datasource for our display: one column for the days
        /// and one column for each quarter of an hour.
        /// </summary>
        /// <returns>A DataTable with one row per week day.</returns>
        private DataTable CreateGridDataSource()
        {
            // Create datatable
            DataTable dataTable = new DataTable("WEEK");

            // Create first column (contains days)
            DataColumn dayColumn = new DataColumn("Days", System.Type.GetType("System.String"));
            dataTable.Columns.Add(dayColumn);

            DataColumn column;
            //generate day times columns 
            int timesNumber = 24 * 4 + 1;
            for (int i = 1; i < timesNumber; i++)
            {
                // Keys are short time strings from 06:00 up to 05:45 in the current culture's
                // format. Days is column 0, so a time column's index equals its i.
                column = new DataColumn(GenerateColumnKey(i), System.Type.GetType("System.String"));
                column.Caption = string.Empty;
                column.ReadOnly = true;
                dataTable.Columns.Add(column);
            }

            DataRow row;
            // Row order Monday to Sunday must match GetDayOfWeek and GetDayOfWeekNames, which map
            // a row index back to its day.
            row = dataTable.NewRow();
            row["Days"] = SR.String_Monday;
            for (int i = 1; i < timesNumber; i++)
            {
                row[GenerateColumnKey(i)] = string.Empty;
            }
            dataTable.Rows.Add(row);

            row = dataTable.NewRow();
            row["Days"] = SR.String_Tuesday;
            for (int i = 1; i < timesNumber; i++)
            {
                row[GenerateColumnKey(i)] = string.Empty;
            }
            dataTable.Rows.Add(row);

            row = dataTable.NewRow();
            row["Days"] = SR.String_Wednesday;
            for (int i = 1; i < timesNumber; i++)
            {
                row[GenerateColumnKey(i)] = string.Empty;
            }
            dataTable.Rows.Add(row);

            row = dataTable.NewRow();
            row["Days"] = SR.String_Thursday;
            for (int i = 1; i < timesNumber; i++)
            {
                row[GenerateColumnKey(i)] = string.Empty;
            }
            dataTable.Rows.Add(row);

            row = dataTable.NewRow();
            row["Days"] = SR.String_Friday;
            for (int i = 1; i < timesNumber; i++)
            {
                row[GenerateColumnKey(i)] = string.Empty;
            }
            dataTable.Rows.Add(row);

            row = dataTable.NewRow();
            row["Days"] = SR.String_Saturday;
            for (int i = 1; i < timesNumber; i++)
            {
                row[GenerateColumnKey(i)] = string.Empty;
            }
            dataTable.Rows.Add(row);

            row = dataTable.NewRow();
            row["Days"] = SR.String_Sunday;
            for (int i = 1; i < timesNumber; i++)
            {
                row[GenerateColumnKey(i)] = string.Empty;
            }
            dataTable.Rows.Add(row);
            return dataTable;
        }

        /// <summary>
        /// Puts Days in a fixed first group and the 96 time columns into 24 hourly groups of four,
        /// each group headed by the time of its first quarter.
        /// </summary>
        private void GroupColumns()
        {
            UltraGridBand band = _CalenderUltraGrid.DisplayLayout.Bands[0];

            // Clear the existing groups
            band.Groups.Clear();

            //set description fomr band...
            band.GroupHeadersVisible = true;
            band.LevelCount = 1;

            UltraGridGroup group = null;
            DateTime time = DateTime.Today;

            string groupKey = string.Empty;

            group = null;
            group = band.Groups.Add("groupDays");
            group.Header.Fixed = true;
            group.Header.Caption = string.Empty;
            group.Header.Appearance.TextHAlign = HAlign.Left;
            // Add the days column into the first group
            group.Columns.Add(band.Columns["Days"], 0, 0);
            band.Columns["Days"].Width = 80;
            band.Columns["Days"].Header.Caption = string.Empty;
            band.Columns["Days"].CellAppearance.BackColor = System.Drawing.Color.LightGray;
            band.Columns["Days"].CellAppearance.ForeColorDisabled = Color.Black;

            //groups add
            int columnIndex = 1;
            for (int i = 0; i < 24; i++)
            {
                groupKey = GenerateColumnKey(columnIndex);

                group = null;
                // The second argument is the caption: group0 is headed 06:00 and holds 06:00,
                // 06:15, 06:30 and 06:45; group23 is headed 05:00.
                group = band.Groups.Add("group" + i, groupKey);
                group.Header.Fixed = false;
                group.Header.Appearance.TextHAlign = HAlign.Left;

                // columnIndex carries over between outer iterations, and the < 97 guard stops at
                // the last time column; origin columnIndex - 1 places the columns side by side on
                // one level.
                for (int j = 0; j < 4 && columnIndex < 97; ++columnIndex, ++j)
                {
                    groupKey = GenerateColumnKey(columnIndex);
                    group.Columns.Add(band.Columns[groupKey], columnIndex - 1, 0);
                    band.Columns[groupKey].Width = 15;
                }
            }

            // Groups and columns can neither be moved, sized nor swapped
            band.Override.AllowGroupMoving = AllowGroupMoving.NotAllowed;
            band.Override.AllowColSizing = AllowColSizing.None;
            band.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            band.Override.AllowColMoving = AllowColMoving.NotAllowed;
            band.Override.RowSpacingAfter = 5;
        }

        /// <summary>
        /// Maps column number 1..96 to a time string starting at 06:00. Index 5 gives (5-1)*15 +
        /// 360 = 420 minutes, which is 07:00. Index 96 gives 1785 minutes, which rolls past
        /// midnight to 05:45.
        /// </summary>
        private string GenerateColumnKey(int index)
        {
            int duringMinutes = 15;
            DateTime time = DateTime.Today;
            string groupKey = string.Empty;

            TimeSpan tempSpan = TimeSpan.FromMinutes((index - 1) * duringMinutes + 6 * 60);
            time = DateTime.Today.Add(tempSpan);
            return time.ToShortTimeString();
        }

        /// <summary>
        /// Turns each row's runs of open cells into segments and appends them to
        /// CurrentSchedule.WorkingHours; the caller has to empty that list first.
        /// </summary>
        private void ReadTimeGrid()
        {
            //iterate on grid...
            foreach (UltraGridRow gridRow in _CalenderUltraGrid.Rows)
            {
                DateTime endTime;
                endTime = new DateTime();
                DateTime startTime;
                startTime = new DateTime();
                // Starts at 1 to skip Days; cell 0 still acts as the left neighbor of the first
                // time cell and counts as closed because its Tag is never set.
                for (int i = 1; i < gridRow.Cells.Count; i++)
                {
                    bool cellPreviousHasTag = gridRow.Cells[i - 1].Tag != null && (bool)gridRow.Cells[i - 1].Tag == true ? true : false;
                    bool cellNextHasTag = i + 1 < gridRow.Cells.Count && gridRow.Cells[i + 1].Tag != null && (bool)gridRow.Cells[i + 1].Tag == true ? true : false;
                    bool cellIsWorking = gridRow.Cells[i].Tag != null && (bool)gridRow.Cells[i].Tag == true ? true : false;

                    // A run starts at an open cell whose left neighbor is not open and ends at an
                    // open cell whose right neighbor is not open or missing; a single open cell is
                    // both.
                    if (cellIsWorking && !cellPreviousHasTag)
                    {
                        // Convert.ToDateTime gives today's date with the key's time, so a found
                        // start or end is never DateTime.MinValue.
                        startTime = Convert.ToDateTime(gridRow.Cells[i].Column.Key);
                    }
                    if (cellIsWorking && !cellNextHasTag)
                    {
                        endTime = Convert.ToDateTime(gridRow.Cells[i].Column.Key);
                    }
                    // new DateTime() equals MinValue, so this fires once both ends of the current
                    // run are known. With 08:00 to 08:45 open, StartsAt is 08:00 and EndsAt is
                    // 08:45. EndsAt names the last open quarter, matching the inclusive range
                    // LoadTimeGrid paints.
                    if (startTime > DateTime.MinValue && endTime > DateTime.MinValue)
                    {
                        //create the segment
                        WorkingHoursSegment segment = new WorkingHoursSegment();
                        segment.StartsAt = startTime;
                        // Both values carry today's date, so a run spanning midnight, such as
                        // 23:30 to 00:15, gets an EndsAt whose time is earlier than StartsAt.
                        segment.EndsAt = endTime;
                        segment.WeekDay = GetDayOfWeek(gridRow.Index);
                        CurrentSchedule.WorkingHours.Add(segment);
                        //reset the vlaue
                        endTime = new DateTime();
                        startTime = new DateTime();
                    }
                }
            }
        }

        /// <summary>
        /// Maps row index 0..6 to Monday..Sunday; any other index falls back to Monday.
        /// </summary>
        private System.DayOfWeek GetDayOfWeek(int index)
        {
            DayOfWeek day = System.DayOfWeek.Monday;
            switch (index)
            {
                case 0:
                    day = System.DayOfWeek.Monday;
                    break;
                case 1:
                    day = System.DayOfWeek.Tuesday;
                    break;
                case 2:
                    day = System.DayOfWeek.Wednesday;
                    break;
                case 3:
                    day = System.DayOfWeek.Thursday;
                    break;
                case 4:
                    day = System.DayOfWeek.Friday;
                    break;
                case 5:
                    day = System.DayOfWeek.Saturday;
                    break;
                case 6:
                    day = System.DayOfWeek.Sunday;
                    break;
            }
            return day;
        }

        /// <summary>
        /// Same mapping as GetDayOfWeek but to the localized day name, used as the cell tool tip.
        /// </summary>
        private string GetDayOfWeekNames(int index)
        {
            string dayOfWeek = SR.String_Monday;
            switch (index)
            {
                case 0:
                    dayOfWeek = SR.String_Monday;
                    break;
                case 1:
                    dayOfWeek = SR.String_Tuesday;
                    break;
                case 2:
                    dayOfWeek = SR.String_Wednesday;
                    break;
                case 3:
                    dayOfWeek = SR.String_Thursday;
                    break;
                case 4:
                    dayOfWeek = SR.String_Friday;
                    break;
                case 5:
                    dayOfWeek = SR.String_Saturday;
                    break;
                case 6:
                    dayOfWeek = SR.String_Sunday;
                    break;
            }
            return dayOfWeek;
        }

        /// <summary>
        /// Paints each segment's cells open and tags them true on a grid freshly built by
        /// InitUltraGrid; it only adds open cells and never resets any to closed.
        /// </summary>
        private void LoadTimeGrid()
        {
            if (CurrentSchedule == null) return;
            //iterate on grid...
            foreach (UltraGridRow gridRow in _CalenderUltraGrid.Rows)
            {
                //get the day of week..
                System.DayOfWeek weekDay = GetDayOfWeek(gridRow.Index);

                List<WorkingHoursSegment> workingSegments = new List<WorkingHoursSegment>();
                foreach (WorkingHoursSegment seg in CurrentSchedule.WorkingHours)
                {
                    //check for week day..
                    if (seg.WeekDay == weekDay)
                        workingSegments.Add(seg);
                }

                foreach (WorkingHoursSegment segment in workingSegments)
                {
                    // Cells are looked up by short time string, so StartsAt and EndsAt must fall
                    // on a quarter hour and format exactly like the column keys.
                    int startIndex = gridRow.Cells[segment.StartsAt.ToShortTimeString()].Column.Index;
                    int endIndex = gridRow.Cells[segment.EndsAt.ToShortTimeString()].Column.Index;
                    // Inclusive range: a segment from 08:00 to 08:45 paints four cells. If EndsAt
                    // maps to an earlier column than StartsAt, nothing is painted.
                    for (int i = startIndex; i <= endIndex; i++)
                    {
                        gridRow.Cells[i].Tag = true;
                        gridRow.Cells[i].Appearance.BackColor = _rbOpen.BackColor;
                    }
                }
            }
        }

        /// <summary>
        /// Called after a color change so every cell picks up the new radio colors. Because the
        /// table is recreated, unsaved clicks are replaced by the hours held in CurrentSchedule.
        /// </summary>
        private void RefreshGridColor()
        {
            _IsEdited = true;
            InitUltraGrid();
            LoadTimeGrid();
        }

        /// <summary>
        /// On CellActivate Event, toggle the cell state and notify insertion of indicators...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGrid1_AfterCellActivate(object sender, EventArgs e)
        {
            // Day-name cells are not time slots and are never toggled.
            if (_CalenderUltraGrid.ActiveCell.Column.Key == "Days") return;
            // _IsEdited is raised only when the click flips the cell: open over an unpainted or
            // closed cell, or closed over an open cell.
            if (_rbOpen.Checked)
            {
                if (_CalenderUltraGrid.ActiveCell.Appearance.BackColor.IsEmpty)
                    _IsEdited = true;
            }

            if (_rbOpen.Checked && (_CalenderUltraGrid.ActiveCell.Appearance.BackColor == _rbClose.BackColor))
                _IsEdited = true;

            if (_rbClose.Checked && (_CalenderUltraGrid.ActiveCell.Appearance.BackColor == _rbOpen.BackColor))
                _IsEdited = true;

            OnControlHasChanged(null);
            if (_rbOpen.Checked)
            {
                _CalenderUltraGrid.DisplayLayout.Override.SelectedCellAppearance.BackColor = _rbOpen.BackColor;
                // The cell's own BackColor and Tag are what LoadTimeGrid sets and ReadTimeGrid
                // reads; Tag true means open.
                _CalenderUltraGrid.ActiveCell.Appearance.BackColor = _rbOpen.BackColor;
                _CalenderUltraGrid.ActiveCell.Tag = true;
            }
            else
            {
                _CalenderUltraGrid.DisplayLayout.Override.SelectedCellAppearance.BackColor = _rbClose.BackColor;
                _CalenderUltraGrid.ActiveCell.Appearance.BackColor = _rbClose.BackColor;
                _CalenderUltraGrid.ActiveCell.Tag = false;
            }
            // Clears the selection so the painted color is what stays on the cell.
            _CalenderUltraGrid.ActiveCell.Selected = false;
        }
        #endregion

        /// <summary>
        /// Rebuilds WorkingHours from the grid, creates the schedule first if it has no ID, and
        /// saves the hours. It then reloads through OnCancel_Click so the grid shows what the
        /// service returns. Every path shown returns true.
        /// </summary>
        internal bool OnSave_Click()
        {
            // Required because ReadTimeGrid appends to the existing list.
            CurrentSchedule.WorkingHours = new List<WorkingHoursSegment>();
            ReadTimeGrid();
            // An ID of zero or less means the schedule has not been stored yet; the returned ID is
            // assigned before the hours are saved so they refer to it.
            if (CurrentSchedule.ScheduleID <= 0)
            {
                CurrentSchedule.ScheduleID = _AppService.SaveScheduleProperties(CurrentSchedule, _UmService.GetSelectedCostCenterPartyId());
            }
            _AppService.SaveScheduleWorkingHours(CurrentSchedule);

            _IsEdited = false;
            this.OnCancel_Click();
            return true;
        }

        /// <summary>
        /// Drops unsaved edits by fetching the schedule again for the selected cost center and
        /// rebuilding the grid from it.
        /// </summary>
        internal void OnCancel_Click()
        {
            CurrentSchedule = _AppService.GetScheduleProperties(_UmService.GetSelectedCostCenterPartyId());
            InitUltraGrid();
            LoadTimeGrid();
            // hide indicators..
            if (_CalenderUltraGrid.ActiveCell != null) _CalenderUltraGrid.ActiveCell.Selected = false;
            _IsEdited = false;
            _CalenderUltraGrid.Selected.Cells.Clear();
        }

        /// <summary>
        /// Raises ControlHasChanged with this control as sender and does nothing when there are no
        /// subscribers.
        /// </summary>
        public void OnControlHasChanged(EventArgs e)
        {
            if (ControlHasChanged != null)
            {
                ControlHasChanged(this, e);
            }
        }

        #endregion

        private void ultraGrid1_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // GetContext returns null when the pointer is not over a cell, for example over a
            // header.
            UltraGridCell cell = (UltraGridCell)e.Element.GetContext(typeof(UltraGridCell));
            if (cell == null) return;
            cell.ToolTipText = GetDayOfWeekNames(cell.Row.Index);
        }

        private void ClosedColorPicker_ColorChanged(object sender, EventArgs e)
        {
            _rbClose.BackColor = _ClosedColorPicker.Color;
            RefreshGridColor();
        }

        private void OpenColorPicker_ColorChanged(object sender, EventArgs e)
        {
            _rbOpen.BackColor = _OpenColorPicker.Color;
            RefreshGridColor();
        }

        /// <summary>
        /// Both radio buttons share a panel, so checking either one changes _rbClose and raises
        /// this. Any switch of mode therefore clears the current selection and active cell.
        /// </summary>
        private void _rbClose_CheckedChanged(object sender, EventArgs e)
        {
            foreach (UltraGridCell selectedCell in _CalenderUltraGrid.Selected.Cells)
            {
                UltraGridCell selectedUltraGridCell = (UltraGridCell)selectedCell;
                if (selectedUltraGridCell == null) return;
                selectedUltraGridCell.Selected = false;
                selectedUltraGridCell.Activated = false;
            }
        }

        /// <summary>
        /// Clearing the field makes the read of CurrentSchedule inside LoadTimeGrid load the newly
        /// selected cost center's schedule.
        /// </summary>
        private void UMServiceCostCenterSelectionChanged(object sender, EventArgs e)
        {
            CurrentSchedule = null;
            InitUltraGrid();
            LoadTimeGrid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the service event never keeps a reference
            // to this control.
            _UmService.CostCenterSelectionChanged -= UMServiceCostCenterSelectionChanged;
            _UmService = null;
            _CurrentSchedule = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The radio buttons' BackColor is what the grid paints with. The picker handlers are
        /// attached after the pickers' colors are set, so no ColorChanged fires during setup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PracticeOpeningHoursControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._pCommon = new System.Windows.Forms.Panel();
            this._CalenderUltraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._pInfo = new System.Windows.Forms.Panel();
            this._pRadios = new System.Windows.Forms.Panel();
            this._OpenColorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this._ClosedColorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this._rbOpen = new System.Windows.Forms.RadioButton();
            this._rbClose = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this._pCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CalenderUltraGrid)).BeginInit();
            this._pInfo.SuspendLayout();
            this._pRadios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._OpenColorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ClosedColorPicker)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._pCommon);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _pCommon
            // 
            resources.ApplyResources(this._pCommon, "_pCommon");
            this._pCommon.Controls.Add(this._CalenderUltraGrid);
            this._pCommon.Controls.Add(this._pInfo);
            this._pCommon.Name = "_pCommon";
            // 
            // _CalenderUltraGrid
            // 
            resources.ApplyResources(this._CalenderUltraGrid, "_CalenderUltraGrid");
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this._CalenderUltraGrid.DisplayLayout.Appearance = appearance1;
            this._CalenderUltraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this._CalenderUltraGrid.Name = "_CalenderUltraGrid";
            this._CalenderUltraGrid.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGrid1_MouseEnterElement);
            this._CalenderUltraGrid.AfterCellActivate += new EventHandler(ultraGrid1_AfterCellActivate);
            // 
            // _pInfo
            // 
            this._pInfo.Controls.Add(this._pRadios);
            resources.ApplyResources(this._pInfo, "_pInfo");
            this._pInfo.Name = "_pInfo";
            // 
            // _pRadios
            // 
            this._pRadios.Controls.Add(this._OpenColorPicker);
            this._pRadios.Controls.Add(this._ClosedColorPicker);
            this._pRadios.Controls.Add(this._rbOpen);
            this._pRadios.Controls.Add(this._rbClose);
            resources.ApplyResources(this._pRadios, "_pRadios");
            this._pRadios.Name = "_pRadios";
            // 
            // _OpenColorPicker
            // 
            this._OpenColorPicker.DefaultColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this._OpenColorPicker, "_OpenColorPicker");
            this._OpenColorPicker.Name = "_OpenColorPicker";
            this._OpenColorPicker.Nullable = false;
            this._OpenColorPicker.ColorChanged += new EventHandler(OpenColorPicker_ColorChanged);
            // 
            // _ClosedColorPicker
            // 
            this._ClosedColorPicker.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this._ClosedColorPicker, "_ClosedColorPicker");
            this._ClosedColorPicker.Name = "_ClosedColorPicker";
            this._ClosedColorPicker.Nullable = false;
            this._ClosedColorPicker.ColorChanged += new EventHandler(ClosedColorPicker_ColorChanged);
            // 
            // _rbOpen
            // 
            this._rbOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this._rbOpen, "_rbOpen");
            this._rbOpen.Name = "_rbOpen";
            this._rbOpen.UseVisualStyleBackColor = false;
            // 
            // _rbClose
            // 
            this._rbClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this._rbClose.Checked = true;
            resources.ApplyResources(this._rbClose, "_rbClose");
            this._rbClose.Name = "_rbClose";
            this._rbClose.TabStop = true;
            this._rbClose.UseVisualStyleBackColor = false;
            this._rbClose.CheckedChanged += new EventHandler(_rbClose_CheckedChanged);
            // 
            // PracticeOpeningHoursControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "PracticeOpeningHoursControl";
            this.groupBox1.ResumeLayout(false);
            this._pCommon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._CalenderUltraGrid)).EndInit();
            this._pInfo.ResumeLayout(false);
            this._pRadios.ResumeLayout(false);
            this._pRadios.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._OpenColorPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ClosedColorPicker)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
