/*
 * Lets the user pick an existing patient record to match a newly read patient. The new patient's
 * data is shown on one side and the selected search hit on the other, so differing fields can be
 * compared. The constructor registers label pairs for comparison, fills the new-patient side in
 * InitData and can preload matches handed in by the caller. Enter or the search image runs
 * PerformPatientSearch, which queries the patient service and rebuilds the list through
 * FillListView. Selecting a row fills the detail labels, loads insurance card data on demand and
 * re-runs the comparison; an OK close checks birth date and gender before storing the chosen
 * patient.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
using Dorrezo.Evlerio.Client.UI;





namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// Dieser Dialog is für die Suche eines vorhandenen Patienten vor der 
    /// Übernahme einer Patientenstammdatenkarte in ICWaragon. 
    /// Es muss dabei der neue Patient und eventuell bereits gefundene alternative Patienten übergeben werden.
    /// </summary>
    public class FindPatientForKVKDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Keys under which BuildImageList stores the status icons in _ilPatientStatus.
        /// GetPriorityImageIndex looks icons up by the same keys, and a key that was never added
        /// yields index -1, which leaves the row without an icon.
        /// </summary>
        private static string _ImageKeyVIP = "VIP";
        private static string _ImageKeyPrivatePatient = "PrivatePatient";
        private static string _ImageKeyIVPatient = "IVPatient";
        private static string _ImageKeyIVPPatient = "IVPPatient";
        private static string _ImageKeyFAPatient = "FAPatient";

        private DataSet _SearchResult = null;
        /// <summary>
        /// The patient being matched. It may be null: the new-patient labels then keep their
        /// designer text, the search box stays empty and OnClosing skips the birth date and gender
        /// check.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _NewPatient = null;
        /// <summary>
        /// Matches handed in by the caller. When this is non-null, InitData lists them before any
        /// search has been run.
        /// </summary>
        private List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> _Patients = null;
        /// <summary>
        /// Set only in OnClosing, when the dialog closes with OK on a selected row and the birth
        /// date and gender check passes.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _SelectedPatient = null;
        /// <summary>
        /// Stays -1 until OnClosing confirms a patient, so callers can tell a confirmed choice from
        /// a cancelled dialog.
        /// </summary>
        private long _SelectedPatientID = -1;
        /// <summary>
        /// True when the current user's patient search flag equals NewPatientIDAndPEDVNumber. The
        /// list rows and the detail patient number then show the default external patient key
        /// instead of PatientNumber, provided that key exists and is not empty.
        /// </summary>
        private bool _ShowPEDVNumber = false;

        private System.Windows.Forms.Button _btnUpdate;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.GroupBox _gbFound;
        private System.Windows.Forms.GroupBox _gbDetails;
        private System.Windows.Forms.GroupBox _gbNewPatientData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label _lbCity;
        private System.Windows.Forms.Label _lbCityL;
        private System.Windows.Forms.Label _lbTelephone;
        private System.Windows.Forms.Label _lbTelephoneL;
        private System.Windows.Forms.Label _lbBirthDate;
        private System.Windows.Forms.Label _lbZipCodeL;
        private System.Windows.Forms.Label _lbZipCode;
        private System.Windows.Forms.Label _lbAddressL;
        private System.Windows.Forms.Label _lbAddress;
        private System.Windows.Forms.Label _lbBirthDateL;
        private System.Windows.Forms.Label _lbFirstName;
        private System.Windows.Forms.Label _lbFirstNameL;
        private System.Windows.Forms.Label _lbName;
        private System.Windows.Forms.Label _lbNameL;
        private System.Windows.Forms.Label _lbStatus;
        private System.Windows.Forms.Label _lbStatusL;
        private System.Windows.Forms.Label _lbAdd;
        private System.Windows.Forms.Label _lbAddL;
        private System.Windows.Forms.Label _lbMembership;
        private System.Windows.Forms.Label _lbInsNoL;
        private System.Windows.Forms.Label _lbInsNo;
        private System.Windows.Forms.Label _lbInsL;
        private System.Windows.Forms.Label _lbIns;
        private System.Windows.Forms.Label _lbMembershipL;
        private System.Windows.Forms.Label _lbSelPatientSince;
        private System.Windows.Forms.Label _lbSelPatientSinceL;
        private System.Windows.Forms.Label _lbSelStatus;
        private System.Windows.Forms.Label _lbSelStatusL;
        private System.Windows.Forms.Label _lbSelAdd;
        private System.Windows.Forms.Label _lbSelAddL;
        private System.Windows.Forms.Label _lbSelMembership;
        private System.Windows.Forms.Label _lbSelInsNoL;
        private System.Windows.Forms.Label _lbSelInsNo;
        private System.Windows.Forms.Label _lbSelInsL;
        private System.Windows.Forms.Label _lbSelIns;
        private System.Windows.Forms.Label _lbSelMembershipL;
        private System.Windows.Forms.Label _lbSelCity;
        private System.Windows.Forms.Label _lbSelCityL;
        private System.Windows.Forms.Label _lbSelTelephone;
        private System.Windows.Forms.Label _lbSelTelephoneL;
        private System.Windows.Forms.Label _lbSelBirthDate;
        private System.Windows.Forms.Label _lbSelZipCodeL;
        private System.Windows.Forms.Label _lbSelZipCode;
        private System.Windows.Forms.Label _lbSelAddressL;
        private System.Windows.Forms.Label _lbSelAddress;
        private System.Windows.Forms.Label _lbSelBirthDateL;
        private System.Windows.Forms.Label _lbSelFirstName;
        private System.Windows.Forms.Label _lbSelFirstNameL;
        private System.Windows.Forms.Label _lbSelName;
        private System.Windows.Forms.Label _lbSelNameL;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _lbSelPatientNr;
        private System.Windows.Forms.Label _lbSelPatientIdL;
        private Label _lbSelectionInfo;
        private SortedListView _lvSearchResult;
        private ColumnHeader _chName;
        private ColumnHeader _chBirthDate;
        private ColumnHeader _chAddress;
        private ColumnHeader _chZipCode;
        private ColumnHeader _chCity;
        private Label _lbSelCostCenter;
        private Label _lbSelCostCenterL;
        private Label _lbCostCenter;
        private Label _lbCostCenterL;
        private Label _lbSelIkL;
        private Label _lbSelIk;
        private Label _lbIkL;
        private Label _lbIk;
        /// <summary>
        /// Pairs of value and caption labels from both sides, registered in the constructor. They
        /// are re-evaluated through PerformEqualityCheck after InitData and after every selection
        /// change.
        /// </summary>
        private ConflictVisualizationDataCollection _ConflictVisualizationData = null;
        private System.Windows.Forms.TextBox _tbPatientSearchParam;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbPerformSearch;
        private Infragistics.Win.Misc.UltraLabel _ulSearchPatientParam;
        /// <summary>
        /// Switches to cross cost center mode. PerformPatientSearch then searches only the
        /// configured cost centers, and the Load handler first asks for a password.
        /// </summary>
        private bool _PatientFromOtherCostCenter = false;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbClearSearch;
        private System.Windows.Forms.ColumnHeader _chPatientNumber;
        private ImageList _ilPatientStatus;

        /// <summary>
        /// Property für das SearchResult-DataSet
        /// </summary>
        public DataSet SearchResult
        {
            get
            {
                return _SearchResult;
            }
            set
            {
                _SearchResult = value;
            }
        }

        public long SelectedPatientID
        {
            get
            {
                return _SelectedPatientID;
            }
            set
            {
                _SelectedPatientID = value;
            }
        }
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient SelectedPatient
        {
            get
            {
                return _SelectedPatient;
            }
            set
            {
                _SelectedPatient = value;
            }
        }

        #region Konstruktor

        /// <summary>
        /// Builds the dialog without a new patient or preloaded matches, so the new-patient side
        /// keeps its designer text and the list starts empty.
        /// </summary>
        public FindPatientForKVKDialog()
            : this(null, null)
        {
        }

        /// <summary>
        /// Shows a new patient but no preloaded matches; the user has to search.
        /// </summary>
        public FindPatientForKVKDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient newPatient)
            : this(newPatient, null)
        {
        }

        /// <summary>
        /// Chains to the full constructor with the designer texts and all comparison fields
        /// enabled.
        /// </summary>
        public FindPatientForKVKDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient newPatient, List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> foundPatients)
            : this(newPatient, foundPatients, null, null, null, null, false)
        {

        }


        // Konstruktor
        /// <summary>
        /// Konstruktor
        /// @PARAM newPatient Neuer Patient
        /// @PARAM foundPatients Gefundene vergleichbare Patienten
        /// TAGS CAT_PAT
        /// </summary>
        public FindPatientForKVKDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient newPatient,
                                       List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> foundPatients,
                                       string titleText,
                                       string DetailsBoxText,
                                       string ExistingPatientText,
                                       string ApplyButtonTooltipText,
                                       bool onlyHighlightMinimumData)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Outside the designer, the status icons are loaded and attached as the list's small
            // image list before any rows exist. The ImageIndex values set in FillListView index
            // into this list.
            if (!DesignMode)
            {
                BuildImageList();
                _lvSearchResult.SmallImageList = _ilPatientStatus;
            }

            this._NewPatient = newPatient;
            this._Patients = foundPatients;
            // The seven personal fields, name through telephone, are always registered. The seven
            // cost center and insurance fields are registered only when onlyHighlightMinimumData
            // is false, and are otherwise left out of the comparison.
            this._ConflictVisualizationData = new ConflictVisualizationDataCollection(12);
            this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbSelName, _lbSelNameL, _lbName, _lbNameL));
            this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbSelFirstName, _lbSelFirstNameL, _lbFirstName, _lbFirstNameL));
            this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbSelBirthDate, _lbSelBirthDateL, _lbBirthDate, _lbBirthDateL));
            this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbAddress, _lbAddressL, _lbSelAddress, _lbSelAddressL));
            this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbZipCode, _lbZipCodeL, _lbSelZipCode, _lbSelZipCodeL));
            this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbCity, _lbCityL, _lbSelCity, _lbSelCityL));
            this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbTelephone, _lbTelephoneL, _lbSelTelephone, _lbSelTelephoneL));
            if (!onlyHighlightMinimumData)
            {
                this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbCostCenter, _lbCostCenterL, _lbSelCostCenter, _lbSelCostCenterL));
                this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbMembership, _lbMembershipL, _lbSelMembership, _lbSelMembershipL));
                this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbIns, _lbInsL, _lbSelIns, _lbSelInsL));
                this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbInsNo, _lbInsNoL, _lbSelInsNo, _lbSelInsNoL));
                this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbStatus, _lbStatusL, _lbSelStatus, _lbSelStatusL));
                this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbAdd, _lbAddL, _lbSelAdd, _lbSelAddL));
                this._ConflictVisualizationData.Add(new ConflictVisualizationData(_lbIk, _lbIkL, _lbSelIk, _lbSelIkL));
            }

            // The PEDV display defaults to off and stays off when no user management service is
            // registered.
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            this._ShowPEDVNumber = false;

            if (ums != null)
            {
                if (ums.GetPatientSearchFlagByUser(World.Instance.CurrentUser) == (int)ExternalPatientKey.ExternalPatientKeySearchTypeEnum.NewPatientIDAndPEDVNumber)
                    this._ShowPEDVNumber = true;
            }

            // A text argument replaces the designer text only when it has visible content; null or
            // blank keeps the resource text. The tooltip uses IsNullOrEmpty instead, so a
            // whitespace-only tooltip is still applied.
            if (!string.IsNullOrWhiteSpace(titleText))
            {
                _lbSelectionInfo.Text = titleText;
            }
            if (!string.IsNullOrWhiteSpace(DetailsBoxText))
            {
                _gbDetails.Text = DetailsBoxText;
            }
            if (!string.IsNullOrWhiteSpace(ExistingPatientText))
            {
                _gbNewPatientData.Text = ExistingPatientText;
            }
            if (!string.IsNullOrEmpty(ApplyButtonTooltipText))
            {
                this.toolTip1.SetToolTip(this._btnUpdate, ApplyButtonTooltipText);
            }

            // Prefills the search box as name and first name joined by a comma without a space,
            // e.g. "Doe" and "Jane" give "Doe,Jane". The search itself only runs when the user
            // triggers it.
            if (_NewPatient != null)
            {
                _tbPatientSearchParam.Text = _NewPatient.Name + "," + _NewPatient.FirstName;
            }

            // InitControls runs before InitData, so the apply button starts disabled and only the
            // selection handler enables it.
            InitControls();
            InitData();
        }

        /// <summary>
        /// Cross cost center variant with fixed German texts. The flag is set after the chained
        /// constructor has finished, which is sufficient because only PerformPatientSearch and the
        /// Load handler read it.
        /// </summary>
        public FindPatientForKVKDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient pat, bool OtherCostCenters)
            : this(pat, null, "Bitte suchen Sie nach einen Patienten aus einem anderen Mandanten um diesen in diesen Mandanten zu übernehmen", null,
            "Eingelesene Patientendaten", "Hiermit übernehmen Sie den ausgewählten Patienten mit allen zugeordneten Daten in diesen Mandanten", false)
        {
            this._PatientFromOtherCostCenter = OtherCostCenters;
        }

        #endregion Konstruktor

        // IVP-Kennzeichnung via Roter Haken auf gelber Plakette in Suchergebnis-ListView
        private void BuildImageList()
        {
            // The VIP and private icons are always added. The two IVP icons are added only with
            // the IVP license, and the functional area icon only when IVP is not licensed but
            // FunctionalArea is, so at most one of these two sets is present.
            _ilPatientStatus.Images.Add(_ImageKeyVIP, IR.VIP_Partient_16x16);
            _ilPatientStatus.Images.Add(_ImageKeyPrivatePatient, IR.privatpatient_16x16);

            if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.IVP))
            {
                _ilPatientStatus.Images.Add(_ImageKeyIVPatient, IR.ha_patient_16x16);
                _ilPatientStatus.Images.Add(_ImageKeyIVPPatient, IR.ha_patient_16x16_Vertreter);
            }
            else if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.FunctionalArea))
            {
                _ilPatientStatus.Images.Add(_ImageKeyFAPatient, IR.fa_patient_16x16);
            }
        }

        /// <summary>
        /// Empties the result list and every label on the selected-patient side. The new-patient
        /// side and the search text are left untouched.
        /// </summary>
        private void ClearSearchData()
        {
            _lvSearchResult.Items.Clear();
            _lbSelName.Text = string.Empty;
            _lbSelFirstName.Text = string.Empty;
            _lbSelBirthDate.Text = string.Empty;
            _lbSelAddress.Text = string.Empty;
            _lbSelZipCode.Text = string.Empty;
            _lbSelCity.Text = string.Empty;
            _lbSelTelephone.Text = string.Empty;
            _lbSelPatientSince.Text = string.Empty;
            _lbSelPatientNr.Text = string.Empty;
            _lbSelCostCenter.Text = string.Empty;
            _lbSelMembership.Text = string.Empty;
            _lbSelIns.Text = string.Empty;
            _lbSelIk.Text = string.Empty;
            _lbSelInsNo.Text = string.Empty;
            _lbSelStatus.Text = string.Empty;
            _lbSelAdd.Text = string.Empty;
        }

        /// <summary>
        /// Ermittelt das anzuzeigende Image für den angegebenen Patienten. 
        /// Priorität der Images:
        /// - IVP-Patient per Vertreter
        /// - IVP-Patient
        /// - FA-Plakette Gelb 
        /// - VIP 
        /// - Privatpatient
        /// </summary>
        /// <param name="patient"></param>
        /// <returns></returns>
        private int GetPriorityImageIndex(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            // With the IVP license, any active participation in the patient's own cost center
            // selects an IVP icon, using the proxy variant if at least one participation is by
            // proxy. Example: two active participations, one of them by proxy, give the IVPPatient
            // key; with none by proxy, IVPatient. Without active participations the check falls
            // through to the branches below.
            if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.IVP))
            {
                if (patient.HasParticipations && patient.GetActiveParticipations(patient.CostCenterId) != null &&
                    patient.GetActiveParticipations(patient.CostCenterId).Exists(p => p.IsParticipationByProxy))
                    return _ilPatientStatus.Images.IndexOfKey(_ImageKeyIVPPatient);
                else if (patient.HasParticipations && patient.GetActiveParticipations(patient.CostCenterId) != null)
                    return _ilPatientStatus.Images.IndexOfKey(_ImageKeyIVPatient);
            }

            // The functional area icon needs its license and an active participation. Otherwise
            // VIP is checked before private, so a patient who is both shows the VIP icon. With no
            // match the result is -1 and the row gets no image.
            if (AppRuntime.FeatureProvider.hasFunction(Common.AppClientLicenseFunction.FunctionalArea) && patient.HasParticipations &&
                     patient.GetActiveParticipations(patient.CostCenterId) != null)
            {
                return _ilPatientStatus.Images.IndexOfKey(_ImageKeyFAPatient);
            }
            else if (patient.VIP)
            {
                return _ilPatientStatus.Images.IndexOfKey(_ImageKeyVIP);
            }
            else if (patient.IsPrivatePatient)
            {
                return _ilPatientStatus.Images.IndexOfKey(_ImageKeyPrivatePatient);
            }

            return -1;
        }

        /// <summary>
        /// Runs one search for the given text and replaces the list content. The wait cursor is
        /// reset on every exit path, including the early error returns.
        /// </summary>
        private void PerformPatientSearch(string searchString)
        {
            this.Cursor = Cursors.WaitCursor;
            ClearSearchData();
            // erzeugt die Suchparameter und ruft über die ServiceRunner die Suche auf dem KIS-Server auf
            IDictionary<string, DataSet> dic = null;
            // Without a patient management service nothing is searched and the list stays cleared.
            IPatientManagementService pms = ServiceManager.GetService<IPatientManagementService>();

            if (pms != null)
            {
                List<long> lstCostCenter = new List<long>();
                // Cross cost center searches run only when the system property ShowPatientCCButton
                // is true and CostCenters holds at least one parsable id. Otherwise dic stays null
                // and the method ends without a message, leaving the list empty.
                if (this._PatientFromOtherCostCenter)
                {
                    Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propCon = AppRuntime.PropertyService.GetPropertyContainer(0, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath(@"/System/PatientFromOtherCostCenter/")), false);
                    if (propCon.GetBoolean(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractKey("ShowPatientCCButton"), false))
                    {
                        string cc = propCon.GetString(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractKey("CostCenters"), string.Empty);
                        if (!string.IsNullOrEmpty(cc))
                        {
                            // CostCenters is a semicolon separated list. Empty parts are dropped
                            // and parts that are not valid longs are skipped, e.g. "12;;abc;7"
                            // yields the ids 12 and 7.
                            string[] cca = cc.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                            if (cca != null && cca.Length > 0)
                            {
                                foreach (string s in cca)
                                {
                                    long val = 0;
                                    if (long.TryParse(s, out val))
                                    {
                                        lstCostCenter.Add(val);
                                    }
                                }
                            }
                            if (lstCostCenter.Count > 0)
                            {
                                dic = pms.FindPatientsForCostCenters(searchString, lstCostCenter);
                            }
                        }
                    }
                }
                else
                {
                    dic = pms.FindPatientsForAppointment(searchString);
                }
                if (dic != null)
                {

                    DataSet res = null;
                    // Keys carry error messages and values carry result sets. A non-empty message
                    // paired with a null set aborts with that message. After the loop, res holds
                    // the value of the last key visited, so a single empty-message entry leaves
                    // res as that entry's DataSet.
                    foreach (string msg in dic.Keys)
                    {
                        res = dic[msg];
                        if (msg != string.Empty && res == null)
                        {
                            this.Cursor = Cursors.Default;
                            // The error is shown over the main application window rather than this
                            // dialog, and any remaining entries are not examined.
                            MessageDialog.ShowError(AppRuntime.LayoutManager.MainWindow, msg);
                            return;
                        }
                    }

                    // A missing DataSet without an error message is treated as a failed search and
                    // reported to the user.
                    if (res == null || res.Tables[0] == null)
                    {
                        this.Cursor = Cursors.Default;
                        MessageDialog.ShowError(AppRuntime.LayoutManager.MainWindow, SR.FindPatientForKVKDialog_ErrorInSearch);
                        return;
                    }

                    // Only the first table of the result set is used.
                    DataTable dt = res.Tables[0];

                    // Zero rows still reach FillListView after the notice, which leaves the list
                    // empty.
                    if (dt.Rows.Count == 0)
                    {
                        MessageDialog.Show(this, SR.FindPatientForKVKDialog_NoSearchResult);
                    }

                    FillListView(dt.Rows);
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The rows carry only display fields, so each hit is reloaded as a full patient with its
        /// current participations. That patient becomes the row's Tag, which the selection handler
        /// and OnClosing read back.
        /// </summary>
        private void FillListView(DataRowCollection pSearchResults)
        {
            _lvSearchResult.BeginUpdate();
            _lvSearchResult.Items.Clear();


            // Damit die KVKs der gefundenen Patienten verfügbar sind, müssen die einmal geholt werden.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService pms =
                Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
            {
                // Both services are fetched once for all rows, and the legacy patient service is
                // disposed when the loop ends.
                IContractManagementService cms = ServiceManager.GetService<IContractManagementService>();

                // Daten in die ListView einfügen.
                foreach (DataRow dr in pSearchResults)
                {
                    string[] sl = new string[7];

                    // Patient sowie vorhandene Krankenkasseninformation mit Haus- und Hausnummer holen
                    Dorrezo.Evlerio.Beo.PatientManagement.Patient pat = pms.GetFullPatientByID(Convert.ToInt64(dr["PatientID"]));
                    // Participations are replaced by the current ones for the patient's own cost
                    // center; GetPriorityImageIndex reads them below.
                    pat.Participations = cms.GetCurrentPatientParticipations(pat, pat.CostCenterId);
                    // The number column shows the default external key instead of PatientNumber
                    // when _ShowPEDVNumber is set and the key is not empty.
                    string tmpNr = pat.PatientNumber.ToString();
                    if (_ShowPEDVNumber && pat.ExternalPatientKeys.HasPatientKeys)
                    {
                        ExternalPatientKey epk = pat.ExternalPatientKeys.GetDefaultPatientKey(true);
                        if (epk != null && !epk.IsEmpty)
                            tmpNr = epk.ExternalPatientKeyValue;
                    }
                    sl[0] = tmpNr;
                    // The name column reads name, comma, space, first name. A DBNull birth date
                    // becomes empty text instead of being formatted.
                    sl[1] = dr["Name"].ToString() + ", " + dr["FirstName"].ToString();

                    sl[2] = dr["BirthDate"] != DBNull.Value ? Common.Util.ConvertUtil.FormatDateWithDots(dr["BirthDate"].ToString()) : string.Empty;
                    string houseNumber = dr["Hausnummer"].ToString();
                    // The house number is appended after a space only when present, e.g. "Main St"
                    // and "5" give "Main St 5", while an empty house number leaves "Main St".
                    sl[3] = dr["Street"].ToString() + (!string.IsNullOrEmpty(houseNumber) ? " " + houseNumber : string.Empty);
                    sl[4] = (dr["ZipCode"]).ToString();
                    sl[5] = dr["City"].ToString();
                    sl[6] = pat.Tag;

                    // Listeneintrag anlegen
                    ListViewItem lvi = new ListViewItem(sl);
                    // The Tag holds the reloaded patient, so later code never goes back to the
                    // DataRow.
                    lvi.Tag = pat;
                    // Only this overload assigns a status icon; -1 means no icon.
                    lvi.ImageIndex = GetPriorityImageIndex(pat);

                    // Black and a colour whose ARGB value is 0 both count as no patient colour.
                    // Any other colour is applied to the item and to every subitem.
                    if (pat.Color != Color.Black && pat.Color.ToArgb() != 0)
                    {
                        lvi.BackColor = pat.Color;
                        foreach (ListViewItem.ListViewSubItem sli in lvi.SubItems)
                            sli.BackColor = pat.Color;
                    }

                    _lvSearchResult.Items.Add(lvi);
                }
            }

            // Sortierung 
            _lvSearchResult.SortColumns(1, 0, true);

            _lvSearchResult.EndUpdate();
            _lvSearchResult.Refresh();

            // Autofit für die Columns
            for (int i = 0; i < _lvSearchResult.Columns.Count; i++)
            {
                _lvSearchResult.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        /// <summary>
        /// Variant for patients handed in by the caller. It uses the patient objects as they are,
        /// without service calls, sets no status icon, and only clears the list when the argument
        /// is null.
        /// </summary>
        private void FillListView(List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> patients)
        {
            _lvSearchResult.BeginUpdate();
            _lvSearchResult.Items.Clear();
            // Daten in die ListView einfügen.
            if (patients != null)
            {
                foreach (Dorrezo.Evlerio.Beo.PatientManagement.Patient pat in patients)
                {
                    string[] sl = new string[6];
                    string tmpNr = pat.PatientNumber.ToString();
                    if (this._ShowPEDVNumber && pat.ExternalPatientKeys.HasPatientKeys)
                    {
                        ExternalPatientKey epk = pat.ExternalPatientKeys.GetDefaultPatientKey(true);
                        if (epk != null && !epk.IsEmpty)
                            tmpNr = epk.ExternalPatientKeyValue;
                    }

                    sl[0] = tmpNr;
                    sl[1] = pat.Name + ", " + pat.FirstName;
                    // The birth date is formatted without the DBNull or empty check used in the
                    // DataRow overload.
                    sl[2] = Common.Util.ConvertUtil.FormatDateWithDots(pat.BirthDate);
                    sl[3] = pat.Street;
                    sl[4] = pat.ZipCode;
                    sl[5] = pat.City;

                    // Listeneintrag anlegen
                    ListViewItem lvi = new ListViewItem(sl);
                    lvi.Tag = pat;

                    if (pat.Color != Color.Black && pat.Color.ToArgb() != 0)
                    {
                        lvi.BackColor = pat.Color;
                        foreach (ListViewItem.ListViewSubItem sli in lvi.SubItems)
                            sli.BackColor = pat.Color;
                    }

                    _lvSearchResult.Items.Add(lvi);
                }
            }

            // Sortierung 
            _lvSearchResult.SortColumns(1, 0, true);


            _lvSearchResult.EndUpdate();
            _lvSearchResult.Refresh();

            // Autofit für die Columns
            for (int i = 0; i < _lvSearchResult.Columns.Count; i++)
            {
                _lvSearchResult.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        /// <summary>
        /// Setzen wichtiger Werte wie ToolTop-Beschriftung, Hotkeys etc.
        /// </summary>
        private void InitControls()
        {
            //Application-Icon setzen
            this.Icon = AppRuntime.ApplicationIcon;

            // The apply button stays disabled until the selection handler sees a selected row.
            // Focus is set again in the Load handler once the form is shown.
            bool btnEnabled = false;

            this._btnUpdate.Enabled = btnEnabled;

            this._pbPerformSearch.Image = SR.Suchen_16;

            this._pbClearSearch.Image = SR.Abbrechen2_16;

            //Fokus in die Suchbox setzen 
            this._tbPatientSearchParam.Focus();
        }

        /// <summary>
        /// Initialisieren von Daten, z.B. Füllen der Comboboxen etc.
        /// </summary>
        private void InitData()
        {
            // Clears the list first; rows come back only from a non-null _Patients.
            _lvSearchResult.Items.Clear();

            // Daten aus dem beo füllen
            if (_NewPatient != null)
            {
                // Each empty field on the new-patient side shows the unknown placeholder text
                // instead of an empty label.
                _lbName.Text = (!string.IsNullOrEmpty(_NewPatient.Name)) ? _NewPatient.Name : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbFirstName.Text = (!string.IsNullOrEmpty(_NewPatient.FirstName)) ? _NewPatient.FirstName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbBirthDate.Text = (!string.IsNullOrEmpty(_NewPatient.BirthDate)) ? Common.Util.ConvertUtil.FormatDateWithDots(_NewPatient.BirthDate) : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbAddress.Text = (!string.IsNullOrEmpty(_NewPatient.Street)) ? _NewPatient.Street : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbZipCode.Text = (!string.IsNullOrEmpty(_NewPatient.ZipCode)) ? _NewPatient.ZipCode : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbCity.Text = (!string.IsNullOrEmpty(_NewPatient.City)) ? _NewPatient.City : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbTelephone.Text = (!string.IsNullOrEmpty(_NewPatient.PhonePrivate)) ? _NewPatient.PhonePrivate : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;

                // The cost center shown is the user's currently selected one, not one read from
                // the card. The membership text falls back to the placeholder when the lookup
                // returns null. Without a card, all insurance labels show the placeholder.
                if (_NewPatient.KVK != null)
                {
                    IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
                    CostCenterBase selectedCostCenter = (ums == null) ? null : ums.GetSelectedCostCenter();
                    _lbCostCenter.Text = (selectedCostCenter == null) ? SR.FindPatientForKVKDialog_UnknownPatientPropertyString : selectedCostCenter.Name;
                    _lbMembership.Text = Library.Tools.GetInsurantTypeString(Library.Tools.GetInsuranceTypeForVersichertenstatus(_NewPatient.KVK.Versichertenstatus)) ?? SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbIns.Text = (!string.IsNullOrEmpty(_NewPatient.KVK.KVName)) ? _NewPatient.KVK.KVName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbIk.Text = (!string.IsNullOrEmpty(_NewPatient.KVK.IK)) ? _NewPatient.KVK.IK : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbInsNo.Text = (!string.IsNullOrEmpty(_NewPatient.KVK.MembershipID)) ? _NewPatient.KVK.MembershipID : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbStatus.Text = (!string.IsNullOrEmpty(_NewPatient.KVK.Versichertenstatus)) ? _NewPatient.KVK.Versichertenstatus : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbAdd.Text = (!string.IsNullOrEmpty(_NewPatient.KVK.Statusergaenzung)) ? _NewPatient.KVK.Statusergaenzung : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                }
                else
                {
                    _lbCostCenter.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbMembership.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbIns.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbIk.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbInsNo.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbStatus.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbAdd.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                }
            }

            //Fehlersicher: Bereits vorhandene ListView löschen!
            if (_Patients != null)
            {
                // Lists the preloaded matches and marks the first row as selected when there is at
                // least one.
                FillListView(_Patients);
                if (_lvSearchResult.Items.Count > 0)
                {
                    _lvSearchResult.Items[0].Selected = true;
                }
            }
            // Runs the comparison once, after the new-patient side has its initial text.
            this._ConflictVisualizationData.PerformEqualityCheck();
        }

        #region WinForm-Events

        /// <summary>
        /// Form wird geschlossen und daten geholt
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Only an OK close with a selected row is checked. Cancel, or closing with no row
            // selected, leaves SelectedPatient and SelectedPatientID unchanged.
            if (this.DialogResult == DialogResult.OK && _lvSearchResult.SelectedItems.Count > 0)
            {
                Dorrezo.Evlerio.Beo.PatientManagement.Patient pat = _lvSearchResult.SelectedItems[0].Tag as Dorrezo.Evlerio.Beo.PatientManagement.Patient;
                if (pat != null)
                {
                    bool ok = true;
                    // A differing birth date string, or different genders when both are valid,
                    // prompts the user with No as the default. Answering No cancels the close and
                    // the dialog stays open. Example: same birth date, new patient Invalid, found
                    // patient female gives no prompt.
                    if (_NewPatient != null)
                        if (_NewPatient.BirthDate != pat.BirthDate || (_NewPatient.Gender != Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Invalid && pat.Gender != Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Invalid && _NewPatient.Gender != pat.Gender))
                            ok = (MessageDialog.YesNo(this, SR.FindPatientForKVKDialog_DifferentBirthDateOrGender, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
                    if (ok)
                    {
                        this._SelectedPatientID = pat.PatientID;
                        this._SelectedPatient = pat;
                    }
                    else
                        e.Cancel = true;
                }
            }
            base.OnClosing(e);
        }


        /// <summary>
        /// Änderungen im Ziel ausgewählt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lvSearchResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The apply button follows the selection. When nothing is selected, the detail labels
            // keep their last text and only the comparison runs again.
            bool selected = (_lvSearchResult.SelectedIndices.Count > 0);
            this._btnUpdate.Enabled = selected;

            if (selected)
            {
                Dorrezo.Evlerio.Beo.PatientManagement.Patient pat = _lvSearchResult.SelectedItems[0].Tag as Dorrezo.Evlerio.Beo.PatientManagement.Patient;
                if (pat != null)
                {
                    _lbSelName.Text = (!string.IsNullOrEmpty(pat.Name)) ? pat.Name : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelFirstName.Text = (!string.IsNullOrEmpty(pat.FirstName)) ? pat.FirstName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelBirthDate.Text = (!string.IsNullOrEmpty(pat.BirthDate)) ? Common.Util.ConvertUtil.FormatDateWithDots(pat.BirthDate) : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelAddress.Text = (!string.IsNullOrEmpty(pat.Street)) ? pat.Street : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelZipCode.Text = (!string.IsNullOrEmpty(pat.ZipCode)) ? pat.ZipCode : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelCity.Text = (!string.IsNullOrEmpty(pat.City)) ? pat.City : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelTelephone.Text = (!string.IsNullOrEmpty(pat.PhonePrivate)) ? pat.PhonePrivate : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelPatientSince.Text = (pat.PatientSince.HasValue) ? pat.PatientSince.Value.ToShortDateString() : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    // Uses the same external key rule as the list rows.
                    string tmpNr = pat.PatientNumber.ToString();
                    if (this._ShowPEDVNumber && pat.ExternalPatientKeys.HasPatientKeys)
                    {
                        ExternalPatientKey epk = pat.ExternalPatientKeys.GetDefaultPatientKey(true);
                        if (epk != null && !epk.IsEmpty)
                            tmpNr = epk.ExternalPatientKeyValue;
                    }
                    _lbSelPatientNr.Text = tmpNr;

                    // Häufig enthalten die gefundenen Patienten noch keine KVK-Informationen, in diesem Fall müssen die geholt werden.
                    if (pat.KVK == null && pat.PatientID >= 0)
                    {
                        IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
                        if (ums != null)
                        {
                            if (pat.KVKs == null || pat.KVKs.Length == 0)
                            {
                                IPatientManagementService pmc = ServiceManager.GetService<IPatientManagementService>();
                                if (pmc != null)
                                {
                                    pat.KVKs = pmc.GetAllKvkByPatientID(pat.PatientID, true, this).ToArray();
                                }
                            }
                            pat.KVK = pat.GetKvk();
                        }
                    }

                    if (pat.KVK != null)
                    {
                        // An id of zero or below shows the placeholder, and so does a positive id
                        // that CostCenter.FindByID cannot resolve.
                        if (pat.KVK.CostCenterId > 0)
                        {
                            CostCenter cc = CostCenter.FindByID(pat.KVK.CostCenterId);
                            _lbSelCostCenter.Text = (cc == null) ? SR.FindPatientForKVKDialog_UnknownPatientPropertyString : cc.Name;
                        }
                        else
                        {
                            _lbSelCostCenter.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        }

                        _lbSelMembership.Text = Library.Tools.GetInsurantTypeString(Library.Tools.GetInsuranceTypeForVersichertenstatus(pat.KVK.Versichertenstatus)) ?? SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelIns.Text = (!string.IsNullOrEmpty(pat.KVK.KVName)) ? pat.KVK.KVName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelIk.Text = (!string.IsNullOrEmpty(pat.KVK.IK)) ? pat.KVK.IK : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelInsNo.Text = (!string.IsNullOrEmpty(pat.KVK.MembershipID)) ? pat.KVK.MembershipID : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelStatus.Text = (!string.IsNullOrEmpty(pat.KVK.Versichertenstatus)) ? pat.KVK.Versichertenstatus : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelAdd.Text = (!string.IsNullOrEmpty(pat.KVK.Statusergaenzung)) ? pat.KVK.Statusergaenzung : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    }
                    else
                    {
                        _lbSelCostCenter.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelMembership.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelIns.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelIk.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelInsNo.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelStatus.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelAdd.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    }
                }
            }
            // Runs on every selection change, including deselection.
            if (_ConflictVisualizationData != null)
            {
                _ConflictVisualizationData.PerformEqualityCheck();
            }


        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form without any check.
            this.DialogResult = DialogResult.Cancel;
        }

        private void _btnUpdate_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the modal form through OnClosing, where the birth date
            // and gender check can still keep it open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clears the search text and the results; the comparison is not re-run here.
        /// </summary>
        private void _pbClearSearch_Click(object sender, EventArgs e)
        {
            this._tbPatientSearchParam.Text = string.Empty;
            ClearSearchData();
        }

        private void _pbPerformSearch_Click(object sender, EventArgs e)
        {
            PerformPatientSearch(this._tbPatientSearchParam.Text);
        }

        private void _tbPatientSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a plain Enter starts the search; with Ctrl, Alt or Shift held the key is
            // ignored. The click handler does not use its arguments, so null is passed.
            if (!e.Control && !e.Alt && !e.Shift)
            {
                if (e.KeyCode == Keys.Return)
                {
                    _pbPerformSearch_Click(null, null);
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Any exception from disposing the comparison data is only traced, so the designer
            // components and base.Dispose are always released.
            try
            {
                // Runs whatever the value of the disposing flag, unlike the designer components
                // below.
                _ConflictVisualizationData.Dispose();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Focus goes to the list when rows were preloaded, otherwise to the search box.
        /// </summary>
        private void FindPatientForKVKDialog_Load(object sender, EventArgs e)
        {

            if (_lvSearchResult.Items.Count > 0)
            {
                _lvSearchResult.Focus();
            }
            else
            {
                _tbPatientSearchParam.Focus();
            }
            // In cross cost center mode the user must pass the password dialog first. Cancelling
            // it, or a password that was not confirmed, closes the form before any search can run.
            if (this._PatientFromOtherCostCenter)
            {
                using (EnterUserPasswordDialog pwdDialog = new EnterUserPasswordDialog())
                {
                    if (pwdDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (!pwdDialog.PwdChecked)
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
        }


        #endregion WinForm-Events


        #region Designer
        /// <summary>
        /// Designer generated layout. Most texts, sizes and positions come from the form's
        /// resources via ApplyResources. The handlers for search, selection, buttons, key input and
        /// Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindPatientForKVKDialog));
            this._lbSelectionInfo = new Label();
            this._btnUpdate = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._gbFound = new System.Windows.Forms.GroupBox();
            this._lvSearchResult = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this._chPatientNumber = new ColumnHeader();
            this._chName = new ColumnHeader();
            this._chBirthDate = new ColumnHeader();
            this._chAddress = new ColumnHeader();
            this._chZipCode = new ColumnHeader();
            this._chCity = new ColumnHeader();
            this._gbDetails = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._lbSelIk = new Label();
            this._lbSelIkL = new System.Windows.Forms.Label();
            this._lbSelCostCenter = new Label();
            this._lbSelCostCenterL = new System.Windows.Forms.Label();
            this._lbSelPatientNr = new System.Windows.Forms.Label();
            this._lbSelPatientIdL = new System.Windows.Forms.Label();
            this._lbSelPatientSince = new System.Windows.Forms.Label();
            this._lbSelPatientSinceL = new System.Windows.Forms.Label();
            this._lbSelStatus = new System.Windows.Forms.Label();
            this._lbSelStatusL = new System.Windows.Forms.Label();
            this._lbSelAdd = new System.Windows.Forms.Label();
            this._lbSelAddL = new System.Windows.Forms.Label();
            this._lbSelMembership = new System.Windows.Forms.Label();
            this._lbSelInsNoL = new System.Windows.Forms.Label();
            this._lbSelInsNo = new System.Windows.Forms.Label();
            this._lbSelInsL = new System.Windows.Forms.Label();
            this._lbSelIns = new System.Windows.Forms.Label();
            this._lbSelMembershipL = new System.Windows.Forms.Label();
            this._lbSelCity = new System.Windows.Forms.Label();
            this._lbSelCityL = new System.Windows.Forms.Label();
            this._lbSelTelephone = new System.Windows.Forms.Label();
            this._lbSelTelephoneL = new System.Windows.Forms.Label();
            this._lbSelBirthDate = new System.Windows.Forms.Label();
            this._lbSelZipCodeL = new System.Windows.Forms.Label();
            this._lbSelZipCode = new System.Windows.Forms.Label();
            this._lbSelAddressL = new System.Windows.Forms.Label();
            this._lbSelAddress = new System.Windows.Forms.Label();
            this._lbSelBirthDateL = new System.Windows.Forms.Label();
            this._lbSelFirstName = new System.Windows.Forms.Label();
            this._lbSelFirstNameL = new System.Windows.Forms.Label();
            this._lbSelName = new System.Windows.Forms.Label();
            this._lbSelNameL = new System.Windows.Forms.Label();
            this._gbNewPatientData = new System.Windows.Forms.GroupBox();
            this._lbIk = new Label();
            this._lbIkL = new System.Windows.Forms.Label();
            this._lbCostCenter = new Label();
            this._lbCostCenterL = new System.Windows.Forms.Label();
            this._lbStatus = new System.Windows.Forms.Label();
            this._lbStatusL = new System.Windows.Forms.Label();
            this._lbAdd = new System.Windows.Forms.Label();
            this._lbAddL = new System.Windows.Forms.Label();
            this._lbMembership = new System.Windows.Forms.Label();
            this._lbInsNoL = new System.Windows.Forms.Label();
            this._lbInsNo = new System.Windows.Forms.Label();
            this._lbInsL = new System.Windows.Forms.Label();
            this._lbIns = new System.Windows.Forms.Label();
            this._lbMembershipL = new System.Windows.Forms.Label();
            this._lbCity = new System.Windows.Forms.Label();
            this._lbCityL = new System.Windows.Forms.Label();
            this._lbTelephone = new System.Windows.Forms.Label();
            this._lbTelephoneL = new System.Windows.Forms.Label();
            this._lbBirthDate = new System.Windows.Forms.Label();
            this._lbZipCodeL = new System.Windows.Forms.Label();
            this._lbZipCode = new System.Windows.Forms.Label();
            this._lbAddressL = new System.Windows.Forms.Label();
            this._lbAddress = new System.Windows.Forms.Label();
            this._lbBirthDateL = new System.Windows.Forms.Label();
            this._lbFirstName = new System.Windows.Forms.Label();
            this._lbFirstNameL = new System.Windows.Forms.Label();
            this._lbName = new System.Windows.Forms.Label();
            this._lbNameL = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._tbPatientSearchParam = new System.Windows.Forms.TextBox();
            this._pbPerformSearch = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ulSearchPatientParam = new Infragistics.Win.Misc.UltraLabel();
            this._pbClearSearch = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ilPatientStatus = new System.Windows.Forms.ImageList(this.components);
            this._gbFound.SuspendLayout();
            this._gbDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            this._gbNewPatientData.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbSelectionInfo
            // 
            resources.ApplyResources(this._lbSelectionInfo, "_lbSelectionInfo");
            this._lbSelectionInfo.Name = "_lbSelectionInfo";
            // 
            // _btnUpdate
            // 
            resources.ApplyResources(this._btnUpdate, "_btnUpdate");
            this._btnUpdate.Name = "_btnUpdate";
            this.toolTip1.SetToolTip(this._btnUpdate, resources.GetString("_btnUpdate.ToolTip"));
            this._btnUpdate.UseVisualStyleBackColor = true;
            this._btnUpdate.Click += new System.EventHandler(this._btnUpdate_Click);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this.toolTip1.SetToolTip(this._btnCancel, resources.GetString("_btnCancel.ToolTip"));
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _gbFound
            // 
            resources.ApplyResources(this._gbFound, "_gbFound");
            this._gbFound.Controls.Add(this._lvSearchResult);
            this._gbFound.Name = "_gbFound";
            this._gbFound.TabStop = false;
            // 
            // _lvSearchResult
            // 
            this._lvSearchResult.Columns.AddRange(new ColumnHeader[] {
            this._chPatientNumber,
            this._chName,
            this._chBirthDate,
            this._chAddress,
            this._chZipCode,
            this._chCity});
            resources.ApplyResources(this._lvSearchResult, "_lvSearchResult");
            this._lvSearchResult.FullRowSelect = true;
            this._lvSearchResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._lvSearchResult.HideSelection = false;
            this._lvSearchResult.MultiSelect = false;
            this._lvSearchResult.Name = "_lvSearchResult";
            this._lvSearchResult.TooltipEnabled = false;
            this._lvSearchResult.UseCompatibleStateImageBehavior = false;
            this._lvSearchResult.View = System.Windows.Forms.View.Details;
            this._lvSearchResult.SelectedIndexChanged += new System.EventHandler(this._lvSearchResult_SelectedIndexChanged);
            // 
            // _chPatientNumber
            // 
            resources.ApplyResources(this._chPatientNumber, "_chPatientNumber");
            // 
            // _chName
            // 
            resources.ApplyResources(this._chName, "_chName");
            // 
            // _chBirthDate
            // 
            resources.ApplyResources(this._chBirthDate, "_chBirthDate");
            // 
            // _chAddress
            // 
            resources.ApplyResources(this._chAddress, "_chAddress");
            // 
            // _chZipCode
            // 
            resources.ApplyResources(this._chZipCode, "_chZipCode");
            // 
            // _chCity
            // 
            resources.ApplyResources(this._chCity, "_chCity");
            // 
            // _gbDetails
            // 
            resources.ApplyResources(this._gbDetails, "_gbDetails");
            this._gbDetails.Controls.Add(this.panel1);
            this._gbDetails.Name = "_gbDetails";
            this._gbDetails.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this._lbSelIk);
            this.panel1.Controls.Add(this._lbSelIkL);
            this.panel1.Controls.Add(this._lbSelCostCenter);
            this.panel1.Controls.Add(this._lbSelCostCenterL);
            this.panel1.Controls.Add(this._lbSelPatientNr);
            this.panel1.Controls.Add(this._lbSelPatientIdL);
            this.panel1.Controls.Add(this._lbSelPatientSince);
            this.panel1.Controls.Add(this._lbSelPatientSinceL);
            this.panel1.Controls.Add(this._lbSelStatus);
            this.panel1.Controls.Add(this._lbSelStatusL);
            this.panel1.Controls.Add(this._lbSelAdd);
            this.panel1.Controls.Add(this._lbSelAddL);
            this.panel1.Controls.Add(this._lbSelMembership);
            this.panel1.Controls.Add(this._lbSelInsNoL);
            this.panel1.Controls.Add(this._lbSelInsNo);
            this.panel1.Controls.Add(this._lbSelInsL);
            this.panel1.Controls.Add(this._lbSelIns);
            this.panel1.Controls.Add(this._lbSelMembershipL);
            this.panel1.Controls.Add(this._lbSelCity);
            this.panel1.Controls.Add(this._lbSelCityL);
            this.panel1.Controls.Add(this._lbSelTelephone);
            this.panel1.Controls.Add(this._lbSelTelephoneL);
            this.panel1.Controls.Add(this._lbSelBirthDate);
            this.panel1.Controls.Add(this._lbSelZipCodeL);
            this.panel1.Controls.Add(this._lbSelZipCode);
            this.panel1.Controls.Add(this._lbSelAddressL);
            this.panel1.Controls.Add(this._lbSelAddress);
            this.panel1.Controls.Add(this._lbSelBirthDateL);
            this.panel1.Controls.Add(this._lbSelFirstName);
            this.panel1.Controls.Add(this._lbSelFirstNameL);
            this.panel1.Controls.Add(this._lbSelName);
            this.panel1.Controls.Add(this._lbSelNameL);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // _lbSelIk
            // 
            this._lbSelIk.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelIk, "_lbSelIk");
            this._lbSelIk.Name = "_lbSelIk";
            // 
            // _lbSelIkL
            // 
            resources.ApplyResources(this._lbSelIkL, "_lbSelIkL");
            this._lbSelIkL.Name = "_lbSelIkL";
            // 
            // _lbSelCostCenter
            // 
            this._lbSelCostCenter.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelCostCenter, "_lbSelCostCenter");
            this._lbSelCostCenter.Name = "_lbSelCostCenter";
            // 
            // _lbSelCostCenterL
            // 
            resources.ApplyResources(this._lbSelCostCenterL, "_lbSelCostCenterL");
            this._lbSelCostCenterL.Name = "_lbSelCostCenterL";
            // 
            // _lbSelPatientNr
            // 
            this._lbSelPatientNr.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelPatientNr, "_lbSelPatientNr");
            this._lbSelPatientNr.Name = "_lbSelPatientNr";
            // 
            // _lbSelPatientIdL
            // 
            resources.ApplyResources(this._lbSelPatientIdL, "_lbSelPatientIdL");
            this._lbSelPatientIdL.Name = "_lbSelPatientIdL";
            // 
            // _lbSelPatientSince
            // 
            this._lbSelPatientSince.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelPatientSince, "_lbSelPatientSince");
            this._lbSelPatientSince.Name = "_lbSelPatientSince";
            // 
            // _lbSelPatientSinceL
            // 
            resources.ApplyResources(this._lbSelPatientSinceL, "_lbSelPatientSinceL");
            this._lbSelPatientSinceL.Name = "_lbSelPatientSinceL";
            // 
            // _lbSelStatus
            // 
            this._lbSelStatus.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelStatus, "_lbSelStatus");
            this._lbSelStatus.Name = "_lbSelStatus";
            // 
            // _lbSelStatusL
            // 
            resources.ApplyResources(this._lbSelStatusL, "_lbSelStatusL");
            this._lbSelStatusL.Name = "_lbSelStatusL";
            // 
            // _lbSelAdd
            // 
            this._lbSelAdd.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelAdd, "_lbSelAdd");
            this._lbSelAdd.Name = "_lbSelAdd";
            // 
            // _lbSelAddL
            // 
            resources.ApplyResources(this._lbSelAddL, "_lbSelAddL");
            this._lbSelAddL.Name = "_lbSelAddL";
            // 
            // _lbSelMembership
            // 
            this._lbSelMembership.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelMembership, "_lbSelMembership");
            this._lbSelMembership.Name = "_lbSelMembership";
            // 
            // _lbSelInsNoL
            // 
            resources.ApplyResources(this._lbSelInsNoL, "_lbSelInsNoL");
            this._lbSelInsNoL.Name = "_lbSelInsNoL";
            // 
            // _lbSelInsNo
            // 
            this._lbSelInsNo.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelInsNo, "_lbSelInsNo");
            this._lbSelInsNo.Name = "_lbSelInsNo";
            // 
            // _lbSelInsL
            // 
            resources.ApplyResources(this._lbSelInsL, "_lbSelInsL");
            this._lbSelInsL.Name = "_lbSelInsL";
            // 
            // _lbSelIns
            // 
            this._lbSelIns.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelIns, "_lbSelIns");
            this._lbSelIns.Name = "_lbSelIns";
            // 
            // _lbSelMembershipL
            // 
            resources.ApplyResources(this._lbSelMembershipL, "_lbSelMembershipL");
            this._lbSelMembershipL.Name = "_lbSelMembershipL";
            // 
            // _lbSelCity
            // 
            this._lbSelCity.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelCity, "_lbSelCity");
            this._lbSelCity.Name = "_lbSelCity";
            // 
            // _lbSelCityL
            // 
            resources.ApplyResources(this._lbSelCityL, "_lbSelCityL");
            this._lbSelCityL.Name = "_lbSelCityL";
            // 
            // _lbSelTelephone
            // 
            this._lbSelTelephone.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelTelephone, "_lbSelTelephone");
            this._lbSelTelephone.Name = "_lbSelTelephone";
            // 
            // _lbSelTelephoneL
            // 
            resources.ApplyResources(this._lbSelTelephoneL, "_lbSelTelephoneL");
            this._lbSelTelephoneL.Name = "_lbSelTelephoneL";
            // 
            // _lbSelBirthDate
            // 
            this._lbSelBirthDate.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelBirthDate, "_lbSelBirthDate");
            this._lbSelBirthDate.Name = "_lbSelBirthDate";
            // 
            // _lbSelZipCodeL
            // 
            resources.ApplyResources(this._lbSelZipCodeL, "_lbSelZipCodeL");
            this._lbSelZipCodeL.Name = "_lbSelZipCodeL";
            // 
            // _lbSelZipCode
            // 
            this._lbSelZipCode.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelZipCode, "_lbSelZipCode");
            this._lbSelZipCode.Name = "_lbSelZipCode";
            // 
            // _lbSelAddressL
            // 
            resources.ApplyResources(this._lbSelAddressL, "_lbSelAddressL");
            this._lbSelAddressL.Name = "_lbSelAddressL";
            // 
            // _lbSelAddress
            // 
            this._lbSelAddress.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelAddress, "_lbSelAddress");
            this._lbSelAddress.Name = "_lbSelAddress";
            // 
            // _lbSelBirthDateL
            // 
            resources.ApplyResources(this._lbSelBirthDateL, "_lbSelBirthDateL");
            this._lbSelBirthDateL.Name = "_lbSelBirthDateL";
            // 
            // _lbSelFirstName
            // 
            this._lbSelFirstName.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelFirstName, "_lbSelFirstName");
            this._lbSelFirstName.Name = "_lbSelFirstName";
            // 
            // _lbSelFirstNameL
            // 
            resources.ApplyResources(this._lbSelFirstNameL, "_lbSelFirstNameL");
            this._lbSelFirstNameL.Name = "_lbSelFirstNameL";
            // 
            // _lbSelName
            // 
            this._lbSelName.AutoEllipsis = true;
            resources.ApplyResources(this._lbSelName, "_lbSelName");
            this._lbSelName.Name = "_lbSelName";
            // 
            // _lbSelNameL
            // 
            resources.ApplyResources(this._lbSelNameL, "_lbSelNameL");
            this._lbSelNameL.Name = "_lbSelNameL";
            // 
            // _gbNewPatientData
            // 
            resources.ApplyResources(this._gbNewPatientData, "_gbNewPatientData");
            this._gbNewPatientData.Controls.Add(this._lbIk);
            this._gbNewPatientData.Controls.Add(this._lbIkL);
            this._gbNewPatientData.Controls.Add(this._lbCostCenter);
            this._gbNewPatientData.Controls.Add(this._lbCostCenterL);
            this._gbNewPatientData.Controls.Add(this._lbStatus);
            this._gbNewPatientData.Controls.Add(this._lbStatusL);
            this._gbNewPatientData.Controls.Add(this._lbAdd);
            this._gbNewPatientData.Controls.Add(this._lbAddL);
            this._gbNewPatientData.Controls.Add(this._lbMembership);
            this._gbNewPatientData.Controls.Add(this._lbInsNoL);
            this._gbNewPatientData.Controls.Add(this._lbInsNo);
            this._gbNewPatientData.Controls.Add(this._lbInsL);
            this._gbNewPatientData.Controls.Add(this._lbIns);
            this._gbNewPatientData.Controls.Add(this._lbMembershipL);
            this._gbNewPatientData.Controls.Add(this._lbCity);
            this._gbNewPatientData.Controls.Add(this._lbCityL);
            this._gbNewPatientData.Controls.Add(this._lbTelephone);
            this._gbNewPatientData.Controls.Add(this._lbTelephoneL);
            this._gbNewPatientData.Controls.Add(this._lbBirthDate);
            this._gbNewPatientData.Controls.Add(this._lbZipCodeL);
            this._gbNewPatientData.Controls.Add(this._lbZipCode);
            this._gbNewPatientData.Controls.Add(this._lbAddressL);
            this._gbNewPatientData.Controls.Add(this._lbAddress);
            this._gbNewPatientData.Controls.Add(this._lbBirthDateL);
            this._gbNewPatientData.Controls.Add(this._lbFirstName);
            this._gbNewPatientData.Controls.Add(this._lbFirstNameL);
            this._gbNewPatientData.Controls.Add(this._lbName);
            this._gbNewPatientData.Controls.Add(this._lbNameL);
            this._gbNewPatientData.Name = "_gbNewPatientData";
            this._gbNewPatientData.TabStop = false;
            // 
            // _lbIk
            // 
            this._lbIk.AutoEllipsis = true;
            resources.ApplyResources(this._lbIk, "_lbIk");
            this._lbIk.Name = "_lbIk";
            // 
            // _lbIkL
            // 
            resources.ApplyResources(this._lbIkL, "_lbIkL");
            this._lbIkL.Name = "_lbIkL";
            // 
            // _lbCostCenter
            // 
            this._lbCostCenter.AutoEllipsis = true;
            resources.ApplyResources(this._lbCostCenter, "_lbCostCenter");
            this._lbCostCenter.Name = "_lbCostCenter";
            // 
            // _lbCostCenterL
            // 
            resources.ApplyResources(this._lbCostCenterL, "_lbCostCenterL");
            this._lbCostCenterL.Name = "_lbCostCenterL";
            // 
            // _lbStatus
            // 
            this._lbStatus.AutoEllipsis = true;
            resources.ApplyResources(this._lbStatus, "_lbStatus");
            this._lbStatus.Name = "_lbStatus";
            // 
            // _lbStatusL
            // 
            resources.ApplyResources(this._lbStatusL, "_lbStatusL");
            this._lbStatusL.Name = "_lbStatusL";
            // 
            // _lbAdd
            // 
            this._lbAdd.AutoEllipsis = true;
            resources.ApplyResources(this._lbAdd, "_lbAdd");
            this._lbAdd.Name = "_lbAdd";
            // 
            // _lbAddL
            // 
            resources.ApplyResources(this._lbAddL, "_lbAddL");
            this._lbAddL.Name = "_lbAddL";
            // 
            // _lbMembership
            // 
            this._lbMembership.AutoEllipsis = true;
            resources.ApplyResources(this._lbMembership, "_lbMembership");
            this._lbMembership.Name = "_lbMembership";
            // 
            // _lbInsNoL
            // 
            resources.ApplyResources(this._lbInsNoL, "_lbInsNoL");
            this._lbInsNoL.Name = "_lbInsNoL";
            // 
            // _lbInsNo
            // 
            this._lbInsNo.AutoEllipsis = true;
            resources.ApplyResources(this._lbInsNo, "_lbInsNo");
            this._lbInsNo.Name = "_lbInsNo";
            // 
            // _lbInsL
            // 
            resources.ApplyResources(this._lbInsL, "_lbInsL");
            this._lbInsL.Name = "_lbInsL";
            // 
            // _lbIns
            // 
            this._lbIns.AutoEllipsis = true;
            resources.ApplyResources(this._lbIns, "_lbIns");
            this._lbIns.Name = "_lbIns";
            // 
            // _lbMembershipL
            // 
            resources.ApplyResources(this._lbMembershipL, "_lbMembershipL");
            this._lbMembershipL.Name = "_lbMembershipL";
            // 
            // _lbCity
            // 
            this._lbCity.AutoEllipsis = true;
            resources.ApplyResources(this._lbCity, "_lbCity");
            this._lbCity.Name = "_lbCity";
            // 
            // _lbCityL
            // 
            resources.ApplyResources(this._lbCityL, "_lbCityL");
            this._lbCityL.Name = "_lbCityL";
            // 
            // _lbTelephone
            // 
            this._lbTelephone.AutoEllipsis = true;
            resources.ApplyResources(this._lbTelephone, "_lbTelephone");
            this._lbTelephone.Name = "_lbTelephone";
            // 
            // _lbTelephoneL
            // 
            resources.ApplyResources(this._lbTelephoneL, "_lbTelephoneL");
            this._lbTelephoneL.Name = "_lbTelephoneL";
            // 
            // _lbBirthDate
            // 
            this._lbBirthDate.AutoEllipsis = true;
            resources.ApplyResources(this._lbBirthDate, "_lbBirthDate");
            this._lbBirthDate.Name = "_lbBirthDate";
            // 
            // _lbZipCodeL
            // 
            resources.ApplyResources(this._lbZipCodeL, "_lbZipCodeL");
            this._lbZipCodeL.Name = "_lbZipCodeL";
            // 
            // _lbZipCode
            // 
            this._lbZipCode.AutoEllipsis = true;
            resources.ApplyResources(this._lbZipCode, "_lbZipCode");
            this._lbZipCode.Name = "_lbZipCode";
            // 
            // _lbAddressL
            // 
            resources.ApplyResources(this._lbAddressL, "_lbAddressL");
            this._lbAddressL.Name = "_lbAddressL";
            // 
            // _lbAddress
            // 
            this._lbAddress.AutoEllipsis = true;
            resources.ApplyResources(this._lbAddress, "_lbAddress");
            this._lbAddress.Name = "_lbAddress";
            // 
            // _lbBirthDateL
            // 
            resources.ApplyResources(this._lbBirthDateL, "_lbBirthDateL");
            this._lbBirthDateL.Name = "_lbBirthDateL";
            // 
            // _lbFirstName
            // 
            this._lbFirstName.AutoEllipsis = true;
            resources.ApplyResources(this._lbFirstName, "_lbFirstName");
            this._lbFirstName.Name = "_lbFirstName";
            // 
            // _lbFirstNameL
            // 
            resources.ApplyResources(this._lbFirstNameL, "_lbFirstNameL");
            this._lbFirstNameL.Name = "_lbFirstNameL";
            // 
            // _lbName
            // 
            this._lbName.AutoEllipsis = true;
            resources.ApplyResources(this._lbName, "_lbName");
            this._lbName.Name = "_lbName";
            // 
            // _lbNameL
            // 
            resources.ApplyResources(this._lbNameL, "_lbNameL");
            this._lbNameL.Name = "_lbNameL";
            // 
            // _tbPatientSearchParam
            // 
            resources.ApplyResources(this._tbPatientSearchParam, "_tbPatientSearchParam");
            this._tbPatientSearchParam.Name = "_tbPatientSearchParam";
            this._tbPatientSearchParam.KeyDown += new System.Windows.Forms.KeyEventHandler(this._tbPatientSearchParam_KeyDown);
            // 
            // _pbPerformSearch
            // 
            this._pbPerformSearch.BorderShadowColor = System.Drawing.Color.Empty;
            this._pbPerformSearch.Cursor = Cursors.Hand;
            resources.ApplyResources(this._pbPerformSearch, "_pbPerformSearch");
            this._pbPerformSearch.Name = "_pbPerformSearch";
            this._pbPerformSearch.Click += new System.EventHandler(this._pbPerformSearch_Click);
            // 
            // _ulSearchPatientParam
            // 
            resources.ApplyResources(this._ulSearchPatientParam, "_ulSearchPatientParam");
            this._ulSearchPatientParam.Name = "_ulSearchPatientParam";
            // 
            // _pbClearSearch
            // 
            this._pbClearSearch.BorderShadowColor = System.Drawing.Color.Empty;
            this._pbClearSearch.Cursor = Cursors.Hand;
            resources.ApplyResources(this._pbClearSearch, "_pbClearSearch");
            this._pbClearSearch.Name = "_pbClearSearch";
            this._pbClearSearch.Click += new System.EventHandler(this._pbClearSearch_Click);
            // 
            // _ilPatientStatus
            // 
            this._ilPatientStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this._ilPatientStatus, "_ilPatientStatus");
            this._ilPatientStatus.TransparentColor = Color.Transparent;
            // 
            // FindPatientForKVKDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._pbClearSearch);
            this.Controls.Add(this._tbPatientSearchParam);
            this.Controls.Add(this._pbPerformSearch);
            this.Controls.Add(this._ulSearchPatientParam);
            this.Controls.Add(this._gbNewPatientData);
            this.Controls.Add(this._gbDetails);
            this.Controls.Add(this._gbFound);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnUpdate);
            this.Controls.Add(this._lbSelectionInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindPatientForKVKDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.FindPatientForKVKDialog_Load);
            this._gbFound.ResumeLayout(false);
            this._gbDetails.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._gbNewPatientData.ResumeLayout(false);
            this._gbNewPatientData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Designer
    }
}
