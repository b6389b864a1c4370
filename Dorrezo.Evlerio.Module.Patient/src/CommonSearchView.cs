using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Module.Patient.ServiceTask;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// One tab of the search window: the patients a search found (a page of them, in the waiting
    /// room list) above the details of the one selected (the list keeps 760 px and the details'
    /// split 750 px beside their CAVE box: side by side they would not fit a 1280 px screen). A
    /// double click opens the patient. Each activation (a new search, or ExecuteSearch's new
    /// expression for this tab) runs the search on the host. The Ärzteliste (DoctorList) shows the
    /// external doctors instead, in 049's doctors' list, which the ribbon's Drucken prints.
    /// </summary>
    [ToolboxItem(false)]
    public class CommonSearchView : SubView
    {
        private readonly WaitingroomControl _Results = new WaitingroomControl();
        private readonly SelectedPatientDetailControl _Details = new SelectedPatientDetailControl();
        private readonly DoctorListSearchControl _Doctors;

        public CommonSearchView(PatientSearch search)
        {
            Search = search;
            if (search.SearchMode == PatientSearchMode.DoctorList)
            {
                _Doctors = new DoctorListSearchControl { Dock = DockStyle.Fill };
                Controls.Add(_Doctors);
                return;
            }
            // The list's rows a page: the last "Zeilen pro Seite" chosen, which the list's own search was given.
            search.PageSize = _Results.Search.PageSize;
            _Results.Search = search;
            _Results.Dock = DockStyle.Fill;
            _Details.Dock = DockStyle.Bottom;
            Controls.Add(_Results);
            Controls.Add(_Details);
            _Results.PatientSelected += (s, e) => _Details.SelectedPatientID = _Results.SelectedPatientID;
            _Results.PatientDoubleClick += (s, e) => OpenSelectedPatient();
            // A removal, a move or a change of a waiting patient is shown by searching again (opening no patient).
            _Results.PatientsHasChanged += (s, e) => { _Refreshing = true; OnActivateView(EventArgs.Empty); };
            // The pager's page buttons and "Zeilen pro Seite" show another page of the host's answer (opening no patient).
            _Results.PageNumberChanged += (s, e) => { _Refreshing = true; ShowPage(); };
            _Results.PageSizeChanged += (s, e) => { _Refreshing = true; ShowPage(); };
            // Both lists read the waiting rooms of the user's organisation and selected cost center.
            Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] rooms = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IWaitingRoomService>().GetWaitingRooms(
                Dorrezo.Evlerio.Security.World.Instance.CurrentUser.Organisation.ID, Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter());
            _Results.WaitingRooms = rooms;
            _Details.WaitingRooms = rooms;
            _Results.FillControl();
        }

        private bool _Refreshing;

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
            if (!_Refreshing && results != null && results.Items.Count == 1 && selectedPatientId > 0 && patientDoubleClick != null)
                patientDoubleClick(results, EventArgs.Empty);
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            if (_Doctors != null)
                Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>().BindCommand("ribbon.print", "CPV.Print", (s, a) => _Doctors.PrintList()).Enabled = true;
            else
                _Results.ShowUI();
        }

        protected override void OnHideUI(EventArgs e)
        {
            if (_Doctors != null)
                Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>()["CPV.Print"].Enabled = false;
            base.OnHideUI(e);
        }

        protected override void OnActivateView(EventArgs e)
        {
            base.OnActivateView(e);
            // The waiting-room modes search their room's entries (FilterGroupID; -1, all rooms: the entries of any room)
            // or their category's, the inactive patients' mode the inactive patients (the parameters' places of
            // Tools.CreateSearchParameters); the other modes search all active patients.
            Search.Parameters[11].Value = Search.SearchMode == PatientSearchMode.WaitingRoom || Search.SearchMode == PatientSearchMode.WaitingRoomAll ? (object)Search.FilterGroupID : null;
            Search.Parameters[15].Value = Search.SearchMode == PatientSearchMode.WaitingRoomCategory ? (object)Search.FilterGroupID : null;
            Search.Parameters[23].Value = Search.SearchMode == PatientSearchMode.PatientSearchInactive ? 1 : 0;
            using (ServiceAccess<PatientManagementServiceProxy> serviceAccess = new ServiceAccess<PatientManagementServiceProxy>(AppRuntime.MainWindow))
                if (_Doctors != null)
                    new SearchContactTask(this, OnContactsSearched).SearchContacts(serviceAccess.Service, Search.Parameters);
                else
                    new SearchPatientTask(this, OnSearched).SearchPatients(serviceAccess.Service, Search.Parameters);
        }

        /// <summary>The host's external doctors, as one page in the doctors' list, the window's title told.</summary>
        private void OnContactsSearched(object sender, FindContactPagingCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            _Doctors.Search.ResultList = e.Result;
            _Doctors.Search.PageStartNumber = Search.PageStartNumber = 1;
            _Doctors.Search.PageEndNumber = _Doctors.Search.PageMaxNumber = Search.PageEndNumber = Search.PageMaxNumber = e.Result.Tables[0].Rows.Count;
            _Doctors.FillControl();
            ((SearchDocument)Document).SearchChanged();
        }

        private System.Data.DataSet _Found;

        /// <summary>The host's result: all the found patients, of which the list shows the pager's page.</summary>
        private void OnSearched(object sender, FindPatientPagingCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            _Found = e.Result;
            ShowPage();
        }

        /// <summary>
        /// The page the pager names (PageNumber; -1, its End button: the last) of the found patients,
        /// PageSize rows a page, in the list, the window's title told.
        /// </summary>
        private void ShowPage()
        {
            if (_Found == null || IsDisposed)
                return;
            System.Data.DataTable found = _Found.Tables[0];
            long size = Search.PageSize > 0 ? Search.PageSize : Math.Max(found.Rows.Count, 1);
            long pages = Math.Max((found.Rows.Count + size - 1) / size, 1);
            Search.PageNumber = Search.PageNumber < 0 || Search.PageNumber > pages ? pages : Math.Max(Search.PageNumber, 1);
            System.Data.DataSet page = _Found.Clone();
            Search.PageStartNumber = (Search.PageNumber - 1) * size + 1;
            Search.PageEndNumber = Math.Min(Search.PageNumber * size, found.Rows.Count);
            Search.PageMaxNumber = found.Rows.Count;
            for (long i = Search.PageStartNumber - 1; i < Search.PageEndNumber; i++)
                page.Tables[0].ImportRow(found.Rows[(int)i]);
            Search.ResultList = page;
            _Results.FillControl();
            _Refreshing = false;
            ((SearchDocument)Document).SearchChanged();
        }

        private void OpenSelectedPatient()
        {
            if (_Results.SelectedPatientID > 0)
                PatientDocument.ShowPatient(_Results.SelectedPatientID);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Results.DisposeAll();
                _Doctors?.DisposeAll();
            }
            base.Dispose(disposing);
        }
    }
}
