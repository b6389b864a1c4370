/*
 * Lets the user edit one cost center's calendar settings and the order of its waiting rooms. These
 * settings are day start and end, time slice, columns per day, three conflict-handling modes,
 * holiday visibility, default view and two flags. InitControl fills the combo boxes with fixed
 * choices and binds the waiting-room list box to an in-memory table. It also subscribes to
 * cost-center changes and copies the current schedule into the controls. Edits to most controls
 * set the edited flag and raise ControlHasChanged. The host then calls OnSave_Click to check and
 * write back the values, or OnCancel_Click to reload them. Waiting-room order is held in the
 * Sorting values of the cached array; the up/down buttons swap them and the save writes them one
 * room at a time.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Appointments;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;
namespace Dorrezo.Evlerio.Module.Appointment.AppointmentManagement
{
	/// <summary>
	/// Control to manage schedule
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class CalenderConfigControl : System.Windows.Forms.UserControl
	{
		#region constructors

		/// <summary>
		/// Method CalenderConfigControl
		/// </summary>
		public CalenderConfigControl()
		{
			// No schedule is passed in, so the first read of CurrentSchedule during LoadSchedule
			// loads the schedule of the selected cost center.
			InitControl();
		}

		/// <summary>
		/// Method CalenderConfigControl
		/// </summary>
		/// <param name="schedule"></param>
		public CalenderConfigControl(Schedule schedule)
		{
			// Assigned before InitControl because LoadSchedule reads CurrentSchedule; without it
			// the getter would fetch the selected cost center's schedule instead.
			CurrentSchedule = schedule;
			InitControl();
		}
		#endregion
		#region private/protected members

		// service provider instance
		private AppointmentService _AppService = new AppointmentService();		
		// service proxy object
		private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();
		// current schedule instance
		private Schedule _CurrentSchedule;
		// Dataset to cache the types
		private System.Data.DataTable _TypesTable;
		/// <summary>
		/// Cached waiting rooms whose Sorting fields are changed in place by the up/down handlers
		/// and PopulateWaitingRoomListBox, and written back by SaveWaitingRoomSorting.
		/// </summary>
		private Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] _WaitingRooms;
		private bool _IsEdited = false;//indicates whether there have been edits to the controls
		#endregion

		#region initialization

		private void InitControl()
		{
			// Waiting rooms must be fetched before LoadSchedule, which rebuilds the list from this
			// array, and InitializeComponent must run before the combos are filled.
			_WaitingRooms = _AppService.GetWaitingRooms();
			InitializeComponent();
			PopulateTimeCombos();
			PopulateErrorCombos();

			// table bound to the waiting room list
			_TypesTable = new System.Data.DataTable();
			// PopulateWaitingRoomListBox writes row[0] and row[1] by position, so the column order
			// matters; the Int64 ID column is why the up/down handlers can unbox SelectedValue as
			// long.
			_TypesTable.Columns.Add("WaitingRoomID", System.Type.GetType("System.Int64"));
			_TypesTable.Columns.Add("WaitingRoomName", System.Type.GetType("System.String"));
			_lbWaitingRooms.DataSource = _TypesTable;
			_lbWaitingRooms.DisplayMember = "WaitingRoomName";
			_lbWaitingRooms.ValueMember = "WaitingRoomID";

			if (_UmService != null)
			{
				// Removing before adding keeps exactly one subscription even if this method runs
				// more than once.
				_UmService.CostCenterSelectionChanged -= new EventHandler(UMServiceCostCenterSelectionChanged);
				_UmService.CostCenterSelectionChanged += new EventHandler(UMServiceCostCenterSelectionChanged);
			}
			// Setting control values fires the change handlers, which set the edited flag; the
			// next line clears it so a freshly loaded control counts as unedited.
			LoadSchedule();
			_IsEdited = false;
		}

		internal void ShowControl()
		{
		}

		#endregion

		#region event handlers

		/// <summary>
		/// Method _pbUp_Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _pbUp_Click(object sender, System.EventArgs e)
		{
			// The first row cannot move up. Sorting is one-based while SelectedIndex is
			// zero-based, so with contiguous Sorting the row at index 2 has Sorting 3, and setting
			// Sorting to SelectedIndex (2) moves it one place earlier.
			if (_lbWaitingRooms.SelectedIndex > 0)
			{
				_IsEdited = true;
				OnControlHasChanged(null);
				int oldPos = 0;
				long id = (long)_lbWaitingRooms.SelectedValue;
				foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
				{
					if (wr.WaitingRoomID == id)
					{
						oldPos = wr.Sorting;
						wr.Sorting = _lbWaitingRooms.SelectedIndex;
					}
				}
				// The other room that now shares the target Sorting takes the moved room's old
				// value, completing the swap; the id check keeps the moved room from being reset.
				foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
				{
					if (wr.Sorting == _lbWaitingRooms.SelectedIndex && wr.WaitingRoomID != id)
					{
						wr.Sorting = oldPos;
					}
				}
				// The table is rebuilt, so selection is restored by id to follow the moved room.
				PopulateWaitingRoomListBox();
				_lbWaitingRooms.SelectedValue = id;
			}
		}

		/// <summary>
		/// Method _pbDown_Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _pbDown_Click(object sender, System.EventArgs e)
		{
			// The last row cannot move down. SelectedIndex + 2 is the one-based position after the
			// current one: the row at index 1 (Sorting 2) gets Sorting 3.
			if (_lbWaitingRooms.SelectedIndex < _lbWaitingRooms.Items.Count -1 )
			{
				_IsEdited = true;
				OnControlHasChanged(null);
				int oldPos = 0;
				long id = (long) _lbWaitingRooms.SelectedValue;
				foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
				{
					if (wr.WaitingRoomID == id)
					{
						oldPos = wr.Sorting;
						wr.Sorting = _lbWaitingRooms.SelectedIndex + 2;
					}
				}
				foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
				{
					if (wr.Sorting == _lbWaitingRooms.SelectedIndex + 2 && wr.WaitingRoomID != id)
					{
						wr.Sorting = oldPos;
					}
				}
				PopulateWaitingRoomListBox();
				_lbWaitingRooms.SelectedValue = id;
			}
		}

		#endregion
		#region public utility methods

		///<summary>
		/// Gets or sets the schedule of the selected cost center.
		///</summary>
		public Schedule CurrentSchedule
		{
			// Loads the schedule lazily for the selected cost center when none is cached, and
			// returns null if no cost center is selected; setting null forces a fresh load on the
			// next read.
			get 
			{
				if (_UmService == null)
					_UmService = ServiceManager.GetService<IUserManagementService>();
				if (_CurrentSchedule == null && _UmService.GetSelectedCostCenter() != null)
				{
					_CurrentSchedule = _AppService.GetScheduleProperties(_UmService.GetSelectedCostCenterPartyId());
				}
				return _CurrentSchedule; 
			}
			set { _CurrentSchedule = value; }
		}

		/// <summary>
		/// Lets the host read or clear whether the user changed anything since the last load, save
		/// or cancel.
		/// </summary>
		internal bool IsEdited
		{
			get { return _IsEdited; }
			set { _IsEdited = value; }
		}

		#endregion

		#region UI Event handlers

		/// <summary>
		/// Method CalenderConfigControl_Resize
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CalenderConfigControl_Resize(object sender, System.EventArgs e)
		{
			// Keeps both group boxes as wide as the control minus 10 pixels; their heights are
			// unchanged.
			groupBox2.Size = new System.Drawing.Size(this.Width - 10, groupBox2.Height);
			groupBox3.Size =new System.Drawing.Size(this.Width - 10, groupBox3.Height);
		}

		/// <summary>
		/// Shared by the combo boxes and most radio buttons, so any selection change marks the
		/// control edited and notifies the host.
		/// </summary>
		private void Control_SelectionChanged(object sender, System.EventArgs e)
		{
			_IsEdited = true;
			OnControlHasChanged(null);
		}

		private void cbProtocol_CheckedChanged(object sender, System.EventArgs e)
		{
			_IsEdited = true;
			OnControlHasChanged(null);
		}

		public event EventHandler ControlHasChanged;
		
		/// <summary>
		/// Callers in this control pass null for the event arguments.
		/// </summary>
		public void OnControlHasChanged(EventArgs e)
		{
			if( ControlHasChanged != null )
				ControlHasChanged(this,e);
		}

		/// <summary>
		/// Clearing CurrentSchedule makes LoadSchedule fetch the newly selected cost center's
		/// schedule. The waiting rooms are then reloaded and the list rebuilt, and the flag is
		/// reset because loading fires the change handlers.
		/// </summary>
		private void UMServiceCostCenterSelectionChanged(object sender, System.EventArgs e)
		{
			CurrentSchedule = null;
			LoadSchedule();
			_WaitingRooms = _AppService.GetWaitingRooms();
			PopulateWaitingRoomListBox();
			_IsEdited = false;
		}

		/// <summary>
		/// Method OnSave_Click
		/// </summary>
		internal bool OnSave_Click()
		{
			// When the cost center has no schedule yet, a new one is created and saved by this
			// method.
			if (CurrentSchedule == null)
			{
				CurrentSchedule = new Schedule();
			}

			// An empty start time restores the stored value, shows an error and returns false
			// before anything on the schedule is changed.
			if (_ucStartsAt.Value == null || _ucStartsAt.Value.ToString() == System.String.Empty)
			{
				_ucStartsAt.Value = CurrentSchedule.DayStartsAt.ToShortTimeString();
				MessageDialog.ShowError(
					AppRuntime.MainWindow,
					SR.ConvertStringToDateTime_Error);
				return false;
			}
			if (_ucEndsAt.Value == null || _ucEndsAt.Value.ToString() == System.String.Empty)
			{
				_ucEndsAt.Value = CurrentSchedule.DayEndsAt.ToShortTimeString();
				MessageDialog.ShowError(
					AppRuntime.MainWindow,
					SR.ConvertStringToDateTime_Error);
				return false;
			}
			System.DateTime startsAt;
			try
			{
				// Only the time of day is taken and placed on today's date: "8:00 AM" becomes
				// today at 08:00.
				startsAt = System.DateTime.Today.Add((Convert.ToDateTime(_ucStartsAt.Value)).TimeOfDay);
			}
			catch (FormatException)
			{
				_ucStartsAt.Value = CurrentSchedule.DayStartsAt.ToShortTimeString();
				MessageDialog.ShowError(
					AppRuntime.MainWindow,
					SR.ConvertStringToDateTime_Error);
				return false;
			}
			System.DateTime endsAt;
			try
			{
				endsAt = System.DateTime.Today.Add((Convert.ToDateTime(_ucEndsAt.Value)).TimeOfDay);
			}
			catch (FormatException)
			{
				_ucEndsAt.Value = CurrentSchedule.DayEndsAt.ToShortTimeString();
				MessageDialog.ShowError(
					AppRuntime.MainWindow,
					SR.ConvertStringToDateTime_Error);
				return false;
			}
			// The end must be strictly after the start, so equal times are rejected; the controls
			// keep the entered values here.
			if (startsAt >= endsAt)
			{
				MessageDialog.ShowError(
					AppRuntime.MainWindow,
					SR.ConvertStringToDateTime_Error);
				return false;
			}
			CurrentSchedule.DayStartsAt = startsAt;
			CurrentSchedule.DayEndsAt = endsAt;

			CurrentSchedule.HolidayIsVisible = _rbYes.Checked;
			// These casts rely on the combo values being ints, as set by PopulateTimeCombos and
			// PopulateErrorCombos.
			CurrentSchedule.ColumnsPerDay = (int) _ucColumnsPerDay.Value;
			CurrentSchedule.TimeSlice = (int) _ucTimeSlice.Value;
			CurrentSchedule.SchedulingConflict = (AppointmentErrorStateEnum)_ucScheduleConflict.Value;
			CurrentSchedule.OutOfConsultationHours = (AppointmentErrorStateEnum) _ucOutOfBoundsConflict.Value;
			CurrentSchedule.PatientSchedulingConflict = (AppointmentErrorStateEnum) _ucPatientConflict.Value;
			CurrentSchedule.WriteProtocol = this.cbProtocol.Checked;
			CurrentSchedule.NoQuestionWhenMWR = this.cbNoQuestionWhenMWR.Checked;
			// Copies the checked view radio button into DefaultView; if none is checked,
			// DefaultView keeps its value.
			GetCurrentDefaultViewProperty();
			IUserManagementService wr = ServiceManager.GetService<IUserManagementService>();
			// The ID returned by the save is stored on the schedule, which stays cached for later
			// saves.
			CurrentSchedule.ScheduleID = _AppService.SaveScheduleProperties(CurrentSchedule, wr.GetSelectedCostCenterPartyId());
			// Waiting-room order is saved only after the schedule properties pass validation and
			// are saved.
			SaveWaitingRoomSorting();
			_IsEdited = false;
			return true;
		}

		/// <summary>
		/// Method OnCancel_Click
		/// </summary>
		internal void OnCancel_Click()
		{
			// Fresh waiting rooms are fetched before LoadSchedule so the list rebuilds from stored
			// Sorting values. The cached schedule is not cleared, and it is only changed by a
			// successful save, so the controls revert to the last loaded or saved values.
			IUserManagementService um = ServiceManager.GetService<IUserManagementService>();
			//get the data from the db into listbox / combo
			_WaitingRooms = _AppService.GetWaitingRooms();
			//set UI controls 
			LoadSchedule();
			_IsEdited = false;
		}
	
		#endregion

		#region Dispose
		/// <summary>
		/// Method Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Unsubscribing keeps the service from holding a reference to this control after
			// disposal; it runs whether or not disposing is true.
			if (_UmService != null)
				_UmService.CostCenterSelectionChanged -= new EventHandler(UMServiceCostCenterSelectionChanged);
			_UmService = null;
			_WaitingRooms = null;
			_CurrentSchedule = null;
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region private utility methods
		private void PopulateTimeCombos()
		{
			_ucTimeSlice.Items.Clear();
			
			// Each item's value is the slice length in minutes, which OnSave_Click casts to int
			// for TimeSlice.
			Infragistics.Win.ValueListItem tval = new Infragistics.Win.ValueListItem(5, "5 " + SR.Appointment_Minutes_String);
			_ucTimeSlice.Items.Add(tval);

			tval = new Infragistics.Win.ValueListItem(10, "10 " + SR.Appointment_Minutes_String);
			_ucTimeSlice.Items.Add(tval);

			tval = new Infragistics.Win.ValueListItem(15, "15 " + SR.Appointment_Minutes_String);
			_ucTimeSlice.Items.Add(tval);

			tval = new Infragistics.Win.ValueListItem(20, "20 " + SR.Appointment_Minutes_String);
			_ucTimeSlice.Items.Add(tval);

			tval = new Infragistics.Win.ValueListItem(30, "30 " + SR.Appointment_Minutes_String);
			_ucTimeSlice.Items.Add(tval);

			tval = new Infragistics.Win.ValueListItem(60, "60 " + SR.Appointment_Minutes_String);
			_ucTimeSlice.Items.Add(tval);
			// Default only; LoadSchedule later overwrites it with the schedule's value.
			_ucTimeSlice.Value = 5;

			string value = "";
			System.DateTime sampleTime = System.DateTime.Today;

			_ucStartsAt.Items.Clear();
			_ucEndsAt.Items.Clear();
			// Builds 49 entries in 30-minute steps in the current culture's short time format: i 0
			// to 47 give 00:00 to 23:30. i 48 would be next midnight, so one minute is subtracted
			// to give 23:59.
			for (int i = 0; i < 49; i++)
			{
				System.TimeSpan timeToAdd = System.TimeSpan.FromMinutes(i * 30);
				if (i == 48)
				{
					sampleTime = System.DateTime.Today.Add(timeToAdd);
					sampleTime = sampleTime.Subtract(System.TimeSpan.FromMinutes(1));
					value = sampleTime.ToShortTimeString();
				}
				else
				{
					sampleTime =System.DateTime.Today.Add(timeToAdd);
					value = sampleTime.ToShortTimeString();
				}
				_ucStartsAt.Items.Add(value);
				_ucEndsAt.Items.Add(value);
			}

			// 480 minutes is 08:00 and 1020 is 17:00; these defaults are replaced when
			// LoadSchedule runs.
			_ucStartsAt.Value = System.DateTime.Today.Add(System.TimeSpan.FromMinutes(480)).ToShortTimeString();
			_ucEndsAt.Value = System.DateTime.Today.Add(System.TimeSpan.FromMinutes(1020)).ToShortTimeString();;

			_ucColumnsPerDay.Items.Clear();
			// Allows one to seven columns per day.
			for (int i = 1; i <= 7; i++)
			{
				_ucColumnsPerDay.Items.Add(i);
			}
			_ucColumnsPerDay.Value = 1;

		}

		private void PopulateErrorCombos()
		{
			// Each combo gets its own item instances, rebuilt before the second and third combos.
			// The values are the enum as int so LoadSchedule's int casts select the matching item.
			Infragistics.Win.ValueListItem val = new Infragistics.Win.ValueListItem((int) (AppointmentErrorStateEnum.Nothing),SR.ErrorAction_Nothing_Text);
			Infragistics.Win.ValueListItem val_warning = new Infragistics.Win.ValueListItem((int)(AppointmentErrorStateEnum.Warning),SR.ErrorAction_Warning_Text);
			Infragistics.Win.ValueListItem val_forbid = new Infragistics.Win.ValueListItem((int) (AppointmentErrorStateEnum.Forbidden),SR.ErrorAction_Forbid_Text);

			_ucScheduleConflict.Items.Clear();
			_ucScheduleConflict.Items.Add(val);
			_ucScheduleConflict.Items.Add(val_warning);
			_ucScheduleConflict.Items.Add(val_forbid);

			val = new Infragistics.Win.ValueListItem((int) (AppointmentErrorStateEnum.Nothing),SR.ErrorAction_Nothing_Text);
			val_warning = new Infragistics.Win.ValueListItem((int) (AppointmentErrorStateEnum.Warning),SR.ErrorAction_Warning_Text); 
			val_forbid = new Infragistics.Win.ValueListItem((int) (AppointmentErrorStateEnum.Forbidden),SR.ErrorAction_Forbid_Text);

			_ucOutOfBoundsConflict.Items.Clear();
			_ucOutOfBoundsConflict.Items.Add(val);
			_ucOutOfBoundsConflict.Items.Add(val_warning);
			_ucOutOfBoundsConflict.Items.Add(val_forbid);

			val = new Infragistics.Win.ValueListItem((int) (AppointmentErrorStateEnum.Nothing),SR.ErrorAction_Nothing_Text); 
			val_warning = new Infragistics.Win.ValueListItem((int) (AppointmentErrorStateEnum.Warning),SR.ErrorAction_Warning_Text); 
			val_forbid = new Infragistics.Win.ValueListItem((int) (AppointmentErrorStateEnum.Forbidden),SR.ErrorAction_Forbid_Text);

			_ucPatientConflict.Items.Clear();
			_ucPatientConflict.Items.Add(val);
			_ucPatientConflict.Items.Add(val_warning);
			_ucPatientConflict.Items.Add(val_forbid);
		}

		private void GetCurrentDefaultViewProperty()
		{
			if (_rbDay.Checked)
			{
				CurrentSchedule.DefaultView = AppointmentViewEnum.Day;
			}
			else if (_rbMonth.Checked)
			{
				CurrentSchedule.DefaultView = AppointmentViewEnum.Month;
			}
			else if (_rbWeek.Checked)
			{
				CurrentSchedule.DefaultView = AppointmentViewEnum.Week;
			}
		}

		private void SetCurrentDefaultViewProperty()
		{
			// A DefaultView other than Day, Month or Week leaves the radio buttons as they are.
			if (CurrentSchedule.DefaultView == AppointmentViewEnum.Day)
			{
				_rbDay.Checked = true;
			}
			else if (CurrentSchedule.DefaultView == AppointmentViewEnum.Month)
			{
				_rbMonth.Checked = true;
			}
			else if (CurrentSchedule.DefaultView == AppointmentViewEnum.Week)
			{
				_rbWeek.Checked = true;
			}
		}

		private void LoadSchedule()
		{
			_ucColumnsPerDay.Value = CurrentSchedule.ColumnsPerDay;
			_ucStartsAt.Value = CurrentSchedule.DayStartsAt.ToShortTimeString();
			_ucEndsAt.Value = CurrentSchedule.DayEndsAt.ToShortTimeString();
			_ucTimeSlice.Value = CurrentSchedule.TimeSlice;
			_ucScheduleConflict.Value = (int) CurrentSchedule.SchedulingConflict;
			_ucOutOfBoundsConflict.Value = (int) CurrentSchedule.OutOfConsultationHours;
			_ucPatientConflict.Value = (int) CurrentSchedule.PatientSchedulingConflict;
			this.cbProtocol.Checked = CurrentSchedule.WriteProtocol;
			this.cbNoQuestionWhenMWR.Checked = CurrentSchedule.NoQuestionWhenMWR;
			// The No button is set explicitly because radio buttons in one panel clear each other
			// only when one is checked.
			if (CurrentSchedule.HolidayIsVisible)
			{
				_rbYes.Checked = true;
			}
			else
			{
				_rbNo.Checked = true;
			}
			SetCurrentDefaultViewProperty();
			
			//load waitingrooms
			PopulateWaitingRoomListBox();
		}

		private void PopulateWaitingRoomListBox()
		{
			//clear the bindingsource
			_TypesTable.Rows.Clear();

			int k = 0;
			// For each position 1 to Length, all rooms are scanned and eligible ones (not a
			// category, active, on the schedule) with that Sorting are added, so rows come out in
			// Sorting order. A room whose Sorting exceeds the array length is listed by neither
			// loop.
			for(int i = 1; i <= _WaitingRooms.Length; i++)
			{
				foreach(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
				{
					if ( !wr.IsCategory 
						&& wr.IsActive 
						&& wr.IsSchedule 
						&& i == wr.Sorting)
					{
						System.Data.DataRow row = _TypesTable.NewRow();
						row[0] = wr.WaitingRoomID;
						row[1] = wr.WaitingRoomName;
						_TypesTable.Rows.Add(row);
						// k counts rows added so far; the second loop uses it to number unsorted
						// rooms after the sorted ones.
						k += 1;
					}
				}
			}
			//append waitingrooms that are yet to be assigned a sort number
			foreach(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
			{
				// Eligible rooms with no position (Sorting zero or less) are appended and numbered
				// in array order. With three sorted rooms listed, the first unsorted one gets
				// Sorting 4; this number is only stored when the control is saved.
				if ( !wr.IsCategory 
					&& wr.IsActive 
					&& wr.IsSchedule 
					&& wr.Sorting <= 0)
				{
					System.Data.DataRow row = _TypesTable.NewRow();
					row[0] = wr.WaitingRoomID;
					row[1] = wr.WaitingRoomName;
					_TypesTable.Rows.Add(row);
					k += 1;
					wr.Sorting = k;
				}
			}
		}

		private void SaveWaitingRoomSorting()
		{
			foreach(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
			{
				// One service call per cached room, including rooms not shown in the list box.
				_AppService.SaveWaitingRoomSorting(wr.WaitingRoomID, wr.Sorting);
			}
		}
		#endregion

		#region UI Code
		/// <summary>
		/// Controls created in InitializeComponent, which wires the combos and view radio buttons
		/// to Control_SelectionChanged. It also wires both check boxes to cbProtocol_CheckedChanged
		/// and the picture boxes to the up/down handlers.
		/// </summary>
		private System.Windows.Forms.Panel _pCommon;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel _pRadios2;
		private System.Windows.Forms.RadioButton _rbDay;
		private System.Windows.Forms.RadioButton _rbMonth;
		private System.Windows.Forms.RadioButton _rbWeek;
		private System.Windows.Forms.Panel _pRadios1;
		private System.Windows.Forms.RadioButton _rbNo;
		private System.Windows.Forms.RadioButton _rbYes;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ucColumnsPerDay;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ucStartsAt;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ucEndsAt;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ucTimeSlice;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ucPatientConflict;
		private System.Windows.Forms.Label label10;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ucOutOfBoundsConflict;
		private System.Windows.Forms.Label label9;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ucScheduleConflict;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ListBox _lbWaitingRooms;
		private System.Windows.Forms.PictureBox _pbDown;
		private System.Windows.Forms.PictureBox _pbUp;
		private System.Windows.Forms.CheckBox cbProtocol;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox cbNoQuestionWhenMWR;
		private System.Windows.Forms.Label label11;
		#endregion
		/// <summary> 
		/// Method InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorrezo.Evlerio.Module.Appointment.AppointmentManagement.CalenderConfigControl));
			this._pCommon = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this._pbDown = new System.Windows.Forms.PictureBox();
			this._pbUp = new System.Windows.Forms.PictureBox();
			this._lbWaitingRooms = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this._ucColumnsPerDay = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbProtocol = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this._ucPatientConflict = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label10 = new System.Windows.Forms.Label();
			this._ucOutOfBoundsConflict = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label9 = new System.Windows.Forms.Label();
			this._ucScheduleConflict = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label8 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this._ucStartsAt = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._ucEndsAt = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label4 = new System.Windows.Forms.Label();
			this._ucTimeSlice = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._pRadios1 = new System.Windows.Forms.Panel();
			this._rbNo = new System.Windows.Forms.RadioButton();
			this._rbYes = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this._pRadios2 = new System.Windows.Forms.Panel();
			this._rbDay = new System.Windows.Forms.RadioButton();
			this._rbMonth = new System.Windows.Forms.RadioButton();
			this._rbWeek = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.cbNoQuestionWhenMWR = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this._pCommon.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pbDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._pbUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ucColumnsPerDay)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ucPatientConflict)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ucOutOfBoundsConflict)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ucScheduleConflict)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ucStartsAt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ucEndsAt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ucTimeSlice)).BeginInit();
			this._pRadios1.SuspendLayout();
			this._pRadios2.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pCommon
			// 
			this._pCommon.Controls.Add(this.groupBox1);
			resources.ApplyResources(this._pCommon, "_pCommon");
			this._pCommon.Name = "_pCommon";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this._ucStartsAt);
			this.groupBox1.Controls.Add(this._ucEndsAt);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this._ucTimeSlice);
			this.groupBox1.Controls.Add(this._pRadios1);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this._pRadios2);
			this.groupBox1.Controls.Add(this.label5);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cbNoQuestionWhenMWR);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this._pbDown);
			this.groupBox3.Controls.Add(this._pbUp);
			this.groupBox3.Controls.Add(this._lbWaitingRooms);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this._ucColumnsPerDay);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// _pbDown
			// 
			this._pbDown.Cursor = System.Windows.Forms.Cursors.Hand;
			this._pbDown.Image = global::Dorrezo.Evlerio.Module.Appointment.IR.Down_16;
			resources.ApplyResources(this._pbDown, "_pbDown");
			this._pbDown.Name = "_pbDown";
			this._pbDown.TabStop = false;
			this._pbDown.Click += new System.EventHandler(this._pbDown_Click);
			// 
			// _pbUp
			// 
			this._pbUp.Cursor = System.Windows.Forms.Cursors.Hand;
			this._pbUp.Image = global::Dorrezo.Evlerio.Module.Appointment.IR.Up_16;
			resources.ApplyResources(this._pbUp, "_pbUp");
			this._pbUp.Name = "_pbUp";
			this._pbUp.TabStop = false;
			this._pbUp.Click += new System.EventHandler(this._pbUp_Click);
			// 
			// _lbWaitingRooms
			// 
			this._lbWaitingRooms.FormattingEnabled = true;
			resources.ApplyResources(this._lbWaitingRooms, "_lbWaitingRooms");
			this._lbWaitingRooms.Name = "_lbWaitingRooms";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// _ucColumnsPerDay
			// 
			this._ucColumnsPerDay.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this._ucColumnsPerDay, "_ucColumnsPerDay");
			this._ucColumnsPerDay.Name = "_ucColumnsPerDay";
			this._ucColumnsPerDay.SelectionChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbProtocol);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this._ucPatientConflict);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this._ucOutOfBoundsConflict);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this._ucScheduleConflict);
			this.groupBox2.Controls.Add(this.label8);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// cbProtocol
			// 
			resources.ApplyResources(this.cbProtocol, "cbProtocol");
			this.cbProtocol.Name = "cbProtocol";
			this.cbProtocol.UseVisualStyleBackColor = true;
			this.cbProtocol.CheckedChanged += new System.EventHandler(this.cbProtocol_CheckedChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// _ucPatientConflict
			// 
			this._ucPatientConflict.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this._ucPatientConflict, "_ucPatientConflict");
			this._ucPatientConflict.Name = "_ucPatientConflict";
			this._ucPatientConflict.SelectionChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// _ucOutOfBoundsConflict
			// 
			this._ucOutOfBoundsConflict.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this._ucOutOfBoundsConflict, "_ucOutOfBoundsConflict");
			this._ucOutOfBoundsConflict.Name = "_ucOutOfBoundsConflict";
			this._ucOutOfBoundsConflict.SelectionChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// _ucScheduleConflict
			// 
			this._ucScheduleConflict.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this._ucScheduleConflict, "_ucScheduleConflict");
			this._ucScheduleConflict.Name = "_ucScheduleConflict";
			this._ucScheduleConflict.SelectionChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// _ucStartsAt
			// 
			resources.ApplyResources(this._ucStartsAt, "_ucStartsAt");
			this._ucStartsAt.Name = "_ucStartsAt";
			this._ucStartsAt.ValueChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// _ucEndsAt
			// 
			resources.ApplyResources(this._ucEndsAt, "_ucEndsAt");
			this._ucEndsAt.Name = "_ucEndsAt";
			this._ucEndsAt.ValueChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// _ucTimeSlice
			// 
			this._ucTimeSlice.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			this._ucTimeSlice.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			resources.ApplyResources(this._ucTimeSlice, "_ucTimeSlice");
			this._ucTimeSlice.Name = "_ucTimeSlice";
			this._ucTimeSlice.Nullable = false;
			this._ucTimeSlice.SelectionChanged += new System.EventHandler(this.Control_SelectionChanged);
			this._ucTimeSlice.ValueChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// _pRadios1
			// 
			this._pRadios1.Controls.Add(this._rbNo);
			this._pRadios1.Controls.Add(this._rbYes);
			resources.ApplyResources(this._pRadios1, "_pRadios1");
			this._pRadios1.Name = "_pRadios1";
			// 
			// _rbNo
			// 
			resources.ApplyResources(this._rbNo, "_rbNo");
			this._rbNo.Checked = true;
			this._rbNo.Name = "_rbNo";
			this._rbNo.TabStop = true;
			this._rbNo.UseVisualStyleBackColor = true;
			// 
			// _rbYes
			// 
			resources.ApplyResources(this._rbYes, "_rbYes");
			this._rbYes.Name = "_rbYes";
			this._rbYes.UseVisualStyleBackColor = true;
			this._rbYes.CheckedChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// _pRadios2
			// 
			this._pRadios2.Controls.Add(this._rbDay);
			this._pRadios2.Controls.Add(this._rbMonth);
			this._pRadios2.Controls.Add(this._rbWeek);
			resources.ApplyResources(this._pRadios2, "_pRadios2");
			this._pRadios2.Name = "_pRadios2";
			// 
			// _rbDay
			// 
			resources.ApplyResources(this._rbDay, "_rbDay");
			this._rbDay.Checked = true;
			this._rbDay.Name = "_rbDay";
			this._rbDay.TabStop = true;
			this._rbDay.UseVisualStyleBackColor = true;
			this._rbDay.CheckedChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// _rbMonth
			// 
			resources.ApplyResources(this._rbMonth, "_rbMonth");
			this._rbMonth.Name = "_rbMonth";
			this._rbMonth.UseVisualStyleBackColor = true;
			this._rbMonth.CheckedChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// _rbWeek
			// 
			resources.ApplyResources(this._rbWeek, "_rbWeek");
			this._rbWeek.Name = "_rbWeek";
			this._rbWeek.UseVisualStyleBackColor = true;
			this._rbWeek.CheckedChanged += new System.EventHandler(this.Control_SelectionChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// cbNoQuestionWhenMWR
			// 
			resources.ApplyResources(this.cbNoQuestionWhenMWR, "cbNoQuestionWhenMWR");
			this.cbNoQuestionWhenMWR.Name = "cbNoQuestionWhenMWR";
			this.cbNoQuestionWhenMWR.UseVisualStyleBackColor = true;
			this.cbNoQuestionWhenMWR.CheckedChanged += new System.EventHandler(this.cbProtocol_CheckedChanged);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// CalenderConfigControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._pCommon);
			this.Name = "CalenderConfigControl";
			this.Resize += new System.EventHandler(this.CalenderConfigControl_Resize);
			this._pCommon.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._pbDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._pbUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ucColumnsPerDay)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ucPatientConflict)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ucOutOfBoundsConflict)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ucScheduleConflict)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ucStartsAt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ucEndsAt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ucTimeSlice)).EndInit();
			this._pRadios1.ResumeLayout(false);
			this._pRadios1.PerformLayout();
			this._pRadios2.ResumeLayout(false);
			this._pRadios2.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
