using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Beo.PatientManagement;


namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    /// <summary>
    /// Eingabecomponente für das Patientenwartezimmer.
    /// 
    /// Darf nur im PatientToMultiWaitisRoomdialog aufgerufen werden, da hier keine Prüfung statt findet.
    /// </summary>
	[ToolboxItem(false)]
    public partial class PatientToMultiWaitingRoomControl : UserControl
    {
        #region fields

        /// <summary>
        /// Not shown in the UI; the caller sets it and reads it back.
        /// </summary>
        private long _WaitingRoomID;

	    #endregion field

        #region constructor

        /// <summary>
        /// Initialisiert die Klasse.
        /// </summary>
        public PatientToMultiWaitingRoomControl()
        {
			InitializeComponent();

            // Priority casts SelectedIndex to WaitingPriority, so the entries must be built before
            // it is read.
            this.BuildCBPriority();

            string aktTime = DateTime.Now.ToShortTimeString();
		    this._dteTime.Value = aktTime; // muss nach dteTime erzeugt werden
        }
        #endregion constructor

        #region properties

		/// <summary>
		/// Wartebereich.
		/// </summary>
         internal string WaitingRoomName
		{
			// Null keeps the current text.
			set { _cbWaitingRoom.Text = value ?? _cbWaitingRoom.Text; }
		}

         /// <summary>
         /// Bemerkung.
         /// </summary>
         internal string Remark
         {
             get { return _tbRemark.Text; }
         }

         /// <summary>
         /// Einzelne, bestimmte Zeit wählen
         /// </summary>
         internal bool IsDate
         {
             get { return _cbIsDate.Checked; }
         }

         /// <summary>
         /// Wird der Bereich in das Wartezimmer übernommen.
         /// </summary>
         internal bool IsChecked
         {
             get { return _cbWaitingRoom.Checked; }
         }
  
         /// <summary>
         /// Gewünschte Termin.
         /// </summary>
         internal object Time
         {
             // The editor's raw value is returned as an object, so the caller must convert it.
             get { return _dteTime.Value; }
         }

         /// <summary>
         /// Wartebereich ID.
         /// </summary>
         internal long WaitingRoomID
         {
             get { return _WaitingRoomID; }
             set { _WaitingRoomID = value; }
         }

         /// <summary>
         /// Priorität des Patienten im Wartezimmer.
         /// </summary>
         internal WaitingPriority Priority
         {
             // If no entry is selected, -1 is cast as-is.
             get { return (WaitingPriority) _cbPriority.SelectedIndex; }
         }
        #endregion properties

        #region methods

        private void BuildCBPriority()
        {
            // Insertion order Low, Medium, High must match the numeric order of WaitingPriority,
            // because Priority casts the index.
            this._cbPriority.Items.Insert(0, StringResources.SR.WaitingRoomPriority_Low);
            this._cbPriority.Items.Insert(1, StringResources.SR.WaitingRoomPriority_Medium);
            this._cbPriority.Items.Insert(2, StringResources.SR.WaitingRoomPriority_High);
            // Medium is preselected, so Priority has a value without user input.
            this._cbPriority.SelectedIndex = 1;
        }

        #endregion methods

    }
}
