/*
 * Shows the details of one patient picked in a surrounding search view: personal data, address,
 * upcoming appointments, open Scheine with their insurance card data, and a read-only CAVE panel
 * with warnings, permanent diagnoses and continuous medication. Setting SelectedPatientID clears
 * the labels, disables the detail group and starts a SelectedPatientDetailTask. The task's
 * completion callback, UpdateDetails, fills the labels back in and re-enables the group. Both
 * steps run under SyncRoot and report their start and end to the parent CommonSearchView. Choosing
 * a Schein in the combo box fills the card labels and passes the Schein to the presenter for the
 * practice fee; the link labels and icons open the patient document at a given subview.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Module.Patient.ServiceTask;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Infragistics.Win;
using Infragistics.Win.Misc;
using KVKType = Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes;
using IPatientManagementService = Dorrezo.Evlerio.Client.Services.IPatientManagementService;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;

#endregion

namespace Dorrezo.Evlerio.Module.Patient
{
    // Beo's Appointment: the appointment module's namespace Module.Appointment would hide it here.
    using Appointment = Dorrezo.Evlerio.Beo.Appointments.Appointment;

    /// <summary>
    /// UserControl that implements the view interface handed to SelectedPatientDetailPresenter,
    /// hidden from the designer toolbox. It must sit directly inside a CommonSearchView, because
    /// loading casts Parent to that type to report progress; any other parent makes the cast throw.
    /// </summary>
    [ToolboxItem(false)]
    public class SelectedPatientDetailControl : UserControl, ISelectedPatientDetailView
    {
        #region Fields

        /// <summary>
        /// Data of the shown patient as delivered by the detail task. It is EmptyPatientData after
        /// an ID of zero or less is selected, and it is disposed and cleared in Dispose.
        /// </summary>
        private PatientData _SelectedPatientData;
        private SelectedPatientDetailPresenter _Presenter;
        private IPracticeFeeService _PracticeFeeService;
        private IUserManagementService _UserManagementService;
        private IPatientManagementService _PatientManagementService;
        /// <summary>
        /// Read-only CAVE view created once in the constructor and docked into the expandable group
        /// box panel; RefreshCave refills it for each loaded patient.
        /// </summary>
        private CollapsibleCAVE _Cave;
        /// <summary>
        /// Waiting rooms used to name the room of each appointment. They have to be set before a
        /// patient with appointments loads, since GetPatientsAppointment enumerates them.
        /// </summary>
        private WaitingRoom[] _WaitingRooms;

        /// <summary>
        /// Scratch flag for one UpdateDetails pass: it is cleared before RefreshCave, set by any
        /// CAVE step that finds content, and then read to show or hide the CAVE group box.
        /// </summary>
        private bool _IsCaveFilled;
        /// <summary>
        /// Backing field of SmService, resolved lazily on first use.
        /// </summary>
        private IScheinManagementService _SmService;
        /// <summary>
        /// Set at the end of Dispose. UpdateDetails checks it, so a detail result that arrives
        /// after disposal is dropped.
        /// </summary>
        private bool _Disposed;

        #endregion Fields

        #region Constructor

        public SelectedPatientDetailControl()
        {
            // The designer layout must exist before the DPI adjustments and the CAVE panel below
            // touch the controls.
            InitializeComponent();
            if (!DesignMode)
            {
                // On screens above 96 DPI the control grows by 100 x 150 pixels and inner parts
                // shift right and down. For example, the splitter moves 50 pixels and the patient
                // data group moves 50 pixels to the right.
                if (ScreenSettings.IsSystemDpiGreater96())
                {
                    Width += 100;
                    Height += 150;

                    splitContainer1.SplitterDistance = splitContainer1.SplitterDistance + 50;
                    splitContainer1.Top = splitContainer1.Top + 10;
                    _gbPatientData.Left = _gbPatientData.Left + 50;
                    _pPicturesLinks.Width = _pPicturesLinks.Width + 50;

                    label5.Left = label5.Left + 50;
                    label5.Top = label5.Top + 10;
                    _lbSelNote.Left = _lbSelNote.Left + 50;
                    _lbSelNote.Top = _lbSelNote.Top + 10;

                    //sonst überlappt Kasseninfo die Controls
                    _lbSelKVKRead.Height = 19;
                    _lbSelMembership.Height = 19;
                    _lbSelIns.Height = 19;
                    _lbSelInsNo.Height = 19;
                    _lbSelInsNo.Left = _lbSelInsNo.Left + 15;
                    _lbPracticeFeeText.Height = 19;
                    _lbSelPatientSince.Height = 19;
                    _lPEDVNR.Height = 19;
                }

                // The practice fee labels appear only with the IGeL billing license function, and
                // the PEDV number label pair only with the MEDIWATCH function.
                ShowPracticeFee(AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.ABRECHNUNG_IGEL));
                _lPEDVNrLabel.Visible = _lPEDVNR.Visible = AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.MEDIWATCH);
                _pbPatienFoto.SelectedPatient = null;
                _llSelEMail.LinkClicked += Email_Click;

                // Created once per control and refilled for each patient; docked to fill the panel
                // of the expandable CAVE group box.
                _Cave = new CollapsibleCAVE();
                _Cave.ReadOnly = true;
                _Cave.Dock = DockStyle.Fill;
                this.ueGroupBoxPanelCommon1.Controls.Add(_Cave);
            }
            // These lookups run whatever DesignMode says. The presenter is built last, so it
            // receives the services already resolved.
            _PracticeFeeService = ServiceManager.GetService<IPracticeFeeService>();
            _PatientManagementService = ServiceManager.GetService<IPatientManagementService>();
            _UserManagementService = ServiceManager.GetService<IUserManagementService>();

            _Presenter = new SelectedPatientDetailPresenter(this, _PracticeFeeService, _UserManagementService);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the sync object for this view.
        /// </summary>
        /// <value>The sync object.</value>
        public object SyncRoot { get { return _SyncRoot; } }
        /// <summary>
        /// Lock object shared by the SelectedPatientID setter and UpdateDetails, so clearing and
        /// filling the labels do not interleave.
        /// </summary>
        private object _SyncRoot = new object();

        /// <summary>
        /// Write-only. GetPatientsAppointment builds its room lookup from these, keeping only
        /// active rooms.
        /// </summary>
        public WaitingRoom[] WaitingRooms
        {
            set
            {
                _WaitingRooms = value;
            }
        }

        /// <summary>
        /// Practice fee display is exposed through the view interface; ResetDetailsPart2 sets it
        /// back to black, empty text and an empty tooltip for each new selection.
        /// </summary>
        [Browsable(false)]
        public Color LabelPracticeFeeColor
        {
            set
            {
                _lbPracticeFeeText.ForeColor = value;
            }
        }

        [Browsable(false)]
        public string LabelPracticeFeeText
        {
            get
            {
                return _lbPracticeFeeText.Text;
            }
            set
            {
                _lbPracticeFeeText.Text = value;
            }
        }

        [Browsable(false)]
        public String LabelPracticeFeeToolTip
        {
            set
            {
                toolTip1.SetToolTip(_lbPracticeFeeText, value);
            }
        }


        /// <summary>
        /// Null until a detail result has been stored; otherwise the patient of the current data,
        /// which can itself be null.
        /// </summary>
        internal Dorrezo.Evlerio.Beo.PatientManagement.Patient SelectedPatient
        {
            get
            {
                if (_SelectedPatientData != null)
                    return _SelectedPatientData.Patient;
                else
                    return null;
            }

        }

        /// <summary>
        /// Write-only entry point for selection. Under SyncRoot it always clears the labels first.
        /// A positive ID starts loading; zero or a negative ID shows an empty patient with the link
        /// controls disabled.
        /// </summary>
        internal long SelectedPatientID
        {
            set
            {
                lock (SyncRoot)
                {
                    ResetDetails();

                    if (value > 0)
                    {
                        // The loading hint stays visible and the details stay disabled until
                        // UpdateDetails runs, whether or not the result holds a patient.
                        _lLoading.Visible = true;
                        _gbPatientDetails.Enabled = false;

                        ((CommonSearchView)Parent).OnSelectedPatientChanged(false);

                        // The service access wrapper lives only for the call that starts the task,
                        // with UpdateDetails passed as the completion callback. UpdateDetails
                        // takes SyncRoot again; C# locks are reentrant, so a completion on this
                        // same thread does not block.
                        using (ServiceAccess<PatientManagementServiceProxy> serviceAccess = new ServiceAccess<PatientManagementServiceProxy>(AppRuntime.MainWindow))
                        {
                            SelectedPatientDetailTask task = new SelectedPatientDetailTask(this, UpdateDetails);
                            task.GetPatientDetailInformations(serviceAccess.Service, value);
                        }
                    }
                    else
                    {
                        // No request is made on this path, so the parent gets no notification and
                        // the loading hint stays hidden.
                        _SelectedPatientData = PatientData.EmptyPatientData;
                        _pPicturesLinks.Enabled = false;
                        _lVertraege.Enabled = false;
                        _pbVertraege.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// True when the schein service finds at least one non-accounted Schein for the quarter
        /// containing today. After a load this list holds only Scheine of the selected cost center,
        /// because CreateScheineComboBox removes the rest in place.
        /// </summary>
        internal bool PatientHasSchein
        {
            get
            {
                return SmService.GetNonAccountedScheineForQuarter(_SelectedPatientData.NonAccountedScheine, DateTime.Today).Count > 0;
            }
        }

        /// <summary>
        /// Resolved once and cached. Throws when the service registry has no schein management
        /// service, so callers such as PatientHasSchein fail with that message rather than with a
        /// null reference.
        /// </summary>
        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }

                return _SmService;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Hides or shows both the practice fee caption and its value; the constructor calls it
        /// with the license check result.
        /// </summary>
        public void ShowPracticeFee(bool show)
        {
            label9.Visible = show;
            _lbPracticeFeeText.Visible = show;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Completion callback of the detail task. It does nothing once the control is disposed or
        /// disposing, since the child controls may be gone. Otherwise it stores the result under
        /// SyncRoot, fills the parts in a fixed order, and then hides the loading hint, re-enables
        /// the details and tells the parent that loading has ended.
        /// </summary>
        private void UpdateDetails(object sender, GetPatientDetailInformationsCompletedEventArgs args)
        {
            if (IsDisposed || _Disposed || Disposing)
            {
                return;
            }

            lock (SyncRoot)
            {
                _SelectedPatientData = args.Result;

                // On an empty result the labels stay as ResetDetails left them and the links are
                // disabled. The parent still gets the end notification, so it does not wait for a
                // patient that never arrives.
                if (_SelectedPatientData == null || _SelectedPatientData.Patient == null)
                {
                    _pPicturesLinks.Enabled = false;
                    _lVertraege.Enabled = false;
                    _pbVertraege.Enabled = false;
                    _lLoading.Visible = false;
                    _gbPatientDetails.Enabled = true;

                    ((CommonSearchView)Parent).OnSelectedPatientChanged(true);

                    return;
                }

                Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = _SelectedPatientData.Patient;

                _pPicturesLinks.Enabled = true;
                _lVertraege.Enabled = true;
                _pbVertraege.Enabled = true;

                // The group caption is the resource text followed by the patient number formatted
                // for the UI culture, for example the caption text plus " 4711".
                _gbPatientData.Text = StringResources.SR.SelectedPatientDetailControl_gbPatientData + " " + Convert.ToString(patient.PatientNumber, CultureInfo.CurrentUICulture);

                _pbPatienFoto.SelectedPatient = patient;
                _lbSelBirthDate.Text = ConvertUtil.FormatDateWithDots(patient.BirthDate);

                SetPatientAddress();

                // Only the first private and the first mobile phone entry are shown; an empty list
                // leaves the label empty.
                _lbSelTelephone.Text = patient.PhonesPrivate.IsEmpty ? String.Empty : patient.PhonesPrivate[0].Value;

                _lbSelNote.Text = patient.Note;
                _lbSelPatientSince.Text = Tools.GetDateString(patient.PatientSince, "d");
                _lblSelCellPhone.Text = patient.PhonesMobile.IsEmpty ? String.Empty : patient.PhonesMobile[0].Value;
                _llSelEMail.Text = patient.EmailPrivate ?? String.Empty;

                // Load Pregnancy Status
                if (patient.Pregnant)
                {
                    // Only the pregnant case writes here. For other patients the status stays
                    // hidden and the date empty, as ResetDetails left them.
                    _lbPregnantStatus.Visible = true;
                    _lblSelPregnant.Text = StringResources.SR.SelectedPatientDetailControl_DayOfDelivery + " " + Tools.GetDateString(patient.DayOfDelivery, "d");
                }

                // Needs both the MEDIWATCH function and stored external keys. The default key
                // (looked up with true) fills the PEDV label; a missing or empty key leaves the
                // label empty.
                if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.MEDIWATCH) && patient.ExternalPatientKeys.HasPatientKeys)
                {
                    ExternalPatientKey defaultKey = patient.ExternalPatientKeys.GetDefaultPatientKey(true);
                    if (defaultKey != null && (!defaultKey.IsEmpty))
                    {
                        _lPEDVNR.Text = defaultKey.ExternalPatientKeyValue;
                    }
                }

                // Selected patient abrechnungsschein
                RefreshAbrechnungsschein(_SelectedPatientData);

                // The Schein combo box filled just before has already set the card labels through
                // its first selection; appointments and CAVE follow and do not depend on it.
                GetPatientsAppointment(_SelectedPatientData);

                // Must be cleared before RefreshCave, because its steps only ever set the flag to
                // true. Otherwise the previous patient's CAVE content would keep the group box
                // visible.
                _IsCaveFilled = false;

                RefreshCave(_SelectedPatientData);

                // The box shows only when there is CAVE text, sensitive text, a permanent
                // diagnosis or a continuous medication; pregnancy alone does not show it.
                if (_IsCaveFilled)
                {
                    ueGroupBoxCommon1.Visible = true;
                }
                else
                {
                    ueGroupBoxCommon1.Visible = false;
                }

                _lLoading.Visible = false;
                _gbPatientDetails.Enabled = true;
                ((CommonSearchView)Parent).OnSelectedPatientChanged(true);
            }
        }

        /// <summary>
        /// Clears all per-patient text and hides the optional parts. It runs at the start of every
        /// selection, so UpdateDetails only has to write what the new patient actually has.
        /// </summary>
        private void ResetDetails()
        {
            _gbPatientData.Text = "";
            _lbSelAddress.Text = string.Empty;
            _lbSelBirthDate.Text = string.Empty;
            _lbSelZipCodeCity.Text = string.Empty;
            _lbSelFirstName.Text = string.Empty;
            _lbSelName.Text = string.Empty;
            _lbSelNote.Text = string.Empty;
            _lbSelPatientSince.Text = string.Empty;
            _lbSelTelephone.Text = string.Empty;
            _lbSelAppointment.Text = string.Empty;
            _llSelEMail.Text = String.Empty;
            _lbPregnantStatus.Visible = false;
            _lblSelPregnant.Text = String.Empty;
            _cbAppointments.Visible = false;
            _cbScheine.Visible = false;

            // Card and practice fee labels are cleared in their own method.
            ResetDetailsPart2();
            ueGroupBoxCommon1.Visible = false;
        }

        /// <summary>
        /// Clears the Schein-dependent card labels and the practice fee display, including its
        /// color and tooltip.
        /// </summary>
        private void ResetDetailsPart2()
        {
            _lbSelKVKRead.Text = string.Empty;
            _lbSelMembership.Text = string.Empty;
            _lbSelIns.Text = string.Empty;
            _lbSelInsNo.Text = string.Empty;
            _lbPracticeFeeText.Text = string.Empty;
            toolTip1.SetToolTip(_lbPracticeFeeText, string.Empty);
            _lbPracticeFeeText.ForeColor = Color.Black;
            _lPEDVNR.Text = string.Empty;
        }

        /// <summary>
        /// Linear search of the loaded patient's cards. Returns the first card whose ID matches, or
        /// null when the list is null or nothing matches.
        /// </summary>
        private Beo.PatientManagement.KVK GetKvkByID(long kvkId)
        {
            Beo.PatientManagement.KVK kvk = null;

            if (_SelectedPatientData.Patient.KVKs == null)
                return null;

            foreach (Beo.PatientManagement.KVK currentKvk in _SelectedPatientData.Patient.KVKs)
            {
                if (kvkId == currentKvk.KVKID)
                {
                    kvk = currentKvk;
                    break;
                }
            }
            return kvk;
        }

        /// <summary>
        /// Wired only to CheckedChanged of the official address button. The two radio buttons share
        /// a parent, so checking either one changes that button and lands here. The guard skips
        /// redrawing while no patient is loaded.
        /// </summary>
        private void RealAndOfficialAddress_Changed(object sender, EventArgs e)
        {
            if (_SelectedPatientData == null || _SelectedPatientData.Patient == null) return;
            SetPatientAddress();
        }

        /// <summary>
        /// Reads from _SelectedPatientData.Patient, so it must only run with a loaded patient. The
        /// official button selects the main name and address, otherwise the alternative set is
        /// used. ZIP and city are joined by a space, for example "12345" and "Town" give "12345
        /// Town".
        /// </summary>
        private void SetPatientAddress()
        {
            if (_rbOfficialAddress.Checked)
            {
                _lbSelName.Text = _SelectedPatientData.Patient.Name;
                _lbSelFirstName.Text = _SelectedPatientData.Patient.FirstName;
                _lbSelAddress.Text = _SelectedPatientData.Patient.Street;
                _lbSelZipCodeCity.Text = _SelectedPatientData.Patient.ZipCode + " " + _SelectedPatientData.Patient.City;
            }
            else
            {
                _lbSelName.Text = _SelectedPatientData.Patient.AltName;
                _lbSelFirstName.Text = _SelectedPatientData.Patient.AltFirstName;
                _lbSelAddress.Text = _SelectedPatientData.Patient.AltStreet;
                _lbSelZipCodeCity.Text = _SelectedPatientData.Patient.AltZipCode + " " + _SelectedPatientData.Patient.AltCity;
            }
        }

        /// <summary>
        /// The assertion only acts in debug builds.
        /// </summary>
        private void RefreshAbrechnungsschein(PatientData selectedPatlientData)
        {
            Debug.Assert(selectedPatlientData != null, "Must be filled.");
            CreateScheineComboBox(selectedPatlientData.NonAccountedScheine);
        }

        /// <summary>
        /// Lists upcoming appointments: sorts them by start, keeps those in state New that start
        /// today or later, and labels each with its date, time and waiting room name. A null or
        /// empty list hides both the combo box and the label.
        /// </summary>
        private void GetPatientsAppointment(PatientData selectedPatientData)
        {
            if (selectedPatientData.Appointments == null || selectedPatientData.Appointments.Count <= 0)
            {
                _cbAppointments.Visible = false;
                _lbSelAppointment.Text = string.Empty;
                return;
            }

            List<Appointment> appList = selectedPatientData.Appointments;
            SortAppointments(ref appList);

            _cbAppointments.Text = string.Empty;
            _cbAppointments.Items.Clear();

            // waitingroom-dictionary erststellen
            var waitingRoomDict = new Dictionary<long, WaitingRoom>();
            // Only active rooms go into the lookup. Dictionary.Add throws on a repeated key, so
            // active rooms need distinct IDs.
            foreach (var waitingRoom in _WaitingRooms)
                if (waitingRoom.IsActive)
                    waitingRoomDict.Add(waitingRoom.WaitingRoomID, waitingRoom);


            string waitingroomName = String.Empty;
            foreach (Appointment app in appList)
            {
                // The check compares dates only. At 15:00, a New appointment at 09:00 the same day
                // still counts, while any earlier day drops it.
                if (app.State == AppointmentStateEnum.New &&
                   app.StartDate.Date >= DateTime.Today.Date)
                {
                    // The name is reset for each appointment. If several waiting room resources
                    // match, the last one wins; if none matches, the text ends with ", ".
                    waitingroomName = String.Empty;
                    foreach (Ressource ress in app.Resources)
                    {
                        if (ress.Type == RessourceTypeEnum.WaitingRoom)
                            if (waitingRoomDict.ContainsKey(ress.RessourceID))
                                waitingroomName = waitingRoomDict[ress.RessourceID].WaitingRoomName;
                    }
                    // Uses the current culture's short date and time patterns, giving text such as
                    // "<date> <time>, Room A".
                    _cbAppointments.Items.Add(app.StartDate.ToShortDateString() + " " +
                                app.StartDate.ToShortTimeString() + ", " +
                                waitingroomName);
                }
            }

            // Two or more entries show the combo box preselected on the earliest one. Exactly one
            // entry is shown as plain text. None hides both, for example when all appointments lie
            // in the past or are no longer New.
            if (_cbAppointments.Items.Count > 1)
            {
                _cbAppointments.Visible = true;
                _cbAppointments.SelectedIndex = 0;
                _lbSelAppointment.Text = string.Empty;
                _lbSelAppointment.Visible = false;
            }
            else if (_cbAppointments.Items.Count == 1)
            {
                _lbSelAppointment.Visible = true;
                _cbAppointments.Visible = false;
                _lbSelAppointment.Text = _cbAppointments.Items[0].ToString();
            }
            else
            {
                _lbSelAppointment.Text = string.Empty;
                _lbSelAppointment.Visible = false;
                _cbAppointments.Visible = false;
            }
        }

        /// <summary>
        /// Sorts in place by ascending start date. List.Sort is not stable, so appointments with
        /// equal start times may come out in either order.
        /// </summary>
        private void SortAppointments(ref List<Appointment> appList)
        {
            Comparison<Appointment> comparer = delegate(Appointment x, Appointment y)
            {
                if (x.StartDate > y.StartDate)
                    return 1;
                else if (x.StartDate < y.StartDate)
                    return -1;
                else
                    return 0;
            };
            appList.Sort(comparer);
        }

        /// <summary>
        /// Filters the given list in place, so the patient data loses other cost centers' Scheine
        /// too. Without a user management service, centerID stays -1 and only Scheine with that
        /// surgery ID remain. The rest are sorted by the schein service and added with the Schein
        /// as the item's Tag.
        /// </summary>
        private void CreateScheineComboBox(List<Schein> nonAccScheine)
        {
            long centerID = -1;

            IUserManagementService srv = ServiceManager.GetService<IUserManagementService>();
            if (srv != null)
            {
                centerID = srv.GetSelectedCostCenter().ID;
            }

            // Walks backwards so that RemoveAt does not shift entries that are still to be
            // checked.
            for (int si = nonAccScheine.Count - 1; si >= 0; si--)
            {
                if (nonAccScheine[si].SurgeryId != centerID)
                {
                    nonAccScheine.RemoveAt(si);
                }
            }

            SmService.SortScheine(nonAccScheine);
            _cbScheine.Items.Clear();

            foreach (Schein schein in nonAccScheine)
            {
                string itemText = SmService.GetScheinSelectionDescriptionFromSchein(schein);
                ComboBoxItem ci = new ComboBoxItem(itemText, schein);
                _cbScheine.Items.Add(ci);
            }

            _cbScheine.ValueMember = "Tag";
            _cbScheine.DisplayMember = "Text";

            // Setting SelectedIndex raises SelectedIndexChanged, which fills the card labels and
            // the practice fee for the first Schein. With no Scheine the combo box is hidden and
            // the card labels stay empty.
            if (_cbScheine.Items.Count >= 1)
            {
                _cbScheine.Visible = true;
                _cbScheine.SelectedIndex = 0;
            }
            else
            {
                _cbScheine.Visible = false;
            }
        }

        /// <summary>
        /// Fills the card part for the chosen Schein: read or approval date, membership group with
        /// its raw status codes, insurer name and membership number.
        /// </summary>
        private void FillPatientDetailPart2(Beo.PatientManagement.KVK kvk)
        {
            // Four cases. Read and approved shows the read date. Not read but approved with an
            // approval date shows the substitute-procedure date. Not read and not approved shows
            // the manual text. Anything else, such as read but not approved, shows the read
            // caption with the read date or the empty-date text.
            if (kvk.LastRead.HasValue && kvk.IsApproved)
            {
                _lbSelKVKRead.Text = StringResources.SR.PatientTaskPaneView_lbKVKReadDate + " " + kvk.LastRead.Value.ToString("d", CultureInfo.CurrentCulture);
            }
            //Wenn keine Karte gelesen wurde, aber erfolgreich und rechtzeitig die manuelle Übernahme stattfand
            else if (!kvk.LastRead.HasValue && kvk.IsApproved && kvk.ApprovalDate.HasValue)
            {
                _lbSelKVKRead.Text = StringResources.SR.PatientTaskPaneView_lbKVKReadDate_Ersatzverfahren + " " + kvk.ApprovalDate.Value.ToString("d", CultureInfo.CurrentCulture);
            }
            //Wenn manuell, dann Information des Arztes, dass die Karte nicht gelesen wurde
            else if (!kvk.LastRead.HasValue && !kvk.IsApproved)
            {
                _lbSelKVKRead.Text = StringResources.SR.PatientTaskPaneView_lbKVKReadDate_Manual;
            }
            else
            {
                _lbSelKVKRead.Text = StringResources.SR.PatientTaskPaneView_lbKVKReadDate + " ";
                if (kvk.LastRead.HasValue)
                    _lbSelKVKRead.Text += kvk.LastRead.Value.ToString("d", CultureInfo.CurrentCulture);
                else
                    _lbSelKVKRead.Text += Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.Resources.SR.EmptyDate;
            }

            // Add insurant membership group 
            _lbSelMembership.Text = string.Empty;
            if (kvk.IsValidVersichertenstatus())
            {
                // Only the first character of Versichertenstatus is parsed as a number and cast to
                // the insurant type. For example, "5000" gives 5. A value that matches no case
                // leaves the membership text empty before the append below.
                switch ((KVKType)Convert.ToInt32(kvk.Versichertenstatus.Substring(0, 1), CultureInfo.InvariantCulture))
                {
                    case KVKType.Familienversicherter:
                        _lbSelMembership.Text = StringResources.SR.PatientFixedView_FamilyInsurant;
                        break;
                    case KVKType.Versicherter:
                        _lbSelMembership.Text = StringResources.SR.PatientFixedView_PrimaryInsurant;
                        break;
                    case KVKType.Rentner:
                        _lbSelMembership.Text = StringResources.SR.PatientFixedView_RetireeInsurant;
                        break;
                    case KVKType.Private:
                        _lbSelMembership.Text = StringResources.SR.PatientFixedView_PrivateInsurant;
                        break;
                }
            }
            // The raw codes are always appended. For example, status "1" and supplement "X" add "
            // ( 1 X ) " after the group name; an invalid status leaves only this part.
            _lbSelMembership.Text += " ( " + kvk.Versichertenstatus + " " + kvk.Statusergaenzung + " ) ";
            // A null insurer name shows the unknown-name resource text instead.
            _lbSelIns.Text = (kvk.KVName == null) ? StringResources.SR.PatientTaskPaneView_UnknownKVName : kvk.KVName;
            _lbSelInsNo.Text = kvk.MembershipID;
        }

        /// <summary>
        /// The CAVE view is filled even with a null or empty list; only a non-empty list marks the
        /// CAVE as filled.
        /// </summary>
        private void InitPermanentDiagnosis(PatientData selectedPatientData)
        {
            _Cave.FillPermanentDiagnosis(selectedPatientData.PermanentDiagnosis);
            if (selectedPatientData.PermanentDiagnosis != null &&
                selectedPatientData.PermanentDiagnosis.Count > 0)
            {
                _IsCaveFilled = true;
            }
        }

        /// <summary>
        /// Same rule as InitPermanentDiagnosis, applied to continuous medication.
        /// </summary>
        private void InitContinuousMedication(PatientData selectedPatientData)
        {
            _Cave.FillContinuousMedication(selectedPatientData.ContinuousMedication);
            if (selectedPatientData.ContinuousMedication != null &&
                selectedPatientData.ContinuousMedication.Count > 0)
            {
                _IsCaveFilled = true;
            }
        }

        /// <summary>
        /// Copies the CAVE texts and pregnancy data into the CAVE view and sets _IsCaveFilled when
        /// there is text, diagnoses or medication.
        /// </summary>
        private void RefreshCave(PatientData selectedPatientData)
        {
            // Age stays 0 for new patients or when the birth date is missing, which suppresses
            // pregnancy in the CAVE. For example, a pregnant patient aged 9 shows no pregnancy,
            // while one aged 10 shows it with the delivery day.
            int age = 0;
            if (!selectedPatientData.Patient.IsNew && selectedPatientData.Patient.BirthDayAsDateTime.HasValue)
            {
                age = selectedPatientData.Patient.GetAgeAtSpecificDate(DateTime.Today);
            }
            _Cave.CaveText = selectedPatientData.Patient.Cave == null ? string.Empty : _SelectedPatientData.Patient.Cave.Text;
            _Cave.CaveTextSensitive = selectedPatientData.Patient.Cave == null ? string.Empty : selectedPatientData.Patient.Cave.SensitiveText;
            _Cave.Pregnancy = selectedPatientData.Patient.Pregnant && age >= 10;
            _Cave.DayOfDelivery = !selectedPatientData.Patient.Pregnant || age < 10 ? (DateTime?)null : selectedPatientData.Patient.DayOfDelivery;

            if (!String.IsNullOrEmpty(_Cave.CaveText) || !String.IsNullOrEmpty(_Cave.CaveTextSensitive)) _IsCaveFilled = true;
            InitPermanentDiagnosis(selectedPatientData);
            InitContinuousMedication(selectedPatientData);
        }

        /// <summary>
        /// Attached to LinkClicked in the constructor. It hands a mailto URI built from the label
        /// text to the shell, and any exception from that call shows an error dialog instead of
        /// propagating.
        /// </summary>
        private void Email_Click(object sender, EventArgs e)
        {
            LinkLabel link = sender as LinkLabel;
            if (link != null)
            {
                try
                {
                    System.Diagnostics.Process.Start("Mailto:" + link.Text);
                }
                catch (Exception)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs.SR.ContactsControl_EmailLinkFailure);
                }
            }
        }

        /// <summary>
        /// Each link label and its icon open the patient document at one subview and read the
        /// loaded patient's ID. They sit in the links panel, which is disabled whenever no patient
        /// is loaded.
        /// </summary>
        private void additionalPatientData_LinkClicked(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.AdditionalPatientData);
        }

        private void pbZusatzdaten_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.AdditionalPatientData);
        }

        private void _lSozialAnamnese_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.SocialAnamnesis);
        }

        private void _pbSozAnamnese_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.SocialAnamnesis);
        }

        /// <summary>
        /// Opens the health record; the health record icon is wired to this handler as well.
        /// </summary>
        private void _lKarteikarte_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.PatientHealthRecord);
        }

        private void _pbKarteikarte_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.PatientHealthRecord);
        }
        /// <summary>
        /// Opens the master data subview; the master data icon is wired here as well.
        /// </summary>
        private void _lStammdaten_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.RootData);
        }

        private void _pbStammdaten_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.RootData);
        }

        /// <summary>
        /// Runs only when a photo exists. Layout is suspended so that the parent change, the move
        /// to (9, 24) and the bring-to-front take effect together.
        /// </summary>
        private void _pbPatienFoto_MouseEnter(object sender, EventArgs e)
        {
            //in Sicht bringen
            this.SuspendLayout();

            if (_pbPatienFoto.SelectedPatient != null && _pbPatienFoto.SelectedPatient.Photo != null)
            {
                //zur with GroupControl wechseln, damit sie über den anderen  Controls liegt
                _pbPatienFoto.Parent = _gbPatientDetails;
                _pbPatienFoto.Location = new Point(9, 24);
                _pbPatienFoto.BringToFront();
            }

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reverses the mouse-enter move, putting the photo back into the links panel at its place
        /// (3, 5).
        /// </summary>
        private void _pbPatienFoto_MouseLeave(object sender, EventArgs e)
        {
            //in Sicht abschwächen
            this.SuspendLayout();

            if (_pbPatienFoto.SelectedPatient != null && _pbPatienFoto.SelectedPatient.Photo != null)
            {
                _pbPatienFoto.Parent = _pPicturesLinks;
                _pbPatienFoto.Location = new Point(3, 5);
            }

            this.ResumeLayout(false);
        }


        /// <summary>
        /// Finds the card of the chosen Schein, first among the loaded patient's cards and then
        /// through the patient management service. If neither has it, the combo box is hidden and
        /// the card labels keep their previous text.
        /// </summary>
        private void _cbScheine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are the ComboBoxItem objects built in CreateScheineComboBox, and a null Tag
            // ends the handler.
            ComboBoxItem item = (ComboBoxItem)_cbScheine.SelectedItem;
            Schein s = (Schein)item.Tag;
            if (s == null)
            {
                return;
            }
            IPatientManagementService pmService = ServiceManager.GetService<IPatientManagementService>();
            Beo.PatientManagement.KVK kvkTmp = GetKvkByID(s.KvkId);
            if (kvkTmp == null)
            {
                kvkTmp = pmService.GetKvkByKvkID(s.KvkId);
            }

            if (kvkTmp == null)
            {
                _cbScheine.Visible = false;
                return;
            }

            // The card labels are filled before the presenter receives the same Schein, card and
            // patient data for the practice fee.
            FillPatientDetailPart2(kvkTmp);
            _Presenter.GetPracticeFeePaid(s, kvkTmp, _SelectedPatientData);
        }

        private void _pbVertraege_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.PatientContracts);
        }

        /// <summary>
        /// Opens the contracts subview; the contracts icon is wired here as well.
        /// </summary>
        private void _lVertraege_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.PatientContracts);
        }

        /// <summary>
        /// Opens master data, adds the schein management subview to the active child window if it
        /// is missing, selects the combo box's Schein in it and activates it. If the service
        /// returns no subview, the handler stops before selecting or activating.
        /// </summary>
        private void _lSchein_Click(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Module.Patient.PatientDocument.ShowPatient(
                _SelectedPatientData.Patient.PatientID,
                PMSubviewChoice.RootData);
            if (!AppRuntime.LayoutManager.ActiveChildWindow.Document.SubViewExists(_SmService.ScheinManagementSubViewDefaultKey))
            {
                SubView view = _SmService.GetScheinManagementSubView(_SelectedPatientData.Patient);
                if (view == null)
                {
                    return;
                }

                AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(
                    _SmService.ScheinManagementSubViewDefaultKey,
                    view,
                    StringResources.SR.ScheinManagement_Caption);
            }

            // With no Schein selected in the combo box, the subview is activated without a
            // selection.
            if (_cbScheine.SelectedItem != null)
            {
                ComboBoxItem item = (ComboBoxItem)_cbScheine.SelectedItem;
                Schein s = (Schein)item.Tag;
                if (s != null)
                {
                    _SmService.SelectScheinInView(s.ScheinId, true);
                }
            }
            AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(_SmService.ScheinManagementSubViewDefaultKey);
        }

        /// <summary>
        /// Both the recall label and the recall icon are wired to this handler.
        /// </summary>
        private void _lRecall_Click(object sender, EventArgs e)
        {
            PatientDocument.ShowPatient(_SelectedPatientData.Patient.PatientID, PMSubviewChoice.PatientRecall);
        }

        /// <summary>
        /// Shows the CAVE text in a modal dialog owned by the main window; the dialog is disposed
        /// when it closes.
        /// </summary>
        private void _btnSelCave_Click(object sender, EventArgs e)
        {
            if (_SelectedPatientData == null) return;
            using (ShowCaveDialog viewdlg = new ShowCaveDialog())
            {
                viewdlg.CaveText = _SelectedPatientData.Patient.Cave.Text;
                viewdlg.ShowDialog(AppRuntime.MainWindow);
            }
        }

        /// <summary>
        /// Collapses the CAVE box, then fits the split container and the patient group into the
        /// remaining width. For example, a details width of 900 and a CAVE box of 260 give a split
        /// container of 630; with panel 1 at 400, splitter 4 and links panel 120, the patient group
        /// gets 271.
        /// </summary>
        private void SelectedPatientDetailControl_Resize(object sender, EventArgs e)
        {
            ueGroupBoxCommon1.Expanded = false;
            //Calculate GroupBox with - Overall Groupbox with - width of CAVE - margin between GB., 
            splitContainer1.Width = _gbPatientDetails.Width - ueGroupBoxCommon1.Width - 10;
            // width splitContainer1.Panel1 - Splititer width - Groupbox Fotos and label links - margin between
            _gbPatientData.Width = splitContainer1.Panel1.Width - splitContainer1.SplitterWidth - _pPicturesLinks.Width - 5;
        }

        /// <summary>
        /// Double-clicking the CAVE header toggles it open or closed.
        /// </summary>
        private void UltraEditGroupBoxCommon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (ueGroupBoxCommon1.Expanded) ueGroupBoxCommon1.Expanded = false;
            else ueGroupBoxCommon1.Expanded = true;
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true if the control and all its children should be disposed; false to dispose only the control
        /// itself.</param>
        protected override void Dispose(bool disposing)
        {
            // Runs once. It releases the patient data, presenter, photo box, CAVE view and
            // designer components, drops the service references and unhooks the designer click
            // handlers. base.Dispose sits in finally, so it runs even if a step throws; _Disposed
            // is set after it, which makes later UpdateDetails calls return early.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (_SelectedPatientData != null)
                        {
                            _SelectedPatientData.Dispose();
                            _SelectedPatientData = null;
                        }
                        _PatientManagementService = null;
                        _UserManagementService = null;
                        _PracticeFeeService = null;
                        _SmService = null;

                        _SyncRoot = null;
                        if (_pbPatienFoto != null)
                            _pbPatienFoto.Dispose();
                        _pbPatienFoto = null;

                        if (_Presenter != null)
                        {
                            _Presenter.Dispose();
                            _Presenter = null;
                        }

                        _WaitingRooms = null;

                        if (components != null)
                        {
                            components.Dispose();
                        }
                        if (_Cave != null)
                        {
                            _Cave.Dispose();
                            _Cave = null;
                        }
                        // Removes every Click subscription that the designer code added to the
                        // link labels and icons.
                        _lRecall.Click -= _lRecall_Click;
                        _pbRecall.Click -= _lRecall_Click;
                        _lSchein.Click -= _lSchein_Click;
                        _lVertraege.Click -= _lVertraege_Click;
                        _pbSchein.Click -= _lSchein_Click;

                        _lStammdaten.Click -= _lStammdaten_Click;
                        _pbVertraege.Click -= _lVertraege_Click;

                        _lKarteikarte.Click -= _lKarteikarte_Click;
                        _lSozialAnamnese.Click -= _lSozialAnamnese_Click;
                        _lZusatzdaten.Click -= additionalPatientData_LinkClicked;
                        _pbKarteikarte.Click -= _lKarteikarte_Click;
                        _pbSozAnamnese.Click -= _lSozialAnamnese_Click;
                        _pbZusatzdaten.Click -= additionalPatientData_LinkClicked;
                        _pbStammdaten.Click -= _lStammdaten_Click;
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
                _Disposed = true;
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container for the designer-created components, such as the tool tip and the popup
        /// container; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-generated layout. It creates the child controls, applies the localized
        /// resources, nests the controls in group boxes, the links panel and the split container,
        /// and wires the click, mouse, resize and selection events handled above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectedPatientDetailControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._gbPatientDetails = new System.Windows.Forms.GroupBox();
            this._lbSelNote = new System.Windows.Forms.Label();
            this._lLoading = new System.Windows.Forms.Label();
            this.ueGroupBoxCommon1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ueGroupBoxPanelCommon1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this._pPicturesLinks = new System.Windows.Forms.Panel();
            this._lRecall = new System.Windows.Forms.Label();
            this._pbRecall = new System.Windows.Forms.PictureBox();
            this._lSchein = new System.Windows.Forms.Label();
            this._lVertraege = new System.Windows.Forms.Label();
            this._pbSchein = new System.Windows.Forms.PictureBox();
            this._lStammdaten = new System.Windows.Forms.Label();
            this._pbVertraege = new System.Windows.Forms.PictureBox();
            this._lKarteikarte = new System.Windows.Forms.Label();
            this._lSozialAnamnese = new System.Windows.Forms.Label();
            this._lZusatzdaten = new System.Windows.Forms.Label();
            this._pbKarteikarte = new System.Windows.Forms.PictureBox();
            this._pbSozAnamnese = new System.Windows.Forms.PictureBox();
            this._pbZusatzdaten = new System.Windows.Forms.PictureBox();
            this._pbStammdaten = new System.Windows.Forms.PictureBox();
            this._pbPatienFoto = new PatientPictureBox();
            this._gbPatientData = new System.Windows.Forms.GroupBox();
            this._llSelEMail = new System.Windows.Forms.LinkLabel();
            this._rbRealAddress = new System.Windows.Forms.RadioButton();
            this._lbSelName = new System.Windows.Forms.Label();
            this._lblSelPregnant = new System.Windows.Forms.Label();
            this._lbSelFirstName = new System.Windows.Forms.Label();
            this._lbSelAddress = new System.Windows.Forms.Label();
            this._lbSelZipCodeCity = new System.Windows.Forms.Label();
            this._lblSelCellPhone = new System.Windows.Forms.Label();
            this._lbSelBirthDate = new System.Windows.Forms.Label();
            this._lbSelTelephone = new System.Windows.Forms.Label();
            this._rbOfficialAddress = new System.Windows.Forms.RadioButton();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this._lbPregnantStatus = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._lPEDVNR = new System.Windows.Forms.Label();
            this._cbAppointments = new System.Windows.Forms.ComboBox();
            this._lbSelAppointment = new System.Windows.Forms.Label();
            this._lbSelPatientSince = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._gbPatientDataPart2 = new System.Windows.Forms.GroupBox();
            this._cbScheine = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this._lbSelKVKRead = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._lbPracticeFeeText = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this._lbSelMembership = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this._lbSelInsNo = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this._lbSelIns = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this._lPEDVNrLabel = new System.Windows.Forms.Label();
            this.ultraPopupControlContainer1 = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._gbPatientDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueGroupBoxCommon1)).BeginInit();
            this.ueGroupBoxCommon1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this._pPicturesLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbRecall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbSchein)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbVertraege)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbKarteikarte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbSozAnamnese)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbZusatzdaten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbStammdaten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbPatienFoto)).BeginInit();
            this._gbPatientData.SuspendLayout();
            this._gbPatientDataPart2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbPatientDetails
            // 
            resources.ApplyResources(this._gbPatientDetails, "_gbPatientDetails");
            this._gbPatientDetails.Controls.Add(this._lbSelNote);
            this._gbPatientDetails.Controls.Add(this._lLoading);
            this._gbPatientDetails.Controls.Add(this.ueGroupBoxCommon1);
            this._gbPatientDetails.Controls.Add(this.label5);
            this._gbPatientDetails.Controls.Add(this.splitContainer1);
            this._gbPatientDetails.Name = "_gbPatientDetails";
            this._gbPatientDetails.TabStop = false;
            // 
            // _lbSelNote
            // 
            this._lbSelNote.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelNote, "_lbSelNote");
            this._lbSelNote.MinimumSize = new System.Drawing.Size(250, 2);
            this._lbSelNote.Name = "_lbSelNote";
            // 
            // _lLoading
            // 
            resources.ApplyResources(this._lLoading, "_lLoading");
            this._lLoading.ForeColor = System.Drawing.Color.Blue;
            this._lLoading.Name = "_lLoading";
            // 
            // ueGroupBoxCommon1
            // 
            this.ueGroupBoxCommon1.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
            this.ueGroupBoxCommon1.CaptionAlignment = (Infragistics.Win.Misc.GroupBoxCaptionAlignment)2;
            this.ueGroupBoxCommon1.Controls.Add(this.ueGroupBoxPanelCommon1);
            resources.ApplyResources(this.ueGroupBoxCommon1, "ueGroupBoxCommon1");
            this.ueGroupBoxCommon1.Expanded = false;
            this.ueGroupBoxCommon1.ExpandedSize = new System.Drawing.Size(260, 295);
            this.ueGroupBoxCommon1.ExpansionIndicator = (Infragistics.Win.Misc.GroupBoxExpansionIndicator)3;
            this.ueGroupBoxCommon1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(228)))), ((int)(((byte)(243)))));
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Opaque;
            appearance1.BackGradientAlignment = (Infragistics.Win.GradientAlignment)1;
            appearance1.BackGradientStyle = (Infragistics.Win.GradientStyle)4;
            appearance1.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.ueGroupBoxCommon1.HeaderAppearance = appearance1;
            this.ueGroupBoxCommon1.HeaderPosition = (Infragistics.Win.Misc.GroupBoxHeaderPosition)10;
            this.ueGroupBoxCommon1.Name = "ueGroupBoxCommon1";
            this.ueGroupBoxCommon1.ViewStyle = (Infragistics.Win.Misc.GroupBoxViewStyle)4;
            this.ueGroupBoxCommon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.UltraEditGroupBoxCommon_MouseDoubleClick);
            // 
            // ueGroupBoxPanelCommon1
            // 
            resources.ApplyResources(this.ueGroupBoxPanelCommon1, "ueGroupBoxPanelCommon1");
            this.ueGroupBoxPanelCommon1.Name = "ueGroupBoxPanelCommon1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.MinimumSize = new System.Drawing.Size(750, 229);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this._pPicturesLinks);
            this.splitContainer1.Panel1.Controls.Add(this._gbPatientData);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._lPEDVNR);
            this.splitContainer1.Panel2.Controls.Add(this._cbAppointments);
            this.splitContainer1.Panel2.Controls.Add(this._lbSelAppointment);
            this.splitContainer1.Panel2.Controls.Add(this._lbSelPatientSince);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Controls.Add(this.label6);
            this.splitContainer1.Panel2.Controls.Add(this._gbPatientDataPart2);
            this.splitContainer1.Panel2.Controls.Add(this._lPEDVNrLabel);
            // 
            // _pPicturesLinks
            // 
            this._pPicturesLinks.Controls.Add(this._lRecall);
            this._pPicturesLinks.Controls.Add(this._pbRecall);
            this._pPicturesLinks.Controls.Add(this._lSchein);
            this._pPicturesLinks.Controls.Add(this._lVertraege);
            this._pPicturesLinks.Controls.Add(this._pbSchein);
            this._pPicturesLinks.Controls.Add(this._lStammdaten);
            this._pPicturesLinks.Controls.Add(this._pbVertraege);
            this._pPicturesLinks.Controls.Add(this._lKarteikarte);
            this._pPicturesLinks.Controls.Add(this._lSozialAnamnese);
            this._pPicturesLinks.Controls.Add(this._lZusatzdaten);
            this._pPicturesLinks.Controls.Add(this._pbKarteikarte);
            this._pPicturesLinks.Controls.Add(this._pbSozAnamnese);
            this._pPicturesLinks.Controls.Add(this._pbZusatzdaten);
            this._pPicturesLinks.Controls.Add(this._pbStammdaten);
            this._pPicturesLinks.Controls.Add(this._pbPatienFoto);
            resources.ApplyResources(this._pPicturesLinks, "_pPicturesLinks");
            this._pPicturesLinks.Name = "_pPicturesLinks";
            // 
            // _lRecall
            // 
            resources.ApplyResources(this._lRecall, "_lRecall");
            this._lRecall.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lRecall.ForeColor = System.Drawing.SystemColors.Highlight;
            this._lRecall.Name = "_lRecall";
            this._lRecall.Click += new System.EventHandler(this._lRecall_Click);
            // 
            // _pbRecall
            // 
            this._pbRecall.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbRecall.Image = IR.ScheinManagement;
            resources.ApplyResources(this._pbRecall, "_pbRecall");
            this._pbRecall.InitialImage = IR.ScheinManagement;
            this._pbRecall.Name = "_pbRecall";
            this._pbRecall.TabStop = false;
            this._pbRecall.Click += new System.EventHandler(this._lRecall_Click);
            // 
            // _lSchein
            // 
            resources.ApplyResources(this._lSchein, "_lSchein");
            this._lSchein.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lSchein.ForeColor = System.Drawing.SystemColors.Highlight;
            this._lSchein.Name = "_lSchein";
            this._lSchein.Click += new System.EventHandler(this._lSchein_Click);
            // 
            // _lVertraege
            // 
            resources.ApplyResources(this._lVertraege, "_lVertraege");
            this._lVertraege.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lVertraege.ForeColor = System.Drawing.SystemColors.Highlight;
            this._lVertraege.Name = "_lVertraege";
            this._lVertraege.Click += new System.EventHandler(this._lVertraege_Click);
            // 
            // _pbSchein
            // 
            this._pbSchein.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbSchein.Image = IR.ScheinManagement;
            this._pbSchein.InitialImage = IR.ScheinManagement;
            resources.ApplyResources(this._pbSchein, "_pbSchein");
            this._pbSchein.Name = "_pbSchein";
            this._pbSchein.TabStop = false;
            this._pbSchein.Click += new System.EventHandler(this._lSchein_Click);
            // 
            // _lStammdaten
            // 
            resources.ApplyResources(this._lStammdaten, "_lStammdaten");
            this._lStammdaten.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lStammdaten.ForeColor = System.Drawing.SystemColors.Highlight;
            this._lStammdaten.Name = "_lStammdaten";
            this._lStammdaten.Click += new System.EventHandler(this._lStammdaten_Click);
            // 
            // _pbVertraege
            // 
            this._pbVertraege.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbVertraege.Image = IR.vertragsordner_16;
            resources.ApplyResources(this._pbVertraege, "_pbVertraege");
            this._pbVertraege.InitialImage = IR.aufruf_karteikarte_16x16;
            this._pbVertraege.Name = "_pbVertraege";
            this._pbVertraege.TabStop = false;
            this._pbVertraege.Click += new System.EventHandler(this._lVertraege_Click);
            // 
            // _lKarteikarte
            // 
            resources.ApplyResources(this._lKarteikarte, "_lKarteikarte");
            this._lKarteikarte.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lKarteikarte.ForeColor = System.Drawing.SystemColors.Highlight;
            this._lKarteikarte.Name = "_lKarteikarte";
            this._lKarteikarte.Click += new System.EventHandler(this._lKarteikarte_Click);
            // 
            // _lSozialAnamnese
            // 
            resources.ApplyResources(this._lSozialAnamnese, "_lSozialAnamnese");
            this._lSozialAnamnese.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lSozialAnamnese.ForeColor = System.Drawing.SystemColors.Highlight;
            this._lSozialAnamnese.Name = "_lSozialAnamnese";
            this._lSozialAnamnese.Click += new System.EventHandler(this._lSozialAnamnese_Click);
            // 
            // _lZusatzdaten
            // 
            resources.ApplyResources(this._lZusatzdaten, "_lZusatzdaten");
            this._lZusatzdaten.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lZusatzdaten.ForeColor = System.Drawing.SystemColors.Highlight;
            this._lZusatzdaten.Name = "_lZusatzdaten";
            this._lZusatzdaten.Click += new System.EventHandler(this.additionalPatientData_LinkClicked);
            // 
            // _pbKarteikarte
            // 
            this._pbKarteikarte.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbKarteikarte.Image = IR.aufruf_karteikarte_16x16;
            resources.ApplyResources(this._pbKarteikarte, "_pbKarteikarte");
            this._pbKarteikarte.InitialImage = IR.aufruf_karteikarte_16x16;
            this._pbKarteikarte.Name = "_pbKarteikarte";
            this._pbKarteikarte.TabStop = false;
            this._pbKarteikarte.Click += new System.EventHandler(this._lKarteikarte_Click);
            // 
            // _pbSozAnamnese
            // 
            this._pbSozAnamnese.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbSozAnamnese.Image = IR.Sozialanamnese2_16x16;
            resources.ApplyResources(this._pbSozAnamnese, "_pbSozAnamnese");
            this._pbSozAnamnese.InitialImage = IR.Sozialanamnese2_16x16;
            this._pbSozAnamnese.Name = "_pbSozAnamnese";
            this._pbSozAnamnese.TabStop = false;
            this._pbSozAnamnese.Click += new System.EventHandler(this._lSozialAnamnese_Click);
            // 
            // _pbZusatzdaten
            // 
            this._pbZusatzdaten.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbZusatzdaten.Image = IR.Zusatzdaten_16x16;
            resources.ApplyResources(this._pbZusatzdaten, "_pbZusatzdaten");
            this._pbZusatzdaten.InitialImage = IR.Zusatzdaten_16x16;
            this._pbZusatzdaten.Name = "_pbZusatzdaten";
            this._pbZusatzdaten.TabStop = false;
            this._pbZusatzdaten.Click += new System.EventHandler(this.additionalPatientData_LinkClicked);
            // 
            // _pbStammdaten
            // 
            this._pbStammdaten.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbStammdaten.Image = IR.Patientendaten_16x16;
            resources.ApplyResources(this._pbStammdaten, "_pbStammdaten");
            this._pbStammdaten.InitialImage = IR.Patientendaten_16x16;
            this._pbStammdaten.Name = "_pbStammdaten";
            this._pbStammdaten.TabStop = false;
            this._pbStammdaten.Click += new System.EventHandler(this._lStammdaten_Click);
            // 
            // _pbPatienFoto
            // 
            this._pbPatienFoto.AllowExtend = true;
            this._pbPatienFoto.ErrorImage = IR.NoPicture;
            resources.ApplyResources(this._pbPatienFoto, "_pbPatienFoto");
            this._pbPatienFoto.Name = "_pbPatienFoto";
            this._pbPatienFoto.SelectedPatient = null;
            this._pbPatienFoto.TabStop = false;
            this._pbPatienFoto.ZoomFactor = 2F;
            this._pbPatienFoto.MouseEnter += new System.EventHandler(this._pbPatienFoto_MouseEnter);
            this._pbPatienFoto.MouseLeave += new System.EventHandler(this._pbPatienFoto_MouseLeave);
            // 
            // _gbPatientData
            // 
            this._gbPatientData.Controls.Add(this._llSelEMail);
            this._gbPatientData.Controls.Add(this._rbRealAddress);
            this._gbPatientData.Controls.Add(this._lbSelName);
            this._gbPatientData.Controls.Add(this._lblSelPregnant);
            this._gbPatientData.Controls.Add(this._lbSelFirstName);
            this._gbPatientData.Controls.Add(this._lbSelAddress);
            this._gbPatientData.Controls.Add(this._lbSelZipCodeCity);
            this._gbPatientData.Controls.Add(this._lblSelCellPhone);
            this._gbPatientData.Controls.Add(this._lbSelBirthDate);
            this._gbPatientData.Controls.Add(this._lbSelTelephone);
            this._gbPatientData.Controls.Add(this._rbOfficialAddress);
            this._gbPatientData.Controls.Add(this.label31);
            this._gbPatientData.Controls.Add(this.label29);
            this._gbPatientData.Controls.Add(this.label27);
            this._gbPatientData.Controls.Add(this.label25);
            this._gbPatientData.Controls.Add(this._lbPregnantStatus);
            this._gbPatientData.Controls.Add(this.label23);
            this._gbPatientData.Controls.Add(this.label3);
            this._gbPatientData.Controls.Add(this.label21);
            this._gbPatientData.Controls.Add(this.label1);
            resources.ApplyResources(this._gbPatientData, "_gbPatientData");
            this._gbPatientData.Name = "_gbPatientData";
            this._gbPatientData.TabStop = false;
            // 
            // _llSelEMail
            // 
            resources.ApplyResources(this._llSelEMail, "_llSelEMail");
            this._llSelEMail.Name = "_llSelEMail";
            this._llSelEMail.TabStop = true;
            // 
            // _rbRealAddress
            // 
            resources.ApplyResources(this._rbRealAddress, "_rbRealAddress");
            this._rbRealAddress.Name = "_rbRealAddress";
            this._rbRealAddress.UseVisualStyleBackColor = true;
            // 
            // _lbSelName
            // 
            resources.ApplyResources(this._lbSelName, "_lbSelName");
            this._lbSelName.AutoEllipsis = true;
            this._lbSelName.Name = "_lbSelName";
            // 
            // _lblSelPregnant
            // 
            resources.ApplyResources(this._lblSelPregnant, "_lblSelPregnant");
            this._lblSelPregnant.Name = "_lblSelPregnant";
            // 
            // _lbSelFirstName
            // 
            resources.ApplyResources(this._lbSelFirstName, "_lbSelFirstName");
            this._lbSelFirstName.AutoEllipsis = true;
            this._lbSelFirstName.Name = "_lbSelFirstName";
            // 
            // _lbSelAddress
            // 
            resources.ApplyResources(this._lbSelAddress, "_lbSelAddress");
            this._lbSelAddress.AutoEllipsis = true;
            this._lbSelAddress.Name = "_lbSelAddress";
            // 
            // _lbSelZipCodeCity
            // 
            resources.ApplyResources(this._lbSelZipCodeCity, "_lbSelZipCodeCity");
            this._lbSelZipCodeCity.AutoEllipsis = true;
            this._lbSelZipCodeCity.Name = "_lbSelZipCodeCity";
            // 
            // _lblSelCellPhone
            // 
            resources.ApplyResources(this._lblSelCellPhone, "_lblSelCellPhone");
            this._lblSelCellPhone.Name = "_lblSelCellPhone";
            // 
            // _lbSelBirthDate
            // 
            resources.ApplyResources(this._lbSelBirthDate, "_lbSelBirthDate");
            this._lbSelBirthDate.AutoEllipsis = true;
            this._lbSelBirthDate.Name = "_lbSelBirthDate";
            // 
            // _lbSelTelephone
            // 
            resources.ApplyResources(this._lbSelTelephone, "_lbSelTelephone");
            this._lbSelTelephone.AutoEllipsis = true;
            this._lbSelTelephone.Name = "_lbSelTelephone";
            // 
            // _rbOfficialAddress
            // 
            resources.ApplyResources(this._rbOfficialAddress, "_rbOfficialAddress");
            this._rbOfficialAddress.Checked = true;
            this._rbOfficialAddress.Name = "_rbOfficialAddress";
            this._rbOfficialAddress.TabStop = true;
            this._rbOfficialAddress.UseVisualStyleBackColor = true;
            this._rbOfficialAddress.CheckedChanged += new System.EventHandler(this.RealAndOfficialAddress_Changed);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // _lbPregnantStatus
            // 
            resources.ApplyResources(this._lbPregnantStatus, "_lbPregnantStatus");
            this._lbPregnantStatus.ForeColor = System.Drawing.Color.Red;
            this._lbPregnantStatus.Name = "_lbPregnantStatus";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _lPEDVNR
            // 
            resources.ApplyResources(this._lPEDVNR, "_lPEDVNR");
            this._lPEDVNR.AutoEllipsis = true;
            this._lPEDVNR.Name = "_lPEDVNR";
            // 
            // _cbAppointments
            // 
            this._cbAppointments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbAppointments.FormattingEnabled = true;
            resources.ApplyResources(this._cbAppointments, "_cbAppointments");
            this._cbAppointments.Name = "_cbAppointments";
            // 
            // _lbSelAppointment
            // 
            resources.ApplyResources(this._lbSelAppointment, "_lbSelAppointment");
            this._lbSelAppointment.Name = "_lbSelAppointment";
            // 
            // _lbSelPatientSince
            // 
            resources.ApplyResources(this._lbSelPatientSince, "_lbSelPatientSince");
            this._lbSelPatientSince.AutoEllipsis = true;
            this._lbSelPatientSince.Name = "_lbSelPatientSince";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // _gbPatientDataPart2
            // 
            resources.ApplyResources(this._gbPatientDataPart2, "_gbPatientDataPart2");
            this._gbPatientDataPart2.Controls.Add(this._cbScheine);
            this._gbPatientDataPart2.Controls.Add(this.label10);
            this._gbPatientDataPart2.Controls.Add(this._lbSelKVKRead);
            this._gbPatientDataPart2.Controls.Add(this.label2);
            this._gbPatientDataPart2.Controls.Add(this._lbPracticeFeeText);
            this._gbPatientDataPart2.Controls.Add(this.label9);
            this._gbPatientDataPart2.Controls.Add(this._lbSelMembership);
            this._gbPatientDataPart2.Controls.Add(this.label13);
            this._gbPatientDataPart2.Controls.Add(this._lbSelInsNo);
            this._gbPatientDataPart2.Controls.Add(this.label15);
            this._gbPatientDataPart2.Controls.Add(this._lbSelIns);
            this._gbPatientDataPart2.Controls.Add(this.label17);
            this._gbPatientDataPart2.Name = "_gbPatientDataPart2";
            this._gbPatientDataPart2.TabStop = false;
            // 
            // _cbScheine
            // 
            this._cbScheine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbScheine.FormattingEnabled = true;
            resources.ApplyResources(this._cbScheine, "_cbScheine");
            this._cbScheine.Name = "_cbScheine";
            this._cbScheine.SelectedIndexChanged += new System.EventHandler(this._cbScheine_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // _lbSelKVKRead
            // 
            resources.ApplyResources(this._lbSelKVKRead, "_lbSelKVKRead");
            this._lbSelKVKRead.Name = "_lbSelKVKRead";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _lbPracticeFeeText
            // 
            resources.ApplyResources(this._lbPracticeFeeText, "_lbPracticeFeeText");
            this._lbPracticeFeeText.AutoEllipsis = true;
            this._lbPracticeFeeText.Name = "_lbPracticeFeeText";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // _lbSelMembership
            // 
            resources.ApplyResources(this._lbSelMembership, "_lbSelMembership");
            this._lbSelMembership.AutoEllipsis = true;
            this._lbSelMembership.Name = "_lbSelMembership";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // _lbSelInsNo
            // 
            resources.ApplyResources(this._lbSelInsNo, "_lbSelInsNo");
            this._lbSelInsNo.AutoEllipsis = true;
            this._lbSelInsNo.Name = "_lbSelInsNo";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // _lbSelIns
            // 
            resources.ApplyResources(this._lbSelIns, "_lbSelIns");
            this._lbSelIns.AutoEllipsis = true;
            this._lbSelIns.Name = "_lbSelIns";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // _lPEDVNrLabel
            // 
            resources.ApplyResources(this._lPEDVNrLabel, "_lPEDVNrLabel");
            this._lPEDVNrLabel.Name = "_lPEDVNrLabel";
            // 
            // SelectedPatientDetailControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbPatientDetails);
            this.MinimumSize = new System.Drawing.Size(760, 300);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name = "SelectedPatientDetailControl";
            this.Resize += new System.EventHandler(this.SelectedPatientDetailControl_Resize);
            this._gbPatientDetails.ResumeLayout(false);
            this._gbPatientDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueGroupBoxCommon1)).EndInit();
            this.ueGroupBoxCommon1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this._pPicturesLinks.ResumeLayout(false);
            this._pPicturesLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbRecall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbSchein)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbVertraege)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbKarteikarte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbSozAnamnese)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbZusatzdaten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbStammdaten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pbPatienFoto)).EndInit();
            this._gbPatientData.ResumeLayout(false);
            this._gbPatientData.PerformLayout();
            this._gbPatientDataPart2.ResumeLayout(false);
            this._gbPatientDataPart2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox _gbPatientDetails;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Moved between the links panel and the outer group box when the mouse enters and leaves.
        /// </summary>
        private PatientPictureBox _pbPatienFoto;
        private System.Windows.Forms.GroupBox _gbPatientData;
        private System.Windows.Forms.Label _lbSelAppointment;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox _gbPatientDataPart2;
        private System.Windows.Forms.Label _lbSelPatientSince;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label _lbPracticeFeeText;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label _lbSelMembership;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label _lbSelInsNo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label _lbSelIns;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label _lbSelKVKRead;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Holds the photo and all navigation labels and icons; disabling it blocks every
        /// navigation click.
        /// </summary>
        private System.Windows.Forms.Panel _pPicturesLinks;
        /// <summary>
        /// Has no handler of its own. Checking it unchecks _rbOfficialAddress, whose CheckedChanged
        /// handler redraws the address.
        /// </summary>
        private System.Windows.Forms.RadioButton _rbRealAddress;
        private System.Windows.Forms.Label _lbSelName;
        private System.Windows.Forms.Label _lblSelPregnant;
        private System.Windows.Forms.Label _lbSelFirstName;
        private System.Windows.Forms.Label _lbSelAddress;
        private System.Windows.Forms.Label _lbSelZipCodeCity;
        private System.Windows.Forms.Label _lblSelCellPhone;
        private System.Windows.Forms.Label _lbSelBirthDate;
        private System.Windows.Forms.Label _lbSelTelephone;
        private System.Windows.Forms.RadioButton _rbOfficialAddress;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label _lbPregnantStatus;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel _llSelEMail;
        private System.Windows.Forms.PictureBox _pbStammdaten;
        private System.Windows.Forms.PictureBox _pbKarteikarte;
        private System.Windows.Forms.PictureBox _pbSozAnamnese;
        private System.Windows.Forms.PictureBox _pbZusatzdaten;
        private System.Windows.Forms.Label _lKarteikarte;
        private System.Windows.Forms.Label _lSozialAnamnese;
        private System.Windows.Forms.Label _lZusatzdaten;
        private System.Windows.Forms.Label _lStammdaten;
        private Infragistics.Win.Misc.UltraPopupControlContainer ultraPopupControlContainer1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ueGroupBoxCommon1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ueGroupBoxPanelCommon1;
        private System.Windows.Forms.Label _lbSelNote;
        /// <summary>
        /// Shown in blue while a detail request is running.
        /// </summary>
        private System.Windows.Forms.Label _lLoading;
        /// <summary>
        /// Visible only with two or more upcoming appointments; a single one is shown in
        /// _lbSelAppointment instead.
        /// </summary>
        private System.Windows.Forms.ComboBox _cbAppointments;
        /// <summary>
        /// Its SelectedIndexChanged event drives the card labels and the practice fee display.
        /// </summary>
        private System.Windows.Forms.ComboBox _cbScheine;
        private System.Windows.Forms.Label _lVertraege;
        private System.Windows.Forms.PictureBox _pbVertraege;
        private System.Windows.Forms.Label _lPEDVNR;
        private System.Windows.Forms.Label _lPEDVNrLabel;
        /// <summary>
        /// Carries the practice fee tooltip that the LabelPracticeFeeToolTip setter and
        /// ResetDetailsPart2 write.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label _lSchein;
        private System.Windows.Forms.PictureBox _pbSchein;
        private System.Windows.Forms.Label _lRecall;
        private System.Windows.Forms.PictureBox _pbRecall;

        #endregion
    }
}
