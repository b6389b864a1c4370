/*
 * Shows one day of appointments for the selected cost center, with one calendar owner column per
 * waiting room. The constructors load the schedule settings, working days, waiting rooms and
 * appointment types, then InitView builds the controls and FillData sets up owners, the context
 * menu, draw filters and the selected day. Navigation buttons, the month strip and the resource
 * combo all go through SetDay or OwnersToDV and then reload through
 * AppointmentsToInfraAppointments. That reload reads the shown day from SelectedDateRanges[0] and
 * puts each business appointment into the Tag of an Infragistics appointment. Context menu
 * commands, the Delete key, drag-drop and resizing write changes back through CreateAppointment or
 * AskAndDeleteAppointment, and printing turns the loaded calendar appointments into one DataTable
 * per waiting room for a PDF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Resources;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Module.Appointment.Library;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Fxr;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;
using DayOfWeek = System.DayOfWeek;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;
using Tools = Dorrezo.Evlerio.Module.Appointment.Library.Tools;
using Day = Infragistics.Win.UltraWinSchedule.Day;

namespace Dorrezo.Evlerio.Module.Appointment
{
    [System.ComponentModel.ToolboxItem(false)]
	public partial class DayView : SubView
	{
		/// <summary>
		/// Alle Wartezimmer (Ressorcen)
		/// </summary>
		private WaitingRoom[] _WaitingRooms = null;
		/// <summary>
		/// Alle Terminarten
		/// </summary>
		private AppointmentsType[] _AppointmentTypes = null;
		/// <summary>
		/// Der aktuelle Terminkalender
		/// </summary>
		private Schedule _CurrentSchedule = null;
		/// <summary>
		/// Alle Appointmente für den aktuellen Terminkalender
		/// </summary>
		private Beo.Appointments.Appointment[] _CurrentAppointments = null;
		/// <summary>
		/// Ein geklontes Appointment zum Kopieren von Terminen
		/// </summary>
		private Beo.Appointments.Appointment _CopyAppoinment;
		/// <summary>
		/// Die Arbeitstage für den aktuellen Terminkalender
		/// </summary>
		private List<DayOfWeek> _WorkingDays = null;
		/// <summary>
		/// Control Manager für die WR Liste und das Kontextmenu
		/// </summary>
		private Library.ControlManager _CtrManager = new ControlManager();

		/// <summary>
		/// flag für set by PRG - weil das SelectedIndexChanged Event bei Winforms Comboboxen (im Gegensatz zu Webforms) auch getriggert wird,
		/// wenn man das Item ändert ;) Daher dieses Flag, damit bei PRG änderung keine Aktion ausgeführt wird.
		/// </summary>
		private bool _SetByPrg = false;

		#region Designer Fields

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared by the day view and the month strip: it holds the owners, the selected date
		/// ranges and the loaded appointments, and every load, navigation and print step reads its
		/// state from here.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
		private System.Windows.Forms.Panel _pSchedule;
		private Infragistics.Win.UltraWinSchedule.UltraDayView ultraDayView1;
		private System.Windows.Forms.Panel _pNavigation;
		private System.Windows.Forms.GroupBox _gbNavigation;
		private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti ultraMonthViewMulti1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel SubView_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Button _btnToday;
		private System.Windows.Forms.Button btWeekAdd;
		private System.Windows.Forms.Button btDayAdd;
		private System.Windows.Forms.Button btWeekMinus;
		private System.Windows.Forms.Button btDayMinus;
		private System.Windows.Forms.Panel _pResources;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Resource filter; PopulateResourcesCombo puts an entry with data value 0 first, and every
		/// reader treats 0 as "all waiting rooms" and any other value as one waiting room id.
		/// </summary>
		private System.Windows.Forms.ComboBox _cbResources;

		#endregion

		#region Service Statements

		/// <summary>
		/// Service für Termine
		/// </summary>
		private AppointmentService _AppService = new AppointmentService();
		/// <summary>
		/// Supplies the selected cost center, whose party id picks the schedule and whose id scopes
		/// the appointment query.
		/// </summary>
		private IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();
		/// <summary>
		/// UI Service
		/// </summary>
		private IUIService _UIService = ServiceManager.GetService<IUIService>();
		
		/// <summary>
		/// Print-Service
		/// </summary>
		private IPrintService _PrintService = ServiceManager.GetService<IPrintService>();
        /// <summary>
        /// PDF-Service
        /// </summary>
        private IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();

		#endregion

		#region Main Methods
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DayView()
		{
			// The schedule holds the time slice, day start and end, working hour segments, columns
			// per day and the protocol flag passed to every save, so it must be loaded before the
			// working days are derived from it.
			_CurrentSchedule = new Schedule();
			_CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
			_WorkingDays = _AppService.GetWorkingDays(_CurrentSchedule);

			// Waiting rooms and appointment types stay cached for the life of the view; only a
			// cost center change reloads them, through UMServiceCostCenterSelectionChanged.
			_WaitingRooms = _AppService.GetWaitingRooms();
			_AppointmentTypes = _AppService.GetAppointmentTypes();
			_CopyAppoinment = null;
			// InitView must come last, because FillData reads _CurrentSchedule, _WorkingDays and
			// _WaitingRooms while it builds the owners, draw filters and combo.
			InitView();
		}

        /// <summary>
        /// Konstruktor mit Daten. Termine werden im Scheduler angezeigt
        /// </summary>
        public DayView(WaitingRoom[] waitingRooms,
			AppointmentsType[] appTypes,
			List<DayOfWeek> workingDays)
		{
			// The schedule is still fetched from the service for the selected cost center, but the
			// rooms, types and working days come from the caller as given, so the working days are
			// not derived from this schedule here.
			_CurrentSchedule = new Schedule();
			_CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
			_WaitingRooms = waitingRooms;
			_WorkingDays = workingDays;
			_AppointmentTypes = appTypes;

			_CopyAppoinment = null;
			// As in the default constructor, every field InitView reads is assigned before it
			// runs.
			InitView();
		}

		/// <summary>
		/// Füllt den ResourceCombo mit einem SelectAllResource und den Waitingrooms (nicht SpecialTime)
		/// </summary>
		private void PopulateResourcesCombo()
		{
			// A fresh ControlManager is used here, while the field instance builds the context
			// menu; the combo is cleared and refilled with the select-all entry at index 0
			// followed by the waiting rooms.
			Library.ControlManager ctrManager = new Library.ControlManager();
			// While the flag is set, _cbResources_SelectedIndexChanged ignores the index changes
			// that filling the combo raises, so owners are not rebuilt and appointments are not
			// reloaded for each added item.
			_SetByPrg = true;
			// no Datavalue (PicklistValue) with SelectedAll 
			ctrManager.FillComboBoxWithWRooms(this._cbResources,
				this._WaitingRooms, 0, true);					// SelectAll in List == 0!
			// Cleared again so that later selections by the user rebuild the owner columns.
			_SetByPrg = false;
		}

		/// <summary>
		/// Initialisiert den Scheduler Tagesplan.
		/// </summary>
		private void InitView()
		{
			// alle controls initialisieren
			InitializeComponent();

			// The images are registered under the StaticStrings keys that GetImageIndex looks up;
			// InitializeComponent must already have created imageList1, and the keys must be
			// present before any appointment is loaded.
			imageList1.Images.Add(StaticStrings.ImageKeyNewAppointment, IR.v1_geplant);
			imageList1.Images.Add(StaticStrings.ImageKeyNewAppointmentPatient, IR.v1_geplant_blau);
			imageList1.Images.Add(StaticStrings.ImageKeyApprovedAppointment, IR.v1_in_Wartezimmer);
			imageList1.Images.Add(StaticStrings.ImageKeyCancelledAppointment, IR.v1_abgesagt);
			imageList1.Images.Add(StaticStrings.ImageKeyDoneAppointment, IR.v1_wahrgenommen);
			imageList1.Images.Add(StaticStrings.ImageKeySpecialAppointment, IR.v1_sperrzeit);

			// daten befuellen
			this.FillData();

			//  service event
			IUserManagementService usMService = ServiceManager.GetService<IUserManagementService>();
			// Removing the handler before adding it keeps at most one subscription of this
			// instance, even when InitView runs more than once; Dispose removes it again.
			if (usMService != null)
			{
				usMService.CostCenterSelectionChanged -= new EventHandler(UMServiceCostCenterSelectionChanged);
				usMService.CostCenterSelectionChanged += new EventHandler(UMServiceCostCenterSelectionChanged);
			}
		}

		/// <summary>
		/// Daten abholen, Controls füllen
		/// </summary>
		private void FillData()
		{
			// Order matters: the time slot interval must match the schedule before owners are
			// added and before FillData computes the first visible slot from the time slice.
			this.InitCalenderInfo();
			this.OwnersToDV();
			// After the menu is built the view scrolls to five time slices before the current
			// time: with a 15 minute slice at 10:30 the first visible slot is the one at 09:15.
			this._CtrManager.BuildUltraContextMenu(this.ultraToolbarsManager1);

			// Initial zur aktuellen Uhrzeit scrollen
			this.ultraDayView1.FirstVisibleTimeSlot = this.ultraDayView1.GetTimeSlotFromTime(DateTime.Now - TimeSpan.FromMinutes(_CurrentSchedule.TimeSlice * 5));

			// The draw filter receives the working hour segments; OwnersToDV assigns a new one as
			// well, so each owner rebuild paints with the current schedule.
			this.ultraDayView1.DrawFilter = new TimeSlotsDrawFilter(_CurrentSchedule.WorkingHours);
			// The month strip gets a draw filter from the working day list, which changes only on
			// a cost center change.
			this.ultraMonthViewMulti1.DrawFilter = new MonthViewMultiDrawFilter(_WorkingDays);

			// SelectDayRange must come before SetWorkingHours, because SetWorkingHours reads the
			// ActiveDay that it sets; appointments themselves are loaded later, when the view is
			// activated.
			this.SelectDayRange(DateTime.Today);
			this.SetWorkingHours();
			// init Ressources
			this._SetByPrg = true;
			// PopulateResourcesCombo sets and clears the same flag itself; setting it here too
			// keeps the combo events ignored for the whole call.
			this.PopulateResourcesCombo();
			this._SetByPrg = false;
		}

		/// <summary>
		/// Setzt die Active.Day Property auf das übergebenen Datum und erzwingt ein Refresh des Terminkalender von _CurrentAppointments
		/// ACHTUNG: Active.Day ist nur der Ersteller, wenn man den angezeigten Tag holen will aus: ultraCalendarInfo1.SelectedDateRanges[0].StartDate!!!
		/// </summary>
		/// <param name="day"></param>
		private void SetDay(DateTime day)
		{
			// The steps run in this order: select the day, set the work-day flags for its weekday,
			// then reload the appointments for SelectedDateRanges[0], which the first step has
			// just replaced.
			SelectDayRange(day);
			SetWorkingHours();
			AppointmentsToInfraAppointments();

		}

		/// <summary>
		/// Selected Range setzen ACHTUNG: Active.Day ist nur der Ersteller, wenn man den angezeigten Tag holen will aus: ultraCalendarInfo1.SelectedDateRanges[0].StartDate!!! }
		/// </summary>
		/// <param name="day"></param>
		private void SelectDayRange(DateTime day)
		{
			// ActiveDay and both selection lists are set to the same single day; loading,
			// navigation and resize clipping all read SelectedDateRanges[0], so that entry must
			// exist after every call.
			this.ultraCalendarInfo1.ActiveDay = this.ultraCalendarInfo1.GetDay(day, true);
			// Außerdem die Auswahl selber
			this.ultraCalendarInfo1.SelectedDateRanges.Clear();
			// The alternate selection is kept in step because the day view is set to use alternate
			// selected date ranges in InitializeComponent.
			this.ultraCalendarInfo1.AlternateSelectedDateRanges.Clear();
			this.ultraCalendarInfo1.SelectedDateRanges.Add(day);
			this.ultraCalendarInfo1.AlternateSelectedDateRanges.Add(day);
		}

		/// <summary>
		/// Holt die WR im Service neu
		/// </summary>
		private void GetWaitingRooms()
		{
			// Replaces only the cached room list; the owner columns and the combo are not rebuilt
			// here, so OwnersToDV and PopulateResourcesCombo must follow for the view to show the
			// change.
			_WaitingRooms = this._AppService.GetWaitingRooms();
		}

		/// <summary>
		/// refresht die Termine im Sched nach einem Event aktuell
		/// </summary>
		/// <param name="myObject"></param>
		/// <param name="myEventArgs"></param>
		private void OnAutoRefreshTimerEventProcessor(Object myObject, EventArgs myEventArgs)
		{
			// Reloads the day shown now, with the current owners and combo filter.
			RefreshAppointments();
		}

		/// <summary>
		/// Holt die Termintypen im Service neu
		/// </summary>
		private void GetAppointmentTypes()
		{
			// Replaces the cached types used to resolve each appointment's type and colour during
			// the next load.
			_AppointmentTypes = this._AppService.GetAppointmentTypes();
		}

		/// <summary>
		/// Holt den Kalender im Service neu
		/// </summary>
		private void GetSchedule()
		{
			// The new schedule comes from the service for the selected cost center's party id; the
			// working days and owners derived from the old schedule are not recomputed here.
			_CurrentSchedule = new Schedule();
			_CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
		}

		/// <summary>
		/// Die Standardeinstellungen werden gesetzt.
		/// </summary>
		private void InitCalenderInfo()
		{
			// The stored slice is cast to TimeSlotInterval by its numeric value, so it has to
			// equal one of the enum's defined values for the grid to match the schedule.
			this.ultraDayView1.TimeSlotInterval = (TimeSlotInterval)this._CurrentSchedule.TimeSlice;
		}

		/// <summary>
		/// Setzt die Arbeitszeiten für den C.Info abhängig vom Tag anhand von Schedule
		/// </summary>
		private void SetWorkingHours()
		{
			// The DayOfWeek object comes from the active day, so the work-day settings written
			// below belong to that weekday of the calendar info, not only to the one date.
			Infragistics.Win.UltraWinSchedule.DayOfWeek dayOfWeek = this.ultraCalendarInfo1.ActiveDay.DayOfWeek;
			DateTime day = this.ultraCalendarInfo1.ActiveDay.Date;

			// The check uses the date's System.DayOfWeek against the schedule's working days; on a
			// non-working day only IsWorkDay is cleared, and the start and end times keep their
			// earlier values.
			if (_WorkingDays.Contains(day.DayOfWeek))
			{
                dayOfWeek.IsWorkDay = true;
                dayOfWeek.WorkDayStartTime = _CurrentSchedule.DayStartsAt;
                dayOfWeek.WorkDayEndTime = _CurrentSchedule.DayEndsAt;
            }
            else
            {
				dayOfWeek.IsWorkDay = false;
			}
		}

		/// <summary>
		/// Termine neu laden, wenn die Ansicht aktiviert wird
		/// </summary>
		protected override void OnActivateView(EventArgs e)
		{
			// Appointments are reloaded each time the view is activated, so changes made in other
			// views show up; FillData does not load any appointments itself.
			RefreshAppointments();
			base.OnActivateView(e);
		}

		/// <summary>
		/// Kommandos der Oberfläche für diese Ansicht einrichten
		/// </summary>
		protected override void OnShowUI(EventArgs e)
		{
			// The shared refresh command is pointed at this view's handler and linked to the
			// refresh entry of the print ribbon group while the view is shown.
			ApplicationCommand refreshCommand = _UIService["Appointment.RefreshDocument"];
			refreshCommand.CommandHandler = new CommandEventHandler(OnViewRefresh);
			refreshCommand.Enabled = true;
			_UIService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit", true).LinkedCommand = refreshCommand;

			// The cancel ribbon button is bound to the root-data cancel command, which here closes
			// the active child window.
			_UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(OnClose)).Enabled = true;

			// When the save button has a linked command, it is disabled while this view is shown;
			// OnHideUI does not enable it again.
			ApplicationCommand saveCommand = _UIService.GetButton("ribbon.save").LinkedCommand;
			if (saveCommand != null)
			{
				saveCommand.Enabled = false;
			}

			// Printing calls PrintDayView(false), which sends the PDF straight to the printer;
			// preview and settings stay disabled and hidden.
			_UIService["CPV.Print"].Enabled = true;
			_UIService["CPV.Print"].CommandHandler = new CommandEventHandler(PrintCalendar);
			_UIService["CPV.Preview"].Enabled = false;
			_UIService["CPV.Settings"].Enabled = false;
			_UIService["CPV.Preview"].Visible = false;
			_UIService["CPV.Settings"].Visible = false;

			// Sets the customized tooltip text of the indicator shown when a column holds more
			// appointments than fit.
			Customizer.SetCustomizedString("MoreActivityIndicator_ToolTip_Text", SR.MoreAppointmentsTooltip_DayWeekView);
			base.OnShowUI(e);
		}

		/// <summary>
		/// Termine neu laden
		/// </summary>
		private void OnViewRefresh(object sender, CommandEventArgs e)
		{
			RefreshAppointments();
		}

		/// <summary>
		/// Kommandos der Oberfläche beim Verlassen der Ansicht deaktivieren
		/// </summary>
		protected override void OnHideUI(EventArgs e)
		{
			// Each command enabled in OnShowUI is disabled again, together with the central print
			// ribbon entry, so another view does not trigger this view's handlers.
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
		/// Schließt das aktive Fenster
		/// </summary>
		private void OnClose(object sender, CommandEventArgs e)
		{
			try
			{
				// Closes whichever child window the layout manager reports as active; any
				// exception is thrown on to the caller of the command.
				AppRuntime.LayoutManager.ActiveChildWindow.Close();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Passt die Panels an die Größe der Ansicht an
		/// </summary>
		private void AppointmentView_Resize(object sender, EventArgs e)
		{
			// The navigation panel keeps its width and fills the height less 6 pixels; the
			// resources panel fills the width to its right less 12, and the schedule panel sits 3
			// pixels below it with that width. With a 1000 by 700 view, a 220 wide navigation
			// panel and a 30 high resources panel, the schedule panel gets 768 by 658 at y 33.
			this._pNavigation.Size = new Size(this._pNavigation.Width, this.Height - 6);
			this._pResources.Size = new Size(this.Width - this._pNavigation.Width - 12, this._pResources.Height);
			this._pSchedule.Size = new Size(this._pResources.Width, this.Height - this._pResources.Height - 12);
			this._pSchedule.Location = new Point(this._pResources.Location.X, this._pResources.Height + 3);
		}

		/// <summary>
		/// Alle zu einem eTerminkalender zugewiesenen WR und RS zur DV hinzufügen. 
		/// </summary>
		/// <param name="onlyOneWR"></param>
		private void OwnersToDV(long onlyOneWR = 0)
		{
			// Owners are rebuilt from scratch; _CurrentSchedule.CurrentResources is not cleared
			// here, so callers that rebuild for an existing schedule, such as the combo handler,
			// clear it first.
			this.ultraCalendarInfo1.Owners.Clear();
			// Appointments whose owner key matches no waiting room are not given an extra
			// unassigned column.
			this.ultraCalendarInfo1.Owners.UnassignedOwner.Visible = false;		// Unassigned Ressource nicht anzeigen

            // Rooms are added in ascending Sorting from 1 to the highest value, and rooms sharing
            // a value keep their array order. With Sorting 2, 0 and 1 the columns are the 1 room,
            // the 2 room, then the 0 room from the second pass.
            int maxSorting = -1;
            foreach (WaitingRoom wRoom in this._WaitingRooms)
            {
                   if (wRoom.Sorting > maxSorting) maxSorting = wRoom.Sorting;
            }
            for (int i = 1; i <= maxSorting; i++)
            {
                foreach (WaitingRoom wRoom in this._WaitingRooms)
                {
                    if (!wRoom.IsCategory
                        && wRoom.IsActive
                        && wRoom.IsSchedule
                        && i == wRoom.Sorting)
                    {
                        // A non-zero onlyOneWR limits the columns to that one room id; 0 keeps
                        // every room that passes the filter.
                        if (onlyOneWR != 0) { if (!wRoom.WaitingRoomID.Equals(onlyOneWR)) { continue; } }

                        // Every room that gets a column is also added to the schedule's
                        // CurrentResources, and the schedule is passed to the appointment query
                        // during each load.
                        Ressource r = new Ressource(wRoom.WaitingRoomID, RessourceTypeEnum.WaitingRoom);
                        this._CurrentSchedule.CurrentResources.Add(r);
                        Owner o = this.ultraCalendarInfo1.Owners.Add(
                            wRoom.WaitingRoomID.ToString(),
                            wRoom.WaitingRoomName);
                        // A locked owner disables New and Paste in the empty-slot context menu,
                        // and drops onto it are refused in ultraDayView1_AppointmentsDragDrop.
                        o.Locked = wRoom.Is_eTSWaitingRoom; // locking one Ressource will not be able to handle
                    }
                }
            }
            // The second pass appends active schedule rooms that have no positive Sorting, in
            // array order, behind the sorted ones.
            foreach (WaitingRoom wRoom in this._WaitingRooms)
            {
                if (!wRoom.IsCategory
                    && wRoom.IsActive
                    && wRoom.IsSchedule
                    && wRoom.Sorting <= 0) //no sorting information was found
                {
                    if (onlyOneWR != 0) { if (!wRoom.WaitingRoomID.Equals(onlyOneWR)) { continue; } }
                    
                    Ressource r = new Ressource(wRoom.WaitingRoomID, RessourceTypeEnum.WaitingRoom);
                    this._CurrentSchedule.CurrentResources.Add(r);
                    Owner o = this.ultraCalendarInfo1.Owners.Add(
                        wRoom.WaitingRoomID.ToString(),
                        wRoom.WaitingRoomName);
                    o.Locked = wRoom.Is_eTSWaitingRoom; // locking one Ressource will not be able to handle
                }
            }
            // The schedule decides how many owner columns are shown side by side before the view
            // scrolls horizontally.
            this.ultraDayView1.PreferredInViewColumnCount = this._CurrentSchedule.ColumnsPerDay;
			// DrawFilter erneut zuweisen
			this.ultraDayView1.DrawFilter = new TimeSlotsDrawFilter(_CurrentSchedule.WorkingHours);
		}

		/// <summary>
		/// Zeigt den heute Tag an.
		/// </summary>
		private void _btnToday_Click(object sender, EventArgs e)
		{
			// The month strip starts at the month of today so that the selected day is visible in
			// it.
			this.SetDay(DateTime.Today);
			this.ultraMonthViewMulti1.FirstMonth = this.ultraCalendarInfo1.GetMonth(DateTime.Today);
		}

		/// <summary>
		/// Eins zurück
		/// </summary>
		private void btDayMinus_Click(object sender, EventArgs e)
		{
			// The day shown is taken from SelectedDateRanges[0], with today used only when nothing
			// is selected; the month strip follows the new day, so stepping back over a month
			// start shows the earlier month first.
			DateTime dt = DateTime.Today;
			if (this.ultraCalendarInfo1.SelectedDateRanges.Count > 0)
			{
				dt = this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate;
			}
			this.SetDay(dt.AddDays(-1));
			// The month strip is set from the new day.
			this.ultraMonthViewMulti1.FirstMonth = this.ultraCalendarInfo1.GetMonth(dt.AddDays(-1));
		}

		/// <summary>
		/// 7 Tage zurück
		/// </summary>
		private void btWeekMinus_Click(object sender, EventArgs e)
		{
			// Same as the single-day step, with an offset of seven days, so the weekday stays the
			// same.
			DateTime dt = DateTime.Today;
			if (this.ultraCalendarInfo1.SelectedDateRanges.Count > 0)
			{
				dt = this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate;
			}
			this.SetDay(dt.AddDays(-7));
			this.ultraMonthViewMulti1.FirstMonth = this.ultraCalendarInfo1.GetMonth(dt.AddDays(-7));
		}

		/// <summary>
		/// Eins vor
		/// </summary>
		private void btDayAdd_Click(object sender, EventArgs e)
		{
			// One day forward from the shown day; the month strip then starts at the month of the
			// new day.
			DateTime dt = DateTime.Today;
			if (this.ultraCalendarInfo1.SelectedDateRanges.Count > 0)
			{
				dt = this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate;
			}
			this.SetDay(dt.AddDays(1));
			this.ultraMonthViewMulti1.FirstMonth = this.ultraCalendarInfo1.GetMonth(dt.AddDays(1));
		}

		/// <summary>
		/// 7 Tage vor
		/// </summary>
		private void btWeekAdd_Click(object sender, EventArgs e)
		{
			// Seven days forward from the shown day, keeping the weekday.
			DateTime dt = DateTime.Today;
			if (this.ultraCalendarInfo1.SelectedDateRanges.Count > 0)
			{
				dt = this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate;
			}
			this.SetDay(dt.AddDays(7));
			this.ultraMonthViewMulti1.FirstMonth = this.ultraCalendarInfo1.GetMonth(dt.AddDays(7));
		}

		#endregion

		#region MonthView
		/// <summary>
		/// Datum auswählen im in der Monatsansicht
		/// </summary>
		private void ultraMonthViewMulti1_MouseClick(object sender, MouseEventArgs e)
		{
			// GetDayFromPoint returns null when the click is not on a day cell, and then nothing
			// changes.
			Day day = this.ultraMonthViewMulti1.GetDayFromPoint(e.Location);
			if (day != null)
			{
				this.SetDay(day.Date);
			}
		}

		#endregion

		#region Context Menü

		/// <summary>
		/// Die aktuelle Selection wird als markiert gesetzt
		/// Hier lässt sich auf einmaligen Klick ein kompletter Termin selektieren
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			// The menu acts on the first selected appointment; when none is selected, a temporary
			// appointment without a Tag is built from the selected time slot range, with its end
			// moved one minute later. ultraDayView1_MouseClick sets either the selection or that
			// range before showing the menu.
			Infragistics.Win.UltraWinSchedule.Appointment seAp = null;
			if (this.ultraCalendarInfo1.SelectedAppointments.Count > 0)
			{
				seAp = this.ultraCalendarInfo1.SelectedAppointments[0];
			}
			else
			{
				seAp = new Infragistics.Win.UltraWinSchedule.Appointment(this.ultraDayView1.SelectedTimeSlotRange.StartDateTime, this.ultraDayView1.SelectedTimeSlotRange.EndDateTime.AddMinutes(1));
			}

			// -------- CONTEXT MENU - ACTIONS ---------
			if (e.Tool.Key == StaticStrings.ContextMenuAppointmentDelete)
			{
				// Only stored appointments (id above 0) can be deleted, and the view reloads only
				// when the user confirms the deletion and the service reports success.
				if (seAp.Tag != null && ((Beo.Appointments.Appointment)seAp.Tag).AppointmentID > 0)
				{
					if (_AppService.AskAndDeleteAppointment((Beo.Appointments.Appointment)seAp.Tag, this._CurrentSchedule.WriteProtocol))
					{
						RefreshAppointments();
					}

				}
			}
			else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentDone)
			{

				// The changed state is saved through CreateAppointment, which the handlers in this
				// class also use to store changes to existing appointments.
				Beo.Appointments.Appointment ap = (Beo.Appointments.Appointment)seAp.Tag;
				if (ap != null)
				{
					ap.State = AppointmentStateEnum.Done;
					_AppService.CreateAppointment(ap, this._CurrentSchedule.WriteProtocol);
					RefreshAppointments();
				}

			}
			else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentOpen)
			{
				// Open serves both new and existing appointments: a Tag-less item gets a new
				// business object, and a tagged one is reset to its stored times before the dialog
				// opens.
				NewAppointmentDialog naDialog = new NewAppointmentDialog();
				if (seAp.Tag == null)
				{
					// Terminobjekt bereits erzeugen, um den OKClick zu übergeben

					Beo.Appointments.Appointment ap = new Beo.Appointments.Appointment();
					// A new appointment gets the selected cost center and one waiting room
					// resource: the item's owner key when it has one, otherwise the key of the day
					// view's active owner.
					ap.CostCenterId = this._UMService.GetSelectedCostCenter().ID;

					// von wo kommt der Klick: OwnerKey != String.Empty = gültige owner! 
					if (seAp.OwnerKey == string.Empty)
					{
						ap.Resources.Add(new Ressource(System.Convert.ToInt64(((Infragistics.Win.UltraWinSchedule.Owner)ultraDayView1.ActiveOwner).Key), RessourceTypeEnum.WaitingRoom));
					}
					else
					{
						ap.Resources.Add(new Ressource(System.Convert.ToInt64(seAp.OwnerKey), RessourceTypeEnum.WaitingRoom));
					}

					seAp.Tag = ap;
				}
				else
				{
					// Multi-day appointments are clipped to the shown day during loading, so the
					// stored start and end are put back before editing.
					seAp.StartDateTime = ((Beo.Appointments.Appointment)seAp.Tag).StartDate;
					seAp.EndDateTime = ((Beo.Appointments.Appointment)seAp.Tag).EndDate;
				}

				// Dialog: "ok" oder "abbbruch" nach dem schließen eräft es im Dialog selber
				naDialog.ShowDialog(seAp,
					this.ultraCalendarInfo1,
					this.ultraCalendarLook1,
					_WaitingRooms,
					_AppointmentTypes,
					this._CurrentSchedule,
					AppRuntime.MainWindow);

				// After OK the whole day is reloaded. After cancel a multi-day appointment is
				// clipped again: stored Monday 08:00 to Wednesday 12:30, shown on Tuesday, goes
				// back to Tuesday 08:00 to 12:30.
				if (naDialog.OkIsClicked)
				{
					RefreshAppointments();
				}
				else   // set seAp start + End date (exists on DV, but not in DS, 
				{      // because for an alle oder mehrtages appointment this would produce an unnecciesary loop
					Beo.Appointments.Appointment ap = seAp.Tag as Beo.Appointments.Appointment;
					if (ap != null && ap.EndDate.Date > ap.StartDate.Date)
					{
						seAp.StartDateTime = ultraCalendarInfo1.SelectedDateRanges[0].StartDate.Date.AddHours(ap.StartDate.Hour).AddMinutes(ap.StartDate.Minute);
						seAp.EndDateTime = ultraCalendarInfo1.SelectedDateRanges[0].StartDate.Date.AddHours(ap.EndDate.Hour).AddMinutes(ap.EndDate.Minute);
					}
				}
			}
			else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentCopy)
			{
				// Den gerade angeklickten auf copy setzen
				if (seAp != null && seAp.Tag != null)
				{
					// Blocking times are never copied. The clone gets id 0, which the delete
					// checks here treat as not stored, state New and no resources, so paste can
					// give it the target room.
					Beo.Appointments.Appointment toCopy = (Beo.Appointments.Appointment)seAp.Tag;
					if (!toCopy.IsSpecial)
					{
						this._CopyAppoinment = toCopy.Clone();
						this._CopyAppoinment.AppointmentID = 0;
						this._CopyAppoinment.State = AppointmentStateEnum.New;
						this._CopyAppoinment.Resources.Clear();

					}
				}
			}
			else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentPaste)
			{
				// Paste clones the copy buffer again, so one copied appointment can be pasted
				// several times. The length comes from the times of day, so 09:00 to 09:45 pasted
				// on a 14:00 slot gives 14:00 to 14:45 in the active owner's room.
				if (this._CopyAppoinment != null)
				{
					NewAppointmentDialog naDialog = new NewAppointmentDialog();
					Beo.Appointments.Appointment ap = this._CopyAppoinment.Clone();
					long duration = ap.EndDate.TimeOfDay.Ticks - ap.StartDate.TimeOfDay.Ticks;
					ap.StartDate = seAp.StartDateTime;
					ap.EndDate = seAp.StartDateTime.AddTicks(duration);
					ap.Resources.Add(new Ressource(
						System.Convert.ToInt64(((Infragistics.Win.UltraWinSchedule.Owner)ultraDayView1.ActiveOwner).Key),
						RessourceTypeEnum.WaitingRoom));
					seAp.Tag = ap;

					// Dialog
					naDialog.ShowDialog(seAp,
						this.ultraCalendarInfo1,
						this.ultraCalendarLook1,
						_WaitingRooms,
						_AppointmentTypes,
						this._CurrentSchedule,
						AppRuntime.MainWindow);

					if (naDialog.OkIsClicked)
					{
						RefreshAppointments();
					}
				}
			}
			else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentToWR)
			{
				// Alle RS = WR - muss der Patient auch sofort zu den Untersuchungen!
				Beo.Appointments.Appointment ap = (Beo.Appointments.Appointment)seAp.Tag;
				if (ap != null && ap.PatientID > 0)
				{
					// The dialog gets the cached rooms and the appointment's current owner key,
					// plus the patient id and the appointment description as patient info.
					AppointmentToWaitingRoomDialog toFrm =	new AppointmentToWaitingRoomDialog(_WaitingRooms, Convert.ToInt64(seAp.OwnerKey));
					toFrm.PatientID = ap.PatientID;
					toFrm.PatientInfo = ap.Description;

                    String remarks = String.Empty;
                    if (ap.AppointmentsType != null && ap.AppointmentsType.AppointmentsTypeID != -1)
                    {
                        remarks = ap.AppointmentsType.Name;
                    }
                    if (!String.IsNullOrEmpty(remarks))
                    {
                        remarks = remarks + ", ";
                    }
                    // The remark joins the type name (unless the type id is -1), the start time
                    // and the appointment remark with commas, for example "Check, Termin: 09:30,
                    // fasting"; with no type it starts at "Termin: ".
                    remarks = remarks + "Termin: " + ap.StartDate.ToString("HH:mm");
                    if (!String.IsNullOrEmpty(ap.Remark))
                        remarks = remarks + (!String.IsNullOrEmpty(remarks) ? ", " : String.Empty) + ap.Remark;
                    toFrm.Remark = remarks;

                    // On OK the appointment state becomes Kept, which GetImageIndex shows with the
                    // waiting-room image, and it is saved and reloaded.
                    if (toFrm.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
					{
						// Set Appointment State Home
						ap.State = AppointmentStateEnum.Kept;

						// save
						_AppService.CreateAppointment(ap, this._CurrentSchedule.WriteProtocol);
						RefreshAppointments();
					}
				}
				else
				{
					// Reached when the item has no Tag or its patient id is not above 0.
					MessageBox.Show("Mit diesem Termin ist kein Patient verknüpft", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentSetCancelled)
			{
				// Cancelling keeps the appointment and only saves the new state; the next load
				// shows it with the cancelled image.
				Beo.Appointments.Appointment ap = (Beo.Appointments.Appointment)seAp.Tag;
				if (ap != null)
				{
					ap.State = AppointmentStateEnum.Cancelled;
					_AppService.CreateAppointment(ap, this._CurrentSchedule.WriteProtocol);
					RefreshAppointments();
				}
			}
			else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentOpenPatient)
			{
				// geh zum Patienten
				Beo.Appointments.Appointment ap = (Beo.Appointments.Appointment)seAp.Tag;
				if (ap != null && ap.PatientID > 0)
				{
					// Opens the patient document on its patient view for the linked patient.
					Patient.PatientDocument.ShowPatient(ap.PatientID, PMSubviewChoice.PatientView);
				}
				else
				{
					MessageBox.Show("Mit diesem Termin ist kein Patient verknüpft", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentPrintList)
			{
				// Tag beschreiben und pdf drucken
				Beo.Appointments.Appointment ap = (Beo.Appointments.Appointment)seAp.Tag;
				if (ap != null)
				{
					// The slip is printed for the appointment's patient and start, with the room
					// id taken from the resource combo, which is 0 while all rooms are shown.
					long ressourceId = Convert.ToInt32(((ValueListItem)this._cbResources.SelectedItem).DataValue);
					PrintAppTerminzettel formLannetor = new PrintAppTerminzettel(ap.Patient, ap.StartDate, ressourceId);
					formLannetor.Print();
				}
			}
		}

		/// <summary>
		/// Setzt die Element Farben bei Arbeitszeiten
		/// </summary>
		private void getWorkingTimeSlots()
		{
			// For each working hour segment every time slot's appearances are reset, then slots
			// whose weekday name equals the segment's weekday name and whose start lies in
			// [segment start, segment end) are coloured; a 09:00 to 12:00 segment colours the
			// 09:00 slot but not the 12:00 slot.
			Infragistics.Win.UltraWinSchedule.DayOfWeek weekday = this.ultraCalendarInfo1.ActiveDay.DayOfWeek;
			// alle WorkingHours, die an den momentanen Tag der Woche gefunden werden auf Arbeitszeit emalen...
			for (int workCount = 0; workCount < _CurrentSchedule.WorkingHours.Count; workCount++)
			{
				WorkingHoursSegment wh = _CurrentSchedule.WorkingHours[workCount];
				TimeSpan timeToComp = wh.StartsAt.TimeOfDay;
				TimeSpan timeToStop = wh.EndsAt.TimeOfDay;
				foreach (TimeSlot ts in this.ultraDayView1.TimeSlots)
				{
					ts.ResetNonWorkingHourAppearance();
					ts.ResetWorkingHourAppearance();

					//coloring is needed only if the timeslots are for the current displayed day (?)
					if (string.Equals(
						weekday.DayOfTheWeek.ToString(),
						wh.WeekDay.ToString()))		//"verbogene" Version: .ToString()
					{

						if (ts.StartTime.TimeOfDay >= timeToComp
							&&
							ts.StartTime.TimeOfDay < timeToStop)
						{
							ts.WorkingHourAppearance.BackColor = Color.Red;
							ts.NonWorkingHourAppearance.BackColor = Color.Green;
						}
					}
				}
			}
		}

		/// <summary>
		/// Zeigt ein Kontext-Sensitives Menü im DayScheduler
		/// </summary>
		private void ultraDayView1_MouseClick(object sender, MouseEventArgs e)
		{
			// The appointment and owner under the cursor are looked up first; only a right click
			// acts, and every right click that reaches a time slot or an appointment ends by
			// showing the popup.
			Infragistics.Win.UltraWinSchedule.Appointment act = ultraDayView1.GetAppointmentFromPoint(e.Location);
			Infragistics.Win.UltraWinSchedule.Owner owner = ultraDayView1.GetOwnerFromPoint(e.X, e.Y);
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// The selection is cleared so that ToolClick sees either this clicked appointment
				// or, on an empty slot, no selection and then uses the slot range set below.
				this.ultraCalendarInfo1.SelectedAppointments.Clear();
				if (act != null)
				{
					this.ultraCalendarInfo1.SelectedAppointments.Add(act);
					// Set Special Tag - Sperrzeiteneintrag UND State = delete always doenable!
					if (act.Tag != null && !((Beo.Appointments.Appointment)act.Tag).IsSpecial)
					{
						// coutdown and open possible
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Enabled = true;
						// On an appointment the Open entry is captioned for opening; on an empty
						// slot it becomes "new" instead.
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Caption = SR.ContextMenu_AppointmentOpen;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDelete].SharedProps.Visible = true;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Visible = true;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Enabled = true;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Visible = true;
						// Paste stays visible but disabled on an appointment; it is enabled only
						// on an empty slot.
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Enabled = false;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPrintList].SharedProps.Visible = true;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpenPatient].SharedProps.Visible = true;

						// Set-cancelled is offered only while the appointment is not already
						// cancelled.
						if (((Beo.Appointments.Appointment)act.Tag).State != AppointmentStateEnum.Cancelled)
						{
							this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].SharedProps.Visible = true;
						}
						else
						{
							this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].SharedProps.Visible = false;
						}
						// Done is offered only while the appointment is not already done.
						if (((Beo.Appointments.Appointment)act.Tag).State != AppointmentStateEnum.Done)
						{
							this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible = true;
						}
						else
						{
							this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible = false;
						}

						// Moving to a waiting room needs a linked patient and a state other than
						// cancelled or done.
						if (((Beo.Appointments.Appointment)act.Tag).PatientID > 0
							&& ((Beo.Appointments.Appointment)act.Tag).State != AppointmentStateEnum.Cancelled
							&& ((Beo.Appointments.Appointment)act.Tag).State != AppointmentStateEnum.Done)
						{
							this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.Visible = true;
						}
						else
						{
							this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.Visible = false;
						}
					}
					else
					{
						// open editing not possible - special times
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Enabled = false;
						// This branch is also taken for appointments without a Tag, such as the
						// user appointments added at the end of each load; only tagged blocking
						// times get a caption, their remark or the literal text "Sperrzeit".
						if (act.Tag != null)
						{
							this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Caption =
								!String.IsNullOrEmpty(((Beo.Appointments.Appointment)act.Tag).Remark) ? ((Beo.Appointments.Appointment)act.Tag).Remark : "Sperrzeit";
						}
						// Apart from the disabled Open entry, every action is hidden for blocking
						// times and untagged items.
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDelete].SharedProps.Visible = false;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Visible = false;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Visible = false;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible = false;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].SharedProps.Visible = false;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.Visible = false;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpenPatient].SharedProps.Visible = false;
						this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPrintList].SharedProps.Visible = false;
					}
				}
				else
				{
					// timeslot not appointment - open an empty dialog
					Infragistics.Win.UltraWinSchedule.TimeSlot ts = this.ultraDayView1.GetTimeSlotFromPoint(e.X, e.Y);
					// A right click outside any time slot shows no menu.
					if (ts == null)
					{
						return;
					}
					// The slot range is rebuilt from the visible day's date plus the slot's times,
					// so the range is on the clicked day and ToolClick's fallback appointment
					// covers this slot.
					Infragistics.Win.UltraWinSchedule.VisibleDay day = this.ultraDayView1.GetVisibleDayFromPoint(e.X, e.Y);
					
					DateTime start = day.Date.Add(ts.StartTime.TimeOfDay);
					DateTime stop = day.Date.Add(ts.EndTime.TimeOfDay);

					this.ultraDayView1.SelectedTimeSlotRange.SetRange(start, stop);

					// On a locked owner column neither New nor Paste is enabled; Paste also needs
					// something in the copy buffer.
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Enabled = !owner.Locked;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Caption = SR.ContextMenu_AppointmentNew;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDelete].SharedProps.Visible = false;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Visible = true;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Enabled = false;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Visible = true;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Enabled = (this._CopyAppoinment != null) && !owner.Locked;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible = false;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].SharedProps.Visible = false;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.Visible = false;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpenPatient].SharedProps.Visible = false;
					this.ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPrintList].SharedProps.Visible = false;

				}
				// The popup tool is shown over the day view with the entries configured above.
				ultraToolbarsManager1.ShowPopup(StaticStrings.ContextMenuToolKey, ultraDayView1);
			}
		}

		#endregion

		#region Appointments

		/// <summary>
		/// Öffnet statt des Standarddialogs den eigenen Termindialog
		/// </summary>
		private void ultraCalendarInfo1_BeforeDisplayAppointmentDialog(object sender, DisplayAppointmentDialogEventArgs e)
		{
			// The built-in dialog is always cancelled; blocking times open nothing, and every
			// other appointment opens NewAppointmentDialog instead.
			e.Cancel = true;
			// Sperrzeiten nicht bearbeiten
			if (e.Appointment.Tag != null && ((Beo.Appointments.Appointment)e.Appointment.Tag).IsSpecial)
			{
				return;
			}

			NewAppointmentDialog naDialog = new NewAppointmentDialog();
			if (e.Appointment.Tag == null)
			{
				// Terminobjekt bereits erzeugen, um den OKClick zu übergeben
				Beo.Appointments.Appointment ap = new Beo.Appointments.Appointment();
				// As in the Open menu entry, a Tag-less item gets a new business appointment for
				// the selected cost center, with one resource whose id is the item's owner key.
				ap.CostCenterId = this._UMService.GetSelectedCostCenter().ID;
				Ressource r = new Ressource();
				r.RessourceID = System.Convert.ToInt64(e.Appointment.OwnerKey);
				ap.Resources.Add(r);
				e.Appointment.Tag = ap;
			}
			else
			{
				// Stored start and end replace the clipped times that multi-day appointments get
				// during loading.
				e.Appointment.StartDateTime = ((Beo.Appointments.Appointment)e.Appointment.Tag).StartDate;
				e.Appointment.EndDateTime = ((Beo.Appointments.Appointment)e.Appointment.Tag).EndDate;
			}

			naDialog.ShowDialog(e.Appointment,
				this.ultraCalendarInfo1,
				this.ultraCalendarLook1,
				_WaitingRooms,
				_AppointmentTypes,
				this._CurrentSchedule,
				AppRuntime.MainWindow);

			// After OK the day is reloaded from the service; otherwise a multi-day appointment is
			// clipped back to the shown day, as in the Open menu entry.
			if (naDialog.OkIsClicked)
			{
				RefreshAppointments();
			}
			else
			{
				Beo.Appointments.Appointment ap = e.Appointment.Tag as Beo.Appointments.Appointment;
				if (ap != null && ap.EndDate.Date > ap.StartDate.Date)
				{
					e.Appointment.StartDateTime = ultraCalendarInfo1.SelectedDateRanges[0].StartDate.Date.AddHours(ap.StartDate.Hour).AddMinutes(ap.StartDate.Minute);
					e.Appointment.EndDateTime = ultraCalendarInfo1.SelectedDateRanges[0].StartDate.Date.AddHours(ap.EndDate.Hour).AddMinutes(ap.EndDate.Minute);
				}
			}
		}

		/// <summary>
		/// Codeanalyse Kontext-Drop-Down-Menu: refresh Termine
		/// </summary>
		private void RefreshAppointments()
		{
			// Every refresh path reloads the day shown in SelectedDateRanges[0] with the current
			// owners and schedule.
			this.AppointmentsToInfraAppointments();
		}

		/// <summary>
		/// Füllt die Termine "so einfach wie möglich" in den Terminkalender
		/// </summary>
		private void AppointmentsToInfraAppointments()
		{
			// Without the service or a selected cost center nothing is loaded, and the calendar
			// keeps the appointments it already holds.
			if (_UMService != null && _UMService.GetSelectedCostCenter() != null)
			{
				// The query runs from the start of the selected range to one day past its end
				// date, so a single selected day covers that whole day.
				_CurrentAppointments = _AppService.GetAppointmentsByScheduleInTimeFrame(
					_UMService.GetSelectedCostCenter().ID, 
					_CurrentSchedule,
					this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate,
					this.ultraCalendarInfo1.SelectedDateRanges[0].EndDate.AddDays(1));

				// delete appointments we have loaded 
				this.ultraCalendarInfo1.Appointments.Clear();
				foreach (Beo.Appointments.Appointment ap in _CurrentAppointments)
				{
					// Each appointment's type is swapped for the cached type with the same id,
					// whose name and colour are used below and in printing.
					ap.AppointmentsType = _AppService.GetAppTypeByID(ap.AppointmentsType.AppointmentsTypeID, this._AppointmentTypes);
					Infragistics.Win.UltraWinSchedule.Appointment apps = null;
					// If the calendar refuses the stored start and end, the item is built with
					// zero length at the stored start instead.
					try
					{
						apps = new Infragistics.Win.UltraWinSchedule.Appointment(ap.StartDate, ap.EndDate);
					}
					catch (Exception)
					{
						apps = new Infragistics.Win.UltraWinSchedule.Appointment(ap.StartDate, ap.StartDate);
					}
					// f.e. duration=0
					if (apps != null)
					{
						//must be to set AllDay for showing the appointment
						if (apps.StartDateTime.TimeOfDay == TimeSpan.FromMinutes(0) &&
							apps.EndDateTime.TimeOfDay == TimeSpan.FromMinutes(0))
						{
							// An item starting and ending at midnight, such as 00:00 on one day to
							// 00:00 on the next, is marked all-day so that the view shows it.
							apps.AllDayEvent = true;
						}

						// Privatpatienten kursiv
						if (ap.Patient.IsPrivatePatient)
						{
							// Private patients are shown in italics; every other appointment is
							// set back to non-italic.
							apps.Appearance.FontData.Italic = DefaultableBoolean.True;
						}
						else
						{
							apps.Appearance.FontData.Italic = DefaultableBoolean.False;
						}

						// Terminart auch anzeigen - 08.08.2007 - PatientName Termin 
						// subject setzen
						if (ap.Patient.PatientID > 0)
						{
							// With a linked patient the subject comes from Tools and the bar takes
							// the patient's colour; otherwise the description is the subject.
							apps.Subject = Tools.BuildSubjectStringForExistingPatient(ap);
							apps.Appearance.Image = GetImageIndex((Beo.Appointments.Appointment)ap, true);
							apps.BarColor = ap.Patient.Color;
						}
						else
						{
							apps.Appearance.Image = GetImageIndex((Beo.Appointments.Appointment)ap, false);
							apps.Subject = ap.Description;
						}
						apps.Description = ap.Remark;
						apps.Appearance.BackColor = ap.AppointmentsType.TypeColor;
						apps.Tag = ap;
						// The owner key is the first resource's id, which matches the keys
						// OwnersToDV gives the room columns; each loaded appointment needs at
						// least one resource.
						apps.OwnerKey = ap.Resources[0].RessourceID.ToString();

						//handle multiday and all day appointments
						if (ap.EndDate.Date > ap.StartDate.Date)
						{
							// A multi-day appointment is clipped to the shown day using its start
							// and end times of day: Monday 08:00 to Wednesday 12:30, shown on
							// Tuesday, becomes Tuesday 08:00 to 12:30.
							apps.StartDateTime = ultraCalendarInfo1.SelectedDateRanges[0].StartDate.Date.AddHours(ap.StartDate.Hour).AddMinutes(ap.StartDate.Minute);
							apps.EndDateTime = ultraCalendarInfo1.SelectedDateRanges[0].StartDate.Date.AddHours(ap.EndDate.Hour).AddMinutes(ap.EndDate.Minute);
						}
						this.ultraCalendarInfo1.Appointments.Add(apps);
					}
				}
				
				// User Termine holen für die aktuelle Resource
				string owner = string.Empty;
				// The first visible owner whose key has no "{" is passed to GetUserHI; with no
				// such owner an empty key is passed.
				if (this.ultraCalendarInfo1.Owners.Count > 0)
				{
					foreach (Owner o in this.ultraCalendarInfo1.Owners)
					{
						if (o.Visible && !o.Key.Contains("{"))
						{
							owner = o.Key;
							break;
						}
					}
				}

				// User appointments for that owner are fetched from the start of the shown day to
				// 23:59:59 and added without a Tag, so tooltips show their subject and the context
				// menu treats them like blocking times.
				List<Infragistics.Win.UltraWinSchedule.Appointment> userAppointments = Dorrezo.Evlerio.Module.Appointment.Library.Tools.GetUserHI(this._AppService,
					new List<AppointmentsType>(this._AppointmentTypes),
					owner, 
					this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate,
					this.ultraCalendarInfo1.SelectedDateRanges[0].StartDate.AddHours(23).AddMinutes(59).AddSeconds(59));
				if (userAppointments != null && userAppointments.Count > 0)
				{
					this.ultraCalendarInfo1.Appointments.AddRange(userAppointments.ToArray());
				}
			}
		}

		/// <summary>
		/// Liefert den Image in der __AppointmentView zurück
		/// </summary>
		/// <param name="app"></param>
		/// <param name="hasPatient"></param>
		/// <returns></returns>
		private Image GetImageIndex(Beo.Appointments.Appointment app, bool hasPatient)
		{
			// Blocking times get their image first, whatever their state; other appointments map
			// Cancelled, Kept and Done to their images, and any other state gets the
			// new-appointment image, in blue when a patient is linked.
			AppointmentStateEnum state = app.State;
			if (app.IsSpecial)
			{
				return this.imageList1.Images[StaticStrings.ImageKeySpecialAppointment];
			}
			else
			{
				if (state == AppointmentStateEnum.Cancelled)
				{
					return this.imageList1.Images[StaticStrings.ImageKeyCancelledAppointment];
				}
				else if (state == AppointmentStateEnum.Kept)
				{
					return this.imageList1.Images[StaticStrings.ImageKeyApprovedAppointment];
				}
				else if (state == AppointmentStateEnum.Done)
				{
					return this.imageList1.Images[StaticStrings.ImageKeyDoneAppointment];
				}
				else
				{
					// Neuer Termin - ggf. Image mit Patientendaten!
					if (hasPatient)
					{
						return this.imageList1.Images[StaticStrings.ImageKeyNewAppointmentPatient];
					}
					else
					{
						return this.imageList1.Images[StaticStrings.ImageKeyNewAppointment];
					}
				}
			}
		}

		#endregion

		#region DayViewEvents

		/// <summary>
		/// Ermittelt den Termin unter der Maus
		/// </summary>
		private void ultraDayView1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			Infragistics.Win.UltraWinSchedule.Appointment act = ultraDayView1.GetAppointmentFromPoint(e.Location);
		}

		private void ultraDayView1_AfterAppointmentResized(object sender, AppointmentEventArgs e)
		{
		}

		/// <summary>
		/// In der DayView einen Termin mit der DEL-Taste löschen
		/// </summary>
		private void ultraDayView1_KeyDown(object sender, KeyEventArgs e)
		{
			// With no appointment selected the key passes through unhandled; a selected blocking
			// time swallows every key.
			if (this.ultraCalendarInfo1.SelectedAppointments.Count <= 0)
				return;
			//kein Arbeiten auf ZeitSperrenTermine!!!!
			Infragistics.Win.UltraWinSchedule.Appointment ulApp = this.ultraCalendarInfo1.SelectedAppointments[0];
			if (ulApp.Tag != null && ((Beo.Appointments.Appointment)ulApp.Tag).IsSpecial)
			{
				e.Handled = true;
				return;
			}
			//löschen Termin
			if (e.KeyCode == System.Windows.Forms.Keys.Delete &&
				ulApp.Tag != null &&
				((Beo.Appointments.Appointment)ulApp.Tag).AppointmentID > 0)
			{
				// Only stored appointments (id above 0) are deleted, after confirmation, and the
				// view reloads only when the deletion went through.
				if (_AppService.AskAndDeleteAppointment((Beo.Appointments.Appointment)ulApp.Tag, this._CurrentSchedule.WriteProtocol))
				{
					RefreshAppointments();
				}
			}
			// Once a non-blocking appointment is selected, every key is marked handled, whether or
			// not it was Delete.
			e.Handled = true;
		}

        /// <summary>
        /// wegen Datenbankoperationen, nach der Operation, muss der Appointmentkalender neu aufgebaut werden ;)
        /// dass ist leider bei dem Infra UI so. Auch die Codeanalyse wie beim Resizen ist leider nötig
        /// </summary>
        private void ultraDayView1_AppointmentsDragComplete(object sender, AppointmentsDragCompleteEventArgs e)
		{
			// The day is reloaded after every completed drag, so the items show the data stored by
			// the drop handler.
			RefreshAppointments();
		}

        /// <summary>
        /// siehe kommentar
        /// </summary>
        private void ultraDayView1_BeforeAppointmentEdited(object sender, CancelableAppointmentEventArgs e)
		{
			// wird extern geöffnet
			e.Cancel = true;
		}

		/// <summary>
		/// The day view shows an appointment's tip itself, with the text of
		/// BeforeAppointmentToolTipDisplayed; entering any other element changes nothing.
		/// </summary>
		private void ultraDayView1_MouseEnterElement(object sender, UIElementEventArgs e)
		{
		}

		/// <summary>
		/// Zeigt den Patienten dann im Tooltipp
		/// </summary>
		private void ultraDayView1_BeforeAppointmentToolTipDisplayed(object sender, BeforeAppointmentToolTipDisplayedEventArgs e)
		{
			// Tagged appointments get the text built by Tools; untagged items, such as user
			// appointments, show their subject.
			if (e.Appointment.Tag != null)
			{
				e.ToolTipText = Dorrezo.Evlerio.Module.Appointment.Library.Tools.BuildToolTipForAppointment((Beo.Appointments.Appointment)e.Appointment.Tag);
			}
			else
			{
				e.ToolTipText = e.Appointment.Subject;
			}
		}

        /// <summary>
        /// Den WR - Termin nicht ändern lassen!!! Sperrzeiten auch nicht
        /// </summary>
        private void ultraDayView1_BeforeAppointmentsMoved(object sender, CancelableAppointmentsEventArgs e)
		{
			// Only the first dragged appointment is checked; moves of cancelled appointments,
			// blocking times and untagged items are refused.
			if (e.Appointments.Length == 0)
				return;
			Beo.Appointments.Appointment ap = (Beo.Appointments.Appointment)e.Appointments[0].Tag;
			if (ap == null || ap.State == AppointmentStateEnum.Cancelled || ap.IsSpecial)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Den WR - Termin nicht ändern lassen!!! Sperrzeiten auch nicht
		/// </summary>
		private void ultraDayView1_BeforeAppointmentResized(object sender, BeforeAppointmentResizedEventArgs e)
		{
			// 2007-01-16 fixed resize if appointment is new (recreated on infra ui)
			if (e.Appointment == null)
				return;
			// Terminobjekt holen
			Beo.Appointments.Appointment ap = (Beo.Appointments.Appointment)e.Appointment.Tag;
			// Resize is refused for cancelled appointments, blocking times and those without a Tag.
			if (ap == null || ap.State == AppointmentStateEnum.Cancelled || ap.IsSpecial)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Drag and Drop with new resource with extra method for Infra.v2007.1.
		/// USE of Infra.v7.1 AppointmentsDragDrop instead of AppointmentsDropping,
		/// because NewOwner is set here.
		/// </summary>
		private void ultraDayView1_AppointmentsDragDrop(object sender, AppointmentsDragDropEventArgs e)
		{
			// The target owner is the drop's new owner, or the item's own owner when the drop does
			// not change it; drops of blocking times, cancelled appointments or onto a locked
			// owner are ignored.
			if (e.Appointments.Count <= 0)
				return;
			Infragistics.Win.UltraWinSchedule.Appointment act = e.Appointments[0];
			// Owner Object von owner key ermitteln - link zu aktueller WR ressource
			Infragistics.Win.UltraWinSchedule.Owner owner = (e.NewOwner != null) ? e.NewOwner : act.Owner;
			if ((act.Tag != null && (((Beo.Appointments.Appointment)act.Tag).IsSpecial ||
				((Beo.Appointments.Appointment)act.Tag).State == AppointmentStateEnum.Cancelled)) ||
				owner.Locked)
			{
				return;
			}
			// Terminobjekt holen
			Beo.Appointments.Appointment ap = (Beo.Appointments.Appointment)act.Tag;
			if (ap == null)
			{
				this.ultraDayView1.EndUpdate();
				return;
			}
			// Aktuell Resource und Start/Endtime setzen
			this.ultraDayView1.BeginUpdate();
			// The item's owner key and times after the drop become the stored room and times,
			// replacing any earlier resources.
			ap.Resources.Clear();
			ap.Resources.Add(new Ressource(System.Convert.ToInt64(act.OwnerKey), RessourceTypeEnum.WaitingRoom));
			ap.StartDate = act.StartDateTime;
			ap.EndDate = act.EndDateTime;

			// Termin updaten an der neuen ressource -- hoffe Konkurenz is nicht nötig, da bereits vorher gchecked wurde
			this._AppService.CreateAppointment(ap, this._CurrentSchedule.WriteProtocol);
			// The day is not reloaded here; ultraDayView1_AppointmentsDragComplete does that after
			// the drag ends.
			this.ultraDayView1.EndUpdate();
			// keine Neuladung des Appointments weil Termin bereits update
		}
		#endregion

		/// <summary>
		/// Standardeinstellungen werden gesetzt (weil mal das zweite Mal SubView aufruft).
		/// </summary>
		private void UMServiceCostCenterSelectionChanged(object sender, EventArgs e)
		{
			// bei Kostenstellenwechsel nur _CurrentSchedule und RefreshApp neu gesetzt (-> og. GetSchedule() )
			this._CurrentSchedule = new Schedule();
			// A cost center change reloads the schedule, working days, rooms and types, in that
			// order, because the working days are derived from the new schedule.
			this._CurrentSchedule = this._AppService.GetScheduleProperties(this._UMService.GetSelectedCostCenterPartyId());
			this._WorkingDays = this._AppService.GetWorkingDays(_CurrentSchedule);
			this._WaitingRooms = this._AppService.GetWaitingRooms();
			this._AppointmentTypes = this._AppService.GetAppointmentTypes();

			// The copy buffer is cleared so that no appointment copied under the previous cost
			// center can be pasted.
			this._CopyAppoinment = null;
			this.PopulateResourcesCombo();
			// FillData rebuilds owners, the context menu, draw filters and the combo, and moves
			// back to today; the following reload then shows today's appointments.
			FillData();
			// refresh der Appointments
			RefreshAppointments();
		}

		#region Print

		private void PrintCalendar(object sender, CommandEventArgs e)
		{
			// The ribbon print command always prints directly; the preview path of PrintDayView is
			// not taken from here.
			this.PrintDayView(false);
		}

		/// <summary>
		/// ein Selbstversuch: new Version des Ausdrucks!
		/// voher problem waren die WR und die Ressources sowie Gruppenressources wurden genau in der mehrzahl je
		/// horizontal und vertikal dargestellt sowie leere sub$selektions!!! List zeitfenster genau 4 WR je Seite
		/// 
		/// </summary>
		/// <param name="preview"></param>
		private void PrintDayView(Boolean preview)
		{
			// The print data is built from the appointments already loaded into the calendar,
			// dated by the active day of the calendar info shared with the month strip.
			PrintDayView printObj = new PrintDayView(this.FetchDayViewAppointments(), this.ultraMonthViewMulti1.CalendarInfo.ActiveDay.Date);
			Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult printSettings = null;
			const string templateName = "Tagesansicht[DATUM]";
			try
			{
				// Settings are requested from the central print service as a PDF, version "1.0",
				// under the template name with document id 0; a failure is shown to the user and
				// ends printing.
				printSettings = this.GetPrintSettings("PDF", "1.0", templateName, 0);
			}
			catch (Exception ex)
			{
				MessageDialog.ShowError(this, ex.Message);
				return;
			}

			// Nothing is printed unless settings came back and printing is allowed by them.
			if (printSettings != null && printSettings.IsPrintingAllowed)
			{
				Byte[] outputFile = printObj.Print();
				if (preview)
				{
					_PdfService.ShowPDFInAnyViewer(outputFile, templateName, false);
				}
				else
				{
					// write the pdf to a local file so it can be printed from there
					string filename = System.IO.Path.GetTempFileName();
					// The PDF bytes are written to a new temporary file, and the printer and page
					// settings from the print profile are passed with its path.
					System.IO.File.WriteAllBytes(filename, outputFile);
					_PdfService.Print(filename, printSettings.PrintingSettings.ProfilePrinterSettings, printSettings.PrintingSettings.ProfilePageSettings);
				}
			}
		}

		/// <summary>
		/// Fills the DataSet with a DataTable for every active WaitingRoom that has appointments.
		/// </summary>
		/// <returns></returns>
		private DataSet FetchDayViewAppointments()
		{
			// The DataSet gets one table per waiting room from the per-room layout; rooms without
			// loaded appointments are left out.
			DataSet ds = new DataSet("Appointments");
			FillAppointmentsInPagesNewVersion(ds);
			return ds;
		}

		/// <summary>
		/// Fills the appointments in pages (places the WR tables in the dataset)
		/// </summary>
		/// <param name="ds"></param>
		private void FillAppointmentsInPages(DataSet ds)
		{
			// Groups rooms into pages of four columns, or one when a room is chosen in the combo,
			// and builds one table per page. With six active rooms and all selected, the tables
			// hold rooms 1 to 4 and then 5 and 6, the last page written when j reaches the array
			// length.
			int wRoomsPerPage = 4;
			int i = 1;
			int j = 1;
			List<WaitingRoom> wRooms = new List<WaitingRoom>();
			// get wRoom from combobox in dayview
			int ressourceId = Convert.ToInt32(((ValueListItem)this._cbResources.SelectedItem).DataValue);
			if (ressourceId > 0)
			{
				wRoomsPerPage = 1;
			}
			foreach (WaitingRoom wRoom in this._WaitingRooms)
			{
				if (wRoom.IsActive)
				{
					if (ressourceId == 0 || wRoom.WaitingRoomID.Equals(ressourceId))
					{
						wRooms.Add(wRoom);
						if (wRooms.Count == wRoomsPerPage || this._WaitingRooms.Length == j)
						{
							ds.Tables.Add(this.FillPageTable(wRooms));
							i++;
							//renew the list
							wRooms = new List<WaitingRoom>();
						}
						j++;
					}
					continue;
				}
				if (ressourceId != 0)
				{
					if (!wRoom.WaitingRoomID.Equals(ressourceId))
					{
						continue;
					}
				}
				if (wRooms.Count == wRoomsPerPage || this._WaitingRooms.Length == j)
				{
					ds.Tables.Add(this.FillPageTable(wRooms));
					i++;
					//renew the list
					wRooms = new List<WaitingRoom>();
				}
				j++;
			}
		}

        /// <summary>
        /// Erzeugten das Dataset für jeden aktiven WR:
        /// </summary>
        private void FillAppointmentsInPagesNewVersion(DataSet ds)
        {
            // When a room is chosen in the combo, only that room is printed if it is active;
            // otherwise all active rooms are printed, in array order.
            List<WaitingRoom> openRooms = new List<WaitingRoom>();
            int ressourceId = Convert.ToInt32(((ValueListItem)this._cbResources.SelectedItem).DataValue);

            List<WaitingRoom> wRooms = new List<WaitingRoom>(this._WaitingRooms);
            // get wRoom from combobox in dayview
            if (ressourceId > 0)
            {
                // Es soll nur ein WR angezeigt werden
                WaitingRoom activeWRoom = wRooms.Find(wRoom => (wRoom.IsActive && wRoom.WaitingRoomID == ressourceId));
                // List.Find returns null when the chosen room is not active, and then nothing is
                // printed.
                if(activeWRoom!=null) openRooms.Add(activeWRoom);
            }
            else
            {
                List<WaitingRoom> foundWRooms = wRooms.FindAll(wRooms_F => wRooms_F.IsActive);
                if (foundWRooms != null) openRooms.AddRange(foundWRooms);
            }

            foreach (WaitingRoom wRoom in openRooms)
            {
                // A null table means the room has no loaded appointments, and it is skipped.
                DataTable p = this.FillWaitingRoomTable(wRoom);
                if (p != null) ds.Tables.Add(p);
            }
        }

        /// <summary>
        /// Creates and fills a new DataTable for the WaitingRooms in the specified array
        /// </summary>
        /// <param name="waitingRooms"></param>
        /// <returns></returns>
        private DataTable FillPageTable(List<WaitingRoom> waitingRooms)
		{
			// Builds a time grid from the day start to the day end, widened by any working hour
			// segment of the active weekday that starts earlier or ends later; a segment starting
			// at 07:30 moves an 08:00 day start to 07:30.
			DateTime startTime = _CurrentSchedule.DayStartsAt;
			DateTime endTime = _CurrentSchedule.DayEndsAt;
			int increment = _CurrentSchedule.TimeSlice;
			DateTime calcVoranTime = startTime;
			// Written into rows covered by an appointment that began in an earlier row.
			string placeHolder = "\"";	// None

			Dictionary<Int64, WaitingRoom> lookUp = new Dictionary<long, WaitingRoom>();
			foreach (WaitingRoom wRoom in waitingRooms)
			{
				if (wRoom.IsActive)
				{
					// Only active rooms are looked up below; room ids must be unique in the list,
					// because Dictionary.Add throws on a repeated key.
					lookUp.Add(wRoom.WaitingRoomID, wRoom);
				}
			}

			//befüllen der Arbeitszeit
			foreach (WorkingHoursSegment wh in this._CurrentSchedule.WorkingHours)
			{
				if (string.Equals(this.ultraCalendarInfo1.ActiveDay.DayOfWeek.DayOfTheWeek.ToString(), wh.WeekDay.ToString()))
				{
					if (wh.StartsAt.TimeOfDay < startTime.TimeOfDay)
					{
						startTime = wh.StartsAt;
						calcVoranTime = startTime;
					}
					if (wh.EndsAt.TimeOfDay > endTime.TimeOfDay) endTime = wh.EndsAt;
				}
			}

            // The table has a Time column and one column per passed room, named by room id, which
            // is how the owner keys below address their cells.
            DataTable table = this.GetPageTable(waitingRooms);
            // jetzt die ganzen Rows mit den passenden Terminen abklappern

            while (calcVoranTime.TimeOfDay < endTime.TimeOfDay)
			{
				DataRow workRow = table.NewRow();
				workRow["Time"] = calcVoranTime.ToString("HH:mm");
				bool appOccupied = false;
				foreach (Infragistics.Win.UltraWinSchedule.Appointment ap in this.ultraCalendarInfo1.Appointments)
				{
					if (lookUp.ContainsKey(Convert.ToInt64(ap.OwnerKey)))
					{
						if (ap.StartDateTime.TimeOfDay >= calcVoranTime.TimeOfDay &&
							ap.StartDateTime.TimeOfDay < calcVoranTime.AddMinutes(increment).TimeOfDay)
						{
							string apText = workRow[ap.OwnerKey].ToString();
							if (String.IsNullOrEmpty(apText)) workRow[ap.OwnerKey] = ap.Subject;
							else workRow[ap.OwnerKey] = String.Join("|", new String[] { apText, ap.Subject });
							appOccupied = true;
						}
						else if (ap.StartDateTime.TimeOfDay < calcVoranTime.TimeOfDay &&
							ap.EndDateTime.TimeOfDay != calcVoranTime.TimeOfDay &&
							ap.EndDateTime.TimeOfDay > calcVoranTime.TimeOfDay)
						{
							string apText = workRow[ap.OwnerKey].ToString();
							if (String.IsNullOrEmpty(apText)) workRow[ap.OwnerKey] = placeHolder;
							else workRow[ap.OwnerKey] = String.Join("|", new String[] { apText, placeHolder });
							appOccupied = true;
						}
					}
				}
				// Rows in which no room has anything are left out of the table.
				if (appOccupied)
				{
					table.Rows.Add(workRow);
				}
				calcVoranTime = calcVoranTime.AddMinutes(increment);
			}
			return table;
		}

        /// <summary>
        /// erzeugt eine Datatable mit den Daten eines Wartezimmers. Es wird keine Tabellenkopf erzeugt.
        /// </summary>
        /// <param name="waitingRoom"></param>
        /// <returns></returns>
        private DataTable FillWaitingRoomTable(WaitingRoom waitingRoom)
        {
            // Collects the loaded items whose owner key equals the room id; a room with none gets
            // no table, and the caller skips the null.
            List<Infragistics.Win.UltraWinSchedule.Appointment> wRoomApps = new List<Infragistics.Win.UltraWinSchedule.Appointment>();
            foreach (Infragistics.Win.UltraWinSchedule.Appointment apDraw in ultraCalendarInfo1.Appointments)
            {
                if (Convert.ToInt64(apDraw.OwnerKey) == waitingRoom.WaitingRoomID)
                {
                    wRoomApps.Add(apDraw);
                }
            }
            if (wRoomApps.Count > 0)
            {
                DataTable table = GetWaitingRoomTable(waitingRoom);

                // Sort
                wRoomApps.Sort(new Comparison<Infragistics.Win.UltraWinSchedule.Appointment>((x, y) => x.StartDateTime.CompareTo(y.StartDateTime)));

                // jetzt die ganzen Rows mit den passenden Terminen abklappern
                foreach (Infragistics.Win.UltraWinSchedule.Appointment ap in wRoomApps)
                {
                    DataRow workRow = table.NewRow();
                    // The time column shows start and end, for example "09:00-09:45".
                    workRow["Time"] = ap.StartDateTime.ToString("HH:mm") + "-" + ap.EndDateTime.ToString("HH:mm");
                    Beo.Appointments.Appointment appoint = (Beo.Appointments.Appointment)ap.Tag;
                    if (appoint == null)
                    {
                        // Untagged items, such as user appointments, print only their subject and
                        // description.
                        workRow["Patient"] = ap.Subject;
                        workRow["Remark"] = ap.Description;
                        table.Rows.Add(workRow);
                        continue;
                    }
                    StringBuilder phoneBuilder = new StringBuilder();
                    if (appoint.Patient != null && appoint.Patient.PatientID > 0)
                    {
                        // For linked patients the phone column joins private, mobile and work
                        // numbers with ", ", each with its label.
                        workRow["Patient"] = appoint.Patient.NamePatientNumber(true);
                        if (!String.IsNullOrEmpty(appoint.Patient.PhonePrivate))
                        {
                            phoneBuilder.Append("(priv.) ");
                            phoneBuilder.Append(appoint.Patient.PhonePrivate);
                        }
                        if (!String.IsNullOrEmpty(appoint.Patient.PhoneMobile))
                        {
                            if (phoneBuilder.Length > 0) phoneBuilder.Append(", ");
                            phoneBuilder.Append("(mob.) ");
                            phoneBuilder.Append(appoint.Patient.PhoneMobile);
                        }
                        if (!String.IsNullOrEmpty(appoint.Patient.PhoneWork))
                        {
                            if (phoneBuilder.Length > 0) phoneBuilder.Append(", ");
                            phoneBuilder.Append("(geschäftl.) ");
                            phoneBuilder.Append(appoint.Patient.PhoneWork);
                        }
                    }
                    else
                    {
                        String freeText = appoint.Description;
                        workRow["Patient"] = freeText;
                        // Without a patient the description is split at commas and semicolons, and
                        // each part matching the phone pattern is added with the matched text
                        // removed, so "Patient A, Tel: 555" adds " 555".
                        var temp = freeText.Split(new Char[] { ',', ';' });
                        if (temp != null && temp.Length > 0)
                        {
                            Regex regex = new Regex(@"[T|t]el[\.|:]");
                            foreach (var medium in temp)
                            {
                                // andere Droppinganzeigen ignorieren
                                if (regex.IsMatch(medium))
                                {
                                    phoneBuilder.Append(regex.Replace(medium, String.Empty));
                                }
                            }
                        }
                    }
                    // Needs the appointment type object, which each load sets from the cached
                    // types.
                    workRow["AppointmentType"] = appoint.AppointmentsType.Name;
                    workRow["Remark"] = appoint.Remark;
                    workRow["Phone"] = phoneBuilder.ToString();
                    table.Rows.Add(workRow);
                }
                return table;
            }
            return null;
        }

        /// <summary>
        /// Fügt dem Dataset die Kopfzeilen mit den Wartezimmernamen hinzu.
        /// </summary>
        /// <param name="waitingRooms"></param>
        /// <returns></returns>
        private DataTable GetPageTable(List<WaitingRoom> waitingRooms)
		{
			// The time column is captioned "Uhr", and each room column shows the room name while
			// being keyed by the room id.
			DataTable table = new DataTable();
			DataColumn col2 = new DataColumn("Time");
			col2.Caption = "Uhr";
			table.Columns.Add(col2);
			foreach (WaitingRoom wRoom in waitingRooms)
			{
				DataColumn show = new DataColumn(wRoom.WaitingRoomID.ToString());
				show.Caption = wRoom.WaitingRoomName;
				table.Columns.Add(show);
			}
			return table;
		}

		/// <summary>
		/// DataTable for every WaitingRoom
		/// </summary>
		/// <param name="waitingRoom"></param>
		/// <returns></returns>
		private DataTable GetWaitingRoomTable(WaitingRoom waitingRoom)
		{
			// The table is named after the room; a DataSet cannot hold two tables with the same
			// name, so rooms printed together need different names.
			DataTable table = new DataTable(waitingRoom.WaitingRoomName);

			DataColumn col1 = new DataColumn("Time");
			col1.Caption = "Uhrzeit";
			table.Columns.Add(col1);
			DataColumn col2 = new DataColumn("Patient");
			col2.Caption = "Patient";
			table.Columns.Add(col2);
			DataColumn col3 = new DataColumn("AppointmentType");
			col3.Caption = "Terminart";
			table.Columns.Add(col3);
			DataColumn col4 = new DataColumn("Remark");
			col4.Caption = "Notiz";
			table.Columns.Add(col4);
			DataColumn col5 = new DataColumn("Phone");
			col5.Caption = "Telephon";
			table.Columns.Add(col5);

			return table;

		}

		/// <summary>
		/// Retrieves the settings for printing with the central print service
		/// </summary>
		/// <param name="documentType"></param>
		/// <param name="documentVersion"></param>
		/// <param name="documentName"></param>
		/// <param name="documentId"></param>
		/// <returns></returns>
		internal Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult GetPrintSettings(
			string documentType, string documentVersion, string documentName, long documentId)
		{
			// Wraps the document type, version, name and id in a central print item and returns
			// the profile settings that the print service creates for it.
			IPrintService printService = ServiceManager.GetService<IPrintService>();

			Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem printItem =
				new Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem(Guid.Empty.ToString(), documentId, documentName);
			printItem.DocumentType = documentType;
			printItem.DocumentVersion = documentVersion;

			return printService.CreatePrintSettings(printItem);
		}
		#endregion

		#region DisposePool

		/// <summary>
		/// free UserManagementService Event CostcenterChanged
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The cost center handler is removed whether or not disposing is true, so a disposed
			// view no longer reacts to cost center changes.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			IUserManagementService usMService = ServiceManager.GetService<IUserManagementService>();
			if (usMService != null)
			{
				usMService.CostCenterSelectionChanged -= new EventHandler(UMServiceCostCenterSelectionChanged);
			}

			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Zusatzfilter Items werden neu geladen
		/// </summary>
		private void _cbResources_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changes made while the combo is being filled are ignored; a user selection of 0
			// shows every room, any other value only that room.
			if (!_SetByPrg)
			{
				int resID = Convert.ToInt32(((ValueListItem)this._cbResources.SelectedItem).DataValue);
				// CurrentResources is cleared first because OwnersToDV only adds to it, so the
				// schedule afterwards lists just the rooms now shown.
				this._CurrentSchedule.CurrentResources.Clear();
				this.OwnersToDV(resID);
				this.SetWorkingHours();
				this.RefreshAppointments();
			}
		}

		/// <summary>sets the time of an appointment according to the schedule and version (?)
		///  was used for Infra v2006_1 but clicked to protocol role/right in case of
		///  non-sandard bug fixing -- ?? .Added(...)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ultraDayView1_AppointmentResizing(object sender, AppointmentResizingEventArgs e)
		{
			// nur am Ende der Größenänderung
			if (e.Phase == AppointmentResizePhase.Ending)
			{
				// Only the end of a resize is handled; untagged items are left as resized and are
				// not stored.
				this.ultraDayView1.BeginUpdate();
				// Appoinment aktualisieren
				Infragistics.Win.UltraWinSchedule.Appointment act = e.Appointment;
				// Terminobjekt holen
				Beo.Appointments.Appointment ap = (Beo.Appointments.Appointment)act.Tag;
				if (ap == null)
				{
					this.ultraDayView1.EndUpdate();
					return;
				}
				// Timeslice beachten
				if (act.EndDateTime.TimeOfDay - act.StartDateTime.TimeOfDay < TimeSpan.FromMinutes(_CurrentSchedule.TimeSlice))
				{
					// An appointment shorter than one time slice is stretched to one slice: with a
					// 15 minute slice, 09:00 to 09:10 becomes 09:00 to 09:15.
					act.EndDateTime = act.StartDateTime.AddMinutes(_CurrentSchedule.TimeSlice);
				}
				// Aktuell Resource und Start/Endtime setzen
				ap.Resources.Clear();
				// The resized times and the item's owner are stored; the day is not reloaded here.
				ap.Resources.Add(new Ressource(System.Convert.ToInt64(act.OwnerKey), RessourceTypeEnum.WaitingRoom));
				ap.StartDate = act.StartDateTime;
				ap.EndDate = act.EndDateTime;

				// Termin updaten 
				this._AppService.CreateAppointment(ap, this._CurrentSchedule.WriteProtocol);
				this.ultraDayView1.EndUpdate();
			}
		}

		#region Designer

		/// <summary>
		/// Creates the controls, applies their localized resources and wires the control event
		/// handlers of this class, such as ToolClick to the context menu and SelectedIndexChanged
		/// to the resource filter.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupContextMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupContextMenu");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayView));
			this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
			this.ultraDayView1 = new Infragistics.Win.UltraWinSchedule.UltraDayView();
			this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
			this._pSchedule = new System.Windows.Forms.Panel();
			this._pNavigation = new System.Windows.Forms.Panel();
			this._gbNavigation = new System.Windows.Forms.GroupBox();
			this.btWeekAdd = new System.Windows.Forms.Button();
			this.btDayAdd = new System.Windows.Forms.Button();
			this.btWeekMinus = new System.Windows.Forms.Button();
			this.btDayMinus = new System.Windows.Forms.Button();
			this._btnToday = new System.Windows.Forms.Button();
			this.ultraMonthViewMulti1 = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.SubView_Fill_Panel = new System.Windows.Forms.Panel();
			this._pResources = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this._cbResources = new System.Windows.Forms.ComboBox();
			this._SubView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._SubView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._SubView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._SubView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).BeginInit();
			this._pSchedule.SuspendLayout();
			this._pNavigation.SuspendLayout();
			this._gbNavigation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).BeginInit();
			this.SubView_Fill_Panel.SuspendLayout();
			this._pResources.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraCalendarInfo1
			// 
			this.ultraCalendarInfo1.AlternateSelectTypeDay = Infragistics.Win.UltraWinSchedule.SelectType.Single;
			this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
			this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
			this.ultraCalendarInfo1.MaxAlternateSelectedDays = 1;
			this.ultraCalendarInfo1.BeforeDisplayAppointmentDialog += new Infragistics.Win.UltraWinSchedule.DisplayAppointmentDialogEventHandler(this.ultraCalendarInfo1_BeforeDisplayAppointmentDialog);
			// 
			// ultraDayView1
			// 
			this.ultraDayView1.CalendarInfo = this.ultraCalendarInfo1;
			this.ultraDayView1.CalendarLook = this.ultraCalendarLook1;
			resources.ApplyResources(this.ultraDayView1, "ultraDayView1");
			this.ultraDayView1.GroupingStyle = Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle.OwnerWithinDate;
			this.ultraDayView1.Name = "ultraDayView1";
			this.ultraDayView1.PreferredInViewColumnCount = 4;
			this.ultraDayView1.ShowClickToAddIndicator = Infragistics.Win.DefaultableBoolean.False;
			this.ultraDayView1.TimeSlotDescriptorLabelStyle = Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorLabelStyle.OnEveryTimeSlot;
			this.ultraDayView1.UseAlternateSelectedDateRanges = true;
			this.ultraDayView1.BeforeAppointmentEdited += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditedEventHandler(this.ultraDayView1_BeforeAppointmentEdited);
			this.ultraDayView1.BeforeAppointmentsMoved += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentsMovedEventHandler(this.ultraDayView1_BeforeAppointmentsMoved);
			this.ultraDayView1.BeforeAppointmentResized += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentResizedEventHandler(this.ultraDayView1_BeforeAppointmentResized);
			this.ultraDayView1.BeforeAppointmentToolTipDisplayed += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentToolTipDisplayedEventHandler(this.ultraDayView1_BeforeAppointmentToolTipDisplayed);
			this.ultraDayView1.AppointmentsDragComplete += new Infragistics.Win.UltraWinSchedule.AppointmentsDragCompleteEventHandler(this.ultraDayView1_AppointmentsDragComplete);
			this.ultraDayView1.AppointmentResizing += new Infragistics.Win.UltraWinSchedule.AppointmentResizingHandler(this.ultraDayView1_AppointmentResizing);
			this.ultraDayView1.AppointmentsDragDrop += new Infragistics.Win.UltraWinSchedule.AppointmentsDragDropHandler(this.ultraDayView1_AppointmentsDragDrop);
			this.ultraDayView1.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraDayView1_MouseEnterElement);
			this.ultraDayView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraDayView1_KeyDown);
			this.ultraDayView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ultraDayView1_MouseClick);
			this.ultraDayView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ultraDayView1_MouseDoubleClick);
			// 
			// ultraCalendarLook1
			// 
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
			// _pNavigation
			// 
			this._pNavigation.Controls.Add(this._gbNavigation);
			resources.ApplyResources(this._pNavigation, "_pNavigation");
			this._pNavigation.Name = "_pNavigation";
			// 
			// _gbNavigation
			// 
			this._gbNavigation.Controls.Add(this.btWeekAdd);
			this._gbNavigation.Controls.Add(this.btDayAdd);
			this._gbNavigation.Controls.Add(this.btWeekMinus);
			this._gbNavigation.Controls.Add(this.btDayMinus);
			this._gbNavigation.Controls.Add(this._btnToday);
			this._gbNavigation.Controls.Add(this.ultraMonthViewMulti1);
			resources.ApplyResources(this._gbNavigation, "_gbNavigation");
			this._gbNavigation.Name = "_gbNavigation";
			this._gbNavigation.TabStop = false;
			// 
			// btWeekAdd
			// 
			resources.ApplyResources(this.btWeekAdd, "btWeekAdd");
			this.btWeekAdd.Name = "btWeekAdd";
			this.btWeekAdd.UseVisualStyleBackColor = true;
			this.btWeekAdd.Click += new System.EventHandler(this.btWeekAdd_Click);
			// 
			// btDayAdd
			// 
			resources.ApplyResources(this.btDayAdd, "btDayAdd");
			this.btDayAdd.Name = "btDayAdd";
			this.btDayAdd.UseVisualStyleBackColor = true;
			this.btDayAdd.Click += new System.EventHandler(this.btDayAdd_Click);
			// 
			// btWeekMinus
			// 
			resources.ApplyResources(this.btWeekMinus, "btWeekMinus");
			this.btWeekMinus.Name = "btWeekMinus";
			this.btWeekMinus.UseVisualStyleBackColor = true;
			this.btWeekMinus.Click += new System.EventHandler(this.btWeekMinus_Click);
			// 
			// btDayMinus
			// 
			resources.ApplyResources(this.btDayMinus, "btDayMinus");
			this.btDayMinus.Name = "btDayMinus";
			this.btDayMinus.UseVisualStyleBackColor = true;
			this.btDayMinus.Click += new System.EventHandler(this.btDayMinus_Click);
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
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageList1, "imageList1");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// SubView_Fill_Panel
			// 
			this.SubView_Fill_Panel.Controls.Add(this._pResources);
			this.SubView_Fill_Panel.Controls.Add(this._pNavigation);
			this.SubView_Fill_Panel.Controls.Add(this._pSchedule);
			this.SubView_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.SubView_Fill_Panel, "SubView_Fill_Panel");
			this.SubView_Fill_Panel.Name = "SubView_Fill_Panel";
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
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
			resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
			ultraToolbar1.Visible = false;
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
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
			// DayView
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.SubView_Fill_Panel);
			this.Controls.Add(this._SubView_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._SubView_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._SubView_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._SubView_Toolbars_Dock_Area_Bottom);
			this.Name = "DayView";
			this.Resize += new System.EventHandler(this.AppointmentView_Resize);
			((System.ComponentModel.ISupportInitialize)(this.ultraDayView1)).EndInit();
			this._pSchedule.ResumeLayout(false);
			this._pNavigation.ResumeLayout(false);
			this._gbNavigation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).EndInit();
			this.SubView_Fill_Panel.ResumeLayout(false);
			this._pResources.ResumeLayout(false);
			this._pResources.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
