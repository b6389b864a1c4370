using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// One tab of the search window: the patients a search found (a page of them, in the waiting
    /// room list) beside the details of the one selected. A double click opens the patient.
    /// </summary>
    [ToolboxItem(false)]
    public class CommonSearchView : SubView
    {
        private readonly WaitingroomControl _Results = new WaitingroomControl();
        private readonly SelectedPatientDetailControl _Details = new SelectedPatientDetailControl();

        public CommonSearchView(PatientSearch search)
        {
            Search = search;
            _Results.Search = search;
            _Results.Dock = DockStyle.Fill;
            _Details.Dock = DockStyle.Right;
            Controls.Add(_Results);
            Controls.Add(_Details);
            _Results.PatientSelected += (s, e) => _Details.SelectedPatientID = _Results.SelectedPatientID;
            _Results.PatientDoubleClick += (s, e) => OpenSelectedPatient();
            // Both lists read the waiting rooms of the user's organisation and selected cost center.
            Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] rooms = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IWaitingRoomService>().GetWaitingRooms(
                Dorrezo.Evlerio.Security.World.Instance.CurrentUser.Organisation.ID, Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter());
            _Results.WaitingRooms = rooms;
            _Details.WaitingRooms = rooms;
            _Results.FillControl();
        }

        /// <summary>The search whose results the view shows.</summary>
        internal PatientSearch Search { get; private set; }

        /// <summary>Whether the selected patient's details are loaded (false while they load).</summary>
        internal bool SelectedPatientLoaded { get; private set; }

        /// <summary>The detail panel reports that it started (false) or finished (true) loading the selected patient.</summary>
        internal void OnSelectedPatientChanged(bool loaded)
        {
            SelectedPatientLoaded = loaded;
        }

        /// <summary>
        /// A search started with one entry that found one patient opens that patient at once (as
        /// a double click on it would).
        /// </summary>
        internal void OpenPatientByOneResultSearch(ListView results, EventHandler patientDoubleClick, long selectedPatientId)
        {
            if (results != null && results.Items.Count == 1 && selectedPatientId > 0 && patientDoubleClick != null)
                patientDoubleClick(results, EventArgs.Empty);
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            _Results.ShowUI();
        }

        private void OpenSelectedPatient()
        {
            if (_Results.SelectedPatientID > 0)
                PatientDocument.ShowPatient(_Results.SelectedPatientID);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _Results.DisposeAll();
            base.Dispose(disposing);
        }
    }
}
