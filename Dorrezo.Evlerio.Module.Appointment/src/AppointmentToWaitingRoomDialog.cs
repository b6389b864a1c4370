using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Appointment.Library;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Appointment
{
    public partial class AppointmentToWaitingRoomDialog : DialogBase
    {
        /// <summary>
        /// Created in each constructor; OnLoad uses it to fetch waiting rooms when none were passed
        /// in, and SaveSingleWR uses it to save the entry.
        /// </summary>
        private AppointmentService _AppService = null;
        private long _PatientID;

        ///<summary>
        /// Collection of waiting rooms.
        ///</summary>
        private WaitingRoom[] _WaitingRooms = null;

        /// <summary>
        /// The selected WaitingRoomID.
        /// </summary>
        private long _SelectedWRID;
        
        /// <summary>
        /// Leaves the room list null so OnLoad loads it from the service; the preselected room ID
        /// stays 0.
        /// </summary>
        public AppointmentToWaitingRoomDialog()
        {
            _AppService = new AppointmentService();
            InitializeComponent();

            //Set to current time
            string curTime = DateTime.Now.ToShortTimeString();
            // The editor gets the current time as a short time string, not a DateTime;
            // Convert.ToDateTime parses it back when saving.
            _dteTime.Value = curTime;

            // Must run after InitializeComponent, because it sets Tags and the checked state on
            // the designer-created radio buttons.
            this.BuildRadioPriority();
        }

        /// <summary>
        /// Creates the dialog with a list of waiting rooms and a preselected one.
        /// </summary>
        /// <param name="waitingRooms">A list of waiting rooms.</param>
        /// <param name="selectedWRID"> The selected Waiting Room ID. </param>
        public AppointmentToWaitingRoomDialog(WaitingRoom[] waitingRooms, long selectedWRID)
        {
            _WaitingRooms = waitingRooms;
            _SelectedWRID = selectedWRID;
            _AppService = new AppointmentService();
            InitializeComponent();


            //Set to current time
            string curTime = DateTime.Now.ToShortTimeString();
            _dteTime.Value = curTime;

            this.BuildRadioPriority();
        }

        /// <summary>
        /// Consequently set Patient Information on this dialog.
        /// </summary>
        internal string PatientInfo
        {
            set
            {
                // A null value keeps the label text already there, whether from the designer or an
                // earlier call.
                _lPatientData.Text = value ?? _lPatientData.Text;
            }
        }

        /// <summary>
        /// Identification number of the patient we handle.
        /// </summary>
        internal long PatientID
        {
            set { this._PatientID = value; }
        }

        /// <summary>
        /// The waiting note to set on this dialog.
        /// </summary>
        internal string Remark
        {
            set { this._tbRemark.Text = value; }
        }


        protected override void OnLoad(EventArgs e)
        {
            // A list passed to the constructor wins; the service is asked only when none was
            // supplied.
            if (_WaitingRooms == null)
            {
                //get the waiting rooms to list
                this._WaitingRooms = this._AppService.GetWaitingRooms();
            }
            ControlManager conMan = new ControlManager();
            conMan.FillComboBoxWithWRooms(this._cbWaitingRooms, this._WaitingRooms, _SelectedWRID, false);

            // Checked on every load, so IsDate is saved as true unless the user unchecks it.
            this._cbDate.Checked = true ;
            base.OnLoad(e);
        }

        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            //save the appointment
            this.SaveSingleWR(e);

            // SaveSingleWR runs first so that a Cancel flag it sets is already in place when the
            // base handler runs.
            base.OnOkButtonClick(e);
        }

        protected override void OnCancelButtonClick(EventArgs e)
        {
            base.OnCancelButtonClick(e);
        }

        /// <summary>
        /// Build the Radio priority elements.
        /// </summary>
        private void BuildRadioPriority()
        {
            _rbLow.Tag = WaitingPriority.NotImportant;
            _rbMedium.Tag = WaitingPriority.Normal;
            _rbHigh.Tag = WaitingPriority.Important;
            _rbEmergency.Tag = WaitingPriority.SOSImportant;

            // Medium is the default, so one radio button is always checked and SaveSingleWR always
            // finds a priority.
            _rbMedium.Checked = true;
        }

        /// <summary>
        /// Save the single waiting room entry.
        /// </summary>
        private void SaveSingleWR(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                WaitingRoomEntry wRoom = new WaitingRoomEntry();
                wRoom.PatientID = this._PatientID;
                // Assumes the combo items are ValueListItems whose DataValue holds the room ID;
                // with no selection the cast throws and the catch below handles it.
                wRoom.WaitingRoomID = Convert.ToInt64(((Infragistics.Win.ValueListItem)this._cbWaitingRooms.SelectedItem).DataValue);
                wRoom.Note = this._tbRemark.Text;
                if (this._rbLow.Checked) { wRoom.Priority = (WaitingPriority)this._rbLow.Tag; }
                else if (_rbMedium.Checked) { wRoom.Priority = (WaitingPriority)this._rbMedium.Tag; }
                else if (_rbHigh.Checked) { wRoom.Priority = (WaitingPriority)this._rbHigh.Tag; }
                else if (_rbEmergency.Checked) { wRoom.Priority = (WaitingPriority)this._rbEmergency.Tag; }
                // A cleared time editor cancels the OK so the dialog stays open.
                if (this._dteTime.Value == null)
                {
                
                    MessageDialog.ShowError(AppRuntime.MainWindow, "");
                    e.Cancel = true;
                    return;
                }
                wRoom.Time = Convert.ToDateTime(this._dteTime.Value);
                wRoom.UserID = ((Party)World.Instance.CurrentUser).ID;
                wRoom.IsDate = this._cbDate.Checked;

                // A false result cancels the OK so the dialog stays open for correction.
                if (!this._AppService.SaveWaitingRoomEntryWithCheckUp(wRoom))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // Errors land here and cancel the OK so the dialog stays open.
                MessageDialog.ShowError(AppRuntime.MainWindow, ex.Message);
                e.Cancel = true;
            }
        }
    }
}
