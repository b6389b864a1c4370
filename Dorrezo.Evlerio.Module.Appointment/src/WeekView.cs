/*
 * Shows one week of appointments for the selected waiting room in a day-view calendar, with a
 * month navigator beside it. Users can create, open, copy, paste, move, resize, cancel, finish,
 * delete, send to a waiting room and print appointments. Construction loads the schedule for the
 * selected cost center, plus its working days, waiting rooms and appointment types; InitView then
 * builds the controls, and FillData sets the slot size, draw filters, selected week and work-day
 * flags. Changing the week, the waiting room or the cost center, and most menu actions, lead to
 * AppointmentsToInfraAppointments. It fetches the appointments for the selected date ranges and
 * rebuilds the calendar items, each tagged with its business appointment, which the edit handlers
 * cast back and save through the appointment service.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Appointment.Library;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule.Resources;

using DayOfWeek = Infragistics.Win.UltraWinSchedule.DayOfWeek;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;
using Day = Infragistics.Win.UltraWinSchedule.Day;

#endregion

namespace Dorrezo.Evlerio.Module.Appointment
{
    #region WeekView

    /// <summary>
    /// WeekView 
    /// </summary>
    [ToolboxItem(false)]
    public class WeekView : SubView
    {
        /// <summary>
        /// One service instance serves every read and write in this view. It is created as a field
        /// initializer, so it already exists when either constructor body calls
        /// GetScheduleProperties on it.
        /// </summary>
        private AppointmentService _AppService = new AppointmentService();
        
        #region Member Variables

        /// <summary>
        /// Waiting rooms shown in the resource combo and passed to both appointment dialogs and the
        /// waiting-room dialog. UMServiceCostCenterSelectionChanged reloads them from the service.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] _WaitingRooms;
        /// <summary>
        /// Appointment types used to resolve each fetched appointment's type by ID, so that its
        /// TypeColor is available when the item is painted. They are also handed to the dialogs and
        /// to the extra-appointment lookup in Tools.GetUserHI.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Appointments.AppointmentsType[] _AppointmentTypes;
        /// <summary>
        /// Schedule settings for the selected cost center: TimeSlice, WorkingHours,
        /// DayStartsAt/DayEndsAt, HolidayIsVisible, WriteProtocol and CurrentResources.
        /// CurrentResources[0] is the resource that new and pasted appointments are attached to. It
        /// is also part of the schedule handed to the fetch, so the combo handler rewrites it
        /// before refreshing.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Appointments.Schedule _CurrentSchedule;
        /// <summary>
        /// Result of the last fetch. It is overwritten on every refresh and may be null, in which
        /// case no regular items are added.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Appointments.Appointment[] _CurrentAppointments;
        /// <summary>
        /// Copy-and-paste buffer. Null means nothing is copied, which keeps the Paste menu entry
        /// disabled. The copy action sets it and UMServiceCostCenterSelectionChanged clears it.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Appointments.Appointment _CopyAppoinment;
        /// <summary>
        /// Builds the right-click menu into ultraToolbarsManager1. FillData calls it on
        /// construction and again after each cost-center change.
        /// </summary>
        private Dorrezo.Evlerio.Module.Appointment.Library.ControlManager _CtrManager = new ControlManager();

        /// <summary>
        /// Weekdays treated as working days. They decide which days SelectWeekRange selects when
        /// holidays are hidden, which weekdays SetWorkingHours marks, and how the month view's draw
        /// filter paints days.
        /// </summary>
        private List<System.DayOfWeek> _WorkingDays;
        /// <summary>
        /// Resolves ribbon commands, buttons, menus and groups by key in OnShowUI and OnHideUI.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// Supplies the selected cost center and its party ID for every schedule and appointment
        /// request. InitView subscribes to its CostCenterSelectionChanged event and Dispose removes
        /// that subscription.
        /// </summary>
        private IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();

        #endregion
        
        #region Constructor

        /// <summary>
        /// Constructor - Create an empty <see cref="WeekView">WeekView (Wochenansicht der Termine)</see>.
        /// </summary>
        public WeekView()
        {
            // The schedule must be loaded before GetWorkingDays reads it. All shared fields must
            // be set before InitView, because FillData and the first refresh read the schedule,
            // the working days and the waiting rooms.
            _CurrentSchedule = new Dorrezo.Evlerio.Beo.Appointments.Schedule();
            _CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
            _WorkingDays = _AppService.GetWorkingDays(_CurrentSchedule);
            _WaitingRooms = _AppService.GetWaitingRooms();
            _AppointmentTypes = _AppService.GetAppointmentTypes();
            _CopyAppoinment = null;
            InitView();
        }

        /// <summary>
        /// Takes the waiting rooms, appointment types and working days from the caller, so only the
        /// schedule is fetched here. The working days are used as given and are not derived from
        /// this schedule.
        /// </summary>
        public WeekView(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] waitingRooms, Dorrezo.Evlerio.Beo.Appointments.AppointmentsType[] appTypes, List<System.DayOfWeek> workingDays)
        {
            _CurrentSchedule = new Dorrezo.Evlerio.Beo.Appointments.Schedule();
            _CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
            _WaitingRooms = waitingRooms;
            _AppointmentTypes = appTypes;
            _WorkingDays = workingDays;
            _CopyAppoinment = null;
            InitView();
        }

        /// <summary>
        /// InitializeComponent must run first, because the image list, combo box, calendars and
        /// toolbar manager are created there. The status images are added by key before any
        /// appointment is built, so GetImageIndex can look them up by the same StaticStrings keys.
        /// </summary>
        private void InitView()
        {
            InitializeComponent();

            // Some pictures for our status
            imageList1.Images.Add(StaticStrings.ImageKeyNewAppointment, IR.v1_geplant);
            imageList1.Images.Add(StaticStrings.ImageKeyNewAppointmentPatient, IR.v1_geplant_blau);
            imageList1.Images.Add(StaticStrings.ImageKeyApprovedAppointment, IR.v1_in_Wartezimmer);
            imageList1.Images.Add(StaticStrings.ImageKeyCancelledAppointment, IR.v1_abgesagt);
            imageList1.Images.Add(StaticStrings.ImageKeyDoneAppointment, IR.v1_wahrgenommen);
            imageList1.Images.Add(StaticStrings.ImageKeySpecialAppointment, IR.v1_sperrzeit);

            // fill combobox, scrollbars and calendar data
            FillData();

            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            if (userManagementService != null)
            {
                // Removing the handler before adding it keeps at most one subscription from this
                // instance. The removal works with a new delegate because delegates with the same
                // target and method compare equal.
                userManagementService.CostCenterSelectionChanged -= new EventHandler(UMServiceCostCenterSelectionChanged);
                userManagementService.CostCenterSelectionChanged += new EventHandler(UMServiceCostCenterSelectionChanged);
            }
        }

        /// <summary>
        /// The order matters here. SetWorkingHours walks AlternateSelectedDateRanges, which
        /// SelectWeekRange rebuilds, so it has to come after it. FillData selects the week but does
        /// not fetch appointments itself.
        /// </summary>
        private void FillData()
        {
            PopulateResourcesCombo();
            // Sets the slot interval before the first visible slot is computed, because that
            // computation maps a time to a slot. The view then scrolls so it begins five time
            // slices before now: with a 15-minute slice at 10:00, the first visible slot is the
            // one holding 8:45.
            InitCalenderInfo();

            // fill right-click-menu
            _CtrManager.BuildUltraContextMenu(ultraToolbarsManager1);

            // determine the first time for display
            ultraDayView1.FirstVisibleTimeSlot = ultraDayView1.GetTimeSlotFromTime(System.DateTime.Now - System.TimeSpan.FromMinutes((_CurrentSchedule.TimeSlice * 5)));

            // gray out weekend dates
            ultraDayView1.DrawFilter = new TimeSlotsDrawFilter(_CurrentSchedule.WorkingHours);
            // The day view's filter is given the schedule's WorkingHours segments, while the month
            // view's filter is given the weekday list. The two calendars therefore shade from
            // different sources.
            ultraMonthViewMulti1.DrawFilter = new MonthViewMultiDrawFilter(_WorkingDays);

            // Today's week is selected on every FillData run, so a cost-center change also jumps
            // back to the current week.
            SelectWeekRange(DateTime.Today);
            SetWorkingHours();
        }

        private void InitCalenderInfo()
        {
            // The cast relies on TimeSlice holding a number that is a defined TimeSlotInterval
            // value. Elsewhere in this class TimeSlice is also used directly as a count of
            // minutes.
            ultraDayView1.TimeSlotInterval = (TimeSlotInterval)_CurrentSchedule.TimeSlice;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Used by the month-view click and the Today button. It reselects the week that contains
        /// the date and fetches its appointments, but it does not rerun SetWorkingHours.
        /// </summary>
        private void SetDay(DateTime day)
        {
            SelectWeekRange(day);
            AppointmentsToInfraAppointments();
        }

        /// <summary>
        /// For each day in the displayed ranges, it marks the weekday object from Day.DayOfWeek as
        /// a work day running from DayStartsAt to DayEndsAt, or as no work day. The test uses the
        /// date's System.DayOfWeek against _WorkingDays. With working days Monday to Friday and
        /// holidays visible, Saturday and Sunday get IsWorkDay false. With holidays hidden, weekend
        /// days are not in the ranges and are left untouched.
        /// </summary>
        private void SetWorkingHours()
        {
            for (int x = 0; x < ultraCalendarInfo1.AlternateSelectedDateRanges.Count; ++x)
            {
                foreach (Day day in ultraCalendarInfo1.AlternateSelectedDateRanges[x].Days)
                {
                    DayOfWeek workingDay = day.DayOfWeek;
                    System.DateTime date = day.Date;

                    if (_WorkingDays.Contains(date.DayOfWeek))
                    {
                        workingDay.IsWorkDay = true;
                        workingDay.WorkDayStartTime = _CurrentSchedule.DayStartsAt;
                        workingDay.WorkDayEndTime = _CurrentSchedule.DayEndsAt;
                    }
                    else
                    {
                        workingDay.IsWorkDay = false;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Tick event of the AutoRefreshTimer control.
        /// </summary>
        /// <param name="myObject">My object.</param>
        /// <param name="myEventArgs">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnAutoRefreshTimerEventProcessor(System.Object myObject, System.EventArgs myEventArgs)
        {

            // Reloads the appointments for the currently selected ranges when the timer ticks.
            RefreshAppointments();

        }

        protected override void OnActivateView(EventArgs e)
        {
            // Refreshes before the base call, so the calendar shows current data whenever the view
            // is activated again.
            RefreshAppointments();

            base.OnActivateView(e);
        }

        protected override void OnShowUI(EventArgs e)
        {
            // The command is looked up by name from the UI service, so assigning CommandHandler
            // here replaces any handler set on it earlier. OnHideUI disables the command again.
            ApplicationCommand patientAppointmentRefresh = _UIService["Appointment.RefreshDocument"];
            patientAppointmentRefresh.CommandHandler = new CommandEventHandler(OnViewRefresh);
            patientAppointmentRefresh.Enabled = true;

            ((UIBase)_UIService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit", true)).LinkedCommand = patientAppointmentRefresh;

            // Binds the ribbon cancel button to OnClose, which closes the layout manager's active
            // child window.
            _UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", OnClose).Enabled = true;

            // The save button may have no linked command. The null check covers that case, and
            // when a command exists it is disabled, since this view has nothing to save.
            ApplicationCommand saveCommand = ((UIBase)_UIService.GetButton("ribbon.save")).LinkedCommand;
            if (saveCommand != null)
            {
                saveCommand.Enabled = false;
            }

            _UIService["CPV.Print"].Enabled = false;
            _UIService["CPV.Preview"].Enabled = false;
            _UIService["CPV.Settings"].Enabled = false;
            _UIService["CPV.Preview"].Visible = false;
            _UIService["CPV.Settings"].Visible = false;

            // Hides the appointment administration ribbon group while this view is shown. OnHideUI
            // does not reset this group.
            _UIService.GetGroup("ribbon.appointments", "ribbon.administration").Visible = false;

            // Customizer is static, so the replacement tooltip text for the more-appointments
            // indicator applies to the schedule controls in general, not only to this view.
            Infragistics.Win.UltraWinSchedule.Resources.Customizer.SetCustomizedString("MoreActivityIndicator_ToolTip_Text", SR.MoreAppointmentsTooltip_DayWeekView);

            base.OnShowUI(e);
        }

        private void OnClose(object sender, CommandEventArgs e)
        {
            try
            {
                // Closes whatever child window the layout manager reports as active at the moment
                // the command runs.
                AppRuntime.LayoutManager.ActiveChildWindow.Close();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        private void OnViewRefresh(object sender, CommandEventArgs e)
        {
            this.RefreshAppointments();
        }

        protected override void OnHideUI(EventArgs e)
        {
            // Disables the commands that OnShowUI enabled, and also the central print entry, so no
            // ribbon action reaches this view while it is hidden.
            _UIService["Appointment.RefreshDocument"].Enabled = false;
            _UIService["Patient.RootData.Cancel"].Enabled = false;

            _UIService["CPV.Print"].Enabled = false;
            _UIService["CPV.Preview"].Enabled = false;
            _UIService["CPV.Settings"].Enabled = false;
            _UIService["CPV.Preview"].Visible = false;
            _UIService["CPV.Settings"].Visible = false;

            _UIService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);
        }

        /// <summary>
        /// Weeks run Monday to Sunday: each case moves back to Monday and forward to Sunday. A
        /// Thursday gives a start three days earlier and an end three days later. A Sunday gives
        /// the previous Monday, with the Sunday itself as the end.
        /// </summary>
        private void SelectWeekRange(DateTime day)
        {
            // Both values are DateTime.MinValue until the switch. Every System.DayOfWeek value has
            // a case, so both are always assigned before use.
            DateTime weekStart = new DateTime();
            DateTime weekEnd = new DateTime();

            switch (day.DayOfWeek)
            {
                case System.DayOfWeek.Monday:
                    weekStart = day.Date;
                    weekEnd = day.Date.AddDays(6);
                    break;

                case System.DayOfWeek.Tuesday:
                    weekStart = day.Date.Subtract(new System.TimeSpan(1, 0, 0, 0));
                    weekEnd = day.Date.AddDays(5);
                    break;

                case System.DayOfWeek.Wednesday:
                    weekStart = day.Date.Subtract(new System.TimeSpan(2, 0, 0, 0));
                    weekEnd = day.Date.AddDays(4);
                    break;

                case System.DayOfWeek.Thursday:
                    weekStart = day.Date.Subtract(new System.TimeSpan(3, 0, 0, 0));
                    weekEnd = day.Date.AddDays(3);
                    break;

                case System.DayOfWeek.Friday:
                    weekStart = day.Date.Subtract(new System.TimeSpan(4, 0, 0, 0));
                    weekEnd = day.Date.AddDays(2);
                    break;

                case System.DayOfWeek.Saturday:
                    weekStart = day.Date.Subtract(new System.TimeSpan(5, 0, 0, 0));
                    weekEnd = day.Date.AddDays(1);
                    break;

                case System.DayOfWeek.Sunday:
                    weekStart = day.Date.Subtract(new System.TimeSpan(6, 0, 0, 0));
                    weekEnd = day.Date;
                    break;
            }

            // Both collections are cleared so the previous week leaves no selection behind.
            // SelectedDateRanges bounds the fetch, while AlternateSelectedDateRanges is what the
            // day view displays, because the designer sets UseAlternateSelectedDateRanges.
            ultraCalendarInfo1.SelectedDateRanges.Clear();
            ultraCalendarInfo1.AlternateSelectedDateRanges.Clear();

            // When HolidayIsVisible is false, only the working days are selected, one by one;
            // consecutive days join one range, so working days Monday to Friday give the single
            // range SelectedDateRanges[0] that the fetch reads. When it is true, the whole
            // seven-day span is selected as one range.
            if (_CurrentSchedule.HolidayIsVisible == false)
            {
                // The loop includes weekEnd, so all seven days are tested against _WorkingDays.
                for (DateTime temp = weekStart; temp <= weekEnd; temp = temp.AddDays(1))
                {
                    if (_WorkingDays.Contains(temp.DayOfWeek))
                    {
                        ultraCalendarInfo1.SelectedDateRanges.Add(temp);
                        ultraCalendarInfo1.AlternateSelectedDateRanges.Add(temp);
                    }
                }
            }
            else
            {
                // The whole week is added as one range to both collections, so the fetch covers
                // Monday 00:00 up to the day after Sunday.
                ultraCalendarInfo1.SelectedDateRanges.Add(weekStart, weekEnd);
                ultraCalendarInfo1.AlternateSelectedDateRanges.Add(weekStart.Date, weekEnd.Date);
            }
        }

        private void PopulateResourcesCombo()
        {
            ControlManager ctrlManager = new ControlManager();
            // The combo items are read back elsewhere as ValueListItem objects whose DataValue
            // converts to an Int32 waiting-room ID, both in _cbResources_SelectedIndexChanged and
            // in the print action.
            ctrlManager.FillComboBoxWithWRooms(_cbResources, _WaitingRooms, 0, false);
        }

        #endregion

        /// <summary>
        /// Update the size and position of all controls in the view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AppointmentView_Resize(object sender, EventArgs e)
        {
            // The navigation panel takes the full height less 6. The resource bar fills the width
            // to its right less 12, and the schedule panel sits below the bar at the same width.
            // Example: an 800×600 view with a 200-wide navigation panel and a 40-high bar gives
            // navigation 200×594, bar width 588, and schedule 588×548 placed at the bar's X plus 3
            // and Y 43.
            _pNavigation.Size = new System.Drawing.Size(_pNavigation.Width, this.Height - 6);
            _pResources.Size = new System.Drawing.Size(this.Width - _pNavigation.Width - 12, _pResources.Height);
            _pSchedule.Size = new System.Drawing.Size(_pResources.Width, this.Height - _pResources.Height - 12);
            _pSchedule.Location = new Point(_pResources.Location.X + 3, _pResources.Height + 3);
        }
        
        #region Infragistics Controls Events

        /// <summary>
        /// Replaces the calendar's built-in appointment dialog with NewAppointmentDialog. Special
        /// appointments, and a locked owner at Owners[1], end here without any dialog.
        /// </summary>
        private void ultraCalendarInfo1_BeforeDisplayAppointmentDialog(object sender, DisplayAppointmentDialogEventArgs e)
        {
            // Set first, so every return path below still suppresses the built-in dialog.
            e.Cancel = true;

            if (e.Appointment.Tag != null && ((Dorrezo.Evlerio.Beo.Appointments.Appointment)e.Appointment.Tag).IsSpecial == true)
                return;

            // If the Unassigned Owner is locked, don't allow new appointments to be defined
            if (this.ultraCalendarInfo1.Owners.Count > 1 && this.ultraCalendarInfo1.Owners[1].Locked)
                return;

            // Used both for new time ranges and for existing appointments. The same flow appears
            // in the Open menu action.
            NewAppointmentDialog newAppData = new NewAppointmentDialog();

            Dorrezo.Evlerio.Beo.Appointments.Appointment appointment;
            // An untagged item is new. It gets a business appointment for the selected cost center
            // with CurrentResources[0] attached, which requires a selected cost center and at
            // least one current resource. A tagged item has its display times reset to the stored
            // dates, because multi-day appointments are shown cut down to one day and the dialog
            // needs the real span.
            if (e.Appointment.Tag == null)
            {
                appointment = new Dorrezo.Evlerio.Beo.Appointments.Appointment();
                appointment.CostCenterId = _UMService.GetSelectedCostCenter().ID;
                appointment.Resources.Add(_CurrentSchedule.CurrentResources[0]);
                e.Appointment.Tag = appointment;

            }
            else
            {
                e.Appointment.StartDateTime = ((Dorrezo.Evlerio.Beo.Appointments.Appointment)e.Appointment.Tag).StartDate;
                e.Appointment.EndDateTime = ((Dorrezo.Evlerio.Beo.Appointments.Appointment)e.Appointment.Tag).EndDate;
            }

            // The dialog receives the calendar item, the calendar data and look, the lookup lists,
            // the schedule, and the main window as its owner.
            newAppData.ShowDialog(e.Appointment, ultraCalendarInfo1, ultraCalendarLook1, _WaitingRooms, _AppointmentTypes, _CurrentSchedule, AppRuntime.MainWindow);

            // After OK, the items are rebuilt from the service instead of being patched in place.
            if (newAppData.OkIsClicked)
            {
                RefreshAppointments();
            }
            else // --> Cancel oder Escape
            {
                // Bei mehrtägigen Terminen muss das Datum wieder zurückgesetzt werden.
                Dorrezo.Evlerio.Beo.Appointments.Appointment tempApp = e.Appointment.Tag as Dorrezo.Evlerio.Beo.Appointments.Appointment;

                // After Cancel, a multi-day item is put back into its one-day display form. Its
                // day is the later of its real start date and the first selected day. Example: an
                // appointment from the previous Friday 9:00 to Tuesday 10:00, viewed in a week
                // starting Monday, becomes Monday 9:00–10:00. Only hours and minutes are carried
                // over.
                if (tempApp != null)
                {
                    if ((tempApp.EndDate.Date > tempApp.StartDate.Date))
                    {
                        DateTime shownDate = tempApp.StartDate.Date < this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate.Date ? this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate.Date : tempApp.StartDate.Date;
                        e.Appointment.StartDateTime = shownDate.AddHours(tempApp.StartDate.Hour).AddMinutes(tempApp.StartDate.Minute);
                        e.Appointment.EndDateTime = shownDate.AddHours(tempApp.EndDate.Hour).AddMinutes(tempApp.EndDate.Minute);
                    }
                }
            }

        }
        
        /// <summary>
        /// Switches the calendar to the waiting room chosen in the combo. When the room is found, a
        /// single owner keyed by its ID string is created. The schedule's CurrentResources is then
        /// reset to one WaitingRoom resource, and the appointments are reloaded.
        /// </summary>
        private void _cbResources_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Beo.Appointments.Ressource res = new Dorrezo.Evlerio.Beo.Appointments.Ressource();

            // The selected item's DataValue is converted to an Int32 ID and searched in
            // _WaitingRooms. When no room matches, no owner is created, and the resource keeps the
            // default RessourceID of a new Ressource.
            Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom newWR = _AppService.FindWaitingRoomInList(Convert.ToInt32(((Infragistics.Win.ValueListItem)_cbResources.SelectedItem).DataValue), _WaitingRooms);
            if (newWR != null)
            {
                res.RessourceID = newWR.WaitingRoomID;

                // The other handlers read the waiting room's owner as Owners[1] when there is more
                // than one owner, so clearing here keeps a single selected room in that position
                // after the Add below.
                if (ultraCalendarInfo1.Owners.Count > 1)
                {
                    ultraCalendarInfo1.Owners.Clear();
                }

                Owner lstOwner = ultraCalendarInfo1.Owners.Add(newWR.WaitingRoomID.ToString(), newWR.WaitingRoomName);
                // The waiting room's Is_eTSWaitingRoom flag locks both its owner and the
                // unassigned owner. A lock blocks the new-appointment dialog, the Open and Paste
                // menu entries for empty slots, drops onto that owner, and the key handling.
                lstOwner.Locked = newWR.Is_eTSWaitingRoom;
                this.ultraCalendarInfo1.Owners.UnassignedOwner.Locked = newWR.Is_eTSWaitingRoom;
            }

            res.Type = Dorrezo.Evlerio.Beo.Appointments.RessourceTypeEnum.WaitingRoom;

            // Clearing before adding leaves exactly one resource, which becomes the
            // CurrentResources[0] used for new and pasted appointments.
            _CurrentSchedule.CurrentResources.Clear();
            _CurrentSchedule.CurrentResources.Add(res);

            RefreshAppointments();
        }

        /// <summary>
        /// The single refresh entry point used by activation, the ribbon command, dialogs, menu
        /// actions and drag completion.
        /// </summary>
        private void RefreshAppointments()
        {
            AppointmentsToInfraAppointments();
        }

        /// <summary>
        /// Rebuilds all calendar items from the service for the selected ranges. Regular
        /// appointments are converted with their status image, colors and tooltip data. Multi-day
        /// appointments become one-day items that repeat daily. Extra items from Tools.GetUserHI
        /// are appended at the end.
        /// </summary>
        private void AppointmentsToInfraAppointments()
        {
            // With no selected days there is no range to query, so the current items stay as they
            // are.
            if (ultraCalendarInfo1.SelectedDateRanges.SelectedDaysCount <= 0)
                return;

            if (_UMService != null)
                if (_UMService.GetSelectedCostCenter() != null)
                {
                    // The range runs from the first selected range's start to the day after the
                    // last range's end. With working days Monday to Friday and holidays hidden,
                    // the query runs from Monday 00:00 to Saturday 00:00, covering all of Friday.
                    _CurrentAppointments = _AppService.GetAppointmentsByScheduleInTimeFrame(_UMService.GetSelectedCostCenter().ID, _CurrentSchedule, ultraCalendarInfo1.SelectedDateRanges[0].StartDate, ultraCalendarInfo1.SelectedDateRanges[ultraCalendarInfo1.SelectedDateRanges.Count - 1].EndDate.AddDays(1));

                    // The list is cleared even when the fetch returns null, so a null result
                    // leaves only the extra items added below.
                    ultraCalendarInfo1.Appointments.Clear();

                    if (_CurrentAppointments != null)
                    {
                        foreach (Dorrezo.Evlerio.Beo.Appointments.Appointment app in _CurrentAppointments)
                        {
                            Infragistics.Win.UltraWinSchedule.Appointment infraApp = null;
                            // Swaps the fetched type for the matching entry in _AppointmentTypes,
                            // so TypeColor and Name are filled when the item is painted and when
                            // the waiting-room remark is built.
                            app.AppointmentsType = _AppService.GetAppTypeByID(app.AppointmentsType.AppointmentsTypeID, _AppointmentTypes);

                            try
                            {
                                // When the constructor throws for a start/end pair it rejects, the
                                // item falls back to zero length at the start time. An error
                                // message naming the appointment and its date is shown for each
                                // such appointment, and the loop continues with the next one.
                                infraApp = new Infragistics.Win.UltraWinSchedule.Appointment(app.StartDate, app.EndDate);
                            }
                            catch (Exception)
                            {
                                // Invalid datetime range --> UI shows exception
                                infraApp = new Infragistics.Win.UltraWinSchedule.Appointment(app.StartDate, app.StartDate);
                                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError("Der Termin '" + app.Description + "' für den " + app.StartDate.ToString("dd.MM.yyyy") + " ist fehlerhaft angelegt. Bitte korrigieren Sie die Datumswerte!");
                            }

                            if (infraApp != null)
                            {
                                // Only an item that starts and ends exactly at midnight becomes an
                                // all-day event, for example Monday 00:00 to Tuesday 00:00.
                                if (infraApp.StartDateTime.TimeOfDay == TimeSpan.FromMinutes(0))
                                {
                                    if (infraApp.EndDateTime.TimeOfDay == TimeSpan.FromMinutes(0))
                                    {
                                        infraApp.AllDayEvent = true;
                                    }
                                }

                                // Private patients are shown in italics. This reads app.Patient,
                                // so every fetched appointment is expected to carry a Patient
                                // object, even one without an ID.
                                if (app.Patient.IsPrivatePatient)
                                {
                                    infraApp.Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
                                }
                                else
                                {
                                    infraApp.Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.False;
                                }

                                // Appointments linked to a patient take their subject from
                                // Tools.BuildSubjectStringForExistingPatient, the patient's bar
                                // color and the patient status image. Others show their
                                // description and the plain status image.
                                if (app.Patient.PatientID > 0)
                                {
                                    infraApp.Subject = Library.Tools.BuildSubjectStringForExistingPatient(app);
                                    infraApp.Appearance.Image = GetImageIndex(app, true);
                                    infraApp.BarColor = app.Patient.Color;
                                }
                                else
                                {
                                    infraApp.Subject = app.Description;
                                    infraApp.Appearance.Image = GetImageIndex(app, false);
                                }

                                infraApp.Description = app.Remark;
                                infraApp.Appearance.BackColor = app.AppointmentsType.TypeColor; 

                                // The tag links the calendar item to its business appointment. The
                                // menu, key, resize, drag and tooltip handlers all cast Tag back
                                // to it.
                                infraApp.Tag = app;

                                if (app.EndDate.Date > app.StartDate.Date)
                                {
                                    // Mehrtägige Termine müssen angepasst werden, sonst ist die Kollision im Testkalender
                                    DateTime startDate = DateTime.MinValue;
                                    
                                    // Multi-day appointments start on the later of their real
                                    // start date and the first selected day, so an appointment
                                    // that began before this week appears from the week's first
                                    // shown day.
                                    if (((Dorrezo.Evlerio.Beo.Appointments.Appointment)infraApp.Tag).StartDate.Date < ultraCalendarInfo1.SelectedDateRanges[0].StartDate.Date)
                                        startDate = ultraCalendarInfo1.SelectedDateRanges[0].StartDate.Date;
                                    else
                                        startDate = ((Dorrezo.Evlerio.Beo.Appointments.Appointment)infraApp.Tag).StartDate.Date;

                                    // Only the hour and minute of the stored start and end are
                                    // used; seconds are dropped. Example: Monday 8:00 to Wednesday
                                    // 9:00 becomes the one-day item Monday 8:00–9:00.
                                    infraApp.StartDateTime = startDate.Date.AddHours(((Dorrezo.Evlerio.Beo.Appointments.Appointment)infraApp.Tag).StartDate.Hour).AddMinutes(((Dorrezo.Evlerio.Beo.Appointments.Appointment)infraApp.Tag).StartDate.Minute);
                                    infraApp.EndDateTime = startDate.Date.AddHours(((Dorrezo.Evlerio.Beo.Appointments.Appointment)infraApp.Tag).EndDate.Hour).AddMinutes(((Dorrezo.Evlerio.Beo.Appointments.Appointment)infraApp.Tag).EndDate.Minute);
                                    
                                    
                                    // Calculate the recurrence pattern
                                    AppointmentRecurrence recurPattern = new AppointmentRecurrence();
                                    recurPattern.OccurrenceStartTime = infraApp.StartDateTime;
                                    
                                    recurPattern.PatternFrequency = RecurrencePatternFrequency.Daily;
                                    recurPattern.PatternType = RecurrencePatternType.Specific;

                                    // Each occurrence lasts the difference between the end and
                                    // start clock times, so the example above repeats as a
                                    // one-hour block.
                                    recurPattern.OccurrenceDuration = infraApp.EndDateTime.TimeOfDay - infraApp.StartDateTime.TimeOfDay;
                                    recurPattern.RangeStartDate = startDate;
                                    recurPattern.RangeLimit = RecurrenceRangeLimit.EndByDate;
                                    // The daily repetition ends on the real end date. In the
                                    // example, the item appears Monday, Tuesday and Wednesday,
                                    // 8:00–9:00 each day.
                                    recurPattern.RangeEndDate = app.EndDate;

                                    // Set the Recurrence for the Appointment
                                    infraApp.Recurrence = recurPattern;
                                }
                                
                                // Every built item is added, including the zero-length fallback
                                // for rejected date ranges.
                                ultraCalendarInfo1.Appointments.Add(infraApp);
                            }
                        }
                    }

                // Picks the key of the first visible owner whose key contains no brace. The
                // waiting-room owner's key is its numeric ID string, as set in the combo handler.
                // If no owner qualifies, the empty string is passed on as it is.
                string userID = string.Empty;
                if (ultraCalendarInfo1.Owners.Count > 0)
                {
                    foreach (Owner own in ultraCalendarInfo1.Owners)
                    {
                        // if the owner is visible
                        // and the key value is not a GUID
                        if (own.Visible && !own.Key.Contains("{"))
                        {
                            userID = own.Key;
                            break;
                        }
                    }
                }

                // holt sich Termine für das Spezial-Feature "all foreign users"
                List<Infragistics.Win.UltraWinSchedule.Appointment> userHIs = Library.Tools.GetUserHI(_AppService, new List<Dorrezo.Evlerio.Beo.Appointments.AppointmentsType>(_AppointmentTypes), userID, ultraCalendarInfo1.SelectedDateRanges[0].StartDate, ultraCalendarInfo1.SelectedDateRanges[ultraCalendarInfo1.SelectedDateRanges.Count - 1].EndDate.AddHours(23).AddMinutes(59).AddSeconds(59));
                // Extra items for the range up to 23:59:59 on the last selected day are appended
                // after the regular ones. Because they come after the Clear, the next refresh
                // removes and reloads them too.
                if (userHIs != null && userHIs.Count > 0)
                {
                    // liegen HI-Termine vor, müssen auch die angezeigt werden,
                    // auch wenn sie nicht dem User gehören
                    ultraCalendarInfo1.Appointments.AddRange(userHIs.ToArray());
                }
            }
        }

        /// <summary>
        /// Returns the status image, despite its name. Special appointments win over every state,
        /// so a cancelled special appointment still shows the special image. Next come Cancelled,
        /// Kept and Done, and any other state falls back to the new-appointment image, in a patient
        /// or a plain variant.
        /// </summary>
        private Image GetImageIndex(Dorrezo.Evlerio.Beo.Appointments.Appointment app, bool hasPatient)
        {
            Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum appState = app.State;

            if (app.IsSpecial == true)
                return imageList1.Images[StaticStrings.ImageKeySpecialAppointment];


            if (appState == Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Cancelled)
            {
                return imageList1.Images[StaticStrings.ImageKeyCancelledAppointment];
            }
            else if (appState == Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Kept)
            {
                return imageList1.Images[StaticStrings.ImageKeyApprovedAppointment];
            }
            else if (appState == Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Done)
            {
                return imageList1.Images[StaticStrings.ImageKeyDoneAppointment];
            }

            if (hasPatient)
            {
                return imageList1.Images[StaticStrings.ImageKeyNewAppointmentPatient];
            }
            else
            {
                return imageList1.Images[StaticStrings.ImageKeyNewAppointment];
            }
            
        }
        #endregion
         
        #region Daten Ansichten
                
        /// <summary>
        /// Clicking a day in the month view selects that day's week and reloads it. GetDayFromPoint
        /// returns null for clicks that are not on a day, and those clicks do nothing.
        /// </summary>
        private void ultraMonthViewMulti1_MouseClick(object sender, MouseEventArgs e)
        {
            Day senderDayMonth = this.ultraMonthViewMulti1.GetDayFromPoint(e.X, e.Y);
            if (senderDayMonth != null)
            {
                SetDay(senderDayMonth.Date);
            }
        }

        #endregion
        
        #region Right-Klick Menu in Dayview

        /// <summary>
        /// On a right click, sets the visibility, enabled state and caption of each context-menu
        /// entry to suit what was hit, then shows the popup. ToolClick later acts on the selected
        /// appointment, or on the selected time range when no appointment is selected.
        /// </summary>
        private void ultraDayView1_MouseClick(object sender, MouseEventArgs e)
        {
            #region  rechts klicken auf dem Kalender

            Infragistics.Win.UltraWinSchedule.Appointment clickedApptoolbar = ultraDayView1.GetAppointmentFromPoint(e.Location);
            OwnersCollection owners = ultraDayView1.CalendarInfo.Owners;
            // Owners[1] is the waiting-room owner when more than one owner exists; otherwise the
            // unassigned owner is used. Its lock decides whether Open and Paste are offered on an
            // empty slot.
            Owner ownerToolbar = owners.Count > 1 ? owners[1] : owners.UnassignedOwner;

            // holt sich den rechten Klick
            if (e.Button == MouseButtons.Right)
            {
                #region auf Termin klicken

                if (clickedApptoolbar != null)
                {
                    #region gültiger Termin

                    // markiert diesen Termin für weiteres Handling
                    ultraCalendarInfo1.SelectedAppointments.Clear();
                    // Replacing the selection makes this item the SelectedAppointments[0] that
                    // ToolClick acts on.
                    ultraCalendarInfo1.SelectedAppointments.Add(clickedApptoolbar);

                    // Only tagged, non-special appointments get the full menu. Untagged items,
                    // such as the extra items from GetUserHI when they carry no tag, share the
                    // restricted branch with special appointments.
                    if (clickedApptoolbar.Tag != null && ((Dorrezo.Evlerio.Beo.Appointments.Appointment)clickedApptoolbar.Tag).IsSpecial == false)
                    {
                        // handles the OPEN command
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Caption = SR.ContextMenu_AppointmentOpen;

                        // handles the DELETE command
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDelete].SharedProps.Visible = true;

                        // handles the COPY command
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Visible = true;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Enabled = true;

                        // handles the PASTE command
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Visible = true;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Enabled = false;

                        // handles the PRINTLIST command
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPrintList].SharedProps.Visible = true;

                        // make the Cancel-command visible only if the appoiontment is not canceled
                        if (((Dorrezo.Evlerio.Beo.Appointments.Appointment)clickedApptoolbar.Tag).State != Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Cancelled)
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].SharedProps.Visible = true;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].SharedProps.Visible = false;
                        }

                        // make the Done-command visible ony if the appointment is not yet done
                        if (((Dorrezo.Evlerio.Beo.Appointments.Appointment)clickedApptoolbar.Tag).State != Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Done)
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible = true;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible = false;
                        }

                        // make the SendToWR-command visible only if the appointment belongs to a patient and is not cancled and not yet done
                        if (((Dorrezo.Evlerio.Beo.Appointments.Appointment)clickedApptoolbar.Tag).PatientID > 0
                            && ((Dorrezo.Evlerio.Beo.Appointments.Appointment)clickedApptoolbar.Tag).State != Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Cancelled
                            && ((Dorrezo.Evlerio.Beo.Appointments.Appointment)clickedApptoolbar.Tag).State != Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Done)
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.Visible = true;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.Visible = false;
                        }
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Enabled = false;
                        // For tagged special appointments, the disabled Open entry shows the
                        // remark as its caption, or a fixed text when the remark is empty.
                        if (clickedApptoolbar.Tag != null)
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Caption = String.IsNullOrEmpty(((Dorrezo.Evlerio.Beo.Appointments.Appointment)clickedApptoolbar.Tag).Remark) ? "Sperrzeit" : ((Dorrezo.Evlerio.Beo.Appointments.Appointment)clickedApptoolbar.Tag).Remark;

                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDelete].SharedProps.Visible = false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Visible = false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Visible = false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible = false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].SharedProps.Visible = false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.Visible = false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpenPatient].SharedProps.Visible = false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPrintList].SharedProps.Visible = false;
                    }

                    #endregion
                }
                else
                {
                    #region gültiger Bereich

                    // A right click outside any time slot returns before the menu is shown.
                    TimeSlot newTimeSlot = ultraDayView1.GetTimeSlotFromPoint(e.X, e.Y);

                    if (newTimeSlot == null)
                        return;

                    VisibleDay day = ultraDayView1.GetVisibleDayFromPoint(e.X, e.Y);

                    // The slot's clock times are combined with the clicked day's date. Example:
                    // the 9:15–9:30 slot on Tuesday selects Tuesday 9:15 to 9:30, which ToolClick
                    // turns into a new item.
                    DateTime start = day.Date.Add(newTimeSlot.StartTime.TimeOfDay);
                    DateTime end = day.Date.Add(newTimeSlot.EndTime.TimeOfDay);

                    ultraDayView1.SelectedTimeSlotRange.SetRange(start, end);

                    // handles the OPEN command
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Enabled = (ownerToolbar == null || (ownerToolbar != null && !ownerToolbar.Locked));
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Caption = SR.ContextMenu_AppointmentNew;

                    // handles the DELETE command
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDelete].SharedProps.Visible = false;

                    // handles the COPY command
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Visible = true;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Enabled = false;

                    // handles the PASTE command
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Visible = true;
                    // Paste needs a copied appointment and an unlocked owner.
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Enabled = (_CopyAppoinment != null && (ownerToolbar == null || (ownerToolbar != null && !ownerToolbar.Locked)));

                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].SharedProps.Visible = false;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible = false;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.Visible = false;

                    #endregion
                }

                // The popup opens for both branches, over the day view.
                ultraToolbarsManager1.ShowPopup(StaticStrings.ContextMenuToolKey, this.ultraDayView1);

                #endregion
            }

            #endregion
        }

        /// <summary>
        /// Decides the target item, then dispatches on the clicked tool key. With a selected
        /// appointment, the target is that item and newAppDate is its day. Otherwise a new item
        /// spans the selected slot range plus one minute, and newAppDate is that range's date.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            Infragistics.Win.UltraWinSchedule.Appointment app;
            DateTime newAppDate = DateTime.MinValue;

            if (ultraCalendarInfo1.SelectedAppointments.Count > 0)
            {
                app = ultraCalendarInfo1.SelectedAppointments[0];
                newAppDate = ultraCalendarInfo1.SelectedAppointments[0].Day.Date;
            }
            else
            {
                app = new Infragistics.Win.UltraWinSchedule.Appointment(ultraDayView1.SelectedTimeSlotRange.StartDateTime, ultraDayView1.SelectedTimeSlotRange.EndDateTime.AddMinutes(1));
                newAppDate = ultraDayView1.SelectedTimeSlotRange.StartDateTime.Date;
            }

            // Only appointments that are already saved (ID > 0) can be deleted. The service asks
            // for confirmation, and the view reloads only when it reports a deletion.
            if (e.Tool.Key == StaticStrings.ContextMenuAppointmentDelete)
            {
                if (app.Tag != null && ((Dorrezo.Evlerio.Beo.Appointments.Appointment)app.Tag).AppointmentID > 0)
                {
                    if (_AppService.AskAndDeleteAppointment((Dorrezo.Evlerio.Beo.Appointments.Appointment)app.Tag, _CurrentSchedule.WriteProtocol))
                    {
                        RefreshAppointments();
                    }
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentOpen)
            {
                NewAppointmentDialog newAppData = new NewAppointmentDialog();

                Dorrezo.Evlerio.Beo.Appointments.Appointment appointment;
                // Same flow as in ultraCalendarInfo1_BeforeDisplayAppointmentDialog: untagged
                // items become new appointments for the selected cost center and
                // CurrentResources[0], and tagged items get their stored dates back before the
                // dialog opens.
                if (app.Tag == null)
                {
                    appointment = new Dorrezo.Evlerio.Beo.Appointments.Appointment();
                    appointment.CostCenterId = _UMService.GetSelectedCostCenter().ID;
                    appointment.Resources.Add(_CurrentSchedule.CurrentResources[0]);
                    app.Tag = appointment;
                }
                else
                {
                    app.StartDateTime = ((Dorrezo.Evlerio.Beo.Appointments.Appointment)app.Tag).StartDate;
                    app.EndDateTime = ((Dorrezo.Evlerio.Beo.Appointments.Appointment)app.Tag).EndDate;
                }

                newAppData.ShowDialog(app, ultraCalendarInfo1, ultraCalendarLook1, _WaitingRooms, _AppointmentTypes, _CurrentSchedule, AppRuntime.MainWindow);

                if (newAppData.OkIsClicked)
                {
                    RefreshAppointments();
                }
                else // --> Cancel oder Escape
                {
                    // Bei mehrtägigen Terminen muss das Datum wieder zurückgesetzt werden
                    Dorrezo.Evlerio.Beo.Appointments.Appointment tempApp = app.Tag as Dorrezo.Evlerio.Beo.Appointments.Appointment;

                    if (tempApp != null)
                    {
                        // On Cancel, multi-day items are put back onto newAppDate, the day the
                        // item was shown on, using only the stored hour and minute.
                        if ((tempApp.EndDate.Date > tempApp.StartDate.Date))
                        {
                            app.StartDateTime = newAppDate.Date.AddHours(tempApp.StartDate.Hour).AddMinutes(tempApp.StartDate.Minute);
                            app.EndDateTime = newAppDate.Date.AddHours(tempApp.EndDate.Hour).AddMinutes(tempApp.EndDate.Minute);
                        }
                    }
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentCopy)
            {
                if (app != null && app.Tag != null)
                {
                    Dorrezo.Evlerio.Beo.Appointments.Appointment oldApp = (Dorrezo.Evlerio.Beo.Appointments.Appointment)app.Tag;

                    // Special appointments are not copied. The copy gets ID 0, state New and no
                    // resources, so a paste saves it as a new record attached to the current
                    // waiting room.
                    if (oldApp.IsSpecial == false)
                    {
                        _CopyAppoinment = oldApp.Clone();
                        _CopyAppoinment.AppointmentID = 0;
                        _CopyAppoinment.State = Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.New;
                        _CopyAppoinment.Resources.Clear();
                    }
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentPaste)
            {
                if (_CopyAppoinment != null)
                {
                    NewAppointmentDialog newAppData = new NewAppointmentDialog();

                    // Each paste clones the buffer again, so one copy can be pasted many times.
                    // The duration is kept from the clock times: a 9:00–9:45 copy pasted on the
                    // 14:30 slot becomes 14:30–15:15.
                    Dorrezo.Evlerio.Beo.Appointments.Appointment newAppoinment = _CopyAppoinment.Clone();
                    long diffticks = newAppoinment.EndDate.TimeOfDay.Ticks - newAppoinment.StartDate.TimeOfDay.Ticks;
                    newAppoinment.StartDate = app.StartDateTime;
                    newAppoinment.EndDate = app.StartDateTime.AddTicks(diffticks);
                    newAppoinment.Resources.Add(_CurrentSchedule.CurrentResources[0]);
                    app.Tag = newAppoinment;

                    newAppData.ShowDialog(app, ultraCalendarInfo1, ultraCalendarLook1, _WaitingRooms, _AppointmentTypes, _CurrentSchedule, AppRuntime.MainWindow);

                    if (newAppData.OkIsClicked)
                    {
                        RefreshAppointments();
                    }
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentToWR)
            {
                // Assumes a tagged appointment with at least one resource, whose first ID
                // preselects the waiting room in the dialog.
                Dorrezo.Evlerio.Beo.Appointments.Appointment addApp = (Dorrezo.Evlerio.Beo.Appointments.Appointment)app.Tag;
              
                if (addApp != null)
                {
                    AppointmentToWaitingRoomDialog notePopupWindow = new AppointmentToWaitingRoomDialog(_WaitingRooms, addApp.Resources[0].RessourceID);
                    notePopupWindow.PatientID = addApp.PatientID;
                    notePopupWindow.PatientInfo = addApp.Description;

                    string tempAppInfo = string.Empty;
                    // Builds the dialog remark from the type name (when a type with ID other than
                    // -1 is set), the start time and the remark, joined by commas. Example: a type
                    // named "Check", a start at 9:05 and the remark "fasting" give "Check, Termin:
                    // 09:05, fasting".
                    if (addApp.AppointmentsType != null && addApp.AppointmentsType.AppointmentsTypeID != -1)
                    {
                        tempAppInfo = addApp.AppointmentsType.Name;
                    }

                    if (!String.IsNullOrEmpty(tempAppInfo))
                        tempAppInfo = tempAppInfo + ", ";

                    tempAppInfo = tempAppInfo + "Termin: " + addApp.StartDate.ToString("HH:mm");

                    if (!String.IsNullOrEmpty(addApp.Remark))
                    {
                        tempAppInfo = tempAppInfo + (!String.IsNullOrEmpty(tempAppInfo) ? ", " : string.Empty) + addApp.Remark;
                    }

                    notePopupWindow.Remark = tempAppInfo;

                    if (notePopupWindow.ShowDialog(AppRuntime.MainWindow) == System.Windows.Forms.DialogResult.OK)
                    {
                        // Setting the appointment state to approved = in WR moves the app to EPL and the E-OP
                        addApp.State = Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Kept;
                        // CreateAppointment also saves changes to existing appointments, here the
                        // new Kept state. The schedule's WriteProtocol flag is passed along as in
                        // every other save.
                        _AppService.CreateAppointment(addApp, _CurrentSchedule.WriteProtocol);

                        RefreshAppointments(); 
                    }
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentSetCancelled)
            {
                Dorrezo.Evlerio.Beo.Appointments.Appointment cancelApp = (Dorrezo.Evlerio.Beo.Appointments.Appointment)app.Tag;

                if (cancelApp != null)
                {
                    // Marks the appointment as cancelled and saves it. A cancelled appointment can
                    // no longer be resized or dragged, and its Cancel entry is hidden from then
                    // on.
                    cancelApp.State = Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Cancelled;
                    _AppService.CreateAppointment(cancelApp, _CurrentSchedule.WriteProtocol);
                    RefreshAppointments();
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentDone)
            {
                Dorrezo.Evlerio.Beo.Appointments.Appointment doneApp = (Dorrezo.Evlerio.Beo.Appointments.Appointment)app.Tag;

                if (doneApp != null)
                {
                    // Marks the appointment as done and saves it. The reload then shows the done
                    // image.
                    doneApp.State = Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Done;
                    _AppService.CreateAppointment(doneApp, _CurrentSchedule.WriteProtocol);
                    RefreshAppointments();
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentOpenPatient)
            {
                Dorrezo.Evlerio.Beo.Appointments.Appointment app4Patient = (Dorrezo.Evlerio.Beo.Appointments.Appointment)app.Tag;
                if (app4Patient != null)
                {
                    // Opens the patient's root data view for the appointment's PatientID.
                    PatientDocument.ShowPatient(app4Patient.PatientID, PMSubviewChoice.RootData);
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentPrintList)
            {
                Dorrezo.Evlerio.Beo.Appointments.Appointment appToPrint = (Dorrezo.Evlerio.Beo.Appointments.Appointment)app.Tag;
                if (appToPrint != null)
                {
                    // The waiting room is taken from the combo's current item rather than from the
                    // appointment's resources.
                    long waitingRoomID = Convert.ToInt32(((Infragistics.Win.ValueListItem)this._cbResources.SelectedItem).DataValue);
                    PrintAppTerminzettel report = new PrintAppTerminzettel(appToPrint.Patient, appToPrint.StartDate, waitingRoomID);
                    report.Print();
                }
            }
        }

        /// <summary>
        /// For each WorkingHoursSegment whose weekday name matches the active day's, it colors
        /// every slot whose start lies in the segment's [start, end) range. Example: a segment from
        /// 8:00 to 12:00 with 15-minute slots colors the slots starting 8:00 through 11:45.
        /// </summary>
        private void getWorkingTimeSlots()
        {
            DayOfWeek selectedDay = ultraCalendarInfo1.ActiveDay.DayOfWeek;

            for (int i = 0; i < _CurrentSchedule.WorkingHours.Count; ++i)
            {
                string weekday = selectedDay.DayOfTheWeek.ToString();

                Dorrezo.Evlerio.Beo.Appointments.WorkingHoursSegment whs = _CurrentSchedule.WorkingHours[i];

                System.TimeSpan beginOfWorking = whs.StartsAt.TimeOfDay;
                System.TimeSpan endOfWorking = whs.EndsAt.TimeOfDay;

                foreach (TimeSlot slot in ultraDayView1.TimeSlots)
                {
                    if (String.Equals(weekday, whs.WeekDay.ToString()))
                    {
                        if (slot.StartTime.TimeOfDay >= beginOfWorking)
                        {
                            if (slot.StartTime.TimeOfDay < endOfWorking)
                            {
                                slot.WorkingHourAppearance.BackColor = Color.Red;
                                slot.NonWorkingHourAppearance.BackColor = Color.Green;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Drag and Drop allows managing appointments

        /// <summary>
        /// When an appointment is selected, every key is marked handled. Special appointments, or a
        /// locked owner in the first logical column, block all key actions. Delete removes only
        /// saved appointments, after the service's confirmation.
        /// </summary>
        private void ultraDayView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (ultraCalendarInfo1.SelectedAppointments.Count <= 0)
                return;

            Infragistics.Win.UltraWinSchedule.Appointment selApp = ultraCalendarInfo1.SelectedAppointments[0];
            Infragistics.Win.UltraWinSchedule.Owner owner = ultraDayView1.GetOwnerAtLogicalColumn(0);

            if ((selApp.Tag != null && ((Dorrezo.Evlerio.Beo.Appointments.Appointment)selApp.Tag).IsSpecial == true)
                || (owner != null && owner.Locked == true))
            {
                // Sonderzeiten dürfen nicht manipuliert werden
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Delete)
            {
                if (selApp.Tag != null && ((Dorrezo.Evlerio.Beo.Appointments.Appointment)selApp.Tag).AppointmentID > 0)
                {
                    if (_AppService.AskAndDeleteAppointment((Dorrezo.Evlerio.Beo.Appointments.Appointment)selApp.Tag, _CurrentSchedule.WriteProtocol))
                    {
                        RefreshAppointments();
                    }
                }

                e.Handled = true;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Acts only when the resize ends. Untagged items are skipped. Others are stretched to at
        /// least one time slice, copied into the business appointment and saved, without a reload.
        /// Example: with a 15-minute slice, a resize to 9:00–9:05 is saved as 9:00–9:15.
        /// </summary>
        private void ultraDayView1_AppointmentResizing(object sender, AppointmentResizingEventArgs e)
        {
            // in diese Phase wird gesprungen, wenn das Ereignis aufgehört, zu arbeiten.
            // D.h. beim Ereignis 'Mouse loslassen'
            switch (e.Phase)
            {
                case AppointmentResizePhase.End:
                    // BeginUpdate is paired with EndUpdate on both the early return and the save
                    // path.
                    ultraDayView1.BeginUpdate();
                    Infragistics.Win.UltraWinSchedule.Appointment infraApp = e.Appointment;
                    Dorrezo.Evlerio.Beo.Appointments.Appointment medApp = (Dorrezo.Evlerio.Beo.Appointments.Appointment)infraApp.Tag;

                    if (medApp == null)
                    {
                        ultraDayView1.EndUpdate();
                        return;
                    }

                    if ((infraApp.EndDateTime.TimeOfDay - infraApp.StartDateTime.TimeOfDay) < TimeSpan.FromMinutes(_CurrentSchedule.TimeSlice))
                    {
                        infraApp.EndDateTime = infraApp.StartDateTime.AddMinutes(_CurrentSchedule.TimeSlice);
                    }
                    medApp.StartDate = infraApp.StartDateTime;
                    medApp.EndDate = infraApp.EndDateTime;

                    _AppService.CreateAppointment(medApp, _CurrentSchedule.WriteProtocol);
                    ultraDayView1.EndUpdate();
                    break;
                default:
                    break;
            }
            
        }
        
        /// <summary>
        /// Saves the new start and end of the first dropped appointment only. Drops of special or
        /// cancelled appointments, or onto a locked owner, are not saved. The reload in
        /// ultraDayView1_AppointmentsDragComplete then rebuilds the items from the stored data.
        /// </summary>
        private void ultraDayView1_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
        {
            if (e.Appointments.Count <= 0)
                return;

            Infragistics.Win.UltraWinSchedule.Appointment infraApp = e.Appointments[0];
            // When the drop does not change the owner, NewOwner is null and the item's current
            // owner is checked for a lock instead.
            Owner newOwner = (e.NewOwner != null ? e.NewOwner : infraApp.Owner);
            if ((infraApp.Tag != null && (((Dorrezo.Evlerio.Beo.Appointments.Appointment)infraApp.Tag).IsSpecial || ((Dorrezo.Evlerio.Beo.Appointments.Appointment)infraApp.Tag).State == Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Cancelled))
                || (newOwner.Locked == true))
            {
                // Sonderzeiten dürfen nicht manipuliert werden
                return;
            }
            Dorrezo.Evlerio.Beo.Appointments.Appointment medApp = (Dorrezo.Evlerio.Beo.Appointments.Appointment)infraApp.Tag;

            if (medApp == null)
            {
                ultraDayView1.EndUpdate();
                return;
            }

            ultraDayView1.BeginUpdate();
            medApp.StartDate = infraApp.StartDateTime;
            medApp.EndDate = infraApp.EndDateTime;
            _AppService.CreateAppointment(medApp, _CurrentSchedule.WriteProtocol);

            ultraDayView1.EndUpdate();
        }

        private void ultraDayView1_AfterAppointmentResized(object sender, AppointmentEventArgs e)
        {
        }

        private void ultraDayView1_AppointmentsDragComplete(object sender, AppointmentsDragCompleteEventArgs e)
        {
            // Reloads after every drag, so the display always reflects what was stored.
            RefreshAppointments();
        }

        private void ultraDayView1_BeforeAppointmentEdited(object sender, CancelableAppointmentEventArgs e)
        {
            // In-place editing is always cancelled, so appointment text changes only through the
            // dialogs.
            e.Cancel = true;
        }

        private void ultraDayView1_BeforeAppointmentToolTipDisplayed(object sender, BeforeAppointmentToolTipDisplayedEventArgs e)
        {
            if (e.Appointment.Tag != null)
            {
                // Tagged items get a tooltip built from the business appointment; untagged items
                // show their subject.
                e.ToolTipText = Dorrezo.Evlerio.Module.Appointment.Library.Tools.BuildToolTipForAppointment((Dorrezo.Evlerio.Beo.Appointments.Appointment)e.Appointment.Tag);
            }
            else
            {
                e.ToolTipText = e.Appointment.Subject;
            }
        }

        private void ultraDayView1_BeforeAppointmentResized(object sender, BeforeAppointmentResizedEventArgs e)
        {
            if (e.Appointment == null)
                return;

            Dorrezo.Evlerio.Beo.Appointments.Appointment tempApp = (Dorrezo.Evlerio.Beo.Appointments.Appointment)e.Appointment.Tag;

            // Untagged and cancelled items cannot be resized. This complements the minimum-length
            // check in ultraDayView1_AppointmentResizing.
            if (tempApp == null || tempApp.State == Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum.Cancelled)
                e.Cancel = true;
        }

        private void ultraDayView1_BeforeAppointmentsMoved(object sender, CancelableAppointmentsEventArgs e)
        {
        }

        #endregion

        private void _btnToday_Click(object sender, EventArgs e)
        {
            SetDay(System.DateTime.Today);
            // Also scrolls the month view so today's month is the first one shown.
            ultraMonthViewMulti1.FirstMonth = ultraCalendarInfo1.GetMonth(DateTime.Today);
        }

        private void UMServiceCostCenterSelectionChanged(object sender, EventArgs e)
        {
            // Reloads the same shared state as the parameterless constructor and clears the copy
            // buffer, so nothing from the previous cost center can be pasted. FillData then
            // refills the combo and reselects the current week.
            _CurrentSchedule = new Dorrezo.Evlerio.Beo.Appointments.Schedule();
            _CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
            _WorkingDays = _AppService.GetWorkingDays(_CurrentSchedule);
            _WaitingRooms = _AppService.GetWaitingRooms();
            _AppointmentTypes = _AppService.GetAppointmentTypes();
            _CopyAppoinment = null;

            FillData();
        }

        #region Helpers

        /// <summary>
        /// Builds a CentralPrintItem from the document ID, name, type and version, and returns the
        /// profile settings that the print service creates for it.
        /// </summary>
        internal Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion, string documentName, long documentId)
        {
            IPrintService printService = ServiceManager.GetService<IPrintService>();

            Guid guid = new Guid();
            CentralPrintItem printItem = new CentralPrintItem(guid.ToString(), documentId, documentName) { DocumentType = documentType, DocumentVersion = documentVersion };
            Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult printingSettings = printService.CreatePrintSettings(printItem);
            return printingSettings;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removes this view's handler from the user management service, so cost-center changes
            // no longer reach the view after disposal.
            if (disposing && _UMService != null)
            {
                _UMService.CostCenterSelectionChanged -= new EventHandler(UMServiceCostCenterSelectionChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeekView));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbarContextMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupContextMenu");
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupContextMenu");
            this.ultraDayView1 = new Infragistics.Win.UltraWinSchedule.UltraDayView();
            this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this._pSchedule = new System.Windows.Forms.Panel();
            this._pResources = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._cbResources = new System.Windows.Forms.ComboBox();
            this._pNavigation = new System.Windows.Forms.Panel();
            this._gbNavigation = new System.Windows.Forms.GroupBox();
            this._btnToday = new System.Windows.Forms.Button();
            this.ultraMonthViewMulti1 = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.SubView_Fill_Panel = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._SubView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SubView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SubView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SubView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).BeginInit();
            this._pSchedule.SuspendLayout();
            this._pResources.SuspendLayout();
            this._pNavigation.SuspendLayout();
            this._gbNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).BeginInit();
            this.SubView_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDayView1
            // 
            this.ultraDayView1.CalendarInfo = this.ultraCalendarInfo1;
            this.ultraDayView1.CalendarLook = this.ultraCalendarLook1;
            resources.ApplyResources(this.ultraDayView1, "ultraDayView1");
            this.ultraDayView1.Name = "ultraDayView1";
            this.ultraDayView1.ShowClickToAddIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDayView1.UseAlternateSelectedDateRanges = true;
            this.ultraDayView1.AppointmentResizing += new Infragistics.Win.UltraWinSchedule.AppointmentResizingHandler(this.ultraDayView1_AppointmentResizing);
            this.ultraDayView1.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.ultraDayView1_AppointmentsDragDrop);
            this.ultraDayView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraDayView1_KeyDown);
            this.ultraDayView1.BeforeAppointmentEdited += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditedEventHandler(this.ultraDayView1_BeforeAppointmentEdited);
            this.ultraDayView1.BeforeAppointmentsMoved += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentsMovedEventHandler(this.ultraDayView1_BeforeAppointmentsMoved);
            this.ultraDayView1.BeforeAppointmentResized += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentResizedEventHandler(this.ultraDayView1_BeforeAppointmentResized);
            this.ultraDayView1.AfterAppointmentResized += new Infragistics.Win.UltraWinSchedule.AfterAppointmentResizedEventHandler(this.ultraDayView1_AfterAppointmentResized);
            this.ultraDayView1.BeforeAppointmentToolTipDisplayed += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentToolTipDisplayedEventHandler(this.ultraDayView1_BeforeAppointmentToolTipDisplayed);
            this.ultraDayView1.AppointmentsDragComplete += new Infragistics.Win.UltraWinSchedule.AppointmentsDragCompleteEventHandler(this.ultraDayView1_AppointmentsDragComplete);
            this.ultraDayView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ultraDayView1_MouseClick);
            // 
            // ultraCalendarInfo1
            // 
            this.ultraCalendarInfo1.AllowRecurringAppointments = true;
            this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
            this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
            this.ultraCalendarInfo1.BeforeDisplayAppointmentDialog += new Infragistics.Win.UltraWinSchedule.DisplayAppointmentDialogEventHandler(this.ultraCalendarInfo1_BeforeDisplayAppointmentDialog);
            appearance1.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "";
            this.ultraCalendarLook1.DayWithActivityAppearance = appearance1;
            this.ultraCalendarLook1.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2010;
            // 
            // _pSchedule
            // 
            this._pSchedule.Controls.Add(this.ultraDayView1);
            resources.ApplyResources(this._pSchedule, "_pSchedule");
            this._pSchedule.Name = "_pSchedule";
            // 
            // _pResources
            // 
            this._pResources.Controls.Add(this.label1);
            this._pResources.Controls.Add(this._cbResources);
            resources.ApplyResources(this._pResources, "_pResources");
            this._pResources.Name = "_pResources";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _cbResources
            // 
            this._cbResources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbResources.FormattingEnabled = true;
            resources.ApplyResources(this._cbResources, "_cbResources");
            this._cbResources.Name = "_cbResources";
            this._cbResources.SelectedIndexChanged += new System.EventHandler(this._cbResources_SelectedIndexChanged);
            // 
            // _pNavigation
            // 
            this._pNavigation.Controls.Add(this._gbNavigation);
            resources.ApplyResources(this._pNavigation, "_pNavigation");
            this._pNavigation.Name = "_pNavigation";
            // 
            // _gbNavigation
            // 
            this._gbNavigation.Controls.Add(this._btnToday);
            this._gbNavigation.Controls.Add(this.ultraMonthViewMulti1);
            resources.ApplyResources(this._gbNavigation, "_gbNavigation");
            this._gbNavigation.Name = "_gbNavigation";
            this._gbNavigation.TabStop = false;
            // 
            // _btnToday
            // 
            resources.ApplyResources(this._btnToday, "_btnToday");
            this._btnToday.Name = "_btnToday";
            this._btnToday.UseVisualStyleBackColor = true;
            this._btnToday.Click += new System.EventHandler(this._btnToday_Click);
            // 
            // ultraMonthViewMulti1
            // 
            this.ultraMonthViewMulti1.BackColor = System.Drawing.SystemColors.Window;
            this.ultraMonthViewMulti1.CalendarInfo = this.ultraCalendarInfo1;
            this.ultraMonthViewMulti1.CalendarLook = this.ultraCalendarLook1;
            resources.ApplyResources(this.ultraMonthViewMulti1, "ultraMonthViewMulti1");
            this.ultraMonthViewMulti1.MonthDimensions = new System.Drawing.Size(1, 3);
            this.ultraMonthViewMulti1.Name = "ultraMonthViewMulti1";
            this.ultraMonthViewMulti1.WeekNumbersVisible = true;
            this.ultraMonthViewMulti1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewMulti1_MouseClick);
            // 
            // SubView_Fill_Panel
            // 
            this.SubView_Fill_Panel.Controls.Add(this._pNavigation);
            this.SubView_Fill_Panel.Controls.Add(this._pResources);
            this.SubView_Fill_Panel.Controls.Add(this._pSchedule);
            resources.ApplyResources(this.SubView_Fill_Panel, "SubView_Fill_Panel");
            this.SubView_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SubView_Fill_Panel.Name = "SubView_Fill_Panel";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _SubView_Toolbars_Dock_Area_Left
            // 
            this._SubView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SubView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SubView_Toolbars_Dock_Area_Left, "_SubView_Toolbars_Dock_Area_Left");
            this._SubView_Toolbars_Dock_Area_Left.Name = "_SubView_Toolbars_Dock_Area_Left";
            this._SubView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            ultraToolbarContextMenu.DockedColumn = 0;
            ultraToolbarContextMenu.DockedRow = 0;
            ultraToolbarContextMenu.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
            ultraToolbarContextMenu.Visible = false;
            UltraToolbar2.DockedColumn = 0;
            UltraToolbar2.DockedRow = 0;
            UltraToolbar2.Visible = false;
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbarContextMenu,
            UltraToolbar2});
            resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
            popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _SubView_Toolbars_Dock_Area_Right
            // 
            this._SubView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SubView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SubView_Toolbars_Dock_Area_Right, "_SubView_Toolbars_Dock_Area_Right");
            this._SubView_Toolbars_Dock_Area_Right.Name = "_SubView_Toolbars_Dock_Area_Right";
            this._SubView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SubView_Toolbars_Dock_Area_Top
            // 
            this._SubView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SubView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SubView_Toolbars_Dock_Area_Top, "_SubView_Toolbars_Dock_Area_Top");
            this._SubView_Toolbars_Dock_Area_Top.Name = "_SubView_Toolbars_Dock_Area_Top";
            this._SubView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SubView_Toolbars_Dock_Area_Bottom
            // 
            this._SubView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SubView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._SubView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SubView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SubView_Toolbars_Dock_Area_Bottom, "_SubView_Toolbars_Dock_Area_Bottom");
            this._SubView_Toolbars_Dock_Area_Bottom.Name = "_SubView_Toolbars_Dock_Area_Bottom";
            this._SubView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // WeekView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.SubView_Fill_Panel);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Bottom);
            this.Name = "WeekView";
            this.Resize += new System.EventHandler(this.AppointmentView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).EndInit();
            this._pSchedule.ResumeLayout(false);
            this._pResources.ResumeLayout(false);
            this._pResources.PerformLayout();
            this._pNavigation.ResumeLayout(false);
            this._gbNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).EndInit();
            this.SubView_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shared data source of the day view and the month view, which both point their
        /// CalendarInfo to it. Selected ranges, owners and appointments set here therefore appear
        /// in both.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
        /// <summary>
        /// Shows AlternateSelectedDateRanges rather than SelectedDateRanges, as set in
        /// InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraDayView ultraDayView1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
        private System.Windows.Forms.Panel _pSchedule;
        private System.Windows.Forms.Panel _pNavigation;
        private System.Windows.Forms.Panel _pResources;
        private System.Windows.Forms.ComboBox _cbResources;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shows three months stacked vertically with week numbers; a click on a day selects that
        /// day's week.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti ultraMonthViewMulti1;
        private System.Windows.Forms.GroupBox _gbNavigation;
        private System.Windows.Forms.Panel SubView_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button _btnToday;

        #endregion

        private Dorrezo.Evlerio.Client.Services.IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();

    }

    #endregion
}
