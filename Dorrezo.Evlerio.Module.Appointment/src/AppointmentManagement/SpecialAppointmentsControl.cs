/*
 * Lets the user list, create, edit, delete and bulk-add special appointments for the cost center
 * currently selected in the user management service, each tied to one waiting room. Appointments
 * are fetched through AppointmentService into an array, filtered by cost center into a DataTable
 * bound to the list box, and the selected one is copied into the detail editors. Edits fire
 * ControlHasChanged and lock the holiday group until the entry is saved or discarded. Before the
 * selection moves, the user is asked whether to save. A holiday picker builds 08:00–18:00 entries
 * for a chosen year and saves the checked ones directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Resources;

using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Beo.PatientManagement;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Appointment.Library;
using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;

namespace Dorrezo.Evlerio.Module.Appointment.AppointmentManagement
{
	[ToolboxItem( false )]
	public class SpecialAppointmentsControl : UserControl
	{
		/// <summary>
		/// Used for every load, create and delete of special appointments and for the waiting room
		/// list.
		/// </summary>
		private AppointmentService _AppService;

		/// <summary>
		/// The appointment shown in the detail panel; null when the filtered list is empty. It has
		/// ID -1 while it is a new, unsaved entry.
		/// </summary>
		private SpecialAppointment _CurrentApp;

		/// <summary>
		/// Set through ShowEditButtons: true while a new entry is being edited and the New/Delete
		/// commands are disabled.
		/// </summary>
		private bool _HasNewAppointment;

		/// <summary>
		/// Sonderzeiten in der Datenbank
		/// </summary>
		private SpecialAppointment[] _AppsList;

		/// <summary>
		/// Source for _lbApps with columns ID and display text. Only rows of the selected cost
		/// center are added, plus one placeholder row with ID -1 while a new entry is open.
		/// </summary>
		private DataTable _AppsTable;

		/// <summary>
		/// Feiertage für das im DTP gewählte Jahr
		/// </summary>
		private List<SpecialAppointment> _HolidaysList;

		/// <summary>
		/// Service des Clients
		/// </summary>
		private IUIService _UIService;
		private IUserManagementService _UMService;

		private WaitingRoom[] _WaitingRooms;

		/// <summary>
		/// Set around selection changes made by code, so _lbApps_SelectedIndexChanged does not
		/// prompt to save or reload the details.
		/// </summary>
		private bool _ChangedByPrg;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Item type for the holiday CheckedListBox, whose DisplayMember is "VisibleText". It keeps
		/// the plain name in Text and the formatted label in VisibleText.
		/// </summary>
		private class ListViewItemExt : ListViewItem
		{
			private string _VisibleText;
			public string VisibleText
			{
				get
				{
					// Falls back to Text when no formatted label was set.
					if( string.IsNullOrEmpty( _VisibleText ) )
						return this.Text;
					return _VisibleText;
				}
				set
				{
					_VisibleText = value;
				}
			}
		}

		public SpecialAppointmentsControl()
		{
			_AppService = new AppointmentService();

			_UIService = ServiceManager.GetService<IUIService>();
			_UMService = ServiceManager.GetService<IUserManagementService>();

			// Must precede the combo population below, which fills controls created here.
			InitializeComponent();

			IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
			// Removing before adding keeps this handler registered at most once.
			umService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;
			umService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;

			PopulateWaitingRoomCombo();
			PopulateHolidayYearsCombo();
			_dtpStartTime.Value = DateTime.Today;
			_dteTimeStart.Value = null;
			_dtpEndTime.Value = DateTime.Today;
			_dteTimeEnde.Value = null;
			// Turned off only after the first values are set. The casts to DateTime in IsEdited,
			// OnSave_Click and AppValuesHasChanged rely on these combos holding a date.
			_dtpStartTime.AllowNull = false;
			_dtpEndTime.AllowNull = false;
		}

		public bool HasNewAppointment
		{
			get
			{
				return _HasNewAppointment;
			}
		}

		/// <summary>
		/// Compares the editors with _CurrentApp and raises no events, unlike AppValuesHasChanged.
		/// It does not compare the cost center.
		/// </summary>
		public bool IsEdited
		{
			get
			{
				if( _CurrentApp == null )
					return false;

				DateTime startdate = ( ( DateTime )_dtpStartTime.Value ).Date;
				DateTime enddate = ( ( DateTime )_dtpEndTime.Value ).Date;

				// The date comes from the calendar combo and the time of day from the time editor.
				// A day D with 14:30 in the editor gives D 14:30. A null time converts to
				// DateTime.MinValue, whose time of day is midnight.
				startdate = startdate.Add( Convert.ToDateTime( _dteTimeStart.Value ).TimeOfDay );
				enddate = enddate.Add( Convert.ToDateTime( _dteTimeEnde.Value ).TimeOfDay );

				// The waiting room counts only when a combo item is selected and the appointment
				// has at least one resource. Only the first resource is compared.
				if( _tbDescription.Text.Trim() != _CurrentApp.Description ||
				    startdate != _CurrentApp.StartDate ||
					enddate != _CurrentApp.EndDate ||
					_cbWaitingRooms.SelectedItem != null && _CurrentApp.Resources.Count > 0 && 
					Convert.ToInt32( ( ( ValueListItem )_cbWaitingRooms.SelectedItem ).DataValue ) != _CurrentApp.Resources[ 0 ].RessourceID ||
					_tbRemark.Text.Trim() != _CurrentApp.Remark )
					return true;

				return false;
			}
		}

		/// <summary>
		/// Befüllt die Liste mit 4 Jahren
		/// </summary>
		private void PopulateYearsCombo()
		{
			DateTime dt = DateTime.Today;

			List<DateTime> dtList = new List<DateTime>();
			// Items run from next year down to two years back, each as January 1. Index 1 selects
			// the current year.
			dtList.Add( new DateTime( dt.AddYears( 1 ).Year, 1, 1 ) );
			dtList.Add( new DateTime( dt.Year, 1, 1 ) );
			dtList.Add( new DateTime( dt.AddYears( -1 ).Year, 1, 1 ) );
			dtList.Add( new DateTime( dt.AddYears( -2 ).Year, 1, 1 ) );

			_cbYear.DataSource = dtList;
			_cbYear.FormatString = "yyyy";
			_cbYear.SelectedIndex = 1;
		}

		/// <summary>
		/// Befüllt die Feiertagsjahre mit 6 Jahren, wobei das aktuelle nullte Element gewählt ist
		/// </summary>
		private void PopulateHolidayYearsCombo()
		{
			DateTime dt = DateTime.Today;

			List<DateTime> dtList = new List<DateTime>();
			// Current year first, then the next five years, each as January 1.
			dtList.Add( new DateTime( dt.Year, 1, 1 ) );
			dtList.Add( new DateTime( dt.AddYears( 1 ).Year, 1, 1 ) );
			dtList.Add( new DateTime( dt.AddYears( 2 ).Year, 1, 1 ) );
			dtList.Add( new DateTime( dt.AddYears( 3 ).Year, 1, 1 ) );
			dtList.Add( new DateTime( dt.AddYears( 4 ).Year, 1, 1 ) );
			dtList.Add( new DateTime( dt.AddYears( 5 ).Year, 1, 1 ) );

			_cbHolidayYear.DataSource = dtList;
			_cbHolidayYear.FormatString = "yyyy";
			_cbHolidayYear.SelectedIndex = 0;

			// Changing the year reloads the holiday list through GetHolidays.
			_cbHolidayYear.SelectionChangeCommitted += _cbHolidayYear_SelectionChangeCommitted;
		}

		void _cbHolidayYear_SelectionChangeCommitted( object sender, EventArgs e )
		{
			GetHolidays();
		}

		private void PopulateWaitingRoomCombo()
		{
			_WaitingRooms = _AppService.GetWaitingRooms();
			_cbWaitingRooms.Items.Clear();

			int curIndex = -1;

			foreach( WaitingRoom w in _WaitingRooms )
			{
				// Only active, non-category rooms of the selected cost center are listed.
				if( w.CostCenterId.Equals( _UMService.GetSelectedCostCenter().ID ) &&
				    w.IsActive &&
				    !w.IsCategory )
				{
					ValueListItem li = new ValueListItem( w.WaitingRoomID, w.WaitingRoomName.Trim() );
					_cbWaitingRooms.Items.Add( li );
				}
			}

			// "All" item is needed to show all special appointments that affect e.g. specific waiting rooms.
			if( _cbWaitingRooms.Items.Count > 0 )
				_cbWaitingRooms.Items.Insert( 0, new ValueListItem( -1, "Alle" ) );

			// default auf das 1. Item setzen
			if( _cbWaitingRooms.Items.Count > 0 )
				curIndex = 0;
			_cbWaitingRooms.SelectedIndex = curIndex;
			// With only "Alle" plus one room there are two items, so the combo is enabled. With no
			// rooms it is disabled, SelectedIndex stays -1 and ValidateAppointments rejects the
			// entry.
			_cbWaitingRooms.Enabled = _cbWaitingRooms.Items.Count > 1;
		}

		/// <summary>
		/// Discards unsaved edits and any placeholder row by reloading from the service, then shows
		/// the first row.
		/// </summary>
		internal void OnCancel_Click()
		{
			ShowEditButtons( true );
			GetSpecialAppointments();
			EnableHolidays( true );
			
			// Aller ersten Wert darstellen
			if( _lbApps.Items.Count > 0 )
			{
				// The first table row is read directly, because the list may not have a selection
				// yet after the reload.
				_CurrentApp = GetAppByID( ( long )_AppsTable.Rows[ 0 ][ 0 ] );
				_lbApps.SelectedValue = _CurrentApp.AppointmentSpecialID;
				FillAppDetail();
			}
			else
			{
				EmptyAppDetails();
				_pDetails.Enabled = false;
			}

		}

		internal void OnDelete_Click()
		{
			if( _lbApps.Items.Count <= 0 )
				return;

			// Skips the placeholder row of an unsaved new entry, whose ID is -1.
			if( ( long )_lbApps.SelectedValue <= 0 )
				return;

			if( MessageDialog.YesNo( AppRuntime.MainWindow, SR.Question_DeleteSpecialAppointment ) == DialogResult.Yes )
			{
				_AppService.DeleteSpecialAppointment( _CurrentApp );
				
				GetSpecialAppointments();
				EnableHolidays( true );

				if( _lbApps.Items.Count > 0 )
				{
					// After the reload, whichever row the list box now has selected becomes
					// current.
					_CurrentApp = GetAppByID( ( long )_lbApps.SelectedValue );
					FillAppDetail();
				}
			}
		}

		internal void OnNew_Click()
		{
			// True means pending changes were saved after prompting. No new entry is started then.
			if( AskAndSaveChanges() )
				return;

			ShowEditButtons( false );

			// Raised with null arguments, like every call of OnControlHasChanged here.
			OnControlHasChanged( null );

			EnableHolidays( false );

			if( !_pDetails.Enabled )
				_pDetails.Enabled = true;

			// neue Zeile in Liste hinzufügen
			DataRow newRow = _AppsTable.NewRow();
			// Placeholder ID -1 marks the unsaved entry in the table, in _AppsList and in
			// AskAndSaveChanges.
			newRow[ 0 ] = -1;
			newRow[ 1 ] = SR.String_NewSpecialAppointment;
			_AppsTable.Rows.Add( newRow );

			// neue Appointment anlegen
			_CurrentApp = new SpecialAppointment();
			_CurrentApp.AppointmentSpecialID = -1;
			_CurrentApp.Description = string.Empty;
			_CurrentApp.StartDate = DateTime.Now;
			_CurrentApp.EndDate = DateTime.Now.AddHours( 1 );
			_CurrentApp.Resources = new List<Ressource>();
			_CurrentApp.Remark = string.Empty;

			//... und in die Liste aufnehmen
			Array.Resize<SpecialAppointment>( ref _AppsList, _AppsList.Length + 1 );
			_AppsList[ _AppsList.Length - 1 ] = _CurrentApp;

			EmptyAppDetails();

			// The selection change below is made by code, so it must not trigger the save prompt.
			_ChangedByPrg = true;
			_lbApps.SelectedIndex = _lbApps.Items.Count - 1;
			_tbDescription.Focus();
			_ChangedByPrg = false;
		}

		/// <summary>
		/// Returns false without changing anything when validation fails. Otherwise it copies the
		/// editors into _CurrentApp and stores it with CreateSpecialAppointment for both new and
		/// existing entries, taking the returned ID.
		/// </summary>
		internal bool OnSave_Click()
		{
			if( !ValidateAppointments() )
				return false;

			DateTime startdate = ( ( DateTime )_dtpStartTime.Value ).Date;
			DateTime enddate = ( ( DateTime )_dtpEndTime.Value ).Date;

			startdate = startdate.Add( Convert.ToDateTime( _dteTimeStart.Value ).TimeOfDay );
			enddate = enddate.Add( Convert.ToDateTime( _dteTimeEnde.Value ).TimeOfDay );

			_CurrentApp.Description = _tbDescription.Text.Trim();
			_CurrentApp.StartDate = startdate;
			_CurrentApp.EndDate = enddate;
			// Replaces any existing resources with a single waiting-room resource taken from the
			// combo's value. With "Alle" selected that value is -1.
			_CurrentApp.Resources = new List<Ressource>() { new Ressource( Convert.ToInt32( ( ( ValueListItem )_cbWaitingRooms.SelectedItem ).DataValue ), RessourceTypeEnum.WaitingRoom ) };
			_CurrentApp.Remark = _tbRemark.Text.Trim();
			_CurrentApp.CostCenterId = _UMService.GetSelectedCostCenter().ID;

			_CurrentApp.AppointmentSpecialID = _AppService.CreateSpecialAppointment( _CurrentApp );

			// Liste aktualisieren und zum aktuellen Element navigieren
			GetSpecialAppointments();
			_ChangedByPrg = true;
			if( _CurrentApp != null )
				_lbApps.SelectedValue = _CurrentApp.AppointmentSpecialID;
			_ChangedByPrg = false;

			ShowEditButtons( true );
			EnableHolidays( true );
			return true;
		}

		/// <summary>
		/// Recreates and rebinds the list table on every call. AddHolidaysAsSpecialAppointments and
		/// the cost-center handler also call it to refresh.
		/// </summary>
		internal void ShowControl()
		{
			_AppsTable = new DataTable();
			_AppsTable.Columns.Add( "AppointmentSpecialID", Type.GetType( "System.Int64" ) );
			_AppsTable.Columns.Add( "Description", Type.GetType( "System.String" ) );

			_lbApps.DataSource = _AppsTable;
			_lbApps.DisplayMember = "Description";
			_lbApps.ValueMember = "AppointmentSpecialID";

			GetSpecialAppointments();

			// Aller ersten Wert darstellen
			if( _lbApps.Items.Count > 0 )
			{
				_CurrentApp = GetAppByID( ( long )_AppsTable.Rows[ 0 ][ 0 ] );
				_lbApps.SelectedValue = _CurrentApp.AppointmentSpecialID;
				FillAppDetail();
			}
			else
			{
				EmptyAppDetails();
				_pDetails.Enabled = false;
			}

			// Feiertage
			if( _clbHolidays.Items.Count == 0 )
				GetHolidays();

			// Sets the caption of the calendar combos' date button.
			Infragistics.Win.UltraWinSchedule.Resources.Customizer.SetCustomizedString(
				"LDR_DateButton_DefCaption_Today", "Heute" );
		}

		/// <summary>
		/// Fragt ob eine Sonderzeit-Reservierung gespeichert werden soll. Speichert diese dann auch
		/// </summary>
		/// <returns>FALSE, wenn Frage mit nein beantwortet wird; ansonsten TRUE</returns>
		private bool AskAndSaveChanges()
		{
			// Bestehende Reservierung vorhanden
			if( _CurrentApp != null && _CurrentApp.AppointmentSpecialID > 0 )
			{
				if( !AppValuesHasChanged() ) // immer noch der gleiche Datensatz
					return false;

				// Die Daten wurden verändert, möchstest Du speichern
				if( MessageDialog.YesNo( AppRuntime.MainWindow, SR.SpecialAppointment_ToSaveQuestion ) == DialogResult.Yes )
				{
					// Speichern
					OnSave_Click();
					_ChangedByPrg = true;
					_lbApps.SelectedValue = _CurrentApp.AppointmentSpecialID;
					_ChangedByPrg = false;

					return true;
				}
				else
				{
					return false;
				}
			}
			else if( _CurrentApp != null && _CurrentApp.AppointmentSpecialID < 0 ) // neue Sonderzeit-Anlage
			{
				// Möchtest Du neue Reservierung speichern
				if( MessageDialog.YesNo( AppRuntime.MainWindow, SR.SpecialAppointment_ToSaveQuestion ) == DialogResult.Yes )
				{
					// speichern
					if( OnSave_Click() )
					{
						_ChangedByPrg = true;
						_lbApps.SelectedValue = _CurrentApp.AppointmentSpecialID;
						_ChangedByPrg = false;
					}
					else // Pflichtfelder nicht erfüllt 
					{
						_ChangedByPrg = true;
						_lbApps.SelectedIndex = _lbApps.Items.Count - 1;
						_ChangedByPrg = false;
						return false;
					}

					return true;
				}
				else
				{
					// den ursprünglichen Datensatz aktiv setzen und als aktuellen Datensatz neu laden
					// somit ist der neue Datensatz wieder weg.
					long curID = ( long )_lbApps.SelectedValue;

					ShowEditButtons( true );

					GetSpecialAppointments();
					_CurrentApp = GetAppByID( curID );

					_ChangedByPrg = true;
					_lbApps.SelectedValue = _CurrentApp.AppointmentSpecialID;
					_ChangedByPrg = false;

					FillAppDetail();

					return false;
				}
			}

			return false;
		}

		private void EmptyAppDetails()
		{
			// Detached so that clearing the editors does not run the change handlers. HookOnEvents
			// then runs them once through CheckMandatoryFields.
			UnHookOnEvents();

			_tbDescription.Text = string.Empty;
			_dtpStartTime.Value = DateTime.Today;
			_dteTimeStart.Value = null;
			_dtpEndTime.Value = DateTime.Today;
			_dteTimeEnde.Value = null;
			_cbWaitingRooms.SelectedIndex = _cbWaitingRooms.Items.Count > 0 ? 0 : -1;
			_tbRemark.Text = string.Empty;

			HookOnEvents();
		}

		private void FillAppDetail()
		{
			if( _CurrentApp == null )
				return;

			UnHookOnEvents();

			_tbDescription.Text = _CurrentApp.Description;
			_dtpStartTime.Value = _CurrentApp.StartDate;
			_dteTimeStart.Value = _CurrentApp.StartDate;
			_dtpEndTime.Value = _CurrentApp.EndDate;
			_dteTimeEnde.Value = _CurrentApp.EndDate;
			// With no resources, index 0 ("Alle") is used. A room not found in the combo gives -1,
			// which leaves nothing selected.
			_cbWaitingRooms.SelectedIndex = _CurrentApp.Resources.Count > 0
				                                ? GetIndexOfWaitingRoom( _CurrentApp.Resources[ 0 ].RessourceID )
				                                : 0;
			_tbRemark.Text = _CurrentApp.Remark;

			HookOnEvents();
		}

		private void FillAppsTable()
		{
			_AppsTable.Rows.Clear();
			foreach( SpecialAppointment appointment in _AppsList )
			{
				// Only appointments of the currently selected cost center reach the list. The
				// display text is the description followed by the start date in dd.MM.yyyy in
				// parentheses.
				if( appointment.CostCenterId.Equals( _UMService.GetSelectedCostCenter().ID ) )
				{
					DataRow newRow = _AppsTable.NewRow();
					newRow[ 0 ] = appointment.AppointmentSpecialID;
					newRow[ 1 ] = appointment.Description + " (" + appointment.StartDate.ToString( "dd.MM.yyyy" ) + ")";
					_AppsTable.Rows.Add( newRow );
				}
			}

			if( _lbApps.Items.Count > 0 )
				_pDetails.Enabled = true;
			else
			{
				// An empty list clears the current entry and disables the detail panel.
				_CurrentApp = null;
				EmptyAppDetails();
				_pDetails.Enabled = false;
			}
		}

		/// <summary>
		/// Holt die Sonderzeiten gemäß der Liste von aktuell bis max. 5 Jahre in die Zukunft
		/// </summary>
		void GetSpecialAppointments()
		{
			DateTime now = DateTime.Now;
			AppointmentRequest req = new AppointmentRequest();
			// From January 1 of the current year Y to December 31 of Y+5, so six calendar years
			// are loaded.
			req.StartDate = new DateTime( now.Year, 1, 1 );
			req.EndDate = new DateTime( now.AddYears( 5 ).Year, 12, 31 );
			_AppsList = _AppService.GetSpecialAppointmentsByTime( req );

			FillAppsTable();
		}

		/// <summary>
		/// Holt die Feiertage für das aktuell gewählte Jahr in der Combo
		/// </summary>
		private void GetHolidays()
		{
			_HolidaysList = GetAppointmentHolidays();
			_clbHolidays.Items.Clear();

			_clbHolidays.DisplayMember = "VisibleText";
			// Each label shows the holiday's day and month in parentheses, followed by its name.
			string formatString = "({0:dd.MM.}) {1}";

			foreach( SpecialAppointment app in _HolidaysList )
			{
				ListViewItemExt li = new ListViewItemExt();
				li.Text = app.Description;
				li.Tag = app;
				li.VisibleText = string.Format( formatString, app.StartDate, app.Description );

				_clbHolidays.Items.Add( li );
			}

			// Adding is possible only while the list has holidays to choose from.
			if( _clbHolidays.Items.Count > 0 )
				_btnAddHolidays.Enabled = true;
			else
				_btnAddHolidays.Enabled = false;
		}

		/// <summary>
		/// Ermittelt aus den in der Combobox gewählten Jahr die Feiertage für dieses.
		/// </summary>
		private List<SpecialAppointment> GetAppointmentHolidays()
		{
			TimeSpan startTime = new TimeSpan( 8, 0, 0 );	// 08:00
			TimeSpan endTime = new TimeSpan( 18, 0, 0 );  // 18:00
			DateTime jahrDT = ( DateTime )_cbHolidayYear.SelectedItem;

			List<SpecialAppointment> list = new List<SpecialAppointment>();

			// Every holiday of the selected year becomes an unsaved entry with ID -1, running
			// 08:00 to 18:00 on that day, assigned to room -1 ("Alle"), with a fixed remark.
			foreach( Feiertag feiertag in FeiertagLogic.GetInstance( jahrDT.Year ).AlleFeiertage )
			{
				SpecialAppointment app = new SpecialAppointment();
				app.AppointmentSpecialID = -1;
				app.Description = feiertag.Name;
				app.StartDate = feiertag.Datum + startTime;
				app.EndDate = feiertag.Datum + endTime;
				app.Resources = new List<Ressource>() { new Ressource( -1, RessourceTypeEnum.WaitingRoom ) };
				app.Remark = "Feiertag";

				list.Add( app );
			}

			return list;
		}

		/// <summary>
		/// Linear search over _AppsList. If no ID matches, it returns the current appointment
		/// unchanged.
		/// </summary>
		private SpecialAppointment GetAppByID( long appID )
		{
			foreach( SpecialAppointment app in _AppsList )
			{
				if( app.AppointmentSpecialID == appID )
					return app;
			}

			return _CurrentApp;
		}

		/// <summary>
		/// Enables or disables the application-wide New and Delete commands. HasNewAppointment is
		/// the inverse, so disabling them marks a new entry in progress.
		/// </summary>
		private void ShowEditButtons( bool visible )
		{
			_UIService[ "Appointment.Management.New" ].Enabled = visible;
			_UIService[ "Appointment.Management.Delete" ].Enabled = visible;
			_HasNewAppointment = !visible;
		}

		/// <summary>
		/// Besides reporting a difference, this has side effects: on a change it raises
		/// ControlHasChanged and disables the holiday group, otherwise it re-enables the group.
		/// Unlike IsEdited, a change of the selected cost center also counts.
		/// </summary>
		private bool AppValuesHasChanged()
		{
			DateTime startdate = ( ( DateTime )_dtpStartTime.Value ).Date;
			DateTime enddate = ( ( DateTime )_dtpEndTime.Value ).Date;

			startdate = startdate.Add( Convert.ToDateTime( _dteTimeStart.Value ).TimeOfDay );
			enddate = enddate.Add( Convert.ToDateTime( _dteTimeEnde.Value ).TimeOfDay );

			if( _CurrentApp != null )
			{
				if( _tbDescription.Text.Trim() != _CurrentApp.Description ||
				    startdate != _CurrentApp.StartDate ||
				    enddate != _CurrentApp.EndDate ||
				    _UMService.GetSelectedCostCenter().ID != _CurrentApp.CostCenterId ||
				    _cbWaitingRooms.SelectedItem != null && _CurrentApp.Resources.Count > 0 &&
				    Convert.ToInt32( ( ( ValueListItem )_cbWaitingRooms.SelectedItem ).DataValue ) != _CurrentApp.Resources[ 0 ].RessourceID ||
				    _tbRemark.Text.Trim() != _CurrentApp.Remark )
				{
					// Every field handler ends here, so each edit raises ControlHasChanged again.
					OnControlHasChanged( null );
					EnableHolidays( false );
					return true;
				}
			}

			EnableHolidays( true );
			return false;
		}

		private void EnableHolidays( bool enable )
		{
			_gbHolidays.Enabled = enable;
		}

		/// <summary>
		/// Prüft ob die Pflichtbedingungen für Sonderzeiten zutreffen. Felder die rot markiert sind
		/// sind Pflichtfelder.
		/// </summary>
		private bool ValidateAppointments()
		{
			// Any blank mandatory field shows one error, and focus goes to the first blank field
			// in the order description, start date, start time, end date, end time, waiting room.
			if( _tbDescription.Text.Trim() == string.Empty ||
			    _dtpStartTime.Value == null || _dteTimeStart.Value == null ||
			    _dtpEndTime.Value == null || _dteTimeEnde.Value == null ||
			    _cbWaitingRooms.SelectedIndex < 0 )
			{
				MessageDialog.ShowError( AppRuntime.MainWindow, SR.SpecialAppointment_MandatoryFieldError );
				if( _tbDescription.Text == string.Empty )
				{
					_tbDescription.Focus();
				}
				else if( _dtpStartTime.Value == null )
				{
					_dtpStartTime.Focus();
				}
				else if( _dteTimeStart.Value == null )
				{
					_dteTimeStart.Focus();
				}
				else if( _dtpEndTime.Value == null )
				{
					_dtpEndTime.Focus();
				}
				else if( _dteTimeEnde.Value == null )
				{
					_dteTimeEnde.Focus();
				}
				else if( _cbWaitingRooms.SelectedIndex < 0 )
				{
					_cbWaitingRooms.Focus();
				}

				return false;
			}

			DateTime startdate = ( ( DateTime )_dtpStartTime.Value ).Date;
			DateTime enddate = ( ( DateTime )_dtpEndTime.Value ).Date;

			startdate = startdate.Add( Convert.ToDateTime( _dteTimeStart.Value ).TimeOfDay );
			enddate = enddate.Add( Convert.ToDateTime( _dteTimeEnde.Value ).TimeOfDay );

			// Validierung des Zeitbereichs
			if( startdate > enddate )
			{
				MessageDialog.ShowError( AppRuntime.MainWindow, SR.SpecialAppointment_StartAfterEndErrorMessage );
				return false;
			}

			// Checks the new range against other entries on the same waiting room. The check runs
			// only when the current entry's ID is above -1, so an entry with ID -1 is not
			// compared.
			foreach( SpecialAppointment app in _AppsList )
			{
				if( _CurrentApp != null )
				{
					if( app.AppointmentSpecialID != _CurrentApp.AppointmentSpecialID &&
					    _CurrentApp.AppointmentSpecialID > -1 &&
					    app.Resources.Count > 0 &&
					    app.Resources[ 0 ].RessourceID == Convert.ToInt32( ( ( ValueListItem )_cbWaitingRooms.SelectedItem ).DataValue ) )
					{
						// Example: another entry on the same room runs 10:00–12:00 that day. A
						// start of 11:00, or of exactly 12:00 since the bounds are inclusive, is
						// rejected.
						if( DateBetween( startdate, app.StartDate, app.EndDate ) )
						{
							MessageDialog.ShowError( AppRuntime.MainWindow, SR.SpecialAppointment_StartNotValid );
							_dtpStartTime.Focus();
							return false;
						}

						if( DateBetween( enddate, app.StartDate, app.EndDate ) )
						{
							MessageDialog.ShowError( AppRuntime.MainWindow, SR.SpecialAppointment_EndNotValid );
							_dtpEndTime.Focus();
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Both bounds are inclusive.
		/// </summary>
		private static bool DateBetween( DateTime input, DateTime date1, DateTime date2 )
		{
			return ( input >= date1 && input <= date2 );
		}

		/// <summary>
		/// Returns -1 for an empty combo or an unknown ID, and 0 for ID -1 ("Alle"). Otherwise it
		/// returns the index whose item value matches.
		/// </summary>
		private int GetIndexOfWaitingRoom( long waitingRoomId )
		{
			int curIndex = -1;
			if( _cbWaitingRooms.Items.Count <= 0 )
				return curIndex;

			if( waitingRoomId == -1 )
				return 0; //"Alle" Wartezimmer

			for( int i = 0; i < _cbWaitingRooms.Items.Count; i++ )
			{
				if( Convert.ToInt64( ( ( ValueListItem )_cbWaitingRooms.Items[ i ] ).DataValue ) == waitingRoomId )
				{
					curIndex = i;
					break;
				}
			}

			return curIndex;
		}

		private void HookOnEvents()
		{
			_tbDescription.TextChanged += _tbDescription_TextChanged;
			_dtpEndTime.TextChanged += _EndTime_TextChanged;
			_dteTimeEnde.ValueChanged += _EndTime_TextChanged;
			_dtpStartTime.TextChanged += _StartTime_TextChanged;
			_dteTimeStart.ValueChanged += _StartTime_TextChanged;
			_cbWaitingRooms.SelectionChangeCommitted += _cbWaitingRooms_SelectionChangeCommitted;
			_tbRemark.TextChanged += _tbRemark_TextChanged;

			// Recolors the mandatory-field labels for the values just loaded. This also runs
			// AppValuesHasChanged once, which updates the holiday group's state.
			CheckMandatoryFields();
		}

		private void UnHookOnEvents()
		{
			_tbDescription.TextChanged -= _tbDescription_TextChanged;
			_dtpEndTime.TextChanged -= _EndTime_TextChanged;
			_dteTimeEnde.ValueChanged -= _EndTime_TextChanged;
			_dtpStartTime.TextChanged -= _StartTime_TextChanged;
			_dteTimeStart.ValueChanged -= _StartTime_TextChanged;
			_cbWaitingRooms.SelectionChangeCommitted -= _cbWaitingRooms_SelectionChangeCommitted;
			_tbRemark.TextChanged -= _tbRemark_TextChanged;
		}

		private void CheckMandatoryFields()
		{
			// falls sich alle Daten geändert haben, dann die Pflichtfelder neu validieren
			_tbDescription_TextChanged( null, null );
			_EndTime_TextChanged( null, null );
			_StartTime_TextChanged( null, null );
			_cbWaitingRooms_SelectionChangeCommitted( null, null );
		}

		/// <summary>
		/// Fügt die markierten Feiertage direkt in die Datenbank und in die Tabelle hinzu
		/// und aktualisiert die Tabelle
		/// </summary>
		private void AddHolidaysAsSpecialAppointments()
		{
			// Each checked holiday is saved straight to the service with the selected cost center.
			// Its returned ID is written back to the holiday object held in the item's Tag.
			if( _clbHolidays.CheckedItems.Count == 0 )
				return;

			foreach( ListViewItem li in _clbHolidays.CheckedItems )
			{
				SpecialAppointment app = li.Tag as SpecialAppointment;
				app.CostCenterId = _UMService.GetSelectedCostCenter().ID;
				app.AppointmentSpecialID = _AppService.CreateSpecialAppointment( app );
			}

			// Tabelle aktualisieren
			ShowControl();
		}

		public event EventHandler ControlHasChanged;

		/// <summary>
		/// Public so the control itself can signal edits. Listeners receive whatever EventArgs is
		/// passed, here always null.
		/// </summary>
		public void OnControlHasChanged( EventArgs e )
		{
			if( ControlHasChanged != null )
				ControlHasChanged( this, e );
		}

		/// <summary>
		/// Die Beschreibung hat sich geändert. Wenn eine leere Zeichenfolge vorhanden ist,
		/// das Beschreibung-Label einfärben
		/// </summary>
		private void _tbDescription_TextChanged( object sender, EventArgs e )
		{
			// Red marks the mandatory description as empty. The designer starts these labels red.
			if( _tbDescription.Text.Trim() == string.Empty )
			{
				_lDescription.ForeColor = Color.Red;
			}
			else
			{
				_lDescription.ForeColor = Color.Black;
			}

			AppValuesHasChanged();
		}

		/// <summary>
		/// Startzeit hat sich verändert. Wenn nichts gewählt wurde Label einfärben
		/// </summary>
		private void _StartTime_TextChanged( object sender, EventArgs e )
		{
			if( _dtpStartTime.Value == null || _dteTimeStart.Value == null )
			{
				_lStart.ForeColor = Color.Red;
			}
			else
			{
				_lStart.ForeColor = Color.Black;
			}

			AppValuesHasChanged();
		}

		/// <summary>
		/// Endzeit hat sich verändert, bzw. DTP geändert Wenn nichts gewählt wurde Label einfärben
		/// </summary>
		private void _EndTime_TextChanged( object sender, EventArgs e )
		{
			if( _dtpEndTime.Value == null || _dteTimeEnde.Value == null )
			{
				_lEnd.ForeColor = Color.Red;
			}
			else
			{
				_lEnd.ForeColor = Color.Black;
			}

			AppValuesHasChanged();
		}

		/// <summary>
		/// Wartezimmer als Pflichtfelder überprüfen und Label einfärben
		/// </summary>
		private void _cbWaitingRooms_SelectionChangeCommitted( object sender, EventArgs e )
		{
			if( _cbWaitingRooms.SelectedIndex < 0 )
			{
				_lWaitingRooms.ForeColor = Color.Red;
			}
			else
			{
				_lWaitingRooms.ForeColor = Color.Black;
			}

			AppValuesHasChanged();
		}

		/// <summary>
		/// Bemerkung hat sich geändert
		/// </summary>
		private void _tbRemark_TextChanged( object sender, EventArgs e )
		{
			AppValuesHasChanged();
		}

		private void _cbYear_SelectionChangeCommitted( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Wählt eine andere Sonderzeit in der Liste
		/// </summary>
		private void _lbApps_SelectedIndexChanged( object sender, EventArgs e )
		{
			// A null SelectedValue can occur while the bound table is being rebuilt. The change is
			// then ignored.
			if( _lbApps.SelectedValue == null )
				return;

			if( !_ChangedByPrg )
			{
				// When the user saved, AskAndSaveChanges already positioned the list. Otherwise
				// the newly selected entry is loaded into the editors.
				if( !AskAndSaveChanges() )
				{
					if( _lbApps.SelectedValue == null )
						_CurrentApp = null;
					else
						_CurrentApp = GetAppByID( ( long )_lbApps.SelectedValue );

					FillAppDetail();
				}
			}
		}

		/// <summary>
		/// Markierte Feiertage als Sonderzeiten hinzufügen
		/// </summary>
		private void _btnAddHolidays_Click( object sender, EventArgs e )
		{
			AddHolidaysAsSpecialAppointments();
		}

		/// <summary>
		/// Rebuilds the room combo and the list for the new cost center. _ChangedByPrg keeps the
		/// rebinding from prompting to save.
		/// </summary>
		void UmService_CostCenterSelectionChanged( object sender, EventArgs e )
		{
			// aktualisieren
			_ChangedByPrg = true;

			PopulateWaitingRoomCombo();
			ShowControl();

			_ChangedByPrg = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			// Detaches from the service event, so the service no longer holds a reference to this
			// control.
			IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
			umService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;

			base.Dispose( disposing );
		}

		#region Visual Studio Designer Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SpecialAppointmentsControl ) );
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			this._pCommon = new Panel();
			this._gbHolidays = new GroupBox();
			this._lHolidayInfo = new Label();
			this._btnAddHolidays = new Button();
			this._clbHolidays = new CheckedListBox();
			this._lHolidayYear = new Label();
			this._cbHolidayYear = new ComboBox();
			this._gbSperrzeiten = new GroupBox();
			this._lYear = new Label();
			this._cbYear = new ComboBox();
			this._pDetails = new Panel();
			this._dtpEndTime = new UltraCalendarCombo();
			this._lEnd = new Label();
			this._dteTimeEnde = new UltraDateTimeEditor();
			this._dtpStartTime = new UltraCalendarCombo();
			this._lStart = new Label();
			this._dteTimeStart = new UltraDateTimeEditor();
			this._lWaitingRooms = new Label();
			this._cbWaitingRooms = new ComboBox();
			this._lDescription = new Label();
			this._lRemark = new Label();
			this._tbRemark = new TextBox();
			this._tbDescription = new TextBox();
			this._lbApps = new ListBox();
			this._pCommon.SuspendLayout();
			this._gbHolidays.SuspendLayout();
			this._gbSperrzeiten.SuspendLayout();
			this._pDetails.SuspendLayout();
			( ( ISupportInitialize )( this._dtpEndTime ) ).BeginInit();
			( ( ISupportInitialize )( this._dteTimeEnde ) ).BeginInit();
			( ( ISupportInitialize )( this._dtpStartTime ) ).BeginInit();
			( ( ISupportInitialize )( this._dteTimeStart ) ).BeginInit();
			this.SuspendLayout();
			// 
			// _pCommon
			// 
			this._pCommon.Controls.Add( this._gbHolidays );
			this._pCommon.Controls.Add( this._gbSperrzeiten );
			resources.ApplyResources( this._pCommon, "_pCommon" );
			this._pCommon.Name = "_pCommon";
			// 
			// _gbHolidays
			// 
			this._gbHolidays.Controls.Add( this._lHolidayInfo );
			this._gbHolidays.Controls.Add( this._btnAddHolidays );
			this._gbHolidays.Controls.Add( this._clbHolidays );
			this._gbHolidays.Controls.Add( this._lHolidayYear );
			this._gbHolidays.Controls.Add( this._cbHolidayYear );
			resources.ApplyResources( this._gbHolidays, "_gbHolidays" );
			this._gbHolidays.Name = "_gbHolidays";
			this._gbHolidays.TabStop = false;
			// 
			// _lHolidayInfo
			// 
			resources.ApplyResources( this._lHolidayInfo, "_lHolidayInfo" );
			this._lHolidayInfo.Name = "_lHolidayInfo";
			// 
			// _btnAddHolidays
			// 
			resources.ApplyResources( this._btnAddHolidays, "_btnAddHolidays" );
			this._btnAddHolidays.Name = "_btnAddHolidays";
			this._btnAddHolidays.UseVisualStyleBackColor = true;
			this._btnAddHolidays.Click += new EventHandler( this._btnAddHolidays_Click );
			// 
			// _clbHolidays
			// 
			this._clbHolidays.CheckOnClick = true;
			this._clbHolidays.FormattingEnabled = true;
			resources.ApplyResources( this._clbHolidays, "_clbHolidays" );
			this._clbHolidays.Name = "_clbHolidays";
			// 
			// _lHolidayYear
			// 
			resources.ApplyResources( this._lHolidayYear, "_lHolidayYear" );
			this._lHolidayYear.ForeColor = SystemColors.ControlText;
			this._lHolidayYear.Name = "_lHolidayYear";
			// 
			// _cbHolidayYear
			// 
			this._cbHolidayYear.DropDownStyle = ComboBoxStyle.DropDownList;
			this._cbHolidayYear.FormattingEnabled = true;
			resources.ApplyResources( this._cbHolidayYear, "_cbHolidayYear" );
			this._cbHolidayYear.Name = "_cbHolidayYear";
			// 
			// _gbSperrzeiten
			// 
			this._gbSperrzeiten.Controls.Add( this._lYear );
			this._gbSperrzeiten.Controls.Add( this._cbYear );
			this._gbSperrzeiten.Controls.Add( this._pDetails );
			this._gbSperrzeiten.Controls.Add( this._lbApps );
			resources.ApplyResources( this._gbSperrzeiten, "_gbSperrzeiten" );
			this._gbSperrzeiten.Name = "_gbSperrzeiten";
			this._gbSperrzeiten.TabStop = false;
			// 
			// _lYear
			// 
			resources.ApplyResources( this._lYear, "_lYear" );
			this._lYear.ForeColor = SystemColors.ControlText;
			this._lYear.Name = "_lYear";
			// 
			// _cbYear
			// 
			this._cbYear.DropDownStyle = ComboBoxStyle.DropDownList;
			this._cbYear.FormattingEnabled = true;
			resources.ApplyResources( this._cbYear, "_cbYear" );
			this._cbYear.Name = "_cbYear";
			this._cbYear.SelectionChangeCommitted += new EventHandler( this._cbYear_SelectionChangeCommitted );
			// 
			// _pDetails
			// 
			this._pDetails.Controls.Add( this._dtpEndTime );
			this._pDetails.Controls.Add( this._lEnd );
			this._pDetails.Controls.Add( this._dteTimeEnde );
			this._pDetails.Controls.Add( this._dtpStartTime );
			this._pDetails.Controls.Add( this._lStart );
			this._pDetails.Controls.Add( this._dteTimeStart );
			this._pDetails.Controls.Add( this._lWaitingRooms );
			this._pDetails.Controls.Add( this._cbWaitingRooms );
			this._pDetails.Controls.Add( this._lDescription );
			this._pDetails.Controls.Add( this._lRemark );
			this._pDetails.Controls.Add( this._tbRemark );
			this._pDetails.Controls.Add( this._tbDescription );
			resources.ApplyResources( this._pDetails, "_pDetails" );
			this._pDetails.Name = "_pDetails";
			// 
			// _dtpEndTime
			// 
			this._dtpEndTime.BackColor = SystemColors.Window;
			this._dtpEndTime.DateButtons.Add( dateButton1 );
			resources.ApplyResources( this._dtpEndTime, "_dtpEndTime" );
			this._dtpEndTime.Name = "_dtpEndTime";
			this._dtpEndTime.NonAutoSizeHeight = 21;
			this._dtpEndTime.Value = "";
			// 
			// _lEnd
			// 
			resources.ApplyResources( this._lEnd, "_lEnd" );
			this._lEnd.ForeColor = Color.Red;
			this._lEnd.Name = "_lEnd";
			// 
			// _dteTimeEnde
			// 
			this._dteTimeEnde.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
			resources.ApplyResources( this._dteTimeEnde, "_dteTimeEnde" );
			this._dteTimeEnde.MaskInput = "{time}";
			this._dteTimeEnde.Name = "_dteTimeEnde";
			// 
			// _dtpStartTime
			// 
			this._dtpStartTime.BackColor = SystemColors.Window;
			this._dtpStartTime.DateButtons.Add( dateButton2 );
			resources.ApplyResources( this._dtpStartTime, "_dtpStartTime" );
			this._dtpStartTime.Name = "_dtpStartTime";
			this._dtpStartTime.NonAutoSizeHeight = 21;
			this._dtpStartTime.Value = "";
			// 
			// _lStart
			// 
			resources.ApplyResources( this._lStart, "_lStart" );
			this._lStart.ForeColor = Color.Red;
			this._lStart.Name = "_lStart";
			// 
			// _dteTimeStart
			// 
			this._dteTimeStart.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
			resources.ApplyResources( this._dteTimeStart, "_dteTimeStart" );
			this._dteTimeStart.MaskInput = "{time}";
			this._dteTimeStart.Name = "_dteTimeStart";
			// 
			// _lWaitingRooms
			// 
			resources.ApplyResources( this._lWaitingRooms, "_lWaitingRooms" );
			this._lWaitingRooms.ForeColor = Color.Red;
			this._lWaitingRooms.Name = "_lWaitingRooms";
			// 
			// _cbWaitingRooms
			// 
			this._cbWaitingRooms.DropDownStyle = ComboBoxStyle.DropDownList;
			this._cbWaitingRooms.FormattingEnabled = true;
			resources.ApplyResources( this._cbWaitingRooms, "_cbWaitingRooms" );
			this._cbWaitingRooms.Name = "_cbWaitingRooms";
			// 
			// _lDescription
			// 
			resources.ApplyResources( this._lDescription, "_lDescription" );
			this._lDescription.ForeColor = Color.Red;
			this._lDescription.Name = "_lDescription";
			// 
			// _lRemark
			// 
			resources.ApplyResources( this._lRemark, "_lRemark" );
			this._lRemark.Name = "_lRemark";
			// 
			// _tbRemark
			// 
			resources.ApplyResources( this._tbRemark, "_tbRemark" );
			this._tbRemark.Name = "_tbRemark";
			// 
			// _tbDescription
			// 
			resources.ApplyResources( this._tbDescription, "_tbDescription" );
			this._tbDescription.Name = "_tbDescription";
			// 
			// _lbApps
			// 
			this._lbApps.FormattingEnabled = true;
			resources.ApplyResources( this._lbApps, "_lbApps" );
			this._lbApps.Name = "_lbApps";
			this._lbApps.SelectedIndexChanged += new EventHandler( this._lbApps_SelectedIndexChanged );
			// 
			// SpecialAppointmentsControl
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add( this._pCommon );
			this.Name = "SpecialAppointmentsControl";
			this._pCommon.ResumeLayout( false );
			this._gbHolidays.ResumeLayout( false );
			this._gbHolidays.PerformLayout();
			this._gbSperrzeiten.ResumeLayout( false );
			this._gbSperrzeiten.PerformLayout();
			this._pDetails.ResumeLayout( false );
			this._pDetails.PerformLayout();
			( ( ISupportInitialize )( this._dtpEndTime ) ).EndInit();
			( ( ISupportInitialize )( this._dteTimeEnde ) ).EndInit();
			( ( ISupportInitialize )( this._dtpStartTime ) ).EndInit();
			( ( ISupportInitialize )( this._dteTimeStart ) ).EndInit();
			this.ResumeLayout( false );
		}

		#endregion
		private Panel _pCommon;
		private ListBox _lbApps;
		private Label _lRemark;
		private TextBox _tbRemark;
		private Label _lDescription;
		private TextBox _tbDescription;
		private GroupBox _gbSperrzeiten;
		private Panel _pDetails;
		private Label _lWaitingRooms;
		private ComboBox _cbWaitingRooms;
		/// <summary>
		/// Supplies only the date part of the start. _dteTimeStart supplies the time of day.
		/// </summary>
		private UltraCalendarCombo _dtpStartTime;
		private Label _lStart;
		private Label _lEnd;
		/// <summary>
		/// Supplies only the date part of the end. _dteTimeEnde supplies the time of day.
		/// </summary>
		private UltraCalendarCombo _dtpEndTime;
		private UltraDateTimeEditor _dteTimeStart;
		private UltraDateTimeEditor _dteTimeEnde;
		private Label _lYear;
		private ComboBox _cbYear;
		private GroupBox _gbHolidays;
		private ComboBox _cbHolidayYear;
		private Label _lHolidayYear;
		private CheckedListBox _clbHolidays;
		private Button _btnAddHolidays;
		private Label _lHolidayInfo;
	}
}
