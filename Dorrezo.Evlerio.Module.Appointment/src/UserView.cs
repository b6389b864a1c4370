/*
 * Shows and edits a month grid of staff absences, one row per active care provider and active user
 * of the selected cost center and one column per day, where each day cell holds the short name of
 * a holiday, illness or advanced-education appointment or is empty. The constructors load the
 * three absence types, the schedule and the working days, and InitView builds the controls.
 * FillData then picks the month from the calendar selection, builds a DataTable from the month's
 * appointments, binds it to ugData and lays out the columns. Double-click and the context menu
 * change cells and raise the changed flag. Save compares each day cell with the stored
 * appointments and creates, retypes or deletes them, then reloads the grid. The close and
 * deactivate overrides offer to save while HasChanges is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Appointments;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Appointment.Library;


using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using DayOfWeek = System.DayOfWeek;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;
using SelectType = Infragistics.Win.UltraWinGrid.SelectType;
namespace Dorrezo.Evlerio.Module.Appointment
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class UserView : SubView
    {
        #region private
        /// <summary>
        /// Only the holiday, illness and advanced-education types, filtered by short name; the
        /// context menu, the double-click cycle and the save lookup all match against this list.
        /// </summary>
        private List<AppointmentsType> _AppointmentTypes;
        /// <summary>
        /// Schedule of the selected cost center; Save passes its WriteProtocol value to every
        /// delete.
        /// </summary>
        private Schedule _CurrentSchedule;
        /// <summary>
        /// Service for all appointment reads and writes; the grid build and Save each make their
        /// own call to it.
        /// </summary>
        private AppointmentService _AppService = new AppointmentService();
        private IUserManagementService _UMService =
            ServiceManager.GetService<IUserManagementService>();
        private IUIService _UIService =
            ServiceManager.GetService<IUIService>();

        /// <summary>
        /// Ribbon save command, bound in OnShowUI; until then it is null, so each use checks for
        /// null first.
        /// </summary>
        private ApplicationCommand _SaveCmd;
        /// <summary>
        /// Waiting rooms, loaded in the constructors and on a cost center change.
        /// </summary>
        private List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom> _WaitingRooms;
        /// <summary>
        /// Days of the week counted as working days; GroupColumns gives every other day column the
        /// highlight colour.
        /// </summary>
        private List<DayOfWeek> _WorkingDays;
        /// <summary>
        /// Set by any cell edit and cleared only after a save that created or deleted something.
        /// </summary>
        private bool _Changed;

        #endregion

        #region public
        /// <summary>
        /// Read by OnClosing and OnDeactivateView to decide whether to ask about unsaved edits.
        /// </summary>
        internal bool HasChanges
        {
            get { return _Changed; }
        }

        /// <summary>
        /// Loads every appointment type from the service and keeps only the three absence types by
        /// exact short-name match, then loads the schedule of the selected cost center, its working
        /// days and the waiting rooms before building the controls.
        /// </summary>
        public UserView()
        {

            _AppointmentTypes = new List<AppointmentsType>();

            foreach (AppointmentsType tmpAppType in _AppService.GetAppointmentTypes())
            {
                if (tmpAppType.ShortName.Equals(SR.UserView_Holiday))
                {
                    _AppointmentTypes.Add(tmpAppType);
                }
                else if (tmpAppType.ShortName.Equals(SR.UserView_Illness))
                {
                    _AppointmentTypes.Add(tmpAppType);
                }
                else if (tmpAppType.ShortName.Equals(SR.UserView_AdvancedEducation))
                {
                    _AppointmentTypes.Add(tmpAppType);
                }
            }

            _CurrentSchedule = new Schedule();
            // The new Schedule is replaced at once by the service result for the selected cost
            // center's party id.
            _CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
            _WorkingDays = _AppService.GetWorkingDays(_CurrentSchedule);


            _WaitingRooms = new List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom>(_AppService.GetWaitingRooms());
            // InitView has to run last, because it calls InitializeComponent and hooks the cost
            // center event.
            InitView();
        }

        /// <summary>
        /// Takes the waiting rooms, types and working days from the caller instead of the service.
        /// RemoveAll keeps the same three absence types the other constructor keeps. Only the
        /// schedule is still fetched here.
        /// </summary>
        public UserView(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] waitingRooms,
            AppointmentsType[] appTypes,
            List<DayOfWeek> workingDays)
        {
            _AppointmentTypes = new List<AppointmentsType>(appTypes);
            _AppointmentTypes.RemoveAll
                (p => p.ShortName != SR.UserView_Holiday &&
                      p.ShortName != SR.UserView_Illness &&
                      p.ShortName != SR.UserView_AdvancedEducation);
            _CurrentSchedule = new Schedule();
            _CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
            _WaitingRooms = new List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom>(waitingRooms);
            _WorkingDays = workingDays;
            InitView();
        }

        /// <summary>
        /// Called after every cell edit so the ribbon save button becomes usable; if OnShowUI has
        /// not run yet, only the flag is set and OnShowUI later enables the button from it.
        /// </summary>
        private void Changed()
        {
            _Changed = true;
            if (_SaveCmd != null)
            {
                _SaveCmd.Enabled = true;
            }
        }
        #endregion

        #region fill Data
        /// <summary>
        /// The calendar selection picks the month only when exactly one range is selected; with
        /// none or several, today's month is shown.
        /// </summary>
        private void FillData()
        {
            DateTime date = DateTime.Today;
            if (ultraCalendarInfo1.SelectedDateRanges.Count == 1)
            {
                date = ultraCalendarInfo1.SelectedDateRanges[0].StartDate;
            }
            InitUltraGrid(date);
        }

        /// <summary>
        /// Rebuilds the grid for the month containing date. GroupColumns needs the bound columns,
        /// so the data source has to be set first.
        /// </summary>
        private void InitUltraGrid(DateTime date)
        {
            try
            {

                // Only the year and month of date matter; the day is ignored.
                DataTable dt = CreateGridDataSource(date);

                this.ugData.DataSource = dt;
                this.GroupColumns(date);

                //allgemeine Einstellungen
                this.ugData.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
                // Direct edits are turned off, so cell values change only through the double-click
                // and the context menu.
                this.ugData.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                this.ugData.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
                this.ugData.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
                this.ugData.DisplayLayout.Override.DefaultColWidth = 15;//in pixel
                this.ugData.DisplayLayout.Override.DefaultRowHeight = 50;//in pixel
                this.ugData.DisplayLayout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                this.ugData.DisplayLayout.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                this.ugData.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                // One selected cell at a time, which matches the single cell that the context menu
                // writes to.
                this.ugData.DisplayLayout.Override.MaxSelectedCells = 1;
                this.ugData.DisplayLayout.Override.MergedCellStyle = MergedCellStyle.OnlyWhenSorted;
                this.ugData.DisplayLayout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                this.ugData.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                this.ugData.DisplayLayout.Override.RowSizingAutoMaxLines = 3;//maximale anzeigezeilen bei preload 
                this.ugData.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
                this.ugData.DisplayLayout.Override.ActiveCellAppearance.BackColor = Color.FromArgb(255, 128, 128);
                this.ugData.DisplayLayout.Override.SelectedCellAppearance.BackColor = Color.FromArgb(255, 128, 128);


                this.ugData.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
                this.ugData.DisplayLayout.Override.SelectTypeRow = SelectType.Single;

                // fixierte Columns ermöglichen
                this.ugData.DisplayLayout.UseFixedHeaders = true;

                // Cell activation
                this.ugData.DisplayLayout.Bands[0].Columns["user"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                // The name and sum columns can't be activated for editing; the day columns are the
                // only ones the handlers are meant to change.
                this.ugData.DisplayLayout.Bands[0].Columns["usum"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the table with the columns user, usum, a hidden container holding the row's
        /// CareProvider or User object, a hidden partyid, and one string column per day keyed "01",
        /// "02" and so on. A 30-day month therefore ends with column "30". Cells hold an absence
        /// short name or an empty string.
        /// </summary>
        private DataTable CreateGridDataSource(DateTime date)
        {
            DataTable dtMonth = new DataTable("Month");
            DataColumn dcUser = new DataColumn("user", Type.GetType("System.String"));
            dtMonth.Columns.Add(dcUser);

            dcUser = new DataColumn("usum", typeof(long));
            dtMonth.Columns.Add(dcUser);

            dcUser = new DataColumn("container", typeof(object));
            dtMonth.Columns.Add(dcUser);
            dcUser = new DataColumn("partyid", typeof(long));
            dtMonth.Columns.Add(dcUser);

            DataColumn dcDays;
            // Varies by month and leap year, so the same value sizes both the day columns and the
            // query range.
            int daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);
            for (int i = 1; i <= daysInMonth; i++)
            {
                dcDays = new DataColumn(i.ToString("00"), Type.GetType("System.String"));
                dcDays.Caption = string.Empty;
                dcDays.ReadOnly = false;
                dtMonth.Columns.Add(dcDays);
            }

            // The query covers the whole month, from day 1 at midnight to the last day at
            // 23:59:59; for a 30-day month the end is day 30 23:59:59.
            AppointmentUserResult appoinments =
                _AppService.GetAppointmentsByPartyId(0, new DateTime(date.Year, date.Month, 1),
                    new DateTime(date.Year, date.Month, daysInMonth).AddHours(23d).AddMinutes(59d).AddSeconds(59d));

            List<Dorrezo.Evlerio.Beo.Appointments.Appointment> colAppoinments = new List<Dorrezo.Evlerio.Beo.Appointments.Appointment>();
            if (appoinments != null && appoinments.Appointments.Count > 0)
            {
                foreach (Dorrezo.Evlerio.Beo.Appointments.Appointment app in appoinments.Appointments)
                {
                    // Each loaded appointment whose type id matches one of the absence types gets
                    // that type's short name, so the short-name comparisons below match the
                    // strings written by the menu and the double-click.
                    if (app.AppointmentsType != null &&
                        _AppointmentTypes != null &&
                        _AppointmentTypes.Exists(p => p.AppointmentsTypeID.Equals(app.AppointmentsType.AppointmentsTypeID)))
                    {
                        app.AppointmentsType.ShortName =
                            _AppointmentTypes.Find
                                (p => p.AppointmentsTypeID.Equals(app.AppointmentsType.AppointmentsTypeID)).ShortName;
                    }
                }
                colAppoinments.AddRange(appoinments.Appointments);
            }

            // Short names that count as absences when a day cell is filled.
            List<String> appTypes = new List<String>
                                {
                                    SR.UserView_Holiday,
                                    SR.UserView_Illness,
                                    SR.UserView_AdvancedEducation
                                };


            // Hole die Union der Heilberufler uund Sachbearbeiter
            Dorrezo.Evlerio.Security.CostCenterBase cc = _UMService.GetSelectedCostCenter();
            // Without a selected cost center the table keeps its columns but has no rows.
            if (cc != null)
            {
                // Care provider rows come first, in the order the cost center lists them;
                // deactivated ones are skipped.
                foreach (Dorrezo.Evlerio.Security.CareProvider cp in cc.CareProviders)
                {
                    if (!cp.IsDeactivated)
                    {
                        DataRow dr = dtMonth.NewRow();
                        dr["user"] = cp.ToString();
                        // usum is filled only when the result carries sums and the provider has a
                        // holiday sum; otherwise the cell stays DBNull.
                        if (appoinments != null && appoinments.HasSums)
                        {
                            AppointmentUserSum sum = appoinments.GetSum
                                (cp.ID,
                                 _AppointmentTypes.Find(p => p.ShortName.Equals(SR.UserView_Holiday)));
                            if (sum != null)
                            {
                                dr["usum"] = sum.Sum;
                            }
                        }
                        // The object is stored so Save can tell a CareProvider row from a User row
                        // when it writes the appointment description.
                        dr["container"] = cp;
                        dr["partyid"] = cp.ID;

                        // A day cell gets the short name of the first absence appointment with a
                        // User resource equal to this party id that starts on that day. If several
                        // match, only the first in list order is shown.
                        for (int i = 1; i <= daysInMonth; i++)
                        {
                            String holtyp = String.Empty;
                            Dorrezo.Evlerio.Beo.Appointments.Appointment aptDay = colAppoinments.Find(p => p.AppointmentsType != null && appTypes.Contains(p.AppointmentsType.ShortName) && 
                                p.Resources != null && 
                                p.Resources.Exists(p1 => p1.Type == RessourceTypeEnum.User && 
                                    p1.RessourceID.Equals(cp.ID) && 
                                    p.StartDate.Date.Equals(new DateTime(date.Year, date.Month, i))));

                            if (aptDay != null)
                            {
                                holtyp = aptDay.AppointmentsType.ShortName;
                            }
                            dr[i.ToString("00")] = holtyp;
                        }
                        // Rows are added only for active entries, so the row count is the number
                        // of active providers plus the number of active users.
                        dtMonth.Rows.Add(dr);
                    }
                }



                // Hole die union der Sachbearbeiter und Heilberuffer

                List<Dorrezo.Evlerio.Security.CostCenterUserRelation> colRelations =
                    new List<Dorrezo.Evlerio.Security.CostCenterUserRelation>(cc.GetAllCostCenterUserRelations());

                // nach namen sortieren
                colRelations.Sort(delegate(Dorrezo.Evlerio.Security.CostCenterUserRelation u1,
                    Dorrezo.Evlerio.Security.CostCenterUserRelation u2)
                {
                    // A null RelatedUser sorts before a non-null one. With u1 null and u2 set the
                    // result is 0 - 1 = -1; two nulls give 0. Rows with a non-null RelatedUser
                    // compare by Name.
                    if (u1.RelatedUser == null || u2.RelatedUser == null)
                    {
                        return (u1.RelatedUser == null ? 0 : 1) - (u2.RelatedUser == null ? 0 : 1);
                    }
                    return u1.RelatedUser.Name.CompareTo(u2.RelatedUser.Name);
                });

                // User rows follow the provider rows in name order. Relations with no user or a
                // deactivated user get no row.
                foreach (Dorrezo.Evlerio.Security.CostCenterUserRelation ccu in colRelations)
                {
                    if (ccu.RelatedUser != null && !ccu.RelatedUser.IsDeactivated)
                    {

                        DataRow dr = dtMonth.NewRow();
                        dr["user"] = ccu.RelatedUser.ToString();
                        if (appoinments != null && appoinments.HasSums)
                        {
                            AppointmentUserSum sum = appoinments.GetSum
                                (ccu.RelatedUser.ID,
                                 _AppointmentTypes.Find(p => p.ShortName.Equals(SR.UserView_Holiday)));
                            if (sum != null)
                            {
                                dr["usum"] = sum.Sum;
                            }
                        }

                        // The same fields as the provider rows, filled from the related user.
                        dr["container"] = ccu.RelatedUser;
                        dr["partyid"] = ccu.RelatedUser.ID;
                        for (int i = 1; i <= daysInMonth; i++)
                        {
                            string holtyp = String.Empty;
                            Dorrezo.Evlerio.Beo.Appointments.Appointment aptDay = colAppoinments.Find(p => p.AppointmentsType != null && 
                                appTypes.Contains(p.AppointmentsType.ShortName) &&
                                p.Resources != null &&
                                p.Resources.Exists(p1 => p1.Type == RessourceTypeEnum.User &&
                                    p1.RessourceID.Equals(ccu.RelatedUser.ID) &&
                                    p.StartDate.Date.Equals(new DateTime(date.Year, date.Month, i))
                                    )
                                );

                            if (aptDay != null)
                            {
                                holtyp = aptDay.AppointmentsType.ShortName;
                            }
                            dr[i.ToString("00")] = holtyp;
                        }
                        dtMonth.Rows.Add(dr);
                    }
                }
            }
            return dtMonth;
        }

        /// <summary>
        /// Arranges the bound columns into one fixed group holding the name and the sum, then one
        /// group per day captioned with its two-digit number. Each day column is captioned with the
        /// abbreviated weekday name and coloured by whether that weekday is a working day.
        /// </summary>
        private void GroupColumns(DateTime date)
        {
            UltraGridBand band = this.ugData.DisplayLayout.Bands[0];

            // Groups left over from the previous month are removed first, otherwise the day groups
            // of a longer earlier month would remain.
            band.Groups.Clear();
            band.GroupHeadersVisible = true;
            band.LevelCount = 1;

            string strKey = String.Empty;

            DateTimeFormatInfo dtfi = null;
            dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
            Infragistics.Win.UltraWinGrid.UltraGridGroup GroupUsers = band.Groups.Add("groupUsers");
            GroupUsers.Header.Fixed = true;
            // The fixed group shows the month name from the current culture, so the grid names its
            // month.
            GroupUsers.Header.Caption = dtfi.GetMonthName(date.Month);
            GroupUsers.Header.Appearance.TextHAlign = HAlign.Left;
            GroupUsers.Columns.Add(band.Columns["user"], 0, 0);
            GroupUsers.Columns.Add(band.Columns["usum"], 1, 0);
            band.Columns["user"].Width = 120;
            band.Columns["user"].Header.Caption = string.Empty;
            band.Columns["user"].CellAppearance.BackColor = Color.LightGray;
            band.Columns["user"].CellAppearance.ForeColorDisabled = Color.Black;
            band.Columns["user"].CellAppearance.TextVAlign = VAlign.Middle;
            band.Columns["usum"].Header.Caption = SR.UserView_USum;
            band.Columns["usum"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["usum"].CellAppearance.TextVAlign = VAlign.Middle;
            band.Columns["usum"].Width = 50;
            band.Columns["usum"].CellAppearance.BackColor = Color.LightGray;
            band.Columns["usum"].CellAppearance.ForeColorDisabled = Color.Black;




            // Hidden before the loop below, so the loop skips them and Int32.Parse only sees the
            // two-digit day keys.
            band.Columns["container"].Hidden = true;
            band.Columns["partyid"].Hidden = true;

            foreach (UltraGridColumn ugc in band.Columns)
            {
                if (ugc.Key != "user" && ugc.Key != "usum" && !ugc.Hidden)
                {
                    // The key "07" parses to 7, which gives the date of that column in the
                    // displayed month.
                    DateTime day = new DateTime(date.Year, date.Month, Int32.Parse(ugc.Key));

                    ugc.Header.Caption = dtfi.GetAbbreviatedDayName(day.DayOfWeek);
                    ugc.CellAppearance.TextHAlign = HAlign.Center;
                    ugc.CellAppearance.TextVAlign = VAlign.Middle;
                }
            }

            int daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);
            for (int i = 1; i <= daysInMonth; i++)
            {
                DateTime actualDate = new DateTime(date.Year, date.Month, i);
                strKey = i.ToString("00");
                // The group key is "group" plus the day key, and its caption is the day key
                // itself.
                UltraGridGroup g = band.Groups.Add("group" + strKey, strKey);
                g.Header.Fixed = false;
                g.Header.Appearance.TextHAlign = HAlign.Left;
                // wochenendspalten einfärben
                if (!_WorkingDays.Exists(p => p.Equals(actualDate.DayOfWeek)))
                {
                    band.Columns[strKey].CellAppearance.BackColor = SystemColors.Highlight;
                }
                else
                {
                    band.Columns[strKey].CellAppearance.BackColor = Color.LightYellow;
                }

                g.Columns.Add(band.Columns[strKey], i - 1, 0);
                band.Columns[strKey].Width = 25;
            }


            // für gruppierung notwendige einstellungen
            band.Override.AllowGroupMoving = AllowGroupMoving.NotAllowed;
            band.Override.AllowColSizing = AllowColSizing.None;
            band.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            band.Override.AllowColMoving = AllowColMoving.NotAllowed;
            band.Override.RowSpacingAfter = 5;
        }

        #endregion

        #region events
        /// <summary>
        /// InitializeComponent has to run before imageList1 and the grid are used. The handler is
        /// removed and added again so that it stays attached once; Dispose removes it again.
        /// </summary>
        private void InitView()
        {
            InitializeComponent();
            imageList1.Images.Add(StaticStrings.ImageKeyNewAppointment, IR.v1_geplant);
            imageList1.Images.Add(StaticStrings.ImageKeyNewAppointmentPatient, IR.v1_geplant_blau);
            imageList1.Images.Add(StaticStrings.ImageKeyApprovedAppointment, IR.v1_in_Wartezimmer);
            imageList1.Images.Add(StaticStrings.ImageKeyCancelledAppointment, IR.v1_abgesagt);
            imageList1.Images.Add(StaticStrings.ImageKeyDoneAppointment, IR.v1_wahrgenommen);
            imageList1.Images.Add(StaticStrings.ImageKeySpecialAppointment, IR.v1_sperrzeit);

            IUserManagementService UMService =
                ServiceManager.GetService<IUserManagementService>();

            if (UMService != null)
            {
                UMService.CostCenterSelectionChanged -= new EventHandler(UMServiceCostCenterSelectionChanged);
                UMService.CostCenterSelectionChanged += new EventHandler(UMServiceCostCenterSelectionChanged);
            }
        }

        /// <summary>
        /// Writes the grid back as appointments for the displayed month. Each day cell is compared
        /// with the stored absence of the same person on that day. A cell with a known absence
        /// short name creates or retypes the appointment, and an empty cell deletes it. The grid is
        /// reloaded only when at least one create or delete call was made.
        /// </summary>
        public bool Save()
        {
            bool retValue = true;
            // With no rows nothing is read or written.
            if (ugData.Rows.Count > 0)
            {
                // The month is taken from the calendar selection in the same way FillData takes
                // it, so it matches the month that FillData loaded.
                DateTime date = DateTime.Today;
                if (ultraCalendarInfo1.SelectedDateRanges.Count == 1)
                {
                    date = ultraCalendarInfo1.SelectedDateRanges[0].StartDate;
                }
                int days = DateTime.DaysInMonth(date.Year, date.Month);
                // Appointments are reloaded here rather than kept from the grid build, so the
                // comparison runs against the current stored state.
                AppointmentUserResult appoinments =
                    _AppService.GetAppointmentsByPartyId(0,
                        new DateTime(date.Year, date.Month, 1),
                        new DateTime(date.Year, date.Month, days).AddHours(23d).AddMinutes(59d).AddSeconds(59d));


                // The same short-name alignment as in CreateGridDataSource.
                if (appoinments != null && appoinments.Appointments.Count > 0)
                {
                    foreach (Dorrezo.Evlerio.Beo.Appointments.Appointment app in appoinments.Appointments)
                    {
                        if (app.AppointmentsType != null &&
                            _AppointmentTypes != null &&
                            _AppointmentTypes.Exists(p => p.AppointmentsTypeID.Equals(app.AppointmentsType.AppointmentsTypeID)))
                        {
                            app.AppointmentsType.ShortName =
                                _AppointmentTypes.Find
                                    (p => p.AppointmentsTypeID.Equals(app.AppointmentsType.AppointmentsTypeID)).
                                    ShortName;
                        }
                    }
                }
                // The lookup list is built from appoinments.Appointments and stays empty when
                // no result is returned.
                List<Dorrezo.Evlerio.Beo.Appointments.Appointment> colAppoinments = new List<Dorrezo.Evlerio.Beo.Appointments.Appointment>();
                if (appoinments != null)
                {
                    colAppoinments.AddRange(appoinments.Appointments);
                }

                // Becomes true after the first create or delete, which later triggers the reload.
                bool save = false;

                // Every row is paired with every day column, so a 30-day month with 10 rows checks
                // 300 cells.
                foreach (UltraGridRow row in ugData.Rows)
                {
                    foreach (UltraGridCell cell in row.Cells)
                    {
                        // Only the visible day columns pass; the name, sum and hidden columns are
                        // skipped.
                        if (cell.Column.Key != "user" && cell.Column.Key != "usum" && !cell.Column.Hidden)
                        {
                            Object objContainer = row.Cells["container"].Value;

                            Dorrezo.Evlerio.Security.User User = null;
                            Dorrezo.Evlerio.Security.CareProvider cp = null;
                            // The container tells the two row kinds apart; its text goes into the
                            // description of a new appointment.
                            if (objContainer is Dorrezo.Evlerio.Security.User)
                            {
                                User = objContainer as Dorrezo.Evlerio.Security.User;
                            }
                            else if (objContainer is Dorrezo.Evlerio.Security.CareProvider)
                            {
                                cp = objContainer as Dorrezo.Evlerio.Security.CareProvider;
                            }
                            // partyid is what the resource lookup compares against and what the
                            // new appointment's resource is built from.
                            long partyId = (long) row.Cells["partyid"].Value;
                            int day = Int32.Parse(cell.Column.Key);
                            DateTime colDate = new DateTime(date.Year, date.Month, day);

                            // Finds an existing absence appointment for this person on this day, so
                            // a non-absence appointment on the same day is never picked up here.
                            // Only the first match is used when several exist.
                            Dorrezo.Evlerio.Beo.Appointments.Appointment dayApp =
                                colAppoinments.Find(
                                    p =>
                                    p.AppointmentsType != null &&
                                    _AppointmentTypes.Exists(t => t.AppointmentsTypeID.Equals(p.AppointmentsType.AppointmentsTypeID)) &&
                                    p.Resources != null &&
                                    p.Resources.Exists(
                                        p1 =>
                                        p1.Type == RessourceTypeEnum.User && p1.RessourceID.Equals(partyId) &&
                                        p.StartDate.Date.Equals(colDate)));
                            // A DBNull cell also gives an empty string here, so it counts as
                            // empty.
                            if (!String.IsNullOrEmpty(cell.Value.ToString()))
                            {
                                // The cell text is matched by exact short name against the absence
                                // types.
                                AppointmentsType trgType =
                              _AppointmentTypes.Find(p => p.ShortName.Equals(cell.Value.ToString()));
                                if (trgType != null)
                                {
                                    bool create = true;
                                    // Three outcomes: the same type already stored means nothing
                                    // is sent; a different stored absence keeps its object and
                                    // gets the new type id and short name; no stored absence means
                                    // a new appointment is built.
                                    if (dayApp != null)
                                    {
                                        if (dayApp.AppointmentsType.AppointmentsTypeID == trgType.AppointmentsTypeID)
                                        {
                                            create = false;
                                        }
                                        else
                                        {
                                            // The existing appointment, now retyped, still goes
                                            // through the CreateAppointment call below because
                                            // create stays true.
                                            dayApp.AppointmentsType.AppointmentsTypeID = trgType.AppointmentsTypeID;
                                            dayApp.AppointmentsType.ShortName = trgType.ShortName;
                                        }
                                    }
                                    else
                                    {
                                        // A new all-day entry: start and end are both the column
                                        // date at midnight, with a single User resource for this
                                        // party and the New state.
                                        dayApp = new Dorrezo.Evlerio.Beo.Appointments.Appointment();
                                        dayApp.AppointmentsType = new AppointmentsType();
                                        dayApp.AppointmentsType.AppointmentsTypeID = trgType.AppointmentsTypeID;
                                        dayApp.AppointmentsType.ShortName = trgType.ShortName;
                                        // The cost center is read again at write time.
                                        dayApp.CostCenterId = _UMService.GetSelectedCostCenter().ID;
                                        dayApp.Description = (User != null ? User.ToString() : cp.ToString()) + " " +
                                                             trgType.Name;

                                        dayApp.EndDate = colDate;
                                        dayApp.Resources = new List<Dorrezo.Evlerio.Beo.Appointments.Ressource>();
                                        dayApp.Resources.Add(new Dorrezo.Evlerio.Beo.Appointments.Ressource(partyId,
                                            RessourceTypeEnum.User));
                                        dayApp.StartDate = colDate;
                                        dayApp.State = AppointmentStateEnum.New;
                                    }
                                    // For example, the cell for day 7 holds the illness short name
                                    // and day 7 holds a stored holiday: the holiday object is
                                    // switched to the illness type and passed to
                                    // CreateAppointment.
                                    if (create)
                                    {

                                        _AppService.CreateAppointment(dayApp, false);
                                        save = true;
                                    }

                                }
                            }
                            else
                            {
                                // An empty cell removes the stored absence of that day; an empty
                                // cell with no stored absence leads to no call.
                                if (dayApp != null)
                                {
                                    _AppService.DeleteAppointment(dayApp, _CurrentSchedule.WriteProtocol);
                                    save = true;
                                }
                            }
                        }
                    }
                }
                // If no cell led to a create or delete call, the changed flag and the save button
                // stay as they were.
                if (save)
                {
                    FillData();
                    _Changed = false;
                    if (_SaveCmd != null)
                    {
                        _SaveCmd.Enabled = false;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// The calendar selection is set first because FillData reads the month from it.
        /// </summary>
        private void SetDay(DateTime day)
        {
            this.SelectDayRange(day);
            this.FillData();
        }

        /// <summary>
        /// The normal and the alternate selection are both reset to the single day, so FillData
        /// finds exactly one range.
        /// </summary>
        private void SelectDayRange(DateTime day)
        {
            this.ultraCalendarInfo1.SelectedDateRanges.Clear();
            this.ultraCalendarInfo1.AlternateSelectedDateRanges.Clear();
            this.ultraCalendarInfo1.SelectedDateRanges.Add(day);
            this.ultraCalendarInfo1.AlternateSelectedDateRanges.Add(day);
        }
        /// <summary>
        /// Each activation rebuilds the grid, so changes made elsewhere appear when the view comes
        /// back.
        /// </summary>
        protected override void OnActivateView(EventArgs e)
        {

            FillData();
            base.OnActivateView(e);
        }

        /// <summary>
        /// Turns off the commands OnShowUI turned on, plus the print commands, before the view
        /// hides.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            _UIService["Appointment.RefreshDocument"].Enabled = false;
            _UIService["Patient.RootData.Cancel"].Enabled = false;

            _UIService["CPV.Print"].Enabled = false;
            _UIService["CPV.Preview"].Enabled = false;
            _UIService["CPV.Settings"].Enabled = false;
            _UIService["CPV.Preview"].Visible = false;
            _UIService["CPV.Settings"].Visible = false;

            // zentraler Ausdruck und Vorschau
            _UIService["ribbon.print.centralprint"].Enabled = false;
            base.OnHideUI(e);
        }

        /// <summary>
        /// Binds the refresh, cancel and save commands of the ribbon to this view's handlers. The
        /// print commands and the appointments administration group are switched off or hidden
        /// while the view is shown.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            ApplicationCommand appCmd = _UIService["Appointment.RefreshDocument"];
            appCmd.CommandHandler = OnViewRefresh;
            appCmd.Enabled = true;
            _UIService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit", true).LinkedCommand = appCmd;

            appCmd = _UIService["cmd.appointments.printappointment"];
            appCmd.Enabled = false;

            ApplicationCommand petDatBackCmd = _UIService.BindCommand
                ("ribbon.cancel",
                 "Patient.RootData.Cancel",
                 OnClose);
            petDatBackCmd.Enabled = true;

            // speichern kommado
            _SaveCmd = _UIService.GetButton("ribbon.save").LinkedCommand;
            if (_SaveCmd != null)
            {

                _SaveCmd.CommandHandler = OnSaveClick;
                _SaveCmd.Enabled = _Changed;
            }



            // ausdruck zentralisieren
            _UIService["CPV.Print"].Enabled = false;
            _UIService["CPV.Preview"].Enabled = false;
            _UIService["CPV.Settings"].Enabled = false;
            _UIService["CPV.Preview"].Visible = false;
            _UIService["CPV.Settings"].Visible = false;

            _UIService.GetGroup("ribbon.appointments", "ribbon.administration").Visible = false;



            base.OnShowUI(e);
        }

        /// <summary>
        /// When edits are pending the user chooses. Cancel or Abort keeps the view open. Yes or OK
        /// saves first. No closes without saving.
        /// </summary>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            base.OnClosing(e);
            if (HasChanges)
            {
                DialogResult result = MessageDialog.YesNoCancel(this,
                    "Wollen Sie Ihre Änderungen speichern?");

                switch (result)
                {
                    case DialogResult.Cancel:
                    case DialogResult.Abort:
                        e.Cancel = true;
                        break;
                    default:
                        // No changes, OK, Retry, Ignore, Yes
                        if (result == DialogResult.OK ||
                            result == DialogResult.Yes)
                        {
                            Save();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same choice as when closing. Cancelling the event keeps this view active.
        /// </summary>
        protected override void OnDeactivateView(System.ComponentModel.CancelEventArgs e)
        {
            base.OnDeactivateView(e);
            if (HasChanges)
            {
                DialogResult result = MessageDialog.YesNoCancel(this,
                    "Wollen Sie Ihre Änderungen speichern?");

                switch (result)
                {
                    case DialogResult.Cancel:
                    case DialogResult.Abort:
                        e.Cancel = true;
                        break;
                    default:
                        // No changes, OK, Retry, Ignore, Yes
                        if (result == DialogResult.OK ||
                            result == DialogResult.Yes)
                        {
                            Save();
                        }
                        break;
                }
            }
        }
        #endregion

        #region event handling
        /// <summary>
        /// Closes whichever child window the layout manager holds as active.
        /// </summary>
        private void OnClose(object sender, CommandEventArgs e)
        {
            try
            {
                Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bound to the ribbon save command in OnShowUI.
        /// </summary>
        private void OnSaveClick(object sender, CommandEventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Bound to the refresh command in OnShowUI; reloads the grid for the selected month.
        /// </summary>
        private void OnViewRefresh(object sender, CommandEventArgs e)
        {
            FillData();
        }

        /// <summary>
        /// Reloads everything that depends on the cost center: schedule, working days, waiting
        /// rooms and absence types. The grid is rebuilt last because it uses all of them.
        /// </summary>
        void UMServiceCostCenterSelectionChanged(object sender, EventArgs e)
        {
            _CurrentSchedule = new Schedule();
            _CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
            _WorkingDays = _AppService.GetWorkingDays(_CurrentSchedule);
            _WaitingRooms = new List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom>(_AppService.GetWaitingRooms());
            // Reloads the appointment types with the same absence filter the constructors apply.
            _AppointmentTypes = new List<AppointmentsType>(_AppService.GetAppointmentTypes());
            _AppointmentTypes.RemoveAll
                (p => p.ShortName != SR.UserView_Holiday &&
                      p.ShortName != SR.UserView_Illness &&
                      p.ShortName != SR.UserView_AdvancedEducation);

            FillData();
        }

        /// <summary>
        /// Selects today and scrolls the month view so that today's month comes first.
        /// </summary>
        private void btnToday_Click(object sender, EventArgs e)
        {
            SetDay(DateTime.Today);
            ultraMonthViewMulti1.FirstMonth = ultraCalendarInfo1.GetMonth(DateTime.Today);
        }

        /// <summary>
        /// The step starts from the first selected range, or from today if there is none, and goes
        /// back one day; a step into the previous month reloads the grid for that month.
        /// </summary>
        private void btDayMinus_Click(object sender, EventArgs e)
        {
            DateTime date = DateTime.Today;
            if (this.ultraCalendarInfo1.SelectedDateRanges.Count > 0)
            {
                date = this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate;
            }
            SetDay(date.AddDays(-1D));
            // The month view's first month is set from the newly selected day.
            ultraMonthViewMulti1.FirstMonth = ultraCalendarInfo1.GetMonth(date.AddDays(-1D));
        }

        /// <summary>
        /// Same as the one-day step, but seven days back.
        /// </summary>
        private void btWeekMinus_Click(object sender, EventArgs e)
        {
            DateTime date = DateTime.Today;
            if (this.ultraCalendarInfo1.SelectedDateRanges.Count > 0)
            {
                date = this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate;
            }
            SetDay(date.AddDays(-7D));
            ultraMonthViewMulti1.FirstMonth = ultraCalendarInfo1.GetMonth(date.AddDays(-7D));
        }

        /// <summary>
        /// One day forward from the first selected day or from today.
        /// </summary>
        private void btDayAdd_Click(object sender, EventArgs e)
        {
            DateTime date = DateTime.Today;
            if (this.ultraCalendarInfo1.SelectedDateRanges.Count > 0)
            {
                date = this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate;
            }
            SetDay(date.AddDays(1D));
            ultraMonthViewMulti1.FirstMonth = ultraCalendarInfo1.GetMonth(date.AddDays(1D));
        }

        /// <summary>
        /// Seven days forward from the first selected day or from today.
        /// </summary>
        private void btWeekAdd_Click(object sender, EventArgs e)
        {
            DateTime date = DateTime.Today;
            if (this.ultraCalendarInfo1.SelectedDateRanges.Count > 0)
            {
                date = this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate;
            }
            SetDay(date.AddDays(7D));
            ultraMonthViewMulti1.FirstMonth = ultraCalendarInfo1.GetMonth(date.AddDays(7D));
        }

        /// <summary>
        /// The menu is rebuilt on each opening, so it always reflects the current absence types.
        /// Each type item carries its short name as Tag and shows "Name (ShortName)". A final item
        /// carries the no-entry short tag.
        /// </summary>
        private void cmsHolidays_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ToolStripMenuItem tsmi = null;
            cmsHolidays.Items.Clear();
            foreach (AppointmentsType appType in _AppointmentTypes)
            {
                tsmi = new ToolStripMenuItem();
                tsmi.Tag = appType.ShortName;
                tsmi.Text = appType.Name + " (" + appType.ShortName + ")";
                tsmi.Name = appType.ShortName;
                tsmi.Click += new EventHandler(tsmi_Click);
                cmsHolidays.Items.Add(tsmi);
            }

            tsmi = new ToolStripMenuItem();
            tsmi.Text = SR.UserView_NoEntry;
            tsmi.Name = SR.UserView_NoEntry;
            tsmi.Tag = SR.UserView_NoEntryShort;
            tsmi.Click += new EventHandler(tsmi_Click); ;
            cmsHolidays.Items.Add(tsmi);
        }

        /// <summary>
        /// Handles every item of the context menu; the item's Tag is the value written into the
        /// cell.
        /// </summary>
        void tsmi_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
                if (tsmi != null)
                {
                    if (tsmi.Tag != null && this.ugData.ActiveCell.Column.Key != "usum")
                    {
                        // Writes into the active cell unless it is the sum cell. The context menu
                        // relies on the right-click handler having set ActiveCell first; the "no
                        // entry" item writes its own short tag rather than an empty string, so the
                        // save loop looks that tag up among the appointment types.
                        this.ugData.ActiveCell.Value = tsmi.Tag.ToString();
                        this.Changed();
                    }
                }
            }
        }

        /// <summary>
        /// Each left double-click moves the active cell one step along holiday, illness, advanced
        /// education, empty, then back to holiday. A cell holding none of these values is left as
        /// it is.
        /// </summary>
        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null && row.Band.Index == 0)
                {
                    Int64 partyid = (Int64)row.Cells["partyid"].Value;
                    Object container = row.Cells["container"].Value;
                    if (ugData.ActiveCell.Value.ToString().Equals(SR.UserView_Holiday))
                    {
                        this.ugData.ActiveCell.Value = SR.UserView_Illness;
                        this.Changed();
                    }
                    else if (ugData.ActiveCell.Value.ToString().Equals(SR.UserView_Illness))
                    {
                        this.ugData.ActiveCell.Value = SR.UserView_AdvancedEducation;
                        this.Changed();
                    }
                    else if (ugData.ActiveCell.Value.ToString().Equals(SR.UserView_AdvancedEducation))
                    {
                        this.ugData.ActiveCell.Value = String.Empty;
                        this.Changed();
                    }
                    else if (ugData.ActiveCell.Column.Key != "usum" && ugData.ActiveCell.Value.ToString().Equals(String.Empty))
                    {
                        this.ugData.ActiveCell.Value = SR.UserView_Holiday;
                        this.Changed();
                    }
                }
            }
        }

        /// <summary>
        /// A right click makes the clicked row and cell active and selected before the context menu
        /// opens, so the chosen menu item writes into that cell.
        /// </summary>
        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null)
                {
                    ugData.ActiveRow = row;
                }

                // Finds the cell under the mouse from the grid's UI elements; the cast yields null
                // when the point is not on a cell.
                UltraGridCell cell = (UltraGridCell)this.ugData.DisplayLayout.UIElement.ElementFromPoint
                    (new Point(e.X, e.Y)).GetContext(typeof(UltraGridCell));
                if (row != null && cell != null)
                {
                    cell.Selected = true;
                    this.ugData.ActiveCell = cell;
                }
            }
        }

        /// <summary>
        /// GetDayFromPoint gives null outside a day, so clicks on headers or week numbers change
        /// nothing.
        /// </summary>
        private void ultraMonthViewMulti1_MouseClick(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UltraWinSchedule.Day day = ultraMonthViewMulti1.GetDayFromPoint(e.Location);
            if (day != null)
            {
                SetDay(day.Date);
            }
        }
        #endregion
    }
}
