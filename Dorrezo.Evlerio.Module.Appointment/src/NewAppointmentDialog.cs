/*
 * Lets the user create or edit one appointment. The appointment is held as a calendar appointment
 * whose Tag carries the business Appointment. Show or ShowDialog stores the calendar objects,
 * lists and schedule, then InitializeUI fills the controls from the Tag before the window appears.
 * While the dialog is open, the user binds a patient through a search list, the open-patients
 * combo or a free title, and picks a room, a type, dates and times. On OK, OnOkButtonClick builds
 * a clone of the Tag from the controls and rejects bad times. It then runs the schedule's three
 * checks in ValidateAppointment and saves through AppointmentService, setting OkIsClicked only on
 * success. The schedule's error-state settings decide which checks run and whether each only warns
 * or blocks.
 */
#region References

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using System.Windows.Forms;
using ComboBox = System.Windows.Forms.ComboBox;
using System.Linq;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;

#endregion

namespace Dorrezo.Evlerio.Module.Appointment
{
	/// <summary>
	/// Expects the calendar appointment's Tag to hold a business Appointment that has at least one
	/// resource and a non-null AppointmentsType. InitializeUI, PopulateDialogFields and both combo
	/// fillers cast and dereference it without checks.
	/// </summary>
	[SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass",
		Justification = "Diese Klasse funktioniert in dieser Form, wei muss mit einem Refactoring bearbeitet werden und das hat hier keine Prioritt." )]
	public class NewAppointmentDialog : DialogBase
	{

		/// <summary>
		/// The calendar appointment being edited. Its Tag supplies the starting values, and
		/// OnOkButtonClick clones that Tag before changing anything.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.Appointment initialAppointment;
		/// <summary>
		/// Set to the same appointment object as initialAppointment in ShowHelper. Its Tag is read
		/// back on each failed OK path and on cancel.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.Appointment initialAppointmentCopy;
		private UltraCalendarInfo calendarInfo;
		private UltraCalendarLook calendarLook;
		/// <summary>
		/// Source for the room combo. Only active, non-category rooms are listed from it.
		/// </summary>
		private WaitingRoom[] _WaitingRooms;
		/// <summary>
		/// Source for the type combo, and for the duration lookup done through
		/// _AppointmentTypesList.
		/// </summary>
		private AppointmentsType[] _AppointmentTypes;
		/// <summary>
		/// Supplies the three AppointmentErrorStateEnum settings read by ValidateAppointment. It
		/// also supplies the WriteProtocol flag passed to CreateAppointment.
		/// </summary>
		private Schedule _CurrentSchedule;
		/// <summary>
		/// Holds the form's AcceptButton while the title box has focus, so Return starts a search
		/// there instead of confirming the dialog.
		/// </summary>
		private Button _acceptBtn;
		private SearchParameter[] _SearchParameter;
		/// <summary>
		/// Becomes true only after CreateAppointment has run. Every failed check sets it back to
		/// false or leaves it false.
		/// </summary>
		private bool _OkIsClicked = false;
		/// <summary>
		/// One service instance per dialog, used for the room-conflict lookup, the working hours,
		/// the patient's appointments and the final save.
		/// </summary>
		AppointmentService _AppService = new AppointmentService();

		#region Properties
		/// <summary>
		/// Write-only. ShowHelper assigns the same field from its own argument, so a value set here
		/// is replaced when the dialog is shown.
		/// </summary>
		internal WaitingRoom[] WaitingRooms
		{
			set { _WaitingRooms = value; }
		}

		/// <summary>
		/// Read by the caller after the dialog closes to learn whether the appointment was saved.
		/// </summary>
		internal bool OkIsClicked
		{
			get { return _OkIsClicked; }
		}

		internal AppointmentsType[] AppointmentTypes
		{
			set { _AppointmentTypes = value; }
		}

		internal Schedule CurrentSchedule
		{
			set { _CurrentSchedule = value; }
		}

		/// <summary>
		/// Builds a new list from the array on every read. The List constructor throws if
		/// _AppointmentTypes is null.
		/// </summary>
		private List<AppointmentsType> _AppointmentTypesList
		{
			get
			{
				return new List<AppointmentsType>( _AppointmentTypes );
			}
		}
		#endregion

		#region Methods

		public NewAppointmentDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the dialog modelessly: ShowHelper receives a null owner and ends with Form.Show,
		/// so this call returns at once.
		/// </summary>
		public void Show( Infragistics.Win.UltraWinSchedule.Appointment appointment, UltraCalendarInfo calendarInfo, UltraCalendarLook calendarLook, WaitingRoom[] waitingRooms, AppointmentsType[] appointmentTypes, Schedule schedule )
		{
			ShowHelper( appointment, calendarInfo, calendarLook, waitingRooms, appointmentTypes, schedule, null );
		}

		/// <summary>
		/// Shows the dialog modally: ShowHelper receives the owner and ends with
		/// Form.ShowDialog(owner), so this call blocks until the window closes.
		/// </summary>
		public void ShowDialog( Infragistics.Win.UltraWinSchedule.Appointment appointment, UltraCalendarInfo calendarInfo, UltraCalendarLook calendarLook, WaitingRoom[] waitingRooms, AppointmentsType[] appointmentTypes, Schedule schedule, Form owner )
		{
			ShowHelper( appointment, calendarInfo, calendarLook, waitingRooms, appointmentTypes, schedule, owner );
		}

		/// <summary>
		/// Only the appointment, calendarInfo, schedule and calendarLook are null-checked.
		/// waitingRooms and appointmentTypes must also be non-null, because InitializeUI enumerates
		/// both arrays.
		/// </summary>
		private void ShowHelper( Infragistics.Win.UltraWinSchedule.Appointment appointment, UltraCalendarInfo calendarInfo, UltraCalendarLook calendarLook, WaitingRoom[] waitingRooms, AppointmentsType[] appointmentTypes, Schedule schedule, Form owner )
		{
			if ( appointment == null )
			{
				throw new ArgumentNullException( "appointment" );
			}

			if ( calendarInfo == null )
			{
				throw new ArgumentNullException( "calendarInfo" );
			}

			if ( schedule == null )
			{
				throw new ArgumentNullException( "schedule" );
			}

			if ( calendarLook == null )
			{
				throw new ArgumentNullException( "calendarLook" );
			}

			// An appointment not yet attached to any CalendarInfo is accepted. One attached to a
			// different CalendarInfo is rejected.
			if ( appointment.CalendarInfo != null && appointment.CalendarInfo != calendarInfo )
			{
				throw new ArgumentException( "The specified 'appointment' is not associated with the specified 'calendarInfo'" );
			}

			initialAppointment = appointment;
			initialAppointmentCopy = appointment;
			this.calendarInfo = calendarInfo;
			this.calendarLook = calendarLook;
			this._WaitingRooms = waitingRooms;
			this._AppointmentTypes = appointmentTypes;
			this._CurrentSchedule = schedule;


				// Must run before the window is shown, so the controls already hold the
				// appointment's values when it appears.
				InitializeUI();

				if ( owner != null )
				{
					// This resolves to Form.ShowDialog(IWin32Window), not to this class's
					// ShowDialog overload.
					ShowDialog( owner );
				}
				else
				{
					Show();
				}
			
		}


		/// <summary>
		/// Any failed check sets e.Cancel and returns early, so the dialog stays open and nothing
		/// is saved. Only the final path calls CreateAppointment and the base handler.
		/// </summary>
		protected override void OnOkButtonClick( CancelEventArgs e )
		{
			//Now we will validate data and save appointment
			// The dialog edits a copy, so a failed check or a cancel leaves the calendar
			// appointment's Tag as it was.
			var thisAppointment = ( (Dorrezo.Evlerio.Beo.Appointments.Appointment)initialAppointment.Tag )?.Clone();
			// When the Tag is null, the null-conditional Clone yields null and editing starts from
			// a new business Appointment.
			if ( thisAppointment == null )
				thisAppointment = new Dorrezo.Evlerio.Beo.Appointments.Appointment();

			// A title or a patient ID is required. A title of only spaces counts as empty here
			// because of the Trim.
			if ( _tbFilterTitel.Text.Trim() == string.Empty && _tbPatientID.Text.Trim() == string.Empty )
			{
				MessageDialog.ShowError( AppRuntime.MainWindow, SR.NewAppointment_TitleEmptyError );
				e.Cancel = true;
				_OkIsClicked = false;
				thisAppointment = (Dorrezo.Evlerio.Beo.Appointments.Appointment)initialAppointmentCopy.Tag;
				return;
			}

			// Patient binding takes the ID text box first, then the selected search row's Tag, and
			// otherwise -1 for no patient. For example, "42" in _tbPatientID gives PatientID 42.
			// Non-numeric text makes Convert.ToInt64 throw.
			if ( _tbPatientID.Text != string.Empty )
			{
				thisAppointment.PatientID = Convert.ToInt64( _tbPatientID.Text );
			}
			else
			{
				if ( _lvSearchResult.SelectedItems.Count > 0 )
				{
					thisAppointment.PatientID = Convert.ToInt64( _lvSearchResult.SelectedItems[0].Tag );
				}
				else
				{
					//keine Patientenbindung
					thisAppointment.PatientID = -1;
				}
			}

			thisAppointment.Remark = _tbRemark.Text;
			thisAppointment.Description = _tbFilterTitel.Text;
			thisAppointment.ParticipatingPersons = _tbPersons.Text;

			// Replaces all resources with a single waiting-room resource. Assumes a room is
			// selected, because SelectedItem is cast and read directly.
			Ressource ress = new Ressource();
			ress.RessourceID = Convert.ToInt32( ( (ValueListItem)_cbWaitingRooms.SelectedItem ).DataValue );
			ress.Type = RessourceTypeEnum.WaitingRoom;

			thisAppointment.Resources.Clear();
			thisAppointment.Resources.Add( ress );

			// Only the type ID is carried over. The "nothing" entry added first by
			// PopulateAppointmentTypesCombo has ID 0.
			AppointmentsType appType = new AppointmentsType();
			appType.AppointmentsTypeID = Convert.ToInt32( ( (ValueListItem)_cbAppointmentTypes.SelectedItem ).DataValue );
			thisAppointment.AppointmentsType = appType;

			// The calendar combos hold dates at midnight, as set by PopulateDialogFields. The time
			// of day is added below only for timed appointments.
			DateTime start = (DateTime)dtpStartTime.Value;
			DateTime end = (DateTime)dtpEndTime.Value;

			if ( !_cbAllDayEvent.Checked )
			{
				if ( _dteTimeStart.Value == null || _dteTimeEnde.Value == null
						|| _dteTimeStart.Value.ToString() == string.Empty || _dteTimeEnde.Value.ToString() == string.Empty )
				{

					// Answering Yes continues with the empty time. For a null value,
					// Convert.ToDateTime returns DateTime.MinValue, whose TimeOfDay is zero, so
					// the bare date is kept.
					if ( MessageDialog.YesNo( AppRuntime.MainWindow, SR.NewAppointmentDialog_EmptyTimeQuestion ) == DialogResult.No )
					{
						e.Cancel = true;
						thisAppointment = (Dorrezo.Evlerio.Beo.Appointments.Appointment)initialAppointmentCopy.Tag;
						return;
					}
				}
			}
			if ( !_cbAllDayEvent.Checked )
			{
				// Example: a start date at midnight plus an editor time of 09:30 gives 09:30 on
				// that date.
				start = start.Add( Convert.ToDateTime( _dteTimeStart.Value ).TimeOfDay );
				end = end.Add( Convert.ToDateTime( _dteTimeEnde.Value ).TimeOfDay );
			}

			// For all-day appointments, start and end stay at midnight. The later checks read
			// 00:00 to 00:00 as the all-day marker.
			if ( end < start )
			{
				MessageDialog.ShowError( AppRuntime.MainWindow, SR.NewAppointment_TimeError );
				e.Cancel = true;
				thisAppointment = (Dorrezo.Evlerio.Beo.Appointments.Appointment)initialAppointmentCopy.Tag;
				return;
			}

			if ( !_cbAllDayEvent.Checked )
			{
				// Only timed appointments must have a length above zero. An all-day appointment on
				// a single date has end equal to start, and that is allowed.
				if ( end == start )
				{
					MessageDialog.ShowError( AppRuntime.MainWindow, SR.NewAppointment_TimeErrorNullDuration );
					e.Cancel = true;
					thisAppointment = (Dorrezo.Evlerio.Beo.Appointments.Appointment)initialAppointmentCopy.Tag;
					return;
				}
			}

			thisAppointment.StartDate = start;
			thisAppointment.EndDate = end;

			// May show an error or a Yes/No question. It returns false when a blocking check fails
			// or when the user declines a warning.
			bool valid = ValidateAppointment( thisAppointment, thisAppointment.PatientID );

			if ( !valid )
			{
				e.Cancel = true;
				_OkIsClicked = false;
				thisAppointment = (Dorrezo.Evlerio.Beo.Appointments.Appointment)initialAppointmentCopy.Tag;
				return;
			}

			// Called for new and edited appointments alike. The schedule's WriteProtocol flag is
			// passed straight through.
			_AppService.CreateAppointment( thisAppointment, _CurrentSchedule.WriteProtocol );

			_OkIsClicked = true;
			// Reached only on the success path; every early return above skips the base handler.
			base.OnOkButtonClick( e );
		}

		protected override void OnCancelButtonClick( EventArgs e )
		{

			// Points initialAppointment back at the object stored in initialAppointmentCopy before
			// the base cancel handling runs.
			initialAppointment = initialAppointmentCopy;
			base.OnCancelButtonClick( e );
		}

		/// <summary>
		/// Runs three checks, each gated by a schedule setting: Nothing skips the check, Warning
		/// adds to a Yes/No prompt, and any other value adds a blocking error. Blocking messages
		/// win, and warnings are asked about only when nothing blocks.
		/// </summary>
		private bool ValidateAppointment( Dorrezo.Evlerio.Beo.Appointments.Appointment app, Int64 patientID )
		{
			bool conflict = false;

			string MandatoryChecksDescription = string.Empty;
			string notMandatoryChecksDescriptions = string.Empty;
			

			//Check scheduling conflicts
			if ( _CurrentSchedule.SchedulingConflict != AppointmentErrorStateEnum.Nothing )
			{
				// Loads the room's appointments for the cost center from midnight of the start day
				// to the next midnight. The room is Resources[0], which OnOkButtonClick has just
				// set.
				var apps = _AppService.GetAppointmentsWRIDInTimeFrame( app.CostCenterId, app.Resources[0].RessourceID, app.StartDate.Date, app.StartDate.Date.AddDays( 1 ) );

				var selApp = app;
				// Existing appointments running 00:00 to 00:00 and the appointment itself are
				// ignored. Two ranges overlap when either start lies inside the other range, with
				// the end pulled back one second. Example: new 09:00–09:30 against existing
				// 09:30–10:00 gives no conflict, but against 09:15–09:45 it conflicts.
				var itemsToModifie = apps.Where(x =>
						//filter unwanted appointments. example: appointment.startdate = 00:00 && appointment.enddate = 00:00
						!(
							( x.StartDate.TimeOfDay == new TimeSpan( 0, 0, 0 ) )
							&& ( x.EndDate.TimeOfDay == new TimeSpan( 0, 0, 0 ) )
						   ))
						.Where(x => selApp.AppointmentID != x.AppointmentID
							&& ( selApp.StartDate >= x.StartDate && selApp.StartDate <= x.EndDate.AddSeconds( -1 )
								|| x.StartDate >= selApp.StartDate && x.StartDate <= selApp.EndDate.AddSeconds( -1 )
								|| selApp.StartDate >= x.StartDate && selApp.StartDate <= x.EndDate.AddSeconds( -1 )
								|| x.StartDate >= selApp.StartDate && x.StartDate <= selApp.EndDate.AddSeconds( -1 ) ) );

				conflict = itemsToModifie.Any();

				if ( conflict )
				{
					if ( _CurrentSchedule.SchedulingConflict == AppointmentErrorStateEnum.Warning )
					{
						notMandatoryChecksDescriptions += SR.ScheduleConflict_WarningMessage + "\n";
					}
					else
					{
						MandatoryChecksDescription += SR.ScheduleConflich_ForbiddenMessage + "\n";
					}
				}
			}

			//Check out of consultation hours
			conflict = false;

			if ( _CurrentSchedule.OutOfConsultationHours != AppointmentErrorStateEnum.Nothing )
			{
				// Loads the working segments for the weekday of the start date. With no segments
				// returned, the appointment counts as out of hours.
				var _hours = _AppService.GetWorkingHoursOfDay( app.StartDate.DayOfWeek, _CurrentSchedule );

				if ( _hours.Length > 0 )
				{
					foreach ( WorkingHoursSegment whs in _hours )
					{
						// Only times of day are compared. The end may run up to 15 minutes past a
						// segment's end, and an all-day appointment always fits. Example: in
						// segment 08:00–12:00, 11:45–12:10 fits, but 11:45–12:20 does not.
						if ( ( app.StartDate.TimeOfDay >= whs.StartsAt.TimeOfDay && app.EndDate.TimeOfDay <= whs.EndsAt.TimeOfDay.Add( new TimeSpan( 0, 15, 0 ) ) )
							|| ( ( app.StartDate.TimeOfDay == new TimeSpan( 0, 0, 0 ) ) && ( app.EndDate.TimeOfDay == new TimeSpan( 0, 0, 0 ) ) ) )
						{
							conflict = true;
						}
					}
				}

				if ( !conflict )
				{
					if ( _CurrentSchedule.OutOfConsultationHours == AppointmentErrorStateEnum.Warning )
					{
						notMandatoryChecksDescriptions += SR.OutOfConsultationHours_WarningMessage + "\n";
					}
					else
					{
						MandatoryChecksDescription += SR.OutOfConsultationHours_ForbiddenMessage + "\n";
					}
				}
			}

			//Check patient scheduling conflict
			conflict = false;

			// Skipped when no patient is bound, since PatientID is then -1.
			if ( patientID > 0 && _CurrentSchedule.PatientSchedulingConflict != AppointmentErrorStateEnum.Nothing )
			{
				// Checks every appointment the service returns for the patient, not only those on
				// the start day.
				var aphs = _AppService.GetAppointmentsByPatientID( patientID );

				foreach ( Dorrezo.Evlerio.Beo.Appointments.Appointment appApp in aphs )
				{
					// A clash is either an all-day appointment on the same start and end dates, or
					// any time overlap with the same one-second end trim as the room check. Both
					// all-day clauses exclude the appointment's own ID.
					if (
						( ( app.StartDate.TimeOfDay == new TimeSpan( 0, 0, 0 ) ) && ( app.EndDate.TimeOfDay == new TimeSpan( 0, 0, 0 ) ) && ( app.StartDate.Date == appApp.StartDate.Date ) && ( app.EndDate.Date == appApp.EndDate.Date ) && app.AppointmentID != appApp.AppointmentID )
						|| ( appApp.StartDate >= app.StartDate && appApp.StartDate <= app.EndDate.AddSeconds( -1 ) && app.AppointmentID != appApp.AppointmentID )
						|| ( app.StartDate >= appApp.StartDate && app.StartDate <= appApp.EndDate.AddSeconds( -1 ) && app.AppointmentID != appApp.AppointmentID )
						|| ( appApp.StartDate >= app.StartDate && appApp.StartDate <= app.EndDate.AddSeconds( -1 ) && app.AppointmentID != appApp.AppointmentID )
						|| ( app.StartDate >= appApp.StartDate && app.StartDate <= appApp.EndDate.AddSeconds( -1 ) && app.AppointmentID != appApp.AppointmentID )
						|| ( ( appApp.StartDate.TimeOfDay == new TimeSpan( 0, 0, 0 ) ) && ( appApp.EndDate.TimeOfDay == new TimeSpan( 0, 0, 0 ) ) && ( appApp.StartDate.Date == app.StartDate.Date ) && ( appApp.EndDate.Date == app.EndDate.Date ) && app.AppointmentID != appApp.AppointmentID )
					)
					{
						conflict = true;
					}
				}
				if ( conflict )
				{
					if ( _CurrentSchedule.PatientSchedulingConflict == AppointmentErrorStateEnum.Warning )
					{
						notMandatoryChecksDescriptions += SR.PatientConflict_WarningMessage + "\n";
					}
					else
					{
						MandatoryChecksDescription += SR.PatientConflict_ForbiddenMessage + "\n";
					}
				}
			}

			// Blocking messages are shown together, and no warning prompt follows them.
			if ( MandatoryChecksDescription != string.Empty )
			{
				MessageDialog.ShowError( AppRuntime.MainWindow, MandatoryChecksDescription );
				return false;
			}

			if ( notMandatoryChecksDescriptions != string.Empty )
			{
				// All collected warnings are shown in one prompt, followed by the save question.
				if ( MessageDialog.YesNo( AppRuntime.MainWindow, notMandatoryChecksDescriptions + "\n" + SR.NewAppointmentDialog_SaveQuestion, MessageBoxDefaultButton.Button2 ) == DialogResult.No )
				{
					return false;
				}
			}

			return true;
		}


		/// <summary>
		/// Field values are set before HookDialogControlEvents runs. Otherwise, selecting the
		/// stored type would fire _cbAppointmentTypes_SelectedValueChanged and overwrite the saved
		/// end time with the type's duration.
		/// </summary>
		private void InitializeUI()
		{
			// A positive AppointmentID marks an existing appointment and selects the "change"
			// caption; otherwise the "create new" caption is used.
			if ( ( (Dorrezo.Evlerio.Beo.Appointments.Appointment)this.initialAppointment.Tag ).AppointmentID > 0 )
			{
				this.Text = SR.NewAppointmentDialog_Change;
			}
			else
			{
				this.Text = SR.NewAppointmentDialog_CreateNew;
			}

			dtpStartTime.AllowNull = false;
			dtpEndTime.AllowNull = false;
			// Must run before PopulateDialogFields. It selects index 0, and
			// cbOpenPatients_SelectedIndexChanged then clears the title and the patient ID, which
			// would wipe values filled in later.
			ShowOpenPatientsInComboBox();

			PopulateDialogFields();
			PopulateWaitingRoomCombo();
			PopulateAppointmentTypesCombo();

			HookDialogControlEvents( true );

			_tbFilterTitel.Focus();

			// Deleted appointments open with the whole common group box disabled.
			if ( ( (Dorrezo.Evlerio.Beo.Appointments.Appointment)this.initialAppointment.Tag ).State == AppointmentStateEnum.Deleted )
			{
				_gbCommon.Enabled = false;
			}

			Infragistics.Win.UltraWinSchedule.Resources.Customizer.SetCustomizedString( "LDR_DateButton_DefCaption_Today", "Heute" );

		}

		/// <summary>
		/// An existing appointment with a patient shows "Name, FirstName, birth date" as a locked
		/// title. A new appointment with a patient shows its Description instead, and one without a
		/// patient starts with an empty title.
		/// </summary>
		private void PopulateDialogFields()
		{
			if ( this.initialAppointment == null )
				return;

			var appointment = (Dorrezo.Evlerio.Beo.Appointments.Appointment)this.initialAppointment.Tag;

			if ( appointment.AppointmentID > 0 )
			{
				_tbFilterTitel.Text = initialAppointment.Subject;
				_tbRemark.Text = appointment.Remark;
				_tbPersons.Text = appointment.ParticipatingPersons;

				if ( appointment.PatientID > 0 )
				{
					_tbFilterTitel.Text = appointment.Patient.Name + ", " + appointment.Patient.FirstName + ", " + Dorrezo.Common.Util.ConvertUtil.FormatDateWithDots( appointment.Patient.BirthDate );
					_tbPatientID.Text = appointment.PatientID.ToString();
					_tbFilterTitel.Enabled = false;
				}
			}
			else
			{
				if ( appointment.PatientID > 0 )
				{
					_tbFilterTitel.Text = appointment.Description;
					_tbPatientID.Text = appointment.PatientID.ToString();
					_tbFilterTitel.Enabled = false;
				}
				else
					_tbFilterTitel.Text = string.Empty;

				_tbRemark.Text = appointment.Remark;
				_tbPersons.Text = appointment.ParticipatingPersons;

				this.ActiveControl = _tbFilterTitel;
			}



			DateTime sDate = appointment.StartDate;
			DateTime eDate = appointment.EndDate;

			// A DateTime.MinValue start or end on the business appointment is replaced by the
			// calendar appointment's own time.
			if ( sDate.Equals( DateTime.MinValue ) )
			{
				sDate = initialAppointment.StartDateTime;
			}

			if ( eDate.Equals( DateTime.MinValue ) )
			{
				eDate = initialAppointment.EndDateTime;
			}

			dtpStartTime.Value = sDate.Date;
			dtpEndTime.Value = eDate.Date;

			// Both times at midnight mean all-day. Setting the checkbox fires
			// _cbAllDayEvent_CheckedChanged, which hides the time editors. Example: 00:00 to 00:00
			// is all-day, while 09:00 to 09:30 fills both editors as short time strings.
			if ( sDate.TimeOfDay == TimeSpan.FromMinutes( 0 ) && eDate.TimeOfDay == TimeSpan.FromMinutes( 0 ) )
			{
				_cbAllDayEvent.Checked = true;
			}
			else
			{
				_dteTimeStart.Value = sDate.ToShortTimeString();
				_dteTimeEnde.Value = eDate.ToShortTimeString();
			}
		}



		/// <summary>
		/// Lists rooms and preselects the one matching the appointment's first resource.
		/// </summary>
		private void PopulateWaitingRoomCombo()
		{
			ValueList ddlItems = new Infragistics.Win.ValueList();

			int indexToSelect = -1;
			foreach ( WaitingRoom wr in _WaitingRooms )
			{
				if ( wr.IsActive && !wr.IsCategory )
				{
					ValueListItem item = new ValueListItem( wr.WaitingRoomID, wr.WaitingRoomName.Trim() );
					ddlItems.ValueListItems.Add( item );
					_cbWaitingRooms.Items.Add( item );

					// Assumes the appointment already has at least one resource. If no room
					// matches, the index stays -1 and nothing is selected unless only one room
					// exists.
					if ( wr.WaitingRoomID == ( (Dorrezo.Evlerio.Beo.Appointments.Appointment)this.initialAppointment.Tag ).Resources[0].RessourceID )
					{
						indexToSelect = _cbWaitingRooms.Items.IndexOf( item );
					}
				}
			}

			// A single listed room is selected even when it does not match the appointment's
			// resource.
			if ( indexToSelect < 0 && _cbWaitingRooms.Items.Count == 1 )
			{
				indexToSelect = 0;
			}

			_cbWaitingRooms.SelectedIndex = indexToSelect;

			// With one room or none listed, the combo is disabled.
			if ( _cbWaitingRooms.Items.Count <= 1 )
			{
				_cbWaitingRooms.Enabled = false;
			}
		}

		/// <summary>
		/// The "nothing" item with ID 0 is selected unless a listed type's ID matches the
		/// appointment's type. The combo is disabled when no types follow that item.
		/// </summary>
		private void PopulateAppointmentTypesCombo()
		{
			/// Das Leer-Item anlegen
			ValueListItem itemNone = new ValueListItem( 0, SR.String_Nothing );
			_cbAppointmentTypes.Items.Add( itemNone );
			int indexToSelect = _cbAppointmentTypes.Items.IndexOf( itemNone );

			foreach ( AppointmentsType at in _AppointmentTypes )
			{
				ValueListItem item = new ValueListItem( at.AppointmentsTypeID, at.Name.Trim() );
				_cbAppointmentTypes.Items.Add( item );

				if ( at.AppointmentsTypeID == ( (Dorrezo.Evlerio.Beo.Appointments.Appointment)this.initialAppointment.Tag ).AppointmentsType.AppointmentsTypeID )
				{
					indexToSelect = _cbAppointmentTypes.Items.IndexOf( item );
				}
			}

			_cbAppointmentTypes.SelectedIndex = indexToSelect;

			if ( _cbAppointmentTypes.Items.Count <= 1 )
			{
				_cbAppointmentTypes.Enabled = false;
			}
		}

		/// <summary>
		/// Parses the combo text with DateTime.Parse in the current culture. On any exception it
		/// returns false with time left at zero.
		/// </summary>
		private bool GetAppointmentTime( UltraComboEditor comboEditor, out TimeSpan time )
		{
			time = TimeSpan.Zero;

			try
			{
				DateTime dt = DateTime.Parse( comboEditor.Text );
				time = dt.TimeOfDay;

				return true;
			}
			catch
			{ }

			return false;
		}



		#endregion

		#region Helper methods



		/// <summary>
		/// Passes the sender as a Control, or null when the cast fails.
		/// </summary>
		private void OnAppointmentTimeChanged( object sender, EventArgs e )
		{
			Control editor = sender as Control;
			OnDialogControlModified( editor );
		}

		private void OnDialogControlModified( Control control )
		{

		}

		/// <summary>
		/// Called with true from InitializeUI and with false from Dispose. Removal with new
		/// delegate instances works because delegate equality compares the target and the method.
		/// </summary>
		private void HookDialogControlEvents( bool hook )
		{
			if ( hook )
			{
				dtpStartTime.ValueChanged += new EventHandler( OnAppointmentTimeChanged );
				dtpEndTime.ValueChanged += new EventHandler( OnAppointmentTimeChanged );
				_cbAppointmentTypes.SelectedValueChanged += new EventHandler( _cbAppointmentTypes_SelectedValueChanged );
			}
			else
			{
				dtpStartTime.ValueChanged -= new EventHandler( OnAppointmentTimeChanged );
				dtpEndTime.ValueChanged -= new EventHandler( OnAppointmentTimeChanged );
				_cbAppointmentTypes.SelectedValueChanged -= new EventHandler( _cbAppointmentTypes_SelectedValueChanged );
			}
		}

		/// <summary>
		/// Switches to the second tab only when RefreshSearchResults reports rows.
		/// </summary>
		private void _pbSearch_Click( object sender, EventArgs e )
		{
			Dorrezo.Evlerio.Client.Services.IPatientManagementService pms = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();

			if ( RefreshSearchResults( pms.FindPatientsForAppointment( _tbFilterTitel.Text ) ) )
			{
				this.ultraTabControl1.Tabs[1].Selected = true;
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The dictionary maps an error message to a DataSet. Any entry with a non-empty key and a
		/// null DataSet shows that message and stops. Otherwise ds is the value of the last entry
		/// enumerated.
		/// </summary>
		private bool RefreshSearchResults( System.Collections.Generic.IDictionary<string, DataSet> result )
		{
			DataSet ds = null;

			foreach ( string errorMessage in result.Keys )
			{
				ds = result[errorMessage];

				if ( errorMessage != string.Empty && ds == null )
				{
					MessageDialog.ShowError( AppRuntime.MainWindow, errorMessage );
					return false;
				}
			}

			if ( ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 )
			{
				FillSearchResultGrid( ds.Tables[0].DataSet );
				_lSearchResults.Text = String.Format( SR.NewAppointment_ResultsMessage, _tbFilterTitel.Text, ds.Tables[0].Rows.Count.ToString() );
				return true;
			}
			else
			{
				// With a null DataSet, FillSearchResultGrid returns early without removing rows,
				// so earlier results stay in the list.
				FillSearchResultGrid( null );
				MessageDialog.Show( AppRuntime.MainWindow, String.Format( SR.NewAppointment_NoResultsMessage, _tbFilterTitel.Text ) );
				_lSearchResults.Text = string.Empty;
				return false;
			}
		}

		private void RefreshNavigation( DataSet ds )
		{ }


		/// <summary>
		/// The first entry is blank with a null Tag. The rest are one entry per child window whose
		/// document is a PatientDocument with a selected patient. With no child windows, the method
		/// returns before binding, so the combo stays empty.
		/// </summary>
		private void ShowOpenPatientsInComboBox()
		{
			if ( AppRuntime.LayoutManager.ChildWindows == null || AppRuntime.LayoutManager.ChildWindows.Count <= 0 )
			{
				return;
			}
			try
			{
				List<ComboBoxItem> listOpenPatients = new List<ComboBoxItem>();
				listOpenPatients.Add( new ComboBoxItem( string.Empty, null ) );
				for ( int i = 0; i <= AppRuntime.LayoutManager.ChildWindows.Count - 1; i++ )
				{
					if ( AppRuntime.LayoutManager.ChildWindows[i] == null )
					{
						continue;
					}

					PatientDocument asPatientDocument = AppRuntime.LayoutManager.ChildWindows[i].Document as PatientDocument;
					if ( asPatientDocument == null )
					{
						continue;
					}

					if ( asPatientDocument.SelectedPatient == null )
					{
						continue;
					}
					listOpenPatients.Add( new ComboBoxItem( asPatientDocument.SelectedPatient.ToString(), asPatientDocument.SelectedPatient ) );
				}
				// DisplayMember and ValueMember name the Text and Tag members of ComboBoxItem, so
				// SelectedValue yields the patient object.
				cbOpenPatients.DataSource = listOpenPatients;
				cbOpenPatients.DisplayMember = "Text";
				cbOpenPatients.ValueMember = "Tag";
				cbOpenPatients.SelectedIndex = 0;
			}
			catch ( Exception ex )
			{
				throw new ApplicationException( "ToDo", ex );
			}
			finally
			{
				_lvSearchResult.EndUpdate();
			}
			_lvSearchResult.AutoSizeColumnWidth( _lvSearchResult.Columns.Count - 1 );
		}


		private void FillSearchResultGrid( DataSet ds )
		{
			try
			{


				// Collects the PatientIDs already shown, so repeated searches add only patients
				// not yet listed.
				List<string> HinzugefuegtePatienten = new List<string>();
				if ( _lvSearchResult.Items.Count > 0 )
				{
					foreach ( ListViewItem item in _lvSearchResult.Items )
					{
						HinzugefuegtePatienten.Add( item.Tag.ToString() );
					}
				}


				_lvSearchResult.BeginUpdate();


				// The early return still passes through finally, so EndUpdate pairs with the
				// BeginUpdate just above.
				if ( ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 )
					return;

				if ( ds.Tables.Count > 0 )
				{
					Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService pms = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();
					Dorrezo.Evlerio.Client.Services.IContractManagementService cms = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IContractManagementService>();
					foreach ( DataRow row in ds.Tables[0].Rows )
					{
						bool hinzugefuegt = false;
						if ( HinzugefuegtePatienten.Count > 0 )
						{
							hinzugefuegt = HinzugefuegtePatienten.Exists( delegate ( string p )
								{
									return p.Equals( row["PatientID"].ToString() );
								} );
						}

						if ( !hinzugefuegt )
						{
							// Each new row costs two service calls, one for the full patient and
							// one for its current participations. GetPriorityImageIndex needs both
							// to choose an icon.
							Dorrezo.Evlerio.Beo.PatientManagement.Patient currentPatient = pms.GetFullPatientByID( Convert.ToInt64( row["PatientID"] ) );
							currentPatient.Participations = cms.GetCurrentPatientParticipations( currentPatient, currentPatient.CostCenterId );
							String[] itemValues = new String[]
										{
											row["PatientNumber"].ToString(),
											row["Name"].ToString(),
											row["FirstName"].ToString(),
											row["BirthDate"] != System.DBNull.Value ? Dorrezo.Common.Util.ConvertUtil.FormatDateWithDots( row["BirthDate"].ToString() ) : string.Empty,
											null,
											row["ZipCode"].ToString(),
											row["City"].ToString(),
											row["TelephonePrivate"].ToString(),
											null
										};

							string housenumber = row["Hausnummer"].ToString();
							// Slot 4 becomes the street, followed by a space and the house number
							// only when that number is non-empty.
							itemValues[4] = row["Street"].ToString() + ( !string.IsNullOrEmpty( housenumber ) ? " " + housenumber : string.Empty );

							ListViewItem lvi = new ListViewItem( itemValues );

							lvi.ImageIndex = GetPriorityImageIndex( currentPatient );

							Int32 _color;
							// A non-zero Color value becomes the ARGB background of the row and
							// all its subitems. The unboxing cast requires the column to hold an
							// int.
							if ( Int32.TryParse( row["Color"].ToString(), out _color ) )
							{
								if ( _color != 0 )
								{
									Color setColor = Color.FromArgb( (int)row["Color"] );
									lvi.BackColor = setColor;
									foreach ( ListViewItem.ListViewSubItem lvsi in lvi.SubItems )
									{
										lvsi.BackColor = setColor;
									}
								}
							}
							// The PatientID stored here is read by OnOkButtonClick and by the
							// double-click handler.
							lvi.Tag = row["PatientID"];

							_lvSearchResult.Items.Add( lvi );
						}
					}
				}
			}
			catch ( Exception ex )
			{
				throw new ApplicationException( "ToDo", ex );
			}
			finally
			{
				_lvSearchResult.EndUpdate();
			}
			_lvSearchResult.AutoSizeColumnWidth( _lvSearchResult.Columns.Count - 1 );
		}


		/// <summary>
		/// Image keys shared by BuildImageList and GetPriorityImageIndex.
		/// </summary>
		private static string _ImageKeyVIP = "VIP";
		private static string _ImageKeyPrivatePatient = "PrivatePatient";
		private static string _ImageKeyIVPatient = "IVPatient";
		private static string _ImageKeyIVPPatient = "IVPPatient";
		private static string _ImageKeyFAPatient = "FAPatient";

		private void BuildImageList()
		{
			/// Private - sowie VIP-Patienten sollten immer angezeigt werden
			_ilPatientStatus.Images.Add( _ImageKeyVIP, SR.VIP_Partient_16x16 );
			_ilPatientStatus.Images.Add( _ImageKeyPrivatePatient, SR.privatpatient_16x16 );

			/// Prüfen, ob die Struktur überhaupt benötigt wird 
			if ( AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.CostUnit_IL_Billing ) )
			{
				_ilPatientStatus.Images.Add( _ImageKeyIVPatient, SR.ha_patient_16x16 );
				_ilPatientStatus.Images.Add( _ImageKeyIVPPatient, SR.ha_patient_16x16_Vertreter );
			}
			else if ( AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.CostUnit_AI_Billing ) )
			{
				_ilPatientStatus.Images.Add( _ImageKeyFAPatient, SR.fa_patient_16x16 );
			}
		}


		/// <summary>
		/// Precedence order: a proxy participation under IL billing, then any active participation
		/// under IL billing, then under AI billing, then VIP, then private. IndexOfKey returns -1
		/// for keys not in the image list, and -1 is also returned when nothing applies.
		/// </summary>
		private int GetPriorityImageIndex( Dorrezo.Evlerio.Beo.PatientManagement.Patient patient )
		{
			if ( AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.CostUnit_IL_Billing ) )
			{
				if ( patient.HasParticipations && patient.GetActiveParticipations( patient.CostCenterId ) != null && patient.GetActiveParticipations( patient.CostCenterId ).Exists( p => p.IsParticipationByProxy ) )
				{
					return _ilPatientStatus.Images.IndexOfKey( _ImageKeyIVPPatient );
				}
				else if ( patient.HasParticipations && patient.GetActiveParticipations( patient.CostCenterId ) != null )
				{
					return _ilPatientStatus.Images.IndexOfKey( _ImageKeyIVPatient );
				}
			}

			if ( AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.CostUnit_AI_Billing ) )
			{
				if ( patient.HasParticipations && patient.GetActiveParticipations( patient.CostCenterId ) != null )
				{
					return _ilPatientStatus.Images.IndexOfKey( _ImageKeyFAPatient );
				}
			}

			if ( patient.VIP )
			{
				return _ilPatientStatus.Images.IndexOfKey( _ImageKeyVIP );
			}
			else if ( patient.IsPrivatePatient )
			{
				return _ilPatientStatus.Images.IndexOfKey( _ImageKeyPrivatePatient );
			}

			return -1;
		}

		private void _lvSearchResult_MouseDown( object sender, MouseEventArgs e )
		{ }

		/// <summary>
		/// Copies name, first name and birth date from subitems 1 to 3. The title is rebuilt in the
		/// same "Name, FirstName, birth date" form and locked, and the patient ID is taken from the
		/// row's Tag.
		/// </summary>
		private void _lvSearchResult_MouseDoubleClick( object sender, MouseEventArgs e )
		{
			if ( e.Button == MouseButtons.Left )
			{
				_tbPatient.Text = _lvSearchResult.SelectedItems[0].SubItems[1].Text;
				_tbPatientFirstName.Text = _lvSearchResult.SelectedItems[0].SubItems[2].Text;
				_tbPatientBirthday.Text = _lvSearchResult.SelectedItems[0].SubItems[3].Text;
				_tbFilterTitel.Text = _tbPatient.Text + ", " + _tbPatientFirstName.Text + ", " + _tbPatientBirthday.Text;
				_tbPatientID.Text = _lvSearchResult.SelectedItems[0].Tag.ToString();
				_tbFilterTitel.Enabled = false;
			}
		}

		/// <summary>
		/// Resetting cbOpenPatients to its blank entry fires its handler, which clears the title
		/// and ID again and re-enables the title box.
		/// </summary>
		private void _pbClear_Click( object sender, EventArgs e )
		{
			_tbFilterTitel.Text = string.Empty;
			_tbFilterTitel.Enabled = true;
			_tbPatient.Text = string.Empty;
			_tbPatientFirstName.Text = string.Empty;
			_tbPatientBirthday.Text = string.Empty;
			_tbPatientID.Text = string.Empty;
			if ( cbOpenPatients.Items.Count > 0 )
			{
				cbOpenPatients.SelectedIndex = 0;
			}
		}

		private void _tbFilterTitel_TextChanged( object sender, EventArgs e )
		{
			if ( _tbFilterTitel.Text == string.Empty )
			{
				_ulTermin.Appearance.ForeColor = Color.Red;
			}
			else
			{
				_ulTermin.Appearance.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// The hidden time values stay in the editors, but OnOkButtonClick ignores them while the
		/// box is checked.
		/// </summary>
		private void _cbAllDayEvent_CheckedChanged( object sender, EventArgs e )
		{
			_dteTimeStart.Visible = !_cbAllDayEvent.Checked;
			_dteTimeEnde.Visible = !_cbAllDayEvent.Checked;
			_lStartTime.Visible = !_cbAllDayEvent.Checked;
			_lEndTime.Visible = !_cbAllDayEvent.Checked;
		}

		private void _tbFilterTitel_KeyDown( object sender, KeyEventArgs e )
		{
			switch ( e.KeyCode )
			{
				case Keys.Return:
					{
						// The search handler does not use its arguments, so passing nulls is
						// enough.
						_pbSearch_Click( null, null );
						break;
					}
				default:
					break;
			}
		}

		private void _tbFilterTitel_Enter( object sender, EventArgs e )
		{
			// Stashes the AcceptButton only once and only if one is set. Return in the title box
			// then reaches KeyDown and searches instead of pressing OK.
			if ( _acceptBtn == null && AcceptButton != null )
			{
				_acceptBtn = (Button)AcceptButton;
				AcceptButton = null;
			}
		}

		private void _tbFilterTitel_Leave( object sender, EventArgs e )
		{
			// Restores the stashed button only if nothing else set a new AcceptButton in the
			// meantime.
			if ( _acceptBtn != null && AcceptButton == null )
			{
				AcceptButton = _acceptBtn;
				_acceptBtn = null;
			}
		}

		private void _lvSearchResult_ColumnWidthChanging( object sender, ColumnWidthChangingEventArgs e )
		{
			// Index 1 is the second header added in InitializeComponent, _chName. Any resize of it
			// is cancelled.
			if ( e.ColumnIndex == 1 ) //Patient Nr
			{
				e.NewWidth = 0;
				e.Cancel = true;
			}
		}

		private void _lvSearchResult_ColumnWidthChanged( object sender, ColumnWidthChangedEventArgs e )
		{ }

		private void _lvSearchResult_ColumnCompare( object sender, ColumnCompareEventArgs e )
		{
			// Any other column throws, so SortedListView must raise this event only for column 4.
			if ( e.Column != 4 )
			{
				throw new ApplicationException( "column not supported for custom comparison" );
			}

			string strA = e.StrA;
			string strB = e.StrB;
			if ( strA.StartsWith( "+" ) )
			{
				strA = strA.TrimStart( '+' );
			}
			if ( strB.StartsWith( "+" ) )
			{
				strB = strB.TrimStart( '+' );
			}

			// After leading '+' signs are removed, both strings must be exactly 10 characters
			// long, or an exception is thrown.
			if ( string.IsNullOrEmpty( strA ) || strA.Length != 10 )
			{
				throw new ApplicationException( "invalid length for StrA" );
			}

			if ( string.IsNullOrEmpty( strB ) || strB.Length != 10 )
			{
				throw new ApplicationException( "invalid length for StrB" );
			}

			// Reorders the characters as positions 6–9, then 3–4, then 0–1, so "AB.CD.EFGH"
			// becomes "EFGHCDAB". Strings shaped like dd.MM.yyyy then compare in chronological
			// order.
			strA = strA.Substring( 6, 4 ) + strA.Substring( 3, 2 ) + strA.Substring( 0, 2 );
			strB = strB.Substring( 6, 4 ) + strB.Substring( 3, 2 ) + strB.Substring( 0, 2 );
			e.Result = string.Compare( strA, strB, e.IgnoreCase, e.Culture );
		}

		private void _cbAppointmentTypes_SelectedValueChanged( object sender, EventArgs e )
		{
			// Runs only after HookDialogControlEvents, so the values loaded by InitializeUI are
			// not changed by it.
			var apptId = Convert.ToInt32( ( (ValueListItem)this._cbAppointmentTypes.SelectedItem ).DataValue );

			if ( ( apptId != 0 ) && ( !_cbAllDayEvent.Checked ) )
			{
				if ( _dteTimeStart.Value != null && _dteTimeStart.Value.ToString() != string.Empty )
				{
					var found = this._AppointmentTypesList.Find( x => x.AppointmentsTypeID == apptId );

					var start = ( (DateTime)_dteTimeStart.Value );
					// The end time becomes the start time plus the type's Duration in minutes.
					// Example: 09:00 with a duration of 30 gives 09:30. The end date combo is not
					// changed.
					var end = start.AddMinutes( found.Duration );
					_dteTimeEnde.Value = end.ToShortTimeString();
				}
			}
		}

		private void cbOpenPatients_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Index 0 is the blank entry. Choosing it clears the patient binding and unlocks the
			// title.
			if ( cbOpenPatients.SelectedIndex > 0 )
			{
				var pat = (Dorrezo.Evlerio.Beo.PatientManagement.Patient)cbOpenPatients.SelectedValue;

				if ( pat != null )
				{
					_tbFilterTitel.Text = pat.Name + ", " + pat.FirstName + ", " + Dorrezo.Common.Util.ConvertUtil.FormatDateWithDots( pat.BirthDate );
					_tbPatientID.Text = pat.PatientID.ToString();
					_tbFilterTitel.Enabled = false;
				}
			}
			else
			{
				_tbFilterTitel.Text = string.Empty;
				_tbPatientID.Text = string.Empty;
				_tbFilterTitel.Enabled = true;
			}


		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				// components is created by InitializeComponent, so the events are unhooked on
				// every disposing call after construction.
				HookDialogControlEvents( false );
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( NewAppointmentDialog ) );
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this._tbRemark = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label2 = new System.Windows.Forms.Label();
			this._tbPersons = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label4 = new System.Windows.Forms.Label();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this._gbPatientSearch = new System.Windows.Forms.GroupBox();
			this._lvSearchResult = new Dorrezo.Evlerio.Client.UI.SortedListView();
			this._chPatientNumber = new System.Windows.Forms.ColumnHeader();
			this._chName = new System.Windows.Forms.ColumnHeader();
			this._chVorname = new System.Windows.Forms.ColumnHeader();
			this._chBirthDate = new System.Windows.Forms.ColumnHeader();
			this._chStreet = new System.Windows.Forms.ColumnHeader();
			this._chZipCode = new System.Windows.Forms.ColumnHeader();
			this._chCity = new System.Windows.Forms.ColumnHeader();
			this._chPhone = new System.Windows.Forms.ColumnHeader();
			this._gbCommon = new System.Windows.Forms.GroupBox();
			this.pnlAppointment = new System.Windows.Forms.Panel();
			this.lblOpenPatients = new Infragistics.Win.Misc.UltraLabel();
			this.cbOpenPatients = new System.Windows.Forms.ComboBox();
			this._cbAllDayEvent = new System.Windows.Forms.CheckBox();
			this._dteTimeEnde = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._dteTimeStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._lSearchResults = new System.Windows.Forms.Label();
			this._pbClear = new System.Windows.Forms.PictureBox();
			this._ulTermin = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this._lEndTime = new Infragistics.Win.Misc.UltraLabel();
			this._lStartTime = new Infragistics.Win.Misc.UltraLabel();
			this._cbAppointmentTypes = new System.Windows.Forms.ComboBox();
			this._cbWaitingRooms = new System.Windows.Forms.ComboBox();
			this._pbSearch = new System.Windows.Forms.PictureBox();
			this._tbFilterTitel = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this._pPatientInfo = new System.Windows.Forms.Panel();
			this._tbPatientFirstName = new System.Windows.Forms.TextBox();
			this._tbPatientID = new System.Windows.Forms.TextBox();
			this._lPatientGender = new System.Windows.Forms.Label();
			this._tbPatientGender = new System.Windows.Forms.TextBox();
			this._lBirthday = new System.Windows.Forms.Label();
			this._lPatientPhone = new System.Windows.Forms.Label();
			this._lPatient = new System.Windows.Forms.Label();
			this._tbPatientBirthday = new System.Windows.Forms.TextBox();
			this._tbPatientPhone = new System.Windows.Forms.TextBox();
			this._tbPatient = new System.Windows.Forms.TextBox();
			this._lAppType = new System.Windows.Forms.Label();
			this.dtpEndTime = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.dtpStartTime = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.lblStartTime = new Infragistics.Win.Misc.UltraLabel();
			this._ilPatientStatus = new System.Windows.Forms.ImageList(this.components);
			this.ContentPanel.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tbRemark)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._tbPersons)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this._gbPatientSearch.SuspendLayout();
			this._gbCommon.SuspendLayout();
			this.pnlAppointment.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dteTimeEnde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dteTimeStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbClear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pbSearch)).BeginInit();
			this._pPatientInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpEndTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpStartTime)).BeginInit();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			resources.ApplyResources( this.ContentPanel, "ContentPanel" );
			this.ContentPanel.Controls.Add( this._gbCommon );
			// 
			// BtnPanel
			// 
			resources.ApplyResources( this.BtnPanel, "BtnPanel" );
			// 
			// CancelBtn
			// 
			resources.ApplyResources( this.CancelBtn, "CancelBtn" );
			// 
			// OkBtn
			// 
			resources.ApplyResources( this.OkBtn, "OkBtn" );
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add( this._tbRemark );
			this.ultraTabPageControl1.Controls.Add( this.label2 );
			this.ultraTabPageControl1.Controls.Add( this._tbPersons );
			this.ultraTabPageControl1.Controls.Add( this.label4 );
			resources.ApplyResources( this.ultraTabPageControl1, "ultraTabPageControl1" );
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			// 
			// _tbRemark
			// 
			this._tbRemark.AlwaysInEditMode = true;
			resources.ApplyResources( this._tbRemark, "_tbRemark" );
			this._tbRemark.MaxLength = 200;
			this._tbRemark.Name = "_tbRemark";
			this._tbRemark.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// label2
			// 
			resources.ApplyResources( this.label2, "label2" );
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// _tbPersons
			// 
			this._tbPersons.AlwaysInEditMode = true;
			resources.ApplyResources( this._tbPersons, "_tbPersons" );
			this._tbPersons.Name = "_tbPersons";
			this._tbPersons.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// label4
			// 
			resources.ApplyResources( this.label4, "label4" );
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Name = "label4";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add( this._gbPatientSearch );
			resources.ApplyResources( this.ultraTabPageControl2, "ultraTabPageControl2" );
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			// 
			// _gbPatientSearch
			// 
			this._gbPatientSearch.BackColor = System.Drawing.Color.Transparent;
			this._gbPatientSearch.Controls.Add( this._lvSearchResult );
			resources.ApplyResources( this._gbPatientSearch, "_gbPatientSearch" );
			this._gbPatientSearch.Name = "_gbPatientSearch";
			this._gbPatientSearch.TabStop = false;
			// 
			// _lvSearchResult
			// 
			this._lvSearchResult.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this._chPatientNumber,
            this._chName,
            this._chVorname,
            this._chBirthDate,
            this._chStreet,
            this._chZipCode,
            this._chCity,
            this._chPhone} );
			resources.ApplyResources( this._lvSearchResult, "_lvSearchResult" );
			this._lvSearchResult.FullRowSelect = true;
			this._lvSearchResult.GridLines = true;
			this._lvSearchResult.HideSelection = false;
			this._lvSearchResult.MultiSelect = false;
			this._lvSearchResult.Name = "_lvSearchResult";
			this._lvSearchResult.TooltipEnabled = false;
			this._lvSearchResult.UseCompatibleStateImageBehavior = false;
			this._lvSearchResult.View = System.Windows.Forms.View.Details;
			this._lvSearchResult.ColumnCompare += new Dorrezo.Evlerio.Client.UI.ColumnCompareEventHandler( this._lvSearchResult_ColumnCompare );
			this._lvSearchResult.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler( this._lvSearchResult_ColumnWidthChanged );
			this._lvSearchResult.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler( this._lvSearchResult_ColumnWidthChanging );
			this._lvSearchResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this._lvSearchResult_MouseDoubleClick );
			// 
			// _chPatientNumber
			// 
			resources.ApplyResources( this._chPatientNumber, "_chPatientNumber" );
			// 
			// _chName
			// 
			resources.ApplyResources( this._chName, "_chName" );
			// 
			// _chVorname
			// 
			resources.ApplyResources( this._chVorname, "_chVorname" );
			// 
			// _chBirthDate
			// 
			resources.ApplyResources( this._chBirthDate, "_chBirthDate" );
			// 
			// _chStreet
			// 
			resources.ApplyResources( this._chStreet, "_chStreet" );
			// 
			// _chZipCode
			// 
			resources.ApplyResources( this._chZipCode, "_chZipCode" );
			// 
			// _chCity
			// 
			resources.ApplyResources( this._chCity, "_chCity" );
			// 
			// _chPhone
			// 
			resources.ApplyResources( this._chPhone, "_chPhone" );
			// 
			// _gbCommon
			// 
			this._gbCommon.Controls.Add( this.pnlAppointment );
			resources.ApplyResources( this._gbCommon, "_gbCommon" );
			this._gbCommon.Name = "_gbCommon";
			this._gbCommon.TabStop = false;
			// 
			// pnlAppointment
			// 
			this.pnlAppointment.Controls.Add( this.lblOpenPatients );
			this.pnlAppointment.Controls.Add( this.cbOpenPatients );
			this.pnlAppointment.Controls.Add( this._cbAllDayEvent );
			this.pnlAppointment.Controls.Add( this._dteTimeEnde );
			this.pnlAppointment.Controls.Add( this._dteTimeStart );
			this.pnlAppointment.Controls.Add( this._lSearchResults );
			this.pnlAppointment.Controls.Add( this._pbClear );
			this.pnlAppointment.Controls.Add( this._ulTermin );
			this.pnlAppointment.Controls.Add( this.ultraTabControl1 );
			this.pnlAppointment.Controls.Add( this._lEndTime );
			this.pnlAppointment.Controls.Add( this._lStartTime );
			this.pnlAppointment.Controls.Add( this._cbAppointmentTypes );
			this.pnlAppointment.Controls.Add( this._cbWaitingRooms );
			this.pnlAppointment.Controls.Add( this._pbSearch );
			this.pnlAppointment.Controls.Add( this._tbFilterTitel );
			this.pnlAppointment.Controls.Add( this.label1 );
			this.pnlAppointment.Controls.Add( this._pPatientInfo );
			this.pnlAppointment.Controls.Add( this._lAppType );
			this.pnlAppointment.Controls.Add( this.dtpEndTime );
			this.pnlAppointment.Controls.Add( this.dtpStartTime );
			this.pnlAppointment.Controls.Add( this.lblStartTime );
			resources.ApplyResources( this.pnlAppointment, "pnlAppointment" );
			this.pnlAppointment.Name = "pnlAppointment";
			// 
			// lblOpenPatients
			// 
			appearance1.ForeColor = System.Drawing.Color.Red;
			this.lblOpenPatients.Appearance = appearance1;
			resources.ApplyResources( this.lblOpenPatients, "lblOpenPatients" );
			this.lblOpenPatients.BackColorInternal = System.Drawing.Color.Transparent;
			this.lblOpenPatients.Name = "lblOpenPatients";
			// 
			// cbOpenPatients
			// 
			this.cbOpenPatients.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOpenPatients.FormattingEnabled = true;
			resources.ApplyResources( this.cbOpenPatients, "cbOpenPatients" );
			this.cbOpenPatients.Name = "cbOpenPatients";
			this.cbOpenPatients.SelectedIndexChanged += new System.EventHandler( this.cbOpenPatients_SelectedIndexChanged );
			// 
			// _cbAllDayEvent
			// 
			resources.ApplyResources( this._cbAllDayEvent, "_cbAllDayEvent" );
			this._cbAllDayEvent.Name = "_cbAllDayEvent";
			this._cbAllDayEvent.UseVisualStyleBackColor = true;
			this._cbAllDayEvent.CheckedChanged += new System.EventHandler( this._cbAllDayEvent_CheckedChanged );
			// 
			// _dteTimeEnde
			// 
			this._dteTimeEnde.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			resources.ApplyResources( this._dteTimeEnde, "_dteTimeEnde" );
			this._dteTimeEnde.MaskInput = "{time}";
			this._dteTimeEnde.Name = "_dteTimeEnde";
			// 
			// _dteTimeStart
			// 
			this._dteTimeStart.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			resources.ApplyResources( this._dteTimeStart, "_dteTimeStart" );
			this._dteTimeStart.MaskInput = "{time}";
			this._dteTimeStart.Name = "_dteTimeStart";
			// 
			// _lSearchResults
			// 
			resources.ApplyResources( this._lSearchResults, "_lSearchResults" );
			this._lSearchResults.Name = "_lSearchResults";
			// 
			// _pbClear
			// 
			this._pbClear.Cursor = System.Windows.Forms.Cursors.Hand;
			this._pbClear.Image = global::Dorrezo.Evlerio.Module.Appointment.IR.Abbrechen2_16;
			resources.ApplyResources( this._pbClear, "_pbClear" );
			this._pbClear.Name = "_pbClear";
			this._pbClear.TabStop = false;
			this._pbClear.Click += new System.EventHandler( this._pbClear_Click );
			// 
			// _ulTermin
			// 
			appearance2.ForeColor = System.Drawing.Color.Red;
			this._ulTermin.Appearance = appearance2;
			resources.ApplyResources( this._ulTermin, "_ulTermin" );
			this._ulTermin.BackColorInternal = System.Drawing.Color.Transparent;
			this._ulTermin.Name = "_ulTermin";
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.Add( this.ultraTabSharedControlsPage1 );
			this.ultraTabControl1.Controls.Add( this.ultraTabPageControl1 );
			this.ultraTabControl1.Controls.Add( this.ultraTabPageControl2 );
			resources.ApplyResources( this.ultraTabControl1, "ultraTabControl1" );
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			resources.ApplyResources( ultraTab1, "ultraTab1" );
			ultraTab1.ForceApplyResources = "";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			resources.ApplyResources( ultraTab2, "ultraTab2" );
			ultraTab2.ForceApplyResources = "";
			this.ultraTabControl1.Tabs.AddRange( new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2} );
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources( this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1" );
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// 
			// _lEndTime
			// 
			resources.ApplyResources( this._lEndTime, "_lEndTime" );
			this._lEndTime.BackColorInternal = System.Drawing.Color.Transparent;
			this._lEndTime.Name = "_lEndTime";
			// 
			// _lStartTime
			// 
			resources.ApplyResources( this._lStartTime, "_lStartTime" );
			this._lStartTime.BackColorInternal = System.Drawing.Color.Transparent;
			this._lStartTime.Name = "_lStartTime";
			// 
			// _cbAppointmentTypes
			// 
			this._cbAppointmentTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbAppointmentTypes.FormattingEnabled = true;
			resources.ApplyResources( this._cbAppointmentTypes, "_cbAppointmentTypes" );
			this._cbAppointmentTypes.Name = "_cbAppointmentTypes";
			// 
			// _cbWaitingRooms
			// 
			this._cbWaitingRooms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbWaitingRooms.FormattingEnabled = true;
			resources.ApplyResources( this._cbWaitingRooms, "_cbWaitingRooms" );
			this._cbWaitingRooms.Name = "_cbWaitingRooms";
			// 
			// _pbSearch
			// 
			this._pbSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			this._pbSearch.Image = global::Dorrezo.Evlerio.Module.Appointment.IR.Suchen_16_neu;
			resources.ApplyResources( this._pbSearch, "_pbSearch" );
			this._pbSearch.Name = "_pbSearch";
			this._pbSearch.TabStop = false;
			this._pbSearch.Click += new System.EventHandler( this._pbSearch_Click );
			// 
			// _tbFilterTitel
			// 
			this._tbFilterTitel.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources( this._tbFilterTitel, "_tbFilterTitel" );
			this._tbFilterTitel.Name = "_tbFilterTitel";
			this._tbFilterTitel.TextChanged += new System.EventHandler( this._tbFilterTitel_TextChanged );
			this._tbFilterTitel.Enter += new System.EventHandler( this._tbFilterTitel_Enter );
			this._tbFilterTitel.KeyDown += new System.Windows.Forms.KeyEventHandler( this._tbFilterTitel_KeyDown );
			this._tbFilterTitel.Leave += new System.EventHandler( this._tbFilterTitel_Leave );
			// 
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.Name = "label1";
			// 
			// _pPatientInfo
			// 
			this._pPatientInfo.Controls.Add( this._tbPatientFirstName );
			this._pPatientInfo.Controls.Add( this._tbPatientID );
			this._pPatientInfo.Controls.Add( this._lPatientGender );
			this._pPatientInfo.Controls.Add( this._tbPatientGender );
			this._pPatientInfo.Controls.Add( this._lBirthday );
			this._pPatientInfo.Controls.Add( this._lPatientPhone );
			this._pPatientInfo.Controls.Add( this._lPatient );
			this._pPatientInfo.Controls.Add( this._tbPatientBirthday );
			this._pPatientInfo.Controls.Add( this._tbPatientPhone );
			this._pPatientInfo.Controls.Add( this._tbPatient );
			resources.ApplyResources( this._pPatientInfo, "_pPatientInfo" );
			this._pPatientInfo.Name = "_pPatientInfo";
			// 
			// _tbPatientFirstName
			// 
			resources.ApplyResources( this._tbPatientFirstName, "_tbPatientFirstName" );
			this._tbPatientFirstName.Name = "_tbPatientFirstName";
			// 
			// _tbPatientID
			// 
			resources.ApplyResources( this._tbPatientID, "_tbPatientID" );
			this._tbPatientID.Name = "_tbPatientID";
			// 
			// _lPatientGender
			// 
			resources.ApplyResources( this._lPatientGender, "_lPatientGender" );
			this._lPatientGender.Name = "_lPatientGender";
			// 
			// _tbPatientGender
			// 
			resources.ApplyResources( this._tbPatientGender, "_tbPatientGender" );
			this._tbPatientGender.Name = "_tbPatientGender";
			// 
			// _lBirthday
			// 
			resources.ApplyResources( this._lBirthday, "_lBirthday" );
			this._lBirthday.Name = "_lBirthday";
			// 
			// _lPatientPhone
			// 
			resources.ApplyResources( this._lPatientPhone, "_lPatientPhone" );
			this._lPatientPhone.Name = "_lPatientPhone";
			// 
			// _lPatient
			// 
			resources.ApplyResources( this._lPatient, "_lPatient" );
			this._lPatient.Name = "_lPatient";
			// 
			// _tbPatientBirthday
			// 
			resources.ApplyResources( this._tbPatientBirthday, "_tbPatientBirthday" );
			this._tbPatientBirthday.Name = "_tbPatientBirthday";
			// 
			// _tbPatientPhone
			// 
			resources.ApplyResources( this._tbPatientPhone, "_tbPatientPhone" );
			this._tbPatientPhone.Name = "_tbPatientPhone";
			// 
			// _tbPatient
			// 
			resources.ApplyResources( this._tbPatient, "_tbPatient" );
			this._tbPatient.Name = "_tbPatient";
			// 
			// _lAppType
			// 
			resources.ApplyResources( this._lAppType, "_lAppType" );
			this._lAppType.Name = "_lAppType";
			// 
			// dtpEndTime
			// 
			this.dtpEndTime.DateButtons.Add( dateButton1 );
			this.dtpEndTime.Format = "ddd dd/MM/yyyy";
			resources.ApplyResources( this.dtpEndTime, "dtpEndTime" );
			this.dtpEndTime.Name = "dtpEndTime";
			this.dtpEndTime.NonAutoSizeHeight = 21;
			this.dtpEndTime.Value = new System.DateTime( 2007, 4, 17, 0, 0, 0, 0 );
			// 
			// dtpStartTime
			// 
			this.dtpStartTime.DateButtons.Add( dateButton2 );
			this.dtpStartTime.Format = "ddd dd/MM/yyyy";
			resources.ApplyResources( this.dtpStartTime, "dtpStartTime" );
			this.dtpStartTime.Name = "dtpStartTime";
			this.dtpStartTime.NonAutoSizeHeight = 21;
			this.dtpStartTime.Value = new System.DateTime( 2007, 4, 17, 0, 0, 0, 0 );
			// 
			// lblStartTime
			// 
			resources.ApplyResources( this.lblStartTime, "lblStartTime" );
			this.lblStartTime.BackColorInternal = System.Drawing.Color.Transparent;
			this.lblStartTime.Name = "lblStartTime";
			// 
			// _ilPatientStatus
			// 
			this._ilPatientStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources( this._ilPatientStatus, "_ilPatientStatus" );
			this._ilPatientStatus.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// NewAppointmentDialog
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "NewAppointmentDialog";
			this.ContentPanel.ResumeLayout( false );
			this.ultraTabPageControl1.ResumeLayout( false );
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._tbRemark)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._tbPersons)).EndInit();
			this.ultraTabPageControl2.ResumeLayout( false );
			this._gbPatientSearch.ResumeLayout( false );
			this._gbCommon.ResumeLayout( false );
			this.pnlAppointment.ResumeLayout( false );
			this.pnlAppointment.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._dteTimeEnde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dteTimeStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbClear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this._pbSearch)).EndInit();
			this._pPatientInfo.ResumeLayout( false );
			this._pPatientInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpEndTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpStartTime)).EndInit();
			this.ResumeLayout( false );

		}
		private GroupBox _gbCommon;
		private Panel pnlAppointment;
		private ComboBox _cbAppointmentTypes;
		private ComboBox _cbWaitingRooms;
		private PictureBox _pbSearch;
		private TextBox _tbFilterTitel;
		private Label label1;
		private Panel _pPatientInfo;
		/// <summary>
		/// Holds the bound patient's ID as text, which OnOkButtonClick converts. It is filled by
		/// the double-click handler, the open-patients combo and PopulateDialogFields.
		/// </summary>
		private TextBox _tbPatientID;
		private Label _lPatientGender;
		private TextBox _tbPatientGender;
		private Label _lBirthday;
		private Label _lPatientPhone;
		private Label _lPatient;
		private TextBox _tbPatientBirthday;
		private TextBox _tbPatientPhone;
		private TextBox _tbPatient;
		private Label _lAppType;
		private UltraCalendarCombo dtpEndTime;
		private UltraCalendarCombo dtpStartTime;
		private UltraLabel lblStartTime;
		private UltraLabel _lEndTime;
		private UltraLabel _lStartTime;
		private TextBox _tbPatientFirstName;
		private UltraTabControl ultraTabControl1;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl1;
		private UltraTextEditor _tbRemark;
		private Label label2;
		private UltraTextEditor _tbPersons;
		private Label label4;
		private UltraTabPageControl ultraTabPageControl2;
		private GroupBox _gbPatientSearch;
		/// <summary>
		/// Each item's Tag holds the PatientID from the search row.
		/// </summary>
		private SortedListView _lvSearchResult;
		private ColumnHeader _chName;
		private ColumnHeader _chVorname;
		private ColumnHeader _chBirthDate;
		private ColumnHeader _chStreet;
		private ColumnHeader _chZipCode;
		private ColumnHeader _chCity;
		private UltraLabel _ulTermin;
		private PictureBox _pbClear;
		private ColumnHeader _chPhone;
		private System.Windows.Forms.Label _lSearchResults;
		/// <summary>
		/// Uses the {time} input mask. Only the time of day from this editor is added to
		/// dtpEndTime's date.
		/// </summary>
		private UltraDateTimeEditor _dteTimeEnde;
		private UltraDateTimeEditor _dteTimeStart;
		/// <summary>
		/// When checked, the appointment is stored with both ends at midnight, and the zero-length
		/// check is skipped.
		/// </summary>
		private System.Windows.Forms.CheckBox _cbAllDayEvent;
		private ColumnHeader _chPatientNumber;
		/// <summary>
		/// Provides the images whose indexes GetPriorityImageIndex assigns to the search rows.
		/// </summary>
		private ImageList _ilPatientStatus;
		private UltraLabel lblOpenPatients;
		/// <summary>
		/// Bound to the list of ComboBoxItem entries built by ShowOpenPatientsInComboBox; its
		/// SelectedValue is a Patient or null.
		/// </summary>
		private ComboBox cbOpenPatients;
		#endregion
	}
}
