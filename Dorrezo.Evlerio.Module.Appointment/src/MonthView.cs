/*
 * Shows the appointments of the selected cost center in a month grid with a three-month navigator
 * beside it. Each business appointment becomes a calendar appointment, and the business object is
 * kept in that appointment's Tag. The constructors load the schedule, working days, waiting rooms
 * and appointment types, then InitView builds the controls and subscribes to cost-center changes.
 * Choosing a waiting room in the combo makes it the schedule's only current resource. When a cost
 * center is selected, each refresh clears the grid and reloads the visible weeks plus user-history
 * entries. A right click sets up the shared context menu, and ToolClick then acts on the selected
 * appointment, the stored paste day or today, saving through CreateAppointment and refreshing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Appointment.Library;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using SR=Dorrezo.Evlerio.Module.Appointment.Library.SR;
using Tools = Dorrezo.Evlerio.Module.Appointment.Library.Tools;
using MonthViewSingle = Infragistics.Win.UltraWinSchedule.MonthViewSingle;

namespace Dorrezo.Evlerio.Module.Appointment
{
    using Appointment = Infragistics.Win.UltraWinSchedule.Appointment;
    using Day = Infragistics.Win.UltraWinSchedule.Day;

    /// <summary>Monatsansicht Termine.</summary>
    [ToolboxItem(false)]
    public class MonthView : SubView
    {
        #region Private Instance Members

        /// <summary>Dorrezo-Termin-ControlManager.</summary>
        private readonly ControlManager _CtrManager = new ControlManager();

        /// <summary>Dorrezo-Termin-DbManager.</summary>
        private readonly AppointmentService _AppService = new AppointmentService();

        /// <summary>Dorrezo-PdfService-Komponente.</summary>
        private IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();

        /// <summary>Dorrezo-UserManagement-Komponente.</summary>
        private IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();

        /// <summary>Dorrezo-UIIntegration-Komponente.</summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>Liste der vorhandenen Wartezimmer.</summary>
        private WaitingRoom[] _WaitingRooms;

        /// <summary>Liste mit den möglichen Termintypen.</summary>
        private AppointmentsType[] _AppointmentTypes;

        /// <summary>Der aktuell geöffnete Terminkalender.</summary>
        private Schedule _CurrentSchedule;

        /// <summary>Alle aktuell vorhandenen Termine des Datums.</summary>
        private Beo.Appointments.Appointment[] _CurrentAppointments;

        /// <summary>Termin zum Kopieren.</summary>
        private Beo.Appointments.Appointment _CopyAppoinment;

        /// <summary>Datum für das Einfügen eines kopierten Termins.</summary>
        private DateTime _PasteDate;

        /// <summary>Liste der Arbeitstage.</summary>
        private List<System.DayOfWeek> _WorkingDays;

        /// <summary>Tooltip-Control.</summary>
        private Infragistics.Win.ToolTip toolTip1;

        /// <summary>Markierter Termin.</summary>
        private Appointment _SelectedInfraAppointment;

        /// <summary>Letzte Mausposition.</summary>
        private Point _LastMousePosition;

        #endregion

        #region Constructor

        ///<summary>Standardkonstruktor, der die für die Anzeige benötigten Daten selbst ermittelt.</summary>
        public MonthView()
        {
            // The schedule properties are read for the cost center currently selected in user
            // management. The working days are then derived from that schedule, so these two steps
            // must stay in this order.
            _CurrentSchedule = new Schedule();
            _CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
            _WorkingDays = _AppService.GetWorkingDays(_CurrentSchedule);
            _WaitingRooms = _AppService.GetWaitingRooms();
            _AppointmentTypes = _AppService.GetAppointmentTypes();
            // With no copied appointment, the Paste entry of the context menu stays disabled until
            // Copy has been used.
            _CopyAppoinment = null;

            // InitView must come after the lookups, because FillData fills the waiting-room combo
            // and builds the navigator's draw filter from these fields.
            InitView();

        }

        ///<summary>Konstruktor mit allen für die Anzeige benötigten Parametern.</summary>
        public MonthView(WaitingRoom[] waitingRooms, AppointmentsType[] appTypes, List<System.DayOfWeek> workingDays)
        {
            // Unlike the default constructor, only the schedule is fetched here. The working days
            // are taken as given and are not recomputed from the schedule.
            _CurrentSchedule = new Schedule();
            _CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
            _WaitingRooms = waitingRooms;
            _WorkingDays = workingDays;
            _AppointmentTypes = appTypes;
            _CopyAppoinment = null;
            // The same ordering rule as in the default constructor applies: all three lists must
            // be assigned before InitView runs FillData.
            InitView();
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Zeichnet die Steuerelemente neu.<para/>
        /// </summary>
        private void InitView()
        {
            // InitializeComponent has to run first, because every following line uses the calendar
            // info and image list it creates.
            InitializeComponent();

            // Clearing and then adding today leaves today as the only date in both the normal and
            // the alternate selection.
            ultraCalendarInfo1.SelectedDateRanges.Clear();
            ultraCalendarInfo1.AlternateSelectedDateRanges.Clear();
            ultraCalendarInfo1.SelectedDateRanges.Add(DateTime.Today);
            ultraCalendarInfo1.AlternateSelectedDateRanges.Add(DateTime.Today);

            // The keys registered here are the ones GetImageIndex looks up, so any new status
            // image needs a matching entry in both places.
            imageList1.Images.Add(StaticStrings.ImageKeyNewAppointment, IR.v1_geplant);
            imageList1.Images.Add(StaticStrings.ImageKeyNewAppointmentPatient, IR.v1_geplant_blau);
            imageList1.Images.Add(StaticStrings.ImageKeyApprovedAppointment, IR.v1_in_Wartezimmer);
            imageList1.Images.Add(StaticStrings.ImageKeyCancelledAppointment, IR.v1_abgesagt);
            imageList1.Images.Add(StaticStrings.ImageKeyDoneAppointment, IR.v1_wahrgenommen);
            imageList1.Images.Add(StaticStrings.ImageKeySpecialAppointment, IR.v1_sperrzeit);
            
            FillData();

            var um = ServiceManager.GetService<IUserManagementService>();
            if (um != null)
            {
                // Removing the handler before adding it keeps at most one subscription from this
                // instance. Dispose removes it again.
                um.CostCenterSelectionChanged -= UMServiceCostCenterSelectionChanged;
                um.CostCenterSelectionChanged += UMServiceCostCenterSelectionChanged;
            }
       
        }
        /// <summary>Datenquelle Laden</summary>
        private void FillData()
        {
            // FillData is called from InitView and after a cost-center change. It refills the
            // combo from _WaitingRooms and rebuilds the context-menu tools on the toolbars
            // manager.
            PopulateResourcesCombo();
            _CtrManager.BuildUltraContextMenu(ultraToolbarsManager1);

            // A new draw filter is created on every call, so a working-day list reloaded after a
            // cost-center switch is shown in the navigator.
            ultraMonthViewMulti1.DrawFilter = new MonthViewMultiDrawFilter(_WorkingDays);

        }

        /// <summary>
        /// Wartezimmerliste neu ermitteln.<para/>
        /// </summary>
        private void GetWaitingRooms()
        {
            // Only the cached array is replaced here; the combo shows the new list only after
            // FillData runs.
            _WaitingRooms = _AppService.GetWaitingRooms();
        }

        /// <summary>
        /// Termintypenliste neu ermitteln.<para/>
        /// </summary>
        private void GetAppointmentTypes()
        {
            // Only the cached array is replaced. Appointments already shown keep the type objects
            // they were given at their last refresh.
            _AppointmentTypes = _AppService.GetAppointmentTypes();
        }

        /// <summary>
        /// Terminkalender neu ermitteln.<para/>
        /// </summary>
        private void GetSchedule()
        {
            // This replaces the whole schedule object. Resources that the combo handler added to
            // the old object's CurrentResources are not copied to the new one.
            _CurrentSchedule = new Schedule();
            _CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
        }

        /// <summary>
        /// Markiert den aktiven Tag als Arbeitstag, wenn er in der Liste der Arbeitstage enthalten ist.<para/>
        /// </summary>
        private void SetWorkingHours()
        {
            // The flag is set on the weekday object of the active day, not on the single date. For
            // example, if the active day is a Saturday that is missing from _WorkingDays, Saturday
            // as a weekday is marked as not a work day.
            Infragistics.Win.UltraWinSchedule.DayOfWeek dow = ultraCalendarInfo1.ActiveDay.DayOfWeek;
            DateTime day = ultraCalendarInfo1.ActiveDay.Date;

            // The list holds System.DayOfWeek values, so the test uses the date's own weekday
            // rather than the library's weekday object it then writes to.
            if (_WorkingDays.Contains(day.DayOfWeek))
            {
                dow.IsWorkDay = true;
            }
            else
            {
                dow.IsWorkDay = false;
            }
        }

        /// <summary>
        /// OnActivateView override.<para/>
        /// Lädt die Termine neu und zeigt sie an.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnActivateView(EventArgs e)
        {
            // Reloading before calling the base means the grid shows current data each time this
            // view becomes active.
            RefreshAppointments();
            base.OnActivateView(e);
        }

        /// <summary>
        /// OnShowUI override.<para/>
        /// Zeigt das notwendige UI für diese View.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnShowUI(EventArgs e)
        {
            // The handler of the shared refresh command is reassigned every time the UI is shown,
            // so while this view is visible the command refreshes this view.
            var refreshCmd = _UIService["Appointment.RefreshDocument"];
            refreshCmd.CommandHandler = new CommandEventHandler(OnViewRefresh);
            refreshCmd.Enabled = true;
            // The same refresh command is also linked to a ribbon menu entry looked up by these
            // two keys.
            _UIService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit", true).LinkedCommand = refreshCmd;
            // The ribbon cancel button is bound to OnClose and enabled. OnHideUI disables it again
            // through its command key.
            _UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", OnClose).Enabled = true;
            // The save button may have no linked command, so it is disabled only when one exists;
            // this view offers nothing to save.
            var cmd = _UIService.GetButton("ribbon.save").LinkedCommand;
            if (cmd != null)
            {
                cmd.Enabled = false;
            }
            // The central print commands are disabled, and preview and settings are also hidden.
            // OnHideUI repeats the same settings.
            _UIService["CPV.Print"].Enabled = false;
            _UIService["CPV.Preview"].Enabled = false;
            _UIService["CPV.Settings"].Enabled = false;
            _UIService["CPV.Preview"].Visible = false;
            _UIService["CPV.Settings"].Visible = false;
            _UIService.GetGroup("ribbon.appointments", "ribbon.administration").Visible = false;
            // The text is set on the library's shared resource customizer, so it applies to every
            // schedule control that shows the more-appointments indicator, not only this one.
            Infragistics.Win.UltraWinSchedule.Resources.Customizer.SetCustomizedString("MoreActivityIndicator_ToolTip_Text", SR.MoreAppointmentsTooltip_MonthView);
            base.OnShowUI(e);
            
        }

        /// <summary>
        /// Bound to the ribbon cancel command in OnShowUI. It closes whatever child window the
        /// layout manager reports as active, and the catch passes any exception on to the caller.
        /// </summary>
        private void OnClose(object sender, CommandEventArgs e)
        {
            try
            {
                AppRuntime.LayoutManager.ActiveChildWindow.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This is the handler that OnShowUI assigns to the shared refresh command.
        /// </summary>
        private void OnViewRefresh(object sender, CommandEventArgs e)
        {
            RefreshAppointments();
        }

        /// <summary>
        /// OnHideUI override.<para/>
        /// Deaktiviert die Befehle dieser Ansicht.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnHideUI(EventArgs e)
        {           
            // The commands enabled in OnShowUI are disabled again, so they do not act on this view
            // once another view is shown.
            _UIService["Appointment.RefreshDocument"].Enabled = false;
            _UIService["Patient.RootData.Cancel"].Enabled = false;
            _UIService["CPV.Print"].Enabled = false;
            _UIService["CPV.Preview"].Enabled = false;
            _UIService["CPV.Settings"].Enabled = false;
            _UIService["CPV.Preview"].Visible = false;
            _UIService["CPV.Settings"].Visible = false;
            // The central print ribbon entry is disabled here as well, although OnShowUI does not
            // change it.
            _UIService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);
        }

        /// <summary>
        /// The method has the EventHandler shape, so it can be attached to a timer tick; it only
        /// reloads the appointments.
        /// </summary>
        private void OnAutoRefreshTimerEventProcessor(Object myObject, 
            EventArgs myEventArgs)
        {
            RefreshAppointments();
        }

        #endregion
            /// <summary>
            /// Füllt die Wartezimmer Combo.<para/>
            /// </summary>
        private void PopulateResourcesCombo()
        {
            // This must run after _WaitingRooms is set, which both constructors and the
            // cost-center handler do before FillData calls it.
            ControlManager cp = new ControlManager();
            cp.FillComboBoxWithWRooms(_cbResources, _WaitingRooms, 0, false);
        }

        /// <summary>
        /// The navigation panel keeps the full height, and the resources bar and schedule panel
        /// fill the space to its right. For example, with the view at 800×600, a navigation width
        /// of 200 and a resources bar H high: navigation becomes 200×594, the resources bar 588
        /// wide, and the schedule 588×(588−H), placed at y = H+3.
        /// </summary>
        private void AppointmentView_Resize(object sender, EventArgs e)
        {
            _pNavigation.Size = new Size(_pNavigation.Width, this.Height - 6);

            _pResources.Size = new Size(Width - _pNavigation.Width - 12, _pResources.Height);

            _pSchedule.Size = new Size(_pResources.Width, this.Height - _pResources.Height - 12);
            _pSchedule.Location = new Point(_pResources.Location.X, _pResources.Height + 3);
        }
        /// <summary>
        /// Neuer Termin.
        /// </summary>
        private void ultraCalendarInfo1_BeforeDisplayAppointmentDialog(object sender, DisplayAppointmentDialogEventArgs e)
        {
            // Cancelling suppresses the library's own dialog in every case. NewAppointmentDialog
            // is shown instead, or nothing at all.
            e.Cancel = true;
            // Special appointments never open a dialog.
            if (e.Appointment.Tag != null && ((Beo.Appointments.Appointment) e.Appointment.Tag).IsSpecial)
                return;
            // The owner at index 1 is checked only when more than one owner exists. The combo
            // handler sets that owner's Locked flag from Is_eTSWaitingRoom, and a locked owner
            // blocks the dialog.
            if (ultraCalendarInfo1.Owners.Count > 1 && ultraCalendarInfo1.Owners[1].Locked)
                return;

            NewAppointmentDialog dia = new NewAppointmentDialog();
            // An appointment without a Tag is new. A business appointment is created for the
            // selected cost center and the first current resource, and it ends one time slice
            // after its start. For example, a 10:00 start with TimeSlice 15 ends at 10:15.
            if (e.Appointment.Tag == null)
            {
                Beo.Appointments.Appointment app = new Beo.Appointments.Appointment();

                app.CostCenterId = _UMService.GetSelectedCostCenter().ID;
                // At least one current resource must exist here; the combo handler is what puts
                // one into the schedule.
                app.Resources.Add(_CurrentSchedule.CurrentResources[0]);
                e.Appointment.Tag = app;

                e.Appointment.EndDateTime = e.Appointment.StartDateTime.AddMinutes(_CurrentSchedule.TimeSlice);
            }

            // The dialog gets the calendar appointment, whose Tag holds the business object,
            // together with the cached lookups. Only an OK reloads the grid.
            dia.ShowDialog(e.Appointment, ultraCalendarInfo1, ultraCalendarLook1, _WaitingRooms, _AppointmentTypes, _CurrentSchedule, AppRuntime.MainWindow);
            if (dia.OkIsClicked)
            {
                RefreshAppointments();
            }
        }

        /// <summary>
        /// Synchronisiert das Wartezimmerfenster.<para/>
        /// </summary>
        private void _cbResources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's DataValue is used as the waiting room ID. If a cached waiting
            // room matches, the owners are rebuilt to that one room. Both that owner and the
            // unassigned owner are locked exactly when Is_eTSWaitingRoom is set.
            var res = new Beo.Appointments.Ressource();
            WaitingRoom name = _AppService.FindWaitingRoomInList(Convert.ToInt32(((ValueListItem)_cbResources.SelectedItem).DataValue), _WaitingRooms);
            if (name != null)
            {
                res.RessourceID = name.WaitingRoomID;
                if (ultraCalendarInfo1.Owners.Count > 1)
                {
                    ultraCalendarInfo1.Owners.Clear();
                }
                ultraCalendarInfo1.Owners.Add(name.WaitingRoomID.ToString(), name.WaitingRoomName).Locked = name.Is_eTSWaitingRoom;
                ultraCalendarInfo1.Owners.UnassignedOwner.Locked = name.Is_eTSWaitingRoom;
            }
            // If no waiting room matches, the resource still gets the waiting-room type but keeps
            // its default RessourceID, and the owners are left unchanged.
            res.Type = Beo.Appointments.RessourceTypeEnum.WaitingRoom;

            // Afterwards the schedule holds exactly one current resource. The new-appointment,
            // open and paste actions read it as CurrentResources[0], and the reload passes this
            // schedule to the appointment query.
            _CurrentSchedule.CurrentResources.Clear();
            _CurrentSchedule.CurrentResources.Add(res);
            RefreshAppointments();
        }

        /// <summary>
        /// Aktualisiert alle Termine in der Anzeige.<para/>
        /// </summary>
        private void RefreshAppointments()
        {
            // This is the single reload path. Every handler that changes data or the visible range
            // calls it.
            AppointmentsToInfraAppointments();
        }

        /// <summary>
        /// Wandelt Termine in die Appointments der Outlookansicht um und erhielt auch Sonderzeiten.<para/>
        /// </summary>
        private void AppointmentsToInfraAppointments()
        {
            // The range starts at the first visible day and spans the visible weeks. For example,
            // a first visible day D with 5 visible weeks gives a toDate of D + 35 days at the same
            // time of day.
            DateTime fromDate = ultraMonthViewSingle1.FirstVisibleDay.Date;
            DateTime toDate = fromDate.AddDays(ultraMonthViewSingle1.VisibleWeeks * 7);

            // Without a user-management service or a selected cost center nothing is loaded, and
            // the appointments already in the grid stay as they are.
            if (_UMService != null && _UMService.GetSelectedCostCenter() != null)
            {
                _CurrentAppointments = _AppService.GetAppointmentsByScheduleInTimeFrame(_UMService.GetSelectedCostCenter().ID, _CurrentSchedule, fromDate, toDate);

                //Alte Datensätze entfernen
                ultraCalendarInfo1.Appointments.Clear();

                // Each appointment's type is replaced by the cached type with the same ID before
                // its TypeColor is used as the background.
                foreach (Beo.Appointments.Appointment appo in _CurrentAppointments)
                {
                    Appointment app = null;
                    appo.AppointmentsType = _AppService.GetAppTypeByID(appo.AppointmentsType.AppointmentsTypeID,
                                                                       _AppointmentTypes);
                    // If the library rejects the start/end pair, a zero-length appointment at the
                    // start is shown instead. The user then gets an error naming the description
                    // and the start date.
                    try
                    {
                        app = new Appointment(appo.StartDate, appo.EndDate);
                    }
                    catch (Exception)
                    {
                        app = new Appointment(appo.StartDate, appo.StartDate);
                        MessageDialog.ShowError("Der Termin '" + appo.Description + "' für den " + appo.StartDate.ToString("dd.MM.yyyy") + " ist fehlerhaft angelegt. Bitte korrigieren Sie die Datumswerte!");
                    }

                    if (app != null)
                    {
                        // A start and an end both at midnight mark an all-day event. For example,
                        // 00:00 to 00:00 on the next day is all day, while 00:00 to 08:00 is not.
                        // A zero-length fallback at midnight also counts as all day.
                        if (app.StartDateTime.TimeOfDay == TimeSpan.FromMinutes(0))
                        {
                            if (app.EndDateTime.TimeOfDay == TimeSpan.FromMinutes(0))
                            {
                                app.AllDayEvent = true;
                            }
                        }

                        //Private Patienten in Kursiv ausgeben
                        if (appo.Patient.IsPrivatePatient)
                        {
                            app.Appearance.FontData.Italic = DefaultableBoolean.True;

                        }
                        else
                        {
                            app.Appearance.FontData.Italic = DefaultableBoolean.False;
                        }

                        //Termin zum Patienten
                        if (appo.Patient.PatientID > 0)
                        {
                            app.Subject =
                                Tools.
                                BuildSubjectStringForExistingPatient(appo);
                            app.Appearance.Image = GetImageIndex(appo, true);
                            app.Appearance.BorderColor = appo.Patient.Color;
                        }
                        else
                        {
                            //Sonderzeit
                            app.Subject = appo.Description;
                            app.Appearance.Image = GetImageIndex(appo, false);
                        }
                        app.Description = appo.Remark;
                        app.Appearance.BackColor = appo.AppointmentsType.TypeColor;
                        // Tag holds the business object. Every handler in this view casts Tag back
                        // to read the ID, state, patient and flags.
                        app.Tag = appo;

                        ultraCalendarInfo1.Appointments.Add(app);
                    }
                }

                //Termine in der Userhistory
                string aktRes = string.Empty;
                // The first visible owner whose key has no "{" is passed to the history query as
                // the current resource. The combo handler sets that key to the waiting room ID as
                // text. If no owner qualifies, an empty string is passed.
                if (ultraCalendarInfo1.Owners.Count > 0)
                {
                    foreach (Owner owner in ultraCalendarInfo1.Owners)
                    {
                        if (owner.Visible && !owner.Key.Contains("{"))
                        {
                            aktRes = owner.Key;
                            break;
                        }
                    }
                }
                // The history range ends at 23:59:59 on toDate, one day further than the main
                // query. For example, toDate D+35 00:00 becomes D+35 23:59:59.
                List<Appointment> historyApps =
                    Tools.GetUserHI(_AppService, new List<AppointmentsType>(_AppointmentTypes), aktRes, fromDate,
                                    toDate.AddHours(23).AddMinutes(59).AddSeconds(59));
                // History entries are added after the clear and arrive as calendar appointments.
                // Each reload therefore replaces both kinds together.
                if (historyApps != null && historyApps.Count > 0)
                {
                    ultraCalendarInfo1.Appointments.AddRange(historyApps.ToArray());
                }
            }
        }

        /// <summary>
        /// Gibt den passenden Terminstatus als Image zurück.
        /// </summary>
        /// <param name="app">Termin</param>
        /// <param name="hasPatient">Termin enthält Patient</param>
        /// <returns>Image</returns>
        private Image GetImageIndex(Beo.Appointments.Appointment app, bool hasPatient)
        {
            // States are checked in priority order: special, cancelled, kept, done, then new with
            // or without a patient. For example, a special appointment that is also cancelled
            // shows the special image.
            var status = app.State;

            if (app.IsSpecial)
                return imageList1.Images[StaticStrings.ImageKeySpecialAppointment];

            if (status == AppointmentStateEnum.Cancelled)
                return imageList1.Images[StaticStrings.ImageKeyCancelledAppointment];
            if (status == AppointmentStateEnum.Kept)
                return imageList1.Images[StaticStrings.ImageKeyApprovedAppointment];
            if (status == AppointmentStateEnum.Done)
                return imageList1.Images[StaticStrings.ImageKeyDoneAppointment];
            if (hasPatient)
               return imageList1.Images[StaticStrings.ImageKeyNewAppointmentPatient];
           return imageList1.Images[StaticStrings.ImageKeyNewAppointment];
        }

        /// <summary>
        /// Das Ziehen eines Termins mit Ablegen ist beendet. Ggf. Daten speichern.<para/>
        /// </summary>
        private void ultraMonthViewSingle1_ActivitiesDragComplete(object sender, ActivitiesDragCompleteEventArgs e)
        {
            // The library has already moved the appointment on screen. This handler writes only
            // the first selected appointment's new start and end.
            if (ultraCalendarInfo1.SelectedAppointments.Count < 1)
                return;

            Appointment drg = ultraCalendarInfo1.SelectedAppointments[0];
            Owner own = null;
            if (drg != null)
            {
                own = drg.Owner;
            }

            //Termine können nicht verschoben werden
            if (drg.Tag != null && (((Beo.Appointments.Appointment)drg.Tag).IsSpecial == true || ((Beo.Appointments.Appointment)drg.Tag).State == AppointmentStateEnum.Cancelled) || (own != null && own.Locked))
                return;

            Beo.Appointments.Appointment app = (Beo.Appointments.Appointment)drg.Tag;
            if (app == null) return;

            app.StartDate = drg.StartDateTime;
            app.EndDate = drg.EndDateTime;
            // CreateAppointment is used here to store changes to an existing appointment, passing
            // the schedule's WriteProtocol flag. The reload then rebuilds the grid from the stored
            // data.
            _AppService.CreateAppointment(app, _CurrentSchedule.WriteProtocol);
            RefreshAppointments();
        }

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The target is the first selected appointment. Without one, it is a zero-length
            // appointment on the last right-clicked empty day, or on today if no day has been
            // stored. _PasteDate is never reset, so later clicks without a selection keep using
            // that day.
            Appointment app;
            if (ultraCalendarInfo1.SelectedAppointments.Count > 0)
            {
                app = ultraCalendarInfo1.SelectedAppointments[0];
            }
            else if (_PasteDate > DateTime.MinValue)
            {
                app = new Appointment(_PasteDate, _PasteDate);
            }
            else
            {
                app = new Appointment(DateTime.Today, DateTime.Today);
            }

            // Delete acts only on stored appointments (AppointmentID greater than 0) and reloads
            // after a confirmed deletion. For any other target the handler returns.
            if (e.Tool.Key == StaticStrings.ContextMenuAppointmentDelete)
            {
                if (app.Tag != null && ((Beo.Appointments.Appointment)app.Tag).AppointmentID > 0)
                {
                    if (_AppService.AskAndDeleteAppointment((Beo.Appointments.Appointment)app.Tag,
                                                            _CurrentSchedule.WriteProtocol))
                    {
                        RefreshAppointments();
                    }
                }
                else return;
            }

            if (e.Tool.Key == StaticStrings.ContextMenuAppointmentOpen)
            {
                NewAppointmentDialog dia = new NewAppointmentDialog();

                // Opening an untagged target creates a business appointment as
                // BeforeDisplayAppointmentDialog does, but its end is not moved one time slice
                // past the start.
                if (app.Tag == null)
                {
                    Beo.Appointments.Appointment newApp = new Beo.Appointments.Appointment();

                    newApp.CostCenterId = _UMService.GetSelectedCostCenter().ID;
                    newApp.Resources.Add(_CurrentSchedule.CurrentResources[0]);
                    app.Tag = newApp;
                }
                dia.ShowDialog(app, ultraCalendarInfo1, ultraCalendarLook1, _WaitingRooms, _AppointmentTypes, _CurrentSchedule, AppRuntime.MainWindow);
                if (dia.OkIsClicked)
                {
                    RefreshAppointments();
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentCopy)
            {
                // Copy clones the appointment and sets ID 0, state New and no resources, so the
                // copy carries neither the original's identity nor its waiting room. Special
                // appointments are not copied.
                if (app != null)
                {
                    if (app.Tag != null)
                    {
                        Beo.Appointments.Appointment a = ((Beo.Appointments.Appointment)app.Tag);
                        if (!a.IsSpecial)
                        {
                            _CopyAppoinment = a.Clone();
                            _CopyAppoinment.AppointmentID = 0;
                            _CopyAppoinment.State = AppointmentStateEnum.New;
                            _CopyAppoinment.Resources.Clear();
                        }
                    }
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentPaste)
            {
                if (_CopyAppoinment != null)
                {
                    NewAppointmentDialog dia = new NewAppointmentDialog();

                    // Paste clones the copy again, so the same copy can be pasted several times.
                    // The target day at midnight gets the copied times of day added: a copied
                    // 09:30–10:00 becomes 09:30–10:00 on the right-clicked day.
                    Beo.Appointments.Appointment copyApp = _CopyAppoinment.Clone();
                    app.EndDateTime = app.EndDateTime.Add(copyApp.EndDate.TimeOfDay);
                    app.StartDateTime = app.StartDateTime.Add(copyApp.StartDate.TimeOfDay);
                    copyApp.StartDate = app.StartDateTime;
                    copyApp.EndDate = app.EndDateTime;
                    // The schedule's current resource takes the place of the resources that Copy
                    // cleared.
                    copyApp.Resources.Add(_CurrentSchedule.CurrentResources[0]);
                    app.Tag = copyApp;

                    dia.ShowDialog(app, ultraCalendarInfo1, ultraCalendarLook1, _WaitingRooms, _AppointmentTypes,
                                   _CurrentSchedule, AppRuntime.MainWindow);
                    if (dia.OkIsClicked)
                    {
                        RefreshAppointments();
                    }
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentToWR)
            {
                // The dialog preselects the appointment's first resource. The remark is built as
                // "type, Termin: HH:mm, remark". For example, type "A", start 09:30 and remark "x"
                // give "A, Termin: 09:30, x". With no type (ID −1) the result is "Termin: 09:30,
                // x".
                Beo.Appointments.Appointment app2 = (Beo.Appointments.Appointment)app.Tag;
                if (app2 != null)
                {
                    AppointmentToWaitingRoomDialog dialog = new AppointmentToWaitingRoomDialog(_WaitingRooms, app2.Resources[0].RessourceID) { PatientID = app2.PatientID, PatientInfo = app2.Description };
                    string remark = string.Empty;
                    if (app2.AppointmentsType != null && app2.AppointmentsType.AppointmentsTypeID != -1)
                    {
                        remark = app2.AppointmentsType.Name;
                    }
                    if (!string.IsNullOrEmpty(remark))
                    {
                        remark += ", ";
                    }
                    remark = remark + "Termin: " + app2.StartDate.ToString("HH:mm");
                    if (!string.IsNullOrEmpty(app2.Remark))
                    {
                        remark = remark + (!string.IsNullOrEmpty(remark) ? ", " : string.Empty) + app2.Remark;
                    }
                    dialog.Remark = remark;
                    // Only an OK from the waiting-room dialog sets the appointment to Kept, saves
                    // it and reloads.
                    if (dialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
                    {
                        app2.State = AppointmentStateEnum.Kept;
                        _AppService.CreateAppointment(app2, _CurrentSchedule.WriteProtocol);
                        RefreshAppointments();
                    }
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentSetCancelled)
            {
                // Cancelling and marking as done save at once, without asking first.
                Beo.Appointments.Appointment app2 = (Beo.Appointments.Appointment)app.Tag;
                if (app2 != null)
                {
                    app2.State = AppointmentStateEnum.Cancelled;
                    _AppService.CreateAppointment(app2, _CurrentSchedule.WriteProtocol);
                    RefreshAppointments();
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentDone)
            {
                Beo.Appointments.Appointment app2 = (Beo.Appointments.Appointment)app.Tag;
                if (app2 != null)
                {
                    app2.State = AppointmentStateEnum.Done;
                    _AppService.CreateAppointment(app2, _CurrentSchedule.WriteProtocol);
                    RefreshAppointments();
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentOpenPatient)
            {
                Beo.Appointments.Appointment app2 = (Beo.Appointments.Appointment)app.Tag;
                if (app2 != null)
                {
                    PatientDocument.ShowPatient(app2.PatientID);
                }
            }
            else if (e.Tool.Key == StaticStrings.ContextMenuAppointmentPrintList)
            {
                Beo.Appointments.Appointment app2 = (Beo.Appointments.Appointment)app.Tag;
                if (app2 != null)
                {
                    // The print takes the waiting room currently selected in the combo, not the
                    // appointment's own resource, together with the appointment's patient and
                    // start date.
                    long ressID = Convert.ToInt32(((ValueListItem)_cbResources.SelectedItem).DataValue);
                    PrintAppTerminzettel aptz = new PrintAppTerminzettel(app2.Patient, app2.StartDate, ressID);
                    aptz.Print();
                }
            }
        }


        /// <summary>
        /// Popup-Menü einschalten.<para/>
        /// </summary>
        /// <param name="sender">Sendendes Objekt des Aufrufs.</param>
        /// <param name="e">Mausparameter des Aufrufs.</param>
        private void ultraMonthViewSingle1_MouseClick(object sender, MouseEventArgs e)
        {
            // The hit test runs for every click, but only right clicks act. The selection is
            // replaced so that ToolClick's SelectedAppointments[0] is the appointment under the
            // mouse, or empty on a free day so that ToolClick falls back to _PasteDate.
            Appointment app = ultraMonthViewSingle1.GetAppointmentFromPoint(e.Location);

            if (e.Button == MouseButtons.Right)
            {
                ultraCalendarInfo1.SelectedAppointments.Clear();

                if (app != null)
                {
                    ultraCalendarInfo1.SelectedAppointments.Add(app);

                    // Normal appointments get the full menu; Cancel is offered only while not
                    // cancelled, Done only while not done, and the waiting-room action only for a
                    // patient appointment that is neither cancelled nor done.
                    // Open is hidden by a right click on an empty day; shown again for any appointment.
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Visible = true;
                    // Tool properties persist between clicks, so every branch sets each entry it
                    // relies on. A caption changed for a special appointment stays until a normal
                    // appointment resets it below.
                    if (app.Tag != null && !((Beo.Appointments.Appointment)app.Tag).IsSpecial)
                    {
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Enabled =
                            true;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpenPatient].SharedProps.Visible =
                            true;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Caption =
                            SR.ContextMenu_AppointmentOpen;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDelete].SharedProps.Visible =
                            true;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Visible = true;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Enabled =
                            true;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Visible =
                            true;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Enabled =
                            false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPrintList].SharedProps.Visible =
                            true;

                        if (((Beo.Appointments.Appointment)app.Tag).State != AppointmentStateEnum.Cancelled)
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].
                                SharedProps.Visible = true;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].
                                SharedProps.Visible = false;
                        }
                        if (((Beo.Appointments.Appointment)app.Tag).State != AppointmentStateEnum.Done)
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible =
                                true;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible =
                                false;
                        }
                        if (((Beo.Appointments.Appointment)app.Tag).PatientID > 0 &&
                            ((Beo.Appointments.Appointment)app.Tag).State != AppointmentStateEnum.Cancelled &&
                            ((Beo.Appointments.Appointment)app.Tag).State != AppointmentStateEnum.Done)
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.
                                Visible = true;
                        }
                        else
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.
                                Visible = false;
                        }
                    }
                    else
                    {
                        // Special or untagged appointments get a disabled Open entry and no other
                        // actions. For tagged special ones, the caption shows the remark, or
                        // "Sperrzeit" when the remark is empty.
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Enabled =
                            false;
                        if (app.Tag != null)
                        {
                            ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.
                                Caption =
                                !string.IsNullOrEmpty(((Beo.Appointments.Appointment)app.Tag).Remark)
                                    ? ((Beo.Appointments.Appointment)app.Tag).Remark
                                    : "Sperrzeit";
                        }
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDelete].SharedProps.Visible =
                            false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Visible =
                            false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Visible =
                            false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible =
                            false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].SharedProps.
                            Visible = false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.Visible =
                            false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpenPatient].SharedProps.
                            Visible = false;
                        ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPrintList].SharedProps.
                            Visible = false;
                    }
                }
                else
                {
                                    
                    // On an empty day Copy is shown but disabled, and Paste is enabled only after
                    // something was copied. If no day is hit, the previous _PasteDate is kept.
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Visible = true;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentCopy].SharedProps.Enabled = false;

                    Day day = ultraMonthViewSingle1.GetDayFromPoint(e.X, e.Y);
                    if (day != null)
                    {
                        _PasteDate = day.Date;
                    }

                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Visible = true;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPaste].SharedProps.Enabled = _CopyAppoinment != null;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpen].SharedProps.Visible =
                        false;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDelete].SharedProps.Visible =
                        false;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentDone].SharedProps.Visible =
                        false;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].SharedProps.Visible =
                        false;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentToWR].SharedProps.Visible =
                        false;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentOpenPatient].SharedProps.Visible =
                        false;
                    ultraToolbarsManager1.Tools[StaticStrings.ContextMenuAppointmentPrintList].SharedProps.Visible =
                        false;
                }
                // The same popup is used in all cases; the visibility and enabled flags set above
                // decide which entries appear.
                ultraToolbarsManager1.ShowPopup(StaticStrings.ContextMenuToolKey, ultraMonthViewSingle1);
            }
        }

        /// <summary>
        /// Tastendruck auf einen gewählten Termin verarbeiten.<para/>
        /// </summary>
        private void ultraMonthViewSingle1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the first selected appointment is checked. The owner tested is the one at index
            // 1 when more than one exists, otherwise the unassigned owner.
            if (ultraCalendarInfo1.SelectedAppointments.Count <= 0)
                return;

            Appointment app = ultraCalendarInfo1.SelectedAppointments[0];
            OwnersCollection owners = ultraCalendarInfo1.Owners;
            Owner own = owners.Count > 1 ? owners[1] : owners.UnassignedOwner;

            // Keys on special appointments or on a locked owner are swallowed, so the control does
            // not act on them either.
            if ((app.Tag != null && ((Beo.Appointments.Appointment) app.Tag).IsSpecial) || (own != null && own.Locked))
            {
                e.Handled = true;
                return;
            }

            // Only Delete does anything. Every other key is still marked handled below, so the
            // control never processes key presses on a selected appointment.
            if (e.KeyCode == Keys.Delete)
            {
                if (app.Tag != null && ((Beo.Appointments.Appointment) app.Tag).AppointmentID > 0)
                {
                    if (_AppService.AskAndDeleteAppointment((Beo.Appointments.Appointment) app.Tag,
                                                            _CurrentSchedule.WriteProtocol))
                    {
                        RefreshAppointments();
                    }
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Behandelt das Ereignis davor, dass ein Termin veränder wird.
        /// </summary>
        private void ultraMonthViewSingle1_BeforeAppointmentEdit(object sender, BeforeAppointmentEditEventArgs e)
        {
            // In-place editing is always cancelled; appointments change only through the dialogs,
            // the context menu and dragging.
            e.Cancel = true;
        }

        private void ultraMonthViewSingle1_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Only appointment elements get a tooltip. The previous tooltip is disposed first, so
            // at most one exists at a time.
            if (e.Element is MonthViewSingle.AppointmentUIElement)
            {
                MonthViewSingle.AppointmentUIElement el = (MonthViewSingle.AppointmentUIElement)e.Element;
                if (el == null)
                {
                    return;
                }

                Appointment app =
                    (Appointment)el.GetContext(typeof(Appointment));

                if (app == null)
                {
                    return;
                }
                StringBuilder sb = new StringBuilder();
                    
                if (toolTip1 != null)
                {
                    toolTip1.Dispose();
                }
                toolTip1 = new Infragistics.Win.ToolTip(ultraMonthViewSingle1);
                toolTip1.DisplayStyle = ToolTipDisplayStyle.BalloonTip;
                // AutoPopDelay 0 is passed to the library's tooltip; MouseLeaveElement hides it.
                toolTip1.AutoPopDelay = 0;

                if (app.Tag == null)
                {
                    sb.Append(app.Description);
                }
                else
                {
                    Beo.Appointments.Appointment appItem = (Beo.Appointments.Appointment) app.Tag;
                    // Appointments that are not all day get a time line first, such as "09:30 -
                    // 10:00" in the current culture's short time format, followed by the text
                    // built from the business object.
                    if (app.AllDayEvent == false)
                    {
                        sb.Append(app.StartDateTime.ToShortTimeString());
                        sb.Append(" - ");
                        sb.AppendLine(app.EndDateTime.ToShortTimeString());
                    }
                    sb.Append(Tools.BuildToolTipForAppointment(appItem));
                }
                toolTip1.ToolTipText = sb.ToString();
                toolTip1.Show();
                // Hovering sets the text to the border color, which is the patient's color for
                // patient appointments. MouseLeaveElement sets it back to black.
                app.Appearance.ForeColor = app.Appearance.BorderColor;
            }
        }

        private void ultraMonthViewSingle1_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // The tooltip is hidden for both element kinds. If an element is not an
            // AppointmentUIElement, the cast below yields null and only the tooltip is hidden.
            if (e.Element is MonthViewSingle.SingleDayAppointmentUIElement || e.Element is MonthViewSingle.MoreActivityIndicatorUIElement)
            {
                if (toolTip1 != null)
                {
                    toolTip1.Hide();
                }
                MonthViewSingle.AppointmentUIElement el = e.Element as MonthViewSingle.AppointmentUIElement;
                if (el != null)
                {
                    Appointment app = (Appointment)el.GetContext(typeof(Appointment));
                    if (app != null)
                    {
                        app.Appearance.ForeColor = Color.Black;
                    }
                }
            }
        }

        private void ultraMonthViewSingle1_MouseMove(object sender, MouseEventArgs e)
        {
            // While the left button is held on a special or cancelled appointment with the default
            // cursor, the pointer is put back to where it was pressed, which holds it in place.
            // The drag handler also refuses to save such appointments.
            if (e.Button == MouseButtons.Left)
            {
                if (_SelectedInfraAppointment == null)
                {
                    return;
                }

                if (_SelectedInfraAppointment.Tag != null)
                {
                    if (((Beo.Appointments.Appointment)_SelectedInfraAppointment.Tag).IsSpecial || ((Beo.Appointments.Appointment)_SelectedInfraAppointment.Tag).State == AppointmentStateEnum.Cancelled)
                    {
                        if (Cursor.Equals(Cursors.Default))
                        {
                            Cursor.Position = new Point(_LastMousePosition.X, _LastMousePosition.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The screen position is stored because MouseMove restores it through Cursor.Position,
        /// which uses screen coordinates.
        /// </summary>
        private void ultraMonthViewSingle1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Appointment app = ultraMonthViewSingle1.GetAppointmentFromPoint(e.Location);
                if (app != null)
                {
                    _SelectedInfraAppointment = app;
                    _LastMousePosition = Cursor.Position;
                }
            }
        }

        private void ultraMonthViewSingle1_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing on release ends the pointer hold that MouseMove applies.
            _SelectedInfraAppointment = null;
        }

        /// <summary>
        /// Scrolling changes the visible weeks, so the appointments are loaded for the new range.
        /// </summary>
        private void ultraMonthViewSingle1_AfterScroll(object sender, AfterScrollEventArgs e)
        {
            RefreshAppointments();
        }

        private void _btnToday_Click(object sender, EventArgs e)
        {
            // The navigator starts at today's month, today becomes the only selected date, and the
            // grid scrolls to it before reloading.
            ultraMonthViewMulti1.FirstMonth = ultraCalendarInfo1.GetMonth(DateTime.Today);

            ultraCalendarInfo1.SelectedDateRanges.Clear();
            ultraCalendarInfo1.AlternateSelectedDateRanges.Clear();
            ultraCalendarInfo1.SelectedDateRanges.Add(DateTime.Today);
            ultraCalendarInfo1.AlternateSelectedDateRanges.Add(DateTime.Today);

            ultraMonthViewSingle1.ScrollDayIntoView(DateTime.Today);
            RefreshAppointments();
        }
       
        /// <summary>
        /// Handler für den Wechsel der CC neu laden
        /// </summary>
        private void UMServiceCostCenterSelectionChanged(object sender, EventArgs e)
        {
            // The loading is the same as in the default constructor, followed by FillData. This
            // handler does not call RefreshAppointments itself.
            _CurrentSchedule = new Schedule();
            _CurrentSchedule = _AppService.GetScheduleProperties(_UMService.GetSelectedCostCenterPartyId());
            _WorkingDays = _AppService.GetWorkingDays(_CurrentSchedule);

            _WaitingRooms = _AppService.GetWaitingRooms();
            _AppointmentTypes = _AppService.GetAppointmentTypes();
            // An appointment copied under the previous cost center is discarded, so Paste is
            // disabled again.
            _CopyAppoinment = null;

            FillData();
        }

        #region Printing

        internal Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion, string documentName, long documentId)
        {
            // A central print item is built from the document ID, name, type and version, and the
            // print service creates the settings from it.
            IPrintService print = ServiceManager.GetService<IPrintService>();

            var params1 = new CentralPrintItem(new Guid().ToString(), documentId, documentName);
            params1.DocumentType = documentType;
            params1.DocumentVersion = documentVersion;
            
            return print.CreatePrintSettings(params1);
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The calendar info shared by both schedule controls; it holds the appointments, owners
        /// and selected dates that the grid and the navigator show.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo ultraCalendarInfo1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook ultraCalendarLook1;
        private System.Windows.Forms.Panel _pSchedule;
        private System.Windows.Forms.Panel _pNavigation;
        private System.Windows.Forms.Panel _pResources;
        private System.Windows.Forms.ComboBox _cbResources;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The month grid that all mouse, key, drag and scroll handlers are attached to.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle ultraMonthViewSingle1;
        private System.Windows.Forms.GroupBox _gbNavigation;
        /// <summary>
        /// The navigator shows three months (month dimensions 1 by 3) with week numbers. FillData
        /// gives it the working-day draw filter.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti ultraMonthViewMulti1;
        /// <summary>
        /// InitView adds the status images here under the StaticStrings keys that GetImageIndex
        /// looks up.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel SubView_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Hosts the popup "popupContextMenu" that the right-click handler shows. FillData passes
        /// this manager to BuildUltraContextMenu.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SubView_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Button _btnToday;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            // Removes the handler added in InitView and disposes the last hover tooltip. The
            // calendar info, calendar look, image list and toolbars manager were created with the
            // components container, so disposing the container releases them.
            if (disposing)
            {
                var um = ServiceManager.GetService<IUserManagementService>();
                if (um != null)
                {
                    um.CostCenterSelectionChanged -= UMServiceCostCenterSelectionChanged;
                }
                if (toolTip1 != null)
                {
                    toolTip1.Dispose();
                    toolTip1 = null;
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both the grid and the navigator use the same calendar info and look, so appointments and
        /// selections appear in both. The library's own activity tips and click-to-add indicator
        /// are turned off, because this view shows its own balloon tooltip and dialog. All handlers
        /// of this view are attached here, including Resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupContextMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupContextMenu");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthView));
            this.ultraCalendarInfo1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this.ultraCalendarLook1 = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this._pSchedule = new System.Windows.Forms.Panel();
            this.ultraMonthViewSingle1 = new Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle();
            this._pResources = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._cbResources = new System.Windows.Forms.ComboBox();
            this._pNavigation = new System.Windows.Forms.Panel();
            this._gbNavigation = new System.Windows.Forms.GroupBox();
            this._btnToday = new System.Windows.Forms.Button();
            this.ultraMonthViewMulti1 = new Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SubView_Fill_Panel = new System.Windows.Forms.Panel();
            this._SubView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SubView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SubView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SubView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewSingle1)).BeginInit();
            this._pResources.SuspendLayout();
            this._pNavigation.SuspendLayout();
            this._gbNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).BeginInit();
            this.SubView_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraCalendarInfo1
            // 
            this.ultraCalendarInfo1.DataBindingsForAppointments.BindingContextControl = this;
            this.ultraCalendarInfo1.DataBindingsForOwners.BindingContextControl = this;
            this.ultraCalendarInfo1.BeforeDisplayAppointmentDialog += new Infragistics.Win.UltraWinSchedule.DisplayAppointmentDialogEventHandler(this.ultraCalendarInfo1_BeforeDisplayAppointmentDialog);
            // 
            // ultraCalendarLook1
            // 
            appearance1.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            this.ultraCalendarLook1.DayWithActivityAppearance = appearance1;
            this.ultraCalendarLook1.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Office2010;
            // 
            // _pSchedule
            // 
            this._pSchedule.Controls.Add(this.ultraMonthViewSingle1);
            resources.ApplyResources(this._pSchedule, "_pSchedule");
            this._pSchedule.Name = "_pSchedule";
            // 
            // ultraMonthViewSingle1
            // 
            this.ultraMonthViewSingle1.CalendarInfo = this.ultraCalendarInfo1;
            this.ultraMonthViewSingle1.CalendarLook = this.ultraCalendarLook1;
            resources.ApplyResources(this.ultraMonthViewSingle1, "ultraMonthViewSingle1");
            this.ultraMonthViewSingle1.Name = "ultraMonthViewSingle1";
            this.ultraMonthViewSingle1.ShowClickToAddIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.ultraMonthViewSingle1.TimeDisplayStyle = Infragistics.Win.UltraWinSchedule.TimeDisplayStyleEnum.StartTime;
            this.ultraMonthViewSingle1.TipStyleActivity = Infragistics.Win.UltraWinSchedule.TipStyleActivity.None;
            this.ultraMonthViewSingle1.AfterScroll += new Infragistics.Win.UltraWinSchedule.AfterScrollEventHandler(this.ultraMonthViewSingle1_AfterScroll);
            this.ultraMonthViewSingle1.BeforeAppointmentEdit += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditEventHandler(this.ultraMonthViewSingle1_BeforeAppointmentEdit);
            this.ultraMonthViewSingle1.ActivitiesDragComplete += new Infragistics.Win.UltraWinSchedule.ActivitiesDragCompleteEventHandler(this.ultraMonthViewSingle1_ActivitiesDragComplete);
            this.ultraMonthViewSingle1.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewSingle1_MouseEnterElement);
            this.ultraMonthViewSingle1.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraMonthViewSingle1_MouseLeaveElement);
            this.ultraMonthViewSingle1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraMonthViewSingle1_KeyDown);
            this.ultraMonthViewSingle1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewSingle1_MouseClick);
            this.ultraMonthViewSingle1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewSingle1_MouseDown);
            this.ultraMonthViewSingle1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewSingle1_MouseMove);
            this.ultraMonthViewSingle1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ultraMonthViewSingle1_MouseUp);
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
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SubView_Fill_Panel
            // 
            this.SubView_Fill_Panel.Controls.Add(this._pNavigation);
            this.SubView_Fill_Panel.Controls.Add(this._pResources);
            this.SubView_Fill_Panel.Controls.Add(this._pSchedule);
            this.SubView_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.SubView_Fill_Panel, "SubView_Fill_Panel");
            this.SubView_Fill_Panel.Name = "SubView_Fill_Panel";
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
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            ultraToolbar2.Visible = false;
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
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
            // MonthView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.SubView_Fill_Panel);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._SubView_Toolbars_Dock_Area_Bottom);
            this.Name = "MonthView";
            this.Resize += new System.EventHandler(this.AppointmentView_Resize);
            this._pSchedule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewSingle1)).EndInit();
            this._pResources.ResumeLayout(false);
            this._pResources.PerformLayout();
            this._pNavigation.ResumeLayout(false);
            this._gbNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraMonthViewMulti1)).EndInit();
            this.SubView_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
