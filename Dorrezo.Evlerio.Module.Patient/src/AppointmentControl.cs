/*
 * Displays today's appointments for one waiting room, or for every room under a waiting-room
 * category, in a read-only Infragistics day view. The host sets WaitingRooms, and optionally
 * WaitingRoomID, then calls ShowControl. On its first call ShowControl loads the schedule, working
 * days and appointment types from IAppointmentService. On every call it rebuilds the schedule's
 * resources from the room tree, fetches appointments from midnight today to midnight tomorrow and
 * turns each one into a calendar entry whose Tag holds the source Appointment, which the tooltip
 * handler reads back. Attempts to move, resize, edit or delete an entry are cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    ///  Shows our Appointments in an Calendar-like way
    /// </summary>
    [ToolboxItem(false)]
    public class AppointmentControl : System.Windows.Forms.UserControl
    {
        // associated WaitingRoom
        private long _WaitingRoomID;
        // currently selected Appointments
        private Appointment[] _CurrentAppointments;
        // Schedule-Configuration
        private Schedule _CurrentSchedule;
        /// <summary>
        /// Days of the week taken from the schedule; SetWorkingHours checks each displayed date's
        /// weekday against this list to decide whether it is a work day.
        /// </summary>
        private List<DayOfWeek> _WorkingDays = null;
        // all WaitingRooms
        private WaitingRoom[] _WaitingRooms;
        // all AppointmentTypes
        private AppointmentsType[] _AppTypes;
        // internal use
        private static string  _ImageKeyNewAppointment  = "new_appointment";
        /// <summary>
        /// Each key is used twice, once when the constructor adds the image and once when
        /// GetImageIndex looks it up, so the two uses must stay identical.
        /// </summary>
        private static string _ImageKeyCancelledAppointment = "cancelled_appointment";
        private static string _ImageKeyApprovedAppointment = "approved_appointment";
        private static string _ImageKeyNewAppointmentPatient = "new_appointment_patient";
        private static string _ImageKeyDoneAppointment = "done_appointment";
        private static string _ImageKeySpecialAppointment = "special_appointment";

        #region wwd-Controls

        // the main Panel
        private System.Windows.Forms.Panel _Panel;
        // Groupbox that holds our ultraDayView
        private System.Windows.Forms.GroupBox _GroupBox;
        // our ultraDayView
        private Infragistics.Win.UltraWinSchedule.UltraDayView _UltraDayView;
        // our ultraCalendarInfo
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo _UltraCalendarInfo;
        // our ultraCalendarLook
        private Infragistics.Win.UltraWinSchedule.UltraCalendarLook _UltraCalendarLook;
        // our internal imagelist
        private ImageList _ImageList;
        #endregion

        /// <summary>
        /// Write-only; ShowControl() passes the stored ID to FillSchedule, which uses it to choose
        /// the resources shown.
        /// </summary>
        internal long WaitingRoomID
        {
            set { _WaitingRoomID = value; }
        }

        /// <summary>
        /// Must be set before ShowControl runs, because FillSchedule, FindWRChildren and GetWRByID
        /// all loop over this array without a null check.
        /// </summary>
        internal WaitingRoom[] WaitingRooms
        {
            set { _WaitingRooms = value; }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public AppointmentControl()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // default Setup
            // insert icons into our imagelist
            _ImageList.Images.Add(_ImageKeyNewAppointment, IR.v1_geplant);
            // Registers one icon per key; GetImageIndex picks among these by appointment state and
            // by whether a patient is attached.
            _ImageList.Images.Add(_ImageKeyNewAppointmentPatient, IR.v1_geplant_blau);
            _ImageList.Images.Add(_ImageKeyApprovedAppointment, IR.v1_in_Wartezimmer);
            _ImageList.Images.Add(_ImageKeyCancelledAppointment, IR.v1_abgesagt);
            _ImageList.Images.Add(_ImageKeyDoneAppointment, IR.v1_wahrgenommen);
            _ImageList.Images.Add(_ImageKeySpecialAppointment, IR.v1_sperrzeit);
        }

        #endregion

        #region Public/Internal methods

        /// <summary>
        /// Only the first call does the schedule setup. Every call rebuilds resources and reloads
        /// appointments, so calling it again refreshes the view.
        /// </summary>
        internal void ShowControl()
        {
            IUserManagementService uMservice = ServiceManager.GetService<IUserManagementService>();
            IAppointmentService aServive = ServiceManager.GetService<IAppointmentService>();

            // _CurrentSchedule doubles as the "already initialised" flag; only DisposeAll sets it
            // back to null.
            if (_CurrentSchedule == null)
            {
                _CurrentSchedule = new Schedule();
                _CurrentSchedule = aServive.GetScheduleProperties(uMservice.GetSelectedCostCenterPartyId());
                // Working days must be loaded before SetWorkingHours, which reads _WorkingDays.
                _WorkingDays = aServive.GetWorkingDays(_CurrentSchedule);
                InitCalenderInfo();
                SetWorkingHours();
                // The types loaded here are what GetAppTypeByID searches when appointments are
                // converted.
                _AppTypes = aServive.GetAppointmentTypes();
            }
            
            // Resources are filled first so that the schedule passed to the appointment query
            // already carries the rooms selected for _WaitingRoomID.
            FillSchedule(_WaitingRoomID);
            // The time frame runs from DateTime.Today at 00:00 to the next day at 00:00, so only
            // today's appointments are requested.
            _CurrentAppointments = aServive. GetAppointmentsByScheduleInTimeFrame(uMservice != null ? uMservice.GetSelectedCostCenter().ID : 0, _CurrentSchedule, DateTime.Today, DateTime.Today.AddDays(1));
            AppointmentsToInfraAppointments();
        }

        /// <summary>
        /// Stores the room ID for later parameterless refreshes, then does a full ShowControl.
        /// </summary>
        internal void ShowControl(long waitingRoomID)
        {
            _WaitingRoomID = waitingRoomID;
            ShowControl();
        }

        /// <summary>
        /// adds relevant WaitingRooms to scheduler
        /// </summary>
        /// <param name="waitingRoomID"></param>
        private void FillSchedule(long waitingRoomID)
        {
            // Cleared so that resources from a previously shown room do not build up across
            // refreshes.
            _CurrentSchedule.CurrentResources.Clear();

            foreach (WaitingRoom wr in _WaitingRooms)
            {
                if (wr.IsActive)
                {
                    // Only an active room with exactly this ID is considered. A plain room becomes
                    // a single resource; a category is expanded through its descendants. Example:
                    // category 5 with child room 7 and child category 8, which holds room 9,
                    // yields resources 7 and 9.
                    if (wr.WaitingRoomID == waitingRoomID)
                    {
                        if (!wr.IsCategory)
                            _CurrentSchedule.CurrentResources.Add(new Ressource(wr.WaitingRoomID, RessourceTypeEnum.WaitingRoom));
                        else
                            FindWRChildren(wr.WaitingRoomID);

                    }
                }
            }
        }

        /// <summary>
        /// Scans the whole room array at each level and recurses into sub-categories. The IsActive
        /// flag is checked only on the root in FillSchedule, not on the children here.
        /// </summary>
        private void FindWRChildren(long parentID)
        {
            foreach (WaitingRoom wr in _WaitingRooms)
            {
                if (wr.ParentWaitingRoomID > 0 && wr.ParentWaitingRoomID == parentID)
                {
                    if (!wr.IsCategory)
                        _CurrentSchedule.CurrentResources.Add(new Ressource(wr.WaitingRoomID, RessourceTypeEnum.WaitingRoom));
                    else
                        FindWRChildren(wr.WaitingRoomID);
                }
            }
        }

        /// <summary>
        /// sets timeslice from Schedule in Control 
        /// </summary>
        private void InitCalenderInfo()
        {
            // TimeSlice
            _UltraDayView.TimeSlotInterval = (Infragistics.Win.UltraWinSchedule.TimeSlotInterval)_CurrentSchedule.TimeSlice;
        }

        /// <summary>
        /// sets OpeningHours and selected Days from Schedule in Control based on current date
        /// </summary>
        private void SetWorkingHours()
        {
            // Work-day settings are written to the weekday object returned by day.DayOfWeek, not
            // to the single date, for each day in the alternate selected date ranges.
            for (int i = 0; i < _UltraCalendarInfo.AlternateSelectedDateRanges.Count; i++)
            {
                Infragistics.Win.UltraWinSchedule.DayEnumerator enu = _UltraCalendarInfo.AlternateSelectedDateRanges[i].Days.GetEnumerator();
                try
                {
                    while (enu.MoveNext())
                    {
                        Infragistics.Win.UltraWinSchedule.Day day = enu.Current;
                        Infragistics.Win.UltraWinSchedule.DayOfWeek dow = day.DayOfWeek;
                        DateTime date = day.Date;

                        // The date's System.DayOfWeek is compared, because _WorkingDays holds .NET
                        // weekday values rather than Infragistics ones.
                        if (_WorkingDays.Contains(date.DayOfWeek))
                        {
                            // Working weekdays get the schedule's opening and closing times; all
                            // other weekdays are marked as non-working.
                            dow.IsWorkDay = true;
                            dow.WorkDayStartTime = _CurrentSchedule.DayStartsAt;
                            dow.WorkDayEndTime = _CurrentSchedule.DayEndsAt;
                        }
                        else
                        {
                            dow.IsWorkDay = false;
                        }
                    }
                }
                finally
                {
                    // The enumerator is disposed only if it implements IDisposable, matching what
                    // a foreach loop would do.
                    IDisposable disposable = enu as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// converts Evlerio app to Infragistics app and inserts it into ultraDayView
        /// </summary>
        private void AppointmentsToInfraAppointments()
        {
            // Emptied first so that repeated ShowControl calls replace the entries instead of
            // duplicating them.
            _UltraCalendarInfo.Appointments.Clear();

            // convert our appointment to Infragistics-looking app
            foreach (Appointment _app in _CurrentAppointments)
            {
                // Replaces the appointment's type with the full entry from _AppTypes, matched by
                // ID. An unknown ID gives an empty AppointmentsType, so ShortName and TypeColor
                // can still be read below.
                _app.AppointmentsType = this.GetAppTypeByID(_app.AppointmentsType.AppointmentsTypeID);
                Infragistics.Win.UltraWinSchedule.Appointment newApp = new Infragistics.Win.UltraWinSchedule.Appointment(_app.StartDate, _app.EndDate);
                // Start and end both at exactly midnight, for example 00:00 Monday to 00:00
                // Tuesday, mark an all-day event.
                if (newApp.StartDateTime.TimeOfDay == TimeSpan.FromMinutes(0) && newApp.EndDateTime.TimeOfDay == TimeSpan.FromMinutes(0))
                {
                    newApp.AllDayEvent = true;
                }


                // fill with relevant informations
                if (_app.Patient.PatientID > 0)
                {
                    // A patient appointment gets a subject built as "Name, FirstName", then the
                    // type short name and the private phone when present, and later the room name.
                    newApp.Subject = _app.Patient.Name + ", " + _app.Patient.FirstName;
                    if (_app.AppointmentsType.ShortName != null)
                        newApp.Subject += ", " + _app.AppointmentsType.ShortName;
                    if (_app.Patient.PhonePrivate != null && _app.Patient.PhonePrivate != string.Empty)
                        newApp.Subject += ", " + _app.Patient.PhonePrivate;

                    // seek for corresponding image and insert it into app
                    newApp.Appearance.Image = GetImageIndex(_app, true);

                }
                else
                {
                    // Without a patient (PatientID of 0 or less) the subject starts from the
                    // appointment's own description.
                    newApp.Subject = _app.Description;
                    newApp.Appearance.Image = GetImageIndex(_app, false);
                }

                // insert whereabouts
                WaitingRoom wr = GetWRByID(_app.Resources[0].RessourceID);
                // Uses the first resource of the appointment. GetWRByID never returns null, so an
                // unmatched ID appends the name of an empty WaitingRoom.
                if (wr != null)
                    newApp.Subject += ", " + GetWRByID(_app.Resources[0].RessourceID).WaitingRoomName;

                // The remark becomes the entry's description, and the resolved type's colour
                // becomes its background.
                newApp.Description = _app.Remark;
                newApp.Appearance.BackColor = _app.AppointmentsType.TypeColor;
                // to identify corresponding Appointments in ultraDayView, we save our original appointment to "Tag
                newApp.Tag = _app;

                // Entries added to the calendar info are drawn by _UltraDayView, which is bound to
                // it in InitializeComponent.
                _UltraCalendarInfo.Appointments.Add(newApp);

            }

            // set up view a little for better looks
            _UltraDayView.FirstVisibleTimeSlot = _UltraDayView.GetTimeSlotFromTime(DateTime.Now - TimeSpan.FromMinutes(_CurrentSchedule.TimeSlice * 5));
        }

        /// <summary>
        /// returns AppointmentType with given ID
        /// </summary>
        /// <param name="typeID"></param>
        /// <returns></returns>
        private AppointmentsType GetAppTypeByID(long typeID)
        {
            // Linear search that returns the first match. It never returns null, so callers can
            // read properties of the result directly.
            foreach (AppointmentsType at in _AppTypes)
            {
                if (at.AppointmentsTypeID == typeID)
                    return at;
            }
            return new AppointmentsType();
        }

        /// <summary>
        /// returns WaitingRoom with given ID
        /// </summary>
        /// <param name="waitingRoomID"></param>
        /// <returns></returns>
        private WaitingRoom GetWRByID(long waitingRoomID)
        {
            // Same pattern as GetAppTypeByID: the first match, or a new empty WaitingRoom when
            // nothing matches.
            foreach (WaitingRoom wr in _WaitingRooms)
            {
                if (wr.WaitingRoomID == waitingRoomID)
                    return wr;
            }
            return new WaitingRoom();
        }

        /// <summary>
        /// returns corresponding image index to given appointment
        /// </summary>
        /// <param name="app"></param>
        /// <param name="hasPatient"></param>
        /// <returns></returns>
        private Image GetImageIndex(Appointment app, bool hasPatient)
        {
            AppointmentStateEnum actualState = app.State;

            // Precedence: special first, then cancelled, approved and done, and any other state
            // falls back to the planned icon, blue when a patient is attached. A cancelled special
            // appointment therefore shows the special icon.
            if (app.IsSpecial)
            {
                return _ImageList.Images[_ImageKeySpecialAppointment];
            }
            else if (actualState == AppointmentStateEnum.Cancelled)
            {
                return _ImageList.Images[_ImageKeyCancelledAppointment];
            }
            else if (actualState == AppointmentStateEnum.Approved)
            {
                return _ImageList.Images[_ImageKeyApprovedAppointment];
            }
            else if (actualState == AppointmentStateEnum.Done)
            {
                return _ImageList.Images[_ImageKeyDoneAppointment];
            }
            else
            {
                if (hasPatient)
                    return _ImageList.Images[_ImageKeyNewAppointmentPatient];
                else
                    return _ImageList.Images[_ImageKeyNewAppointment];
            }
        }

        #endregion

        #region Panel events

        /// <summary>
        /// This handler and the three below cancel every move, edit, resize and delete, so the day
        /// view can only be viewed, never changed.
        /// </summary>
        private void UltraDayViewBeforeAppointmentsMoved(object sender, Infragistics.Win.UltraWinSchedule.CancelableAppointmentsEventArgs e)
        {
            e.Cancel = true;
        }

        private void UltraDayViewBeforeAppointmentEdited(object sender, Infragistics.Win.UltraWinSchedule.CancelableAppointmentEventArgs e)
        {
            e.Cancel = true;
        }

        private void UltraDayViewBeforeAppointmentResized(object sender, Infragistics.Win.UltraWinSchedule.BeforeAppointmentResizedEventArgs e)
        {
            e.Cancel = true;    
        }

        private void UltraDayViewBeforeAppointmentsDeleted(object sender, Infragistics.Win.UltraWinSchedule.BeforeAppointmentsDeletedEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// The Tag was set to the source Appointment in AppointmentsToInfraAppointments; an entry
        /// added any other way would fail this cast.
        /// </summary>
        private void UltraDayViewBeforeAppointmentToolTipDisplayed(object sender, Infragistics.Win.UltraWinSchedule.BeforeAppointmentToolTipDisplayedEventArgs e)
        {
            // drill the original appointment out of its 'Infragistics'-variant
            Appointment origapp = (Appointment)e.Appointment.Tag;

            // fill informations into tool tip
            if (origapp.Patient.PatientID > 0)
            {
                // Line breaks split the tooltip into rows of name, birth date (formatted with dots
                // by ConvertUtil), type name and phone.
                e.ToolTipText = origapp.Patient.Name + ", " + origapp.Patient.FirstName + ", \n" + ConvertUtil.FormatDateWithDots(origapp.Patient.BirthDate);
                if (origapp.AppointmentsType.ShortName != null)
                    e.ToolTipText += ", \n" + origapp.AppointmentsType.Name;
                if (origapp.Patient.PhonePrivate != null && origapp.Patient.PhonePrivate != string.Empty)
                    e.ToolTipText += ", \n" + origapp.Patient.PhonePrivate;

                // A trailing "..." signals that participants or a remark exist without showing
                // them.
                if (origapp.ParticipatingPersons != string.Empty || origapp.Remark != string.Empty)
                    e.ToolTipText += "\n...";
            }
            else
            {
                e.ToolTipText = origapp.Description;
                
                if (origapp.AppointmentsType.ShortName != null)
                    e.ToolTipText += ", \n" + origapp.AppointmentsType.Name;

                if (origapp.ParticipatingPersons != string.Empty || origapp.Remark != string.Empty)
                    e.ToolTipText += "\n...";
            }
        }



        #endregion

        #region IDisposable implementation

        /// <summary>
        /// Drops the cached data references, then calls base.Dispose(), which runs the
        /// Dispose(bool) override below with disposing set to true.
        /// </summary>
        internal void DisposeAll()
        {
            _CurrentAppointments    = null;
            _WaitingRooms           = null;
            _CurrentSchedule        = null;
            _AppTypes               = null;
            base.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The schedule components are disposed once, and only when disposing is true.
            if (disposing && _UltraDayView != null)
            {
                _UltraDayView.Dispose();
                _UltraDayView = null;

                _UltraCalendarInfo.Dispose();
                _UltraCalendarInfo = null;

                _UltraCalendarLook.Dispose();
                _UltraCalendarLook = null;
            }


            // The components container owns the image list and the calendar info and look created
            // with it in InitializeComponent.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Lets UserControl release its own handle and child controls after the schedule
            // components are gone.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._Panel = new System.Windows.Forms.Panel();
            this._GroupBox = new System.Windows.Forms.GroupBox();
            this._UltraDayView = new Infragistics.Win.UltraWinSchedule.UltraDayView();
            this._UltraCalendarInfo = new Infragistics.Win.UltraWinSchedule.UltraCalendarInfo(this.components);
            this._UltraCalendarLook = new Infragistics.Win.UltraWinSchedule.UltraCalendarLook(this.components);
            this._ImageList = new System.Windows.Forms.ImageList(this.components);
            this._Panel.SuspendLayout();
            this._GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._UltraDayView)).BeginInit();
            this.SuspendLayout();
            // 
            // _Panel
            // 
            this._Panel.Controls.Add(this._GroupBox);
            this._Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Panel.Location = new System.Drawing.Point(0, 0);
            this._Panel.Name = "_Panel";
            this._Panel.Size = new System.Drawing.Size(760, 300);
            this._Panel.TabIndex = 0;
            // 
            // _GroupBox
            // 
            this._GroupBox.Controls.Add(this._UltraDayView);
            this._GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._GroupBox.Location = new System.Drawing.Point(0, 0);
            this._GroupBox.Name = "_GroupBox";
            this._GroupBox.Size = new System.Drawing.Size(760, 300);
            this._GroupBox.TabIndex = 0;
            this._GroupBox.TabStop = false;
            // 
            // _UltraDayView
            // 
            this._UltraDayView.AllowColumnResizing = Infragistics.Win.DefaultableBoolean.False;
            this._UltraDayView.AutoAppointmentDialog = false;
            this._UltraDayView.CalendarInfo = this._UltraCalendarInfo;
            this._UltraDayView.CalendarLook = this._UltraCalendarLook;
            this._UltraDayView.CurrentTimeIndicatorVisible = Infragistics.Win.DefaultableBoolean.True;
            this._UltraDayView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._UltraDayView.Location = new System.Drawing.Point(3, 16);
            this._UltraDayView.Name = "_UltraDayView";
            this._UltraDayView.ShowClickToAddIndicator = Infragistics.Win.DefaultableBoolean.False;
            this._UltraDayView.Size = new System.Drawing.Size(754, 281);
            this._UltraDayView.TabIndex = 0;
            this._UltraDayView.Text = "ultraDayView1";
            this._UltraDayView.BeforeAppointmentToolTipDisplayed += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentToolTipDisplayedEventHandler(this.UltraDayViewBeforeAppointmentToolTipDisplayed);
            this._UltraDayView.BeforeAppointmentsMoved += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentsMovedEventHandler(this.UltraDayViewBeforeAppointmentsMoved);
            this._UltraDayView.BeforeAppointmentResized += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentResizedEventHandler(this.UltraDayViewBeforeAppointmentResized);
            this._UltraDayView.BeforeAppointmentEdited += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentEditedEventHandler(this.UltraDayViewBeforeAppointmentEdited);
            this._UltraDayView.BeforeAppointmentsDeleted += new Infragistics.Win.UltraWinSchedule.BeforeAppointmentsDeletedEventHandler(this.UltraDayViewBeforeAppointmentsDeleted);
            // 
            // _UltraCalendarInfo
            // 
            this._UltraCalendarInfo.DataBindingsForAppointments.BindingContextControl = this;
            this._UltraCalendarInfo.DataBindingsForOwners.BindingContextControl = this;
            // 
            // _UltraCalendarLook
            // 
            this._UltraCalendarLook.ViewStyle = Infragistics.Win.UltraWinSchedule.ViewStyle.Simplified;
            // 
            // _ImageList
            // 
            this._ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this._ImageList.ImageSize = new System.Drawing.Size(16, 16);
            this._ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // AppointmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._Panel);
            this.MinimumSize = new System.Drawing.Size(760, 300);
            this.Name = "AppointmentControl";
            this.Size = new System.Drawing.Size(760, 300);
            this._Panel.ResumeLayout(false);
            this._GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._UltraDayView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
