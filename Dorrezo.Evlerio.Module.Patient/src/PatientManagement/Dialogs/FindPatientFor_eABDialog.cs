/*
 * A modal Windows Forms dialog that matches an externally supplied patient record against stored
 * patients, lets the user pick one, and can write a new KVK record for the current quarter. The
 * constructor puts the external fragment into the external-data group box and the supplied matches
 * into the result list. The user can also run a free-text search through
 * FindPatientsForAppointment, or a filtered search that reuses the fragment's own name, first
 * name, birth date and membership ID. Selecting a row fills the detail labels, may load the
 * patient's KVKs from the service, and enables the update button only when the latest KVK is
 * approved for the current quarter. Both confirm buttons go through SelectPatient, which stores
 * SelectedPatientID and, when the latest KVK is missing or from an earlier quarter, saves a new
 * KVK through the legacy patient service and then raises a patient-updated notification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.Util;
using GenderDef = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef;
using KVK = Dorrezo.Evlerio.Beo.PatientManagement.KVK;
namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

	/// <summary>
	/// The class keeps the external fragment, the candidate list and the per-field take-over
	/// checkboxes as instance state; any KVK write happens inside the dialog, in SelectPatient,
	/// before DialogResult is set.
	/// </summary>
	public class FindPatientFor_eABDialog : Form
	{
		/// <summary>
		/// The external patient data; may be null, in which case the external labels keep their
		/// designer text and the filtered search does nothing.
		/// </summary>
		private Patient _externalPatientFragment;
		/// <summary>
		/// Candidate patients from the caller, listed at start-up. Patient is a reference type, so
		/// KVKs loaded during selection are stored on these same objects and are reused on later
		/// selections.
		/// </summary>
		private List<Patient> _internalPatientMatches;

		/// <summary>
		/// Each entry groups the labels of one field on the selected-patient side with the label
		/// and checkbox of the same field on the external side; PerformEqualityCheck is run again
		/// after either side changes.
		/// </summary>
		private ConflictVisualizationDataCollection _ConflictVisualizationData; 

		private System.Windows.Forms.Label _lbSelPatientNr;		
		private System.Windows.Forms.Label _lbSelPatientIdL;
		private System.Windows.Forms.Label _lbSelectionInfo;
        /// <summary>
        /// Each ListViewItem's Tag holds the full Patient; the selection handlers and SelectPatient
        /// read the record back from there.
        /// </summary>
        private SortedListView _lvSearchResult;
        private System.Windows.Forms.ColumnHeader _chName;
		private System.Windows.Forms.ColumnHeader _chBirthDate;
		private System.Windows.Forms.ColumnHeader _chAddress;
		private System.Windows.Forms.ColumnHeader _chZipCode;
		private System.Windows.Forms.ColumnHeader _chCity;
		private Button _btnUpdate;
		private Button _btnCancel;
		/// <summary>
		/// _gbFound holds the result list, _gbDetails the selected-patient labels and
		/// _gbNewPatientData the external values with their take-over checkboxes; the constructor
		/// may retitle the last two.
		/// </summary>
		private GroupBox _gbFound;
		private GroupBox _gbDetails;
		private GroupBox _gbNewPatientData;

		/// <summary>
		/// Keys into _ilPatientStatus; GetPriorityImageIndex looks them up with IndexOfKey, which
		/// yields -1 for a key that BuildImageList did not add under the current license.
		/// </summary>
		private static string _ImageKeyVIP = "VIP";
		private static string _ImageKeyPrivatePatient = "PrivatePatient";
		private static string _ImageKeyIVPatient = "IVPatient";
        private static string _ImageKeyIVPPatient = "IVPPatient";
		private static string _ImageKeyFAPatient = "FAPatient";
        
		private Panel panel1;
		private Label _lbCity;
		/// <summary>
		/// The CheckBox fields ending in L inside the external group decide, in SelectPatient,
		/// whether the matching external value replaces the stored one.
		/// </summary>
		private CheckBox _lbCityL;
		private Label _lbTelephone;
		private CheckBox _lbTelephoneL;
		private Label _lbBirthDate;
		private CheckBox _lbZipCodeL;
		private Label _lbZipCode;
		private CheckBox _lbAddressL;
		private Label _lbAddress;
		private CheckBox _lbBirthDateL;
		private Label _lbFirstName;
		private CheckBox _lbFirstNameL;
		private Label _lbName;
		private CheckBox _lbNameL;
		private Label _lbStatus;
		private CheckBox _lbStatusL;
		private Label _lbAdd;
		private CheckBox _lbAddL;
		private Label _lbMembership;
		private CheckBox _lbInsNoL;
		private Label _lbInsNo;
		private CheckBox _lbInsL;
		private Label _lbIns;
		private CheckBox _lbMembershipL;
		private Label _lbSelPatientSince;
		private Label _lbSelPatientSinceL;
		private Label _lbSelStatus;
		private Label _lbSelStatusL;
		private Label _lbSelAdd;
		private Label _lbSelAddL;
		private Label _lbSelMembership;
		private Label _lbSelInsNoL;
		private Label _lbSelInsNo;
		private Label _lbSelInsL;
		private Label _lbSelIns;
		private Label _lbSelMembershipL;
		private Label _lbSelCity;
		private Label _lbSelCityL;
		private Label _lbSelTelephone;
		private Label _lbSelTelephoneL;
		private Label _lbSelBirthDate;
		private Label _lbSelZipCodeL;
		private Label _lbSelZipCode;
		private Label _lbSelAddressL;
		private Label _lbSelAddress;
		private Label _lbSelBirthDateL;
		private Label _lbSelFirstName;
		private Label _lbSelFirstNameL;
		private Label _lbSelName;
		private Label _lbSelNameL;
		/// <summary>
		/// Besides the tooltips set in InitializeComponent, the constructor can replace the one on
		/// _btnUpdate.
		/// </summary>
		private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
		private Label _lbSelCostCenter;
		private Label _lbSelCostCenterL;
        private Label _lbSelIkL;
        private Label _lbSelIk;
		private CheckBox _lbIkL;
		private Label _lbIk;
		/// <summary>
		/// Free-text search input. Enter or the free-search picture box sends its text to
		/// PerformPatientSearch; the filtered search ignores it.
		/// </summary>
		private TextBox _tbPatientSearchParam;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbPerformFreeSearch;
        private Infragistics.Win.Misc.UltraLabel _ulSearchPatientParam;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbClearSearch;
        private ColumnHeader _chPatientNumber;
		private Label label1;
		/// <summary>
		/// Each of the four include boxes adds one fragment field to the filtered search; all start
		/// checked and are disabled when searching is switched off.
		/// </summary>
		private CheckBox _cbIncludeNameInSearch;
		private CheckBox _cbIncludeFirstnameInSearch;
		private CheckBox _cbIncludeBirthdateInSearch;
		private CheckBox _cbIncludeInsuranceNoInSearch;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbPerformSearch;
        private Button _btnSelectNoCheckbox;
        private Button _btnSelectAllCheckboxes;
        private Button _btnSelectPatNoUpdate;
        private Label label2;
        /// <summary>
        /// Status icons for result rows, filled at runtime by BuildImageList.
        /// </summary>
        private ImageList _ilPatientStatus;
        
        /// <summary>
        /// Parameterless form for the designer; chains on with no fragment and no matches.
        /// </summary>
        public FindPatientFor_eABDialog() : this(null, null)
		{
		}

		/// <summary>
		/// Passes null for all four texts, so the designer texts stay, compares all thirteen fields
		/// and enables searching.
		/// </summary>
		public FindPatientFor_eABDialog(Patient externalPatientFragment, List<Patient> internalMatchingPatients) : this(externalPatientFragment, internalMatchingPatients, null, null, null, null, false,true)
		{
		}

		/// <summary>
		/// -1 means not yet resolved; CostCenterId replaces it with the first positive ID it
		/// obtains.
		/// </summary>
		private long _costCenterId = -1;
		/// <summary>
		/// Fetched on first need and then reused by CostCenterId and by the KVK loading in the
		/// selection code.
		/// </summary>
		private IUserManagementService userManagementService = null;
        /// <summary>
        /// Stays -1 until SelectPatient runs while a row is selected.
        /// </summary>
        private long _SelectedPatientID = -1;
        
		/// <summary>
		/// The CostCenterId.
		/// </summary>        
		internal long CostCenterId
		{
			get
			{
				// A positive cached ID is returned at once, so the service is asked at most until
				// one valid cost center has been found.
				if(_costCenterId > 0)
				{
					return _costCenterId;
				}
				else
				{
					// The service reference is fetched once and kept; if it cannot be obtained the
					// ID stays -1.
					if(userManagementService == null)
					{
						userManagementService = ServiceManager.GetService<IUserManagementService>();
					}
					if(userManagementService != null)
					{
						var selectedCostCenter = userManagementService.GetSelectedCostCenter();
						// With no selected cost center the field stays -1 and the next read
						// repeats the service call. Within this dialog the value feeds the first
						// argument of FindPatient in PerformFilteredSearch.
						if (selectedCostCenter != null)
						{
							_costCenterId = selectedCostCenter.ID;
						}
					}
					return _costCenterId;
				}
			}
		}

        /// <summary>
        /// ID of the chosen patient, set by SelectPatient whenever a row is selected, whether or
        /// not a KVK is written; -1 if the dialog closes without a selection. A value given to the
        /// setter is overwritten by SelectPatient.
        /// </summary>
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

        /// <summary>
        /// Main constructor. Empty or whitespace titles leave the designer text,
        /// onlyHighlightMinimumData limits the conflict comparison to the seven personal fields,
        /// and enableSearching switches every search input on or off.
        /// </summary>
        public FindPatientFor_eABDialog(Patient externalPatientFragment, List<Patient> internalMatchingPatients, string titleText, string DetailsBoxText, string ExistingPatientText, string ApplyButtonTooltipText, bool onlyHighlightMinimumData, bool enableSearching)
        {                   
			// Must come first, because every later step uses the controls it creates.
			InitializeComponent();
            // Building the image list needs license checks and image resources, so it runs only at
            // runtime and not inside the designer.
            if (!this.DesignMode)
            {
                BuildImageList();
                // Assigned after building so that the ImageIndex values from GetPriorityImageIndex
                // resolve to these icons.
                _lvSearchResult.SmallImageList = _ilPatientStatus;
            }

			// Both may be null; InitData checks each before use.
			_externalPatientFragment = externalPatientFragment;
			_internalPatientMatches = internalMatchingPatients;

            // The collection must exist before InitData, because InitData ends with
            // PerformEqualityCheck and may select a row whose handler runs the check again.
            _ConflictVisualizationData = new ConflictVisualizationDataCollection(13);
            // The seven personal fields are always compared.
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbSelName, _lbSelNameL, _lbName, _lbNameL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbSelFirstName, _lbSelFirstNameL, _lbFirstName, _lbFirstNameL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbSelBirthDate, _lbSelBirthDateL, _lbBirthDate, _lbBirthDateL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbAddress, _lbAddressL, _lbSelAddress, _lbSelAddressL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbZipCode, _lbZipCodeL, _lbSelZipCode, _lbSelZipCodeL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbCity, _lbCityL, _lbSelCity, _lbSelCityL));
            _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbTelephone, _lbTelephoneL, _lbSelTelephone, _lbSelTelephoneL));

            // The six insurance fields are compared only when full highlighting is wanted, so with
            // onlyHighlightMinimumData the collection holds seven entries instead of thirteen.
            if(!onlyHighlightMinimumData)
            {
                _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbMembership, _lbMembershipL, _lbSelMembership, _lbSelMembershipL));
                _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbIns, _lbInsL, _lbSelIns, _lbSelInsL));
                _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbInsNo, _lbInsNoL, _lbSelInsNo, _lbSelInsNoL));
                _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbStatus, _lbStatusL, _lbSelStatus, _lbSelStatusL));
                _ConflictVisualizationData.Add(new ConflictVisualizationData(_lbAdd, _lbAddL, _lbSelAdd, _lbSelAddL));
				_ConflictVisualizationData.Add(new ConflictVisualizationData(_lbIk, _lbIkL, _lbSelIk, _lbSelIkL));
			}

            if(!string.IsNullOrWhiteSpace(titleText))
            {                
                this._lbSelectionInfo.Text = titleText;
            }
            if(!string.IsNullOrWhiteSpace(DetailsBoxText))
            {
                this._gbDetails.Text = DetailsBoxText;
            }
            if(!string.IsNullOrWhiteSpace(ExistingPatientText))
            {
                this._gbNewPatientData.Text = ExistingPatientText;
            }

            // Unlike the three texts above, this test uses IsNullOrEmpty, so a whitespace-only
            // tooltip still replaces the designer tooltip.
            if(!string.IsNullOrEmpty(ApplyButtonTooltipText))
            {
                this.toolTip1.SetToolTip(this._btnUpdate, ApplyButtonTooltipText);
            }

			// Switching searching off disables the text box, both search picture boxes and the
			// four include boxes; the clear picture box stays enabled.
			_cbIncludeNameInSearch.Enabled = enableSearching;
			_cbIncludeFirstnameInSearch.Enabled = enableSearching;
			_cbIncludeInsuranceNoInSearch.Enabled = enableSearching;
			_cbIncludeBirthdateInSearch.Enabled = enableSearching;
			_tbPatientSearchParam.Enabled = enableSearching;
			_pbPerformSearch.Enabled = enableSearching;
			_pbPerformFreeSearch.Enabled = enableSearching;

            // InitControls must run before InitData: it disables _btnUpdate, and InitData may then
            // select the first match, whose handler sets the button state again. In the reverse
            // order the button would always end disabled.
            this.InitControls();
            this.InitData();
		}
        
        /// <summary>
        /// Baut die Imagelist die zum Darstellen des PatientStatus in den ListViews benutzt wird
        /// </summary>
        /// <remarks><seealso cref="GetPriorityImageIndex"/></remarks>
        private void BuildImageList()
        {
            // The VIP and private-patient icons are always added. Of the two license-dependent
            // sets only the first licensed one is added, so with both licenses the FA key is
            // missing and its lookup returns -1.
            _ilPatientStatus.Images.Add(_ImageKeyVIP, IR.VIP_Partient_16x16);
            _ilPatientStatus.Images.Add(_ImageKeyPrivatePatient, IR.privatpatient_16x16);
            if (Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(
                Dorrezo.Common.AppClientLicenseFunction.NUZB3002_APP_AMB_iVP))
            {
                _ilPatientStatus.Images.Add(_ImageKeyIVPatient, IR.ha_patient_16x16);
				_ilPatientStatus.Images.Add(_ImageKeyIVPPatient, IR.ha_patient_16x16_Vertreter);
            }
            else if (Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(
                Dorrezo.Common.AppClientLicenseFunction.NUZB3001_APP_AMB_FA))
            {
                _ilPatientStatus.Images.Add(_ImageKeyFAPatient, IR.fa_patient_16x16);
            }
            
        }

        /// <summary>
        /// Empties the result list and every selected-patient detail label; the external side and
        /// the typed search text are left as they are.
        /// </summary>
        private void ClearSearchData()
        {
            this._lvSearchResult.Items.Clear();
			_lbSelName.Text = String.Empty;
			_lbSelFirstName.Text = String.Empty;
			_lbSelBirthDate.Text = String.Empty;
			_lbSelAddress.Text = String.Empty;
			_lbSelZipCode.Text = String.Empty;
			_lbSelCity.Text = String.Empty;
			_lbSelTelephone.Text = String.Empty;
			_lbSelPatientSince.Text = String.Empty;			
			_lbSelPatientNr.Text = String.Empty;
            _lbSelCostCenter.Text = String.Empty;
			_lbSelMembership.Text = String.Empty;
			_lbSelIns.Text = String.Empty;
            _lbSelIk.Text = String.Empty;
			_lbSelInsNo.Text = String.Empty;
			_lbSelStatus.Text = String.Empty;
			_lbSelAdd.Text = String.Empty;            
        }

        /// <summary>
        /// Ermittelt den Array-Index der passenden Priority-Grafik zum übergebenen Patient
        /// </summary>
        /// <remarks>Als Maßstab zur Auswahl des Images wird hier die <see cref="Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider"/> genommen um
        /// das Vorhandensein der Lizenz zu prüfen</remarks>
        /// <param name="patient">Der Patient</param>
        /// <returns>-1 wenn kein Bild</returns>
        private int GetPriorityImageIndex(Patient patient)
        {
            // Order of precedence: participation icons under a license first, then VIP, then
            // private patient, else -1. Example: a VIP patient with an active participation under
            // the first license gets the participation icon, not the VIP icon.
            if (Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.NUZB3002_APP_AMB_iVP))
            {
				// Under the first license an active participation by proxy wins over a plain
				// active one; the active participations are requested again for each test.
				if(patient.HasParticipations && patient.GetActiveParticipations(patient.CostCenterId) != null && patient.GetActiveParticipations(patient.CostCenterId).Exists(p=>p.IsParticipationByProxy)) return _ilPatientStatus.Images.IndexOfKey(_ImageKeyIVPPatient);
                if (patient.HasParticipations && patient.GetActiveParticipations(patient.CostCenterId) != null) return _ilPatientStatus.Images.IndexOfKey(_ImageKeyIVPatient);
            }
            else if (Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.NUZB3001_APP_AMB_FA))
            {
                // Under the second license any non-null active participation list gives the FA
                // icon.
                if (patient.HasParticipations && patient.GetActiveParticipations(patient.CostCenterId) != null)
                    return _ilPatientStatus.Images.IndexOfKey(_ImageKeyFAPatient);
            }
            if (patient.VIP)
            {
                return _ilPatientStatus.Images.IndexOfKey(_ImageKeyVIP);
            }
            else if (patient.IsPrivatePatient)
            {
                return _ilPatientStatus.Images.IndexOfKey(_ImageKeyPrivatePatient);
            }
            return -1; //kein Bild
        }

        /// <summary>
        /// Free-text search: clears earlier results, calls FindPatientsForAppointment and fills the
        /// list from the first table of the returned DataSet. The service answer maps an error
        /// string to a DataSet.
        /// </summary>
        private void PerformPatientSearch(string searchString)
        {
            // Each explicit exit below resets the cursor to Default before returning or throwing.
            Cursor = Cursors.WaitCursor;
            this.ClearSearchData();
          
            IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>();

            // Without the service nothing is searched and only the cursor is reset.
            if (patientManagementService != null)
            {
                // The text is passed unchanged, so an empty text box still leads to a service
                // call.
                IDictionary<string, DataSet> searchResults =
                    patientManagementService.FindPatientsForAppointment(searchString);
                // After the loop this holds the value of the last key enumerated, and that set is
                // the one used below.
                DataSet searchResultSet = null;
                foreach (string exceptionString in searchResults.Keys)
                {
                    searchResultSet = searchResults[exceptionString];
                    // Only a non-empty key paired with a null set counts as an error; it is shown
                    // to the user and ends the search. A key with a message but with data still
                    // proceeds.
                    if (exceptionString != String.Empty && searchResultSet == null)
                    {
                        MessageDialog.ShowError(AppRuntime.LayoutManager.MainWindow, exceptionString);
                        Cursor = Cursors.Default;
                        return;
                    }
                }

                // A missing set, for example from an empty dictionary, is not shown in a dialog
                // but thrown as an ApplicationException after the cursor is restored.
                if (searchResultSet == null || searchResultSet.Tables[0] == null)
                {
                    Cursor = Cursors.Default;
                    throw new ApplicationException(SR.FindPatientForKVKDialog_ErrorInSearch);
                }

                DataTable patients = searchResultSet.Tables[0];

                // Zero rows only shows a notice; FillListView still runs and leaves the list
                // empty.
                if (patients.Rows.Count == 0)
                {
                    MessageDialog.Show(this, SR.FindPatientForKVKDialog_NoSearchResult);
                }

                this.FillListView(patients.Rows);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds the rows from the search table but loads each full Patient by PatientID, plus its
        /// current participations, so GetPriorityImageIndex can choose an icon; that is two service
        /// calls per row.
        /// </summary>
        private void FillListView(DataRowCollection pSearchResults)
        {
            _lvSearchResult.BeginUpdate();
            _lvSearchResult.Items.Clear();
            // The legacy patient service is disposed when the loop ends; the contract service is
            // fetched once for all rows.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService patientManagementService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
            {
                IContractManagementService contractManagementService = ServiceManager.GetService<IContractManagementService>();
                foreach (DataRow row in pSearchResults)
                {
                    string[] columns = new string[7];
                    Patient patient =
                        patientManagementService.GetFullPatientByID(System.Convert.ToInt64(row["PatientID"]));
                    // Participations are loaded for the patient's own cost center and stored on
                    // the patient before the icon is chosen.
                    patient.Participations = contractManagementService.GetCurrentPatientParticipations(patient,patient.CostCenterId);
                    
                    var sPatientNumber = patient.PatientNumber.ToString();
                    columns[0] = sPatientNumber;
                    // Name column is "Name, FirstName": row values Doe and Ann give "Doe, Ann".
                    columns[1] = row["Name"].ToString() + ", " + row["FirstName"].ToString();
                    // DBNull birth dates give an empty cell; all others go through
                    // FormatDateWithDots.
                    columns[2] = row["BirthDate"] != DBNull.Value
                                     ? Dorrezo.Common.Util.ConvertUtil.FormatDateWithDots(row["BirthDate"].ToString())
                                     : string.Empty;
                    // The house number follows the street after one space only when present:
                    // street Main with number 5 gives "Main 5", an empty number gives "Main".
                    string hausnummer = row["Hausnummer"].ToString();
                    columns[3] = row["Street"].ToString() +
                                 (hausnummer != string.Empty ? " " + hausnummer : string.Empty);
                    columns[4] = row["ZipCode"].ToString();
                    columns[5] = row["City"].ToString();
                    columns[6] = patient.Tag;
                    var item = new ListViewItem(columns);
                    // Tag keeps the full Patient for the selection handler and SelectPatient.
                    item.Tag = patient;
                    // -1 from GetPriorityImageIndex leaves the row without an icon.
                    item.ImageIndex = GetPriorityImageIndex(patient);
                    _lvSearchResult.Items.Add(item);
                }
            }
            // Items are added and sorted between BeginUpdate and EndUpdate, so the control
            // repaints once.
            _lvSearchResult.SortColumns(1, 0, true);
            _lvSearchResult.EndUpdate();
            _lvSearchResult.Refresh();
            // Columns are sized to their content only after EndUpdate, when every row is present.
            for (int i = 0; i < _lvSearchResult.Columns.Count; i++)
            {
                _lvSearchResult.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
            }
            // A single hit is selected at once, which raises SelectedIndexChanged and fills the
            // detail labels.
            if (pSearchResults != null && pSearchResults.Count == 1)
            {
                _lvSearchResult.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Same column layout as the DataRow overload but built from Patient objects already in
        /// memory: six columns, no status icon and the street without a house number. A null list
        /// just clears the view.
        /// </summary>
        private void FillListView(List<Patient> patients)
        {
            _lvSearchResult.BeginUpdate();
            _lvSearchResult.Items.Clear();

            if(patients != null)
            {
                foreach (Patient patient in patients)
                {
                    string[] columns = new string[6];

                    var sPatientNumber = patient.PatientNumber.ToString();
                    columns[0] = sPatientNumber;
                    columns[1] = patient.Name + ", " + patient.FirstName;
                    columns[2] = Dorrezo.Common.Util.ConvertUtil.FormatDateWithDots(patient.BirthDate);
                    columns[3] = patient.Street;
                    columns[4] = patient.ZipCode;
                    columns[5] = patient.City;
                    var item = new ListViewItem(columns);
                    item.Tag = patient;
                    // A patient color is painted on the row and each subitem unless it equals
                    // Color.Black or has ARGB value 0, as Color.Empty does, so patients without a
                    // color keep the default background.
                    if (patient.Color != System.Drawing.Color.Black && patient.Color.ToArgb() != 0)
                    {
                        item.BackColor = patient.Color;
                        foreach(var sItem in item.SubItems)
                            ((ListViewItem.ListViewSubItem)sItem).BackColor = patient.Color;
                    }
                    _lvSearchResult.Items.Add(item);
                }
            }

            _lvSearchResult.SortColumns(1, 0, true);
            _lvSearchResult.EndUpdate();
            _lvSearchResult.Refresh();
            for (int i = 0; i < _lvSearchResult.Columns.Count; i++)
            {
                _lvSearchResult.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            // As in the other overload, a single patient is selected at once.
            if (patients != null && patients.Count == 1)
            {
                _lvSearchResult.Items[0].Selected = true;
            }
        }

        private void InitControls()
        {
            this.Icon = AppRuntime.ApplicationIcon;
			// Stays disabled until a selection whose latest KVK is approved for the current
			// quarter enables it in the selection handler.
			_btnUpdate.Enabled = false;
			//Suche
			_pbPerformSearch.Image = SR.Suchen_16;
            _pbPerformFreeSearch.Image = SR.Suchen_16;
            _pbClearSearch.Image = SR.Abbrechen2_16;
			_tbPatientSearchParam.Focus();           
        }

        /// <summary>
        /// Shows the external fragment on the external side, puts the unknown-value text in place
        /// of each empty field, then lists the supplied matches and compares both sides.
        /// </summary>
        private void InitData()
        {
            this._lvSearchResult.Items.Clear();
            
            if (_externalPatientFragment != null)
            {
                _lbName.Text = !string.IsNullOrEmpty(_externalPatientFragment.Name) ? _externalPatientFragment.Name : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbFirstName.Text = !string.IsNullOrEmpty(_externalPatientFragment.FirstName) ? _externalPatientFragment.FirstName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbBirthDate.Text = !string.IsNullOrEmpty(_externalPatientFragment.BirthDate) ? Dorrezo.Common.Util.ConvertUtil.FormatDateWithDots(_externalPatientFragment.BirthDate) : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbAddress.Text = !string.IsNullOrEmpty(_externalPatientFragment.Street) ? _externalPatientFragment.Street : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbZipCode.Text = !string.IsNullOrEmpty(_externalPatientFragment.ZipCode) ? _externalPatientFragment.ZipCode : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbCity.Text = !string.IsNullOrEmpty(_externalPatientFragment.City) ? _externalPatientFragment.City : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                _lbTelephone.Text = !string.IsNullOrEmpty(_externalPatientFragment.PhonePrivate) ? _externalPatientFragment.PhonePrivate : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;    

                // Without a KVK on the fragment, all six insurance labels show the unknown-value
                // text.
                if(_externalPatientFragment.KVK != null)
                {                    
                    // The membership text is derived in two steps: the insured status is mapped to
                    // an insurance type and that to a display string; a null result falls back to
                    // the unknown-value text.
                    _lbMembership.Text = Library.Tools.GetInsurantTypeString(Library.Tools.GetInsuranceTypeForVersichertenstatus(_externalPatientFragment.KVK.Versichertenstatus)) ?? SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbIns.Text = !string.IsNullOrEmpty(_externalPatientFragment.KVK.KVName) ? _externalPatientFragment.KVK.KVName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
					_lbIk.Text = !string.IsNullOrEmpty(_externalPatientFragment.KVK.IK) ? _externalPatientFragment.KVK.IK : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;               
					_lbInsNo.Text = !string.IsNullOrEmpty(_externalPatientFragment.KVK.MembershipID) ? _externalPatientFragment.KVK.MembershipID : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;  
                    _lbStatus.Text = !string.IsNullOrEmpty(_externalPatientFragment.KVK.Versichertenstatus) ? _externalPatientFragment.KVK.Versichertenstatus : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbAdd.Text = !string.IsNullOrEmpty(_externalPatientFragment.KVK.Statusergaenzung) ? _externalPatientFragment.KVK.Statusergaenzung : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                }  
                else
                {                      
                    _lbMembership.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbIns.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
					_lbIk.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
					_lbInsNo.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString; 
                    _lbStatus.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbAdd.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                }
            }

            // A non-null list is shown even when empty. Selecting the first row here repeats, for
            // a single match, the selection FillListView already made.
            if (_internalPatientMatches != null)
            {
                FillListView(_internalPatientMatches);
                if (_lvSearchResult.Items.Count > 0)
                {
                    _lvSearchResult.Items[0].Selected = true;
                }
            }

            // Runs after both sides have been filled so the comparison sees the final texts.
            _ConflictVisualizationData.PerformEqualityCheck();
        }

        /// <summary>
        /// Searches stored patients with the fragment's own values instead of the typed text. Each
        /// checked include box passes one fragment field to FindPatient, an unchecked box passes
        /// null, and the cost center comes from CostCenterId. Nothing is searched without a
        /// fragment or without the legacy service.
        /// </summary>
        private void PerformFilteredSearch()
        {
            Cursor = Cursors.WaitCursor;
            this.ClearSearchData();

			Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService patientManagementService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();

			if(patientManagementService != null)
            {
                if(_externalPatientFragment != null)
                {                   
                    // Only the cost center, name, first name, birth date and, when the fragment
                    // has a KVK, its membership ID carry values; every other criterion is null and
                    // the remaining number argument is 0.
                    Patient[] searchResults =
                    patientManagementService.FindPatient(CostCenterId,null,
															_cbIncludeNameInSearch.Checked ? _externalPatientFragment.Name : null,
															_cbIncludeFirstnameInSearch.Checked ?_externalPatientFragment.FirstName : null,
															null,
															null,null,null,null,null,null,
															_cbIncludeBirthdateInSearch.Checked ? _externalPatientFragment.BirthDate : null,0,
															_cbIncludeInsuranceNoInSearch.Checked && _externalPatientFragment.KVK != null ? _externalPatientFragment.KVK.MembershipID : null);

                    List<Patient> patients = new List<Patient>();                
                    // With no hits only a notice appears; the list stays empty because
                    // ClearSearchData already emptied it.
                    if(searchResults.Length == 0)
                    {
                        MessageDialog.Show(this, SR.FindPatientForKVKDialog_NoSearchResult);
                    }
                    else
                    {
                        patients.AddRange(searchResults);
                        
                        this.FillListView(patients);
                    }                    
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets every CheckBox that is a direct child of the external group box, the thirteen field
        /// boxes that decide what SelectPatient takes over. The four search include boxes sit on
        /// the form itself and are not touched.
        /// </summary>
        private void SetCheckBoxesCheckedState(bool Checkstate)
        {
            foreach(Control c in this._gbNewPatientData.Controls)
            {
                if(c is CheckBox)
                {
                    ((CheckBox)c).Checked = Checkstate;
                }
            }
        }

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
		}
        
        /// <summary>
        /// Runs on every selection change, also for the automatic selections from FillListView and
        /// InitData. Only _btnUpdate depends on the KVK approval; the select-without-update button
        /// stays enabled.
        /// </summary>
        private void _lvSearchResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool canSelect = _lvSearchResult.SelectedIndices.Count > 0;
            // Called before the labels are filled; it may load the patient's KVKs and set
            // patient.KVK, which the code below then reuses.
            var hadAlreadyAPK = hadAlreadyAPKInCurrentQuarter();
            _btnUpdate.Enabled = (hadAlreadyAPK && canSelect);
            // With no selection the detail labels keep their previous text; only the button state
            // and the equality check are refreshed.
            if (canSelect)
            {
                // The as-cast yields null for a Tag that is not a Patient, and then the labels are
                // left untouched.
                Patient patient = _lvSearchResult.SelectedItems[0].Tag as Patient;

                if (patient != null)
                {
                    _lbSelName.Text = !string.IsNullOrEmpty(patient.Name) ? patient.Name : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelFirstName.Text = !string.IsNullOrEmpty(patient.FirstName) ? patient.FirstName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelBirthDate.Text = !string.IsNullOrEmpty(patient.BirthDate) ? Dorrezo.Common.Util.ConvertUtil.FormatDateWithDots(patient.BirthDate) : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelAddress.Text = !string.IsNullOrEmpty(patient.Street) ? patient.Street : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelZipCode.Text = !string.IsNullOrEmpty(patient.ZipCode) ? patient.ZipCode : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelCity.Text = !string.IsNullOrEmpty(patient.City) ? patient.City : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelTelephone.Text = !string.IsNullOrEmpty(patient.PhonePrivate) ? patient.PhonePrivate : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    // PatientSince uses the current culture's short date format, while the birth
                    // date goes through FormatDateWithDots.
                    _lbSelPatientSince.Text = patient.PatientSince.HasValue ? patient.PatientSince.Value.ToShortDateString() : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                    _lbSelPatientNr.Text = patient.PatientNumber.ToString();

					// KVKs are loaded only when patient.KVK is null and the patient ID is not
					// negative. The load also requires that a user management service can be
					// obtained, and the service call is skipped when KVKs are already present.
					if(patient.KVK == null && patient.PatientID >= 0)
					{
						if(userManagementService == null)
						{
							userManagementService = ServiceManager.GetService<IUserManagementService>();
						}
						if(userManagementService != null)
						{
							if(patient.KVKs == null || patient.KVKs.Length == 0)
							{
								IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>();
								if(patientManagementService != null)
								{
									//Nur KVK ohne Guest-Kostenträger anfordern! (IsKVK=true)
									patient.KVKs = patientManagementService.GetAllKvkByPatientID(patient.PatientID,true,this).ToArray();
								}
							}
							// GetKvk sets patient.KVK whether or not KVKs were just loaded.
							patient.KVK = patient.GetKvk();
						}
					}

                    if(patient.KVK != null)
                    {                        
                        // A non-positive cost center ID shows the unknown-value text without a
                        // lookup; a positive ID that FindByID cannot resolve does the same.
                        if(patient.KVK.CostCenterId > 0)
                        {
                            Dorrezo.Evlerio.Security.CostCenter costCenter = Dorrezo.Evlerio.Security.CostCenter.FindByID(patient.KVK.CostCenterId);
                            _lbSelCostCenter.Text = costCenter == null ? SR.FindPatientForKVKDialog_UnknownPatientPropertyString : costCenter.Name;
                        }
                        else
                        {
                            _lbSelCostCenter.Text = SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        }
                        _lbSelMembership.Text = Library.Tools.GetInsurantTypeString(Library.Tools.GetInsuranceTypeForVersichertenstatus(patient.KVK.Versichertenstatus)) ?? SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        
                        _lbSelIns.Text = !string.IsNullOrEmpty(patient.KVK.KVName) ? patient.KVK.KVName : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelIk.Text = !string.IsNullOrEmpty(patient.KVK.IK) ? patient.KVK.IK : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelInsNo.Text = !string.IsNullOrEmpty(patient.KVK.MembershipID) ? patient.KVK.MembershipID : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;                        
                        _lbSelStatus.Text = !string.IsNullOrEmpty(patient.KVK.Versichertenstatus) ? patient.KVK.Versichertenstatus : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
                        _lbSelAdd.Text = !string.IsNullOrEmpty(patient.KVK.Statusergaenzung) ? patient.KVK.Statusergaenzung : SR.FindPatientForKVKDialog_UnknownPatientPropertyString;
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

            // Run after every change, so the comparison follows the current selection.
            if(_ConflictVisualizationData != null)
            {
                _ConflictVisualizationData.PerformEqualityCheck();
            }
        }

		/// <summary>
		/// Answers whether the selected patient's latest KVK is approved for the quarter containing
		/// DateTime.Now. No selection, a Tag that is not a Patient, or no KVK even after loading
		/// gives false.
		/// </summary>
		private bool hadAlreadyAPKInCurrentQuarter()
		{
			if (_lvSearchResult.SelectedItems == null || _lvSearchResult.SelectedItems.Count == 0)
			{
				return false;
			}
			else
			{
				Patient patient = _lvSearchResult.SelectedItems[0].Tag as Patient;

				if (patient != null)
				{
					// Approval is judged on GetLatestKvk, while the label code above uses
					// patient.KVK from GetKvk.
					KVK kvk = patient.GetLatestKvk();
					// With no KVK yet, the same on-demand load as in the selection handler runs,
					// then GetLatestKvk is asked again.
					if (kvk == null && patient.PatientID >= 0)
					{
						if (userManagementService == null)
						{
							userManagementService = ServiceManager.GetService<IUserManagementService>();
						}
						if (userManagementService != null)
						{
							if (patient.KVKs == null || patient.KVKs.Length == 0)
							{
								IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>();
								if (patientManagementService != null)
								{
									//Nur KVK ohne Guest-Kostenträger anfordern! (IsKVK=true)
									patient.KVKs = patientManagementService.GetAllKvkByPatientID(patient.PatientID, true, this).ToArray();
								}
							}
							patient.KVK = patient.GetKvk();
						}
						// Read again after the load; if it is still null, false is returned.
						kvk = patient.GetLatestKvk();
					}
					if (kvk != null)
					{
						// A KVK that exists but is not approved for the current quarter also ends
						// in false through the final return.
						if (kvk.IsApprovedForQuarter(DateTime.Now))
						{
							return true;
						}
					}
					else
					{                         
						return false;
					}
				}
				return false;
			}

		}

		#region Event Handling

		private void _btnCancel_Click(object sender, EventArgs e)
		{
			// _btnCancel also carries DialogResult.Cancel from InitializeComponent and is the
			// form's CancelButton, so Escape closes the same way.
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Select with merge of checked external fields. SelectPatient returns true only when
		/// nothing was selected and the user agreed to continue, which ends with Cancel; otherwise
		/// the dialog ends with OK.
		/// </summary>
		private void _btnUpdate_Click(object sender, EventArgs e)
		{
            bool updated = SelectPatient(true);
            DialogResult = updated ? DialogResult.Cancel : DialogResult.OK;
		}

        private void _pbClearSearch_Click(object sender, EventArgs e)
        {
            // Clears the typed text, the results and the selected-patient details; the external
            // side stays.
            this._tbPatientSearchParam.Text = string.Empty;
            this.ClearSearchData();
        }

        private void _pbPerformSearch_Click(object sender, EventArgs e)
        {
            // Runs the filtered search, which uses the fragment's values and ignores the typed
            // text.
            PerformFilteredSearch();
        }

		private void _tbPatientSearchParam_KeyDown(object sender, KeyEventArgs e)
		{
			// Plain Enter, with no Ctrl, Alt or Shift, starts the free-text search on the typed
			// text.
			if (!e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Return)
			{
				PerformPatientSearch(this._tbPatientSearchParam.Text);
			}
		}

        /// <summary>
        /// The conflict data is disposed on every call, also when disposing is false. An exception
        /// there is only written to Trace, so the container cleanup and base.Dispose still run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                _ConflictVisualizationData.Dispose();
            }
            catch(Exception ee)
            {
                Trace.WriteLine(ee.Message);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FindPatientFor_eABDialog_Load(object sender, EventArgs e)
        {
            // Focus goes to the result list when the constructor already filled it, otherwise to
            // the search box.
            if (_lvSearchResult.Items.Count > 0)
            {
                _lvSearchResult.Focus();
            }
            else
            {
                _tbPatientSearchParam.Focus();
            }
        }

        private void btnSelectAllCheckboxes_Click(object sender, EventArgs e)
        {
            // Checks all thirteen take-over boxes, so SelectPatient with merge takes every
            // non-empty external value.
            this.SetCheckBoxesCheckedState(true);
        }

        private void btnSelectNoCheckbox_Click(object sender, EventArgs e)
        {
            this.SetCheckBoxesCheckedState(false);
        }

        /// <summary>
        /// Select without merge: SelectPatient(false) takes stored values instead of external ones;
        /// the dialog result follows the same rule as the update button.
        /// </summary>
        private void _btnSelectPatNoUpdate_Click(object sender, EventArgs e)
        {
            bool updated = SelectPatient(false);
            DialogResult = updated ? DialogResult.Cancel : DialogResult.OK;
        }

        /// <summary>
        /// Records the selected patient and, when the latest KVK is missing or older than the
        /// current quarter, writes a new approved KVK for the current quarter. UpdateData true
        /// merges checked external fields; false copies the latest KVK, or keeps the patient's data
        /// when there is no KVK. Returns true only when nothing is selected and the user agrees to
        /// continue without a patient.
        /// </summary>
        private bool SelectPatient(bool UpdateData)
        {
            bool updated = false;
            if (_lvSearchResult.SelectedItems != null && _lvSearchResult.SelectedItems.Count > 0)
            {
                Patient patient = _lvSearchResult.SelectedItems[0].Tag as Patient;
                if (patient != null)
                {
                    if(_externalPatientFragment != null)
                    {
						// Birth dates are compared as plain strings, and genders only when both
						// are known. On a mismatch the user is asked with No as default, and No
						// switches to the non-merging path so no external value is taken.
						if (_externalPatientFragment.BirthDate != patient.BirthDate || 
							(_externalPatientFragment.Gender != GenderDef.Unknown && patient.Gender != GenderDef.Unknown && !(_externalPatientFragment.Gender == patient.Gender)))
						{
							if (UpdateData)
							{
								if (MessageDialog.YesNo(this, SR.FindPatientFor_eABDialog_DifferentBirthDateOrGender, MessageBoxDefaultButton.Button2) == DialogResult.No)
								{
									UpdateData = false;
								}
							}
						}
                    }

                    // Set before any KVK check, so the selection is reported even when no new KVK
                    // is needed.
                    _SelectedPatientID = patient.PatientID;

                    // The default assumes a KVK from the previous quarter, so a patient without
                    // any KVK always gets a new one: today in Q2 gives latestKvkQuarter Q1, and Q1
                    // < Q2.
                    Dorrezo.Evlerio.Beo.Common.Quarter currentQuarter = new Dorrezo.Evlerio.Beo.Common.Quarter(System.DateTime.Today);
                    Dorrezo.Evlerio.Beo.Common.Quarter latestKvkQuarter = currentQuarter - 1;
                    Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk = patient.GetLatestKvk();
                    // These start from the stored patient values; the branches below override
                    // them.
                    string insName = patient.Name;
                    string insFirstName = patient.FirstName;
                    string insBirthDate = patient.BirthDate;
                    string insStreet = patient.StreetOhneHN;
                    string insHausNummer = patient.HausNummer;
                    string insZipCode = patient.ZipCode;
                    string insCity = patient.City;
					string insPhonePrivate = patient.PhonePrivate;
					if (kvk != null)
					{
						// The KVK's quarter replaces the default. A KVK from the current quarter
						// makes latestKvkQuarter equal currentQuarter, and the write below is
						// skipped.
						latestKvkQuarter = new Dorrezo.Evlerio.Beo.Common.Quarter(kvk.Quarter);
						if (UpdateData)
						{
							if (_externalPatientFragment != null)
							{
								// Each field follows one rule: the external value wins only when
								// it is non-empty and its box is checked, otherwise the latest
								// KVK's value is used. Example: with the name box checked and the
								// external name "Doe" the result is "Doe"; unchecked or empty
								// falls back to kvk.Name.
								insName = !(string.IsNullOrEmpty(_externalPatientFragment.Name) || !_lbNameL.Checked) ? _externalPatientFragment.Name : kvk.Name;
								insFirstName = !(string.IsNullOrEmpty(_externalPatientFragment.FirstName) || !_lbFirstNameL.Checked) ? _externalPatientFragment.FirstName : kvk.FirstName;
								// Dots are stripped from the birth date, so "01.02.1990" becomes
								// "01021990".
								insBirthDate = !(string.IsNullOrEmpty(_externalPatientFragment.BirthDate) || !_lbBirthDateL.Checked) ? _externalPatientFragment.BirthDate.Replace(".", string.Empty) : kvk.DateOfBirth.Replace(".", string.Empty);
								// Street and house number are taken over together under the one
								// address box; each part falls back to the KVK's part on its own
								// when the external part is blank or whitespace.
								if (_lbAddressL.Checked)
								{
									insStreet = !string.IsNullOrWhiteSpace(_externalPatientFragment.StreetOhneHN) ? _externalPatientFragment.StreetOhneHN : kvk.StreetOhneHN;
									insHausNummer = !string.IsNullOrWhiteSpace(_externalPatientFragment.HausNummer) ? _externalPatientFragment.HausNummer : kvk.Hausnummer;
								}
								insZipCode = !(string.IsNullOrEmpty(_externalPatientFragment.ZipCode) || !_lbZipCodeL.Checked) ? _externalPatientFragment.ZipCode : kvk.ZipCode;
								insCity = !(string.IsNullOrEmpty(_externalPatientFragment.City) || !_lbCityL.Checked) ? _externalPatientFragment.City : kvk.City;
                                // The phone number falls back to the patient's own number, not to
                                // the KVK.
                                insPhonePrivate = !(string.IsNullOrEmpty(_externalPatientFragment.PhonePrivate) || !_lbTelephoneL.Checked) ? _externalPatientFragment.PhonePrivate : patient.PhonePrivate;
							}
						}
						else
						{
							// Without merging, the personal data of the latest KVK is taken as is,
							// apart from the dot-stripped birth date.
							insName = kvk.Name;
							insFirstName = kvk.FirstName;
							insBirthDate = kvk.DateOfBirth.Replace(".", string.Empty);
							insStreet = kvk.StreetOhneHN;
							insHausNummer = kvk.Hausnummer;
							insZipCode = kvk.ZipCode;
							insCity = kvk.City;
                            insPhonePrivate = patient.PhonePrivate;
						}
                    }
                    else
                    {
                        // With no KVK at all, merging falls back to the patient's stored values
                        // instead of a KVK's.
                        if (UpdateData)
                        {
                            insName = !(string.IsNullOrEmpty(_externalPatientFragment.Name) || !_lbNameL.Checked) ? _externalPatientFragment.Name : patient.Name;
                            insFirstName = !(string.IsNullOrEmpty(_externalPatientFragment.FirstName) || !_lbFirstNameL.Checked) ? _externalPatientFragment.FirstName : patient.FirstName;
                            insBirthDate = !(string.IsNullOrEmpty(_externalPatientFragment.BirthDate) || !_lbBirthDateL.Checked) ? Dorrezo.Common.Util.ConvertUtil.FormatDateWithDots(_externalPatientFragment.BirthDate) : patient.BirthDate.Replace(".", string.Empty);
                            if (_lbAddressL.Checked)
                            {
                                insStreet = !string.IsNullOrEmpty(_externalPatientFragment.StreetOhneHN) ? _externalPatientFragment.StreetOhneHN : patient.StreetOhneHN;
                                insHausNummer = !string.IsNullOrEmpty(_externalPatientFragment.HausNummer) ? _externalPatientFragment.HausNummer : patient.HausNummer;
                            }
                            insZipCode = !(string.IsNullOrEmpty(_externalPatientFragment.ZipCode) || !_lbZipCodeL.Checked) ? _externalPatientFragment.ZipCode : patient.ZipCode;
                            insCity = !(string.IsNullOrEmpty(_externalPatientFragment.City) || !_lbCityL.Checked) ? _externalPatientFragment.City : patient.City;
                            insPhonePrivate = !(string.IsNullOrEmpty(_externalPatientFragment.PhonePrivate) || !_lbTelephoneL.Checked) ? _externalPatientFragment.PhonePrivate : patient.PhonePrivate;
                        }
                        else
                        {
                            // Without merging and without a KVK the stored patient values stay
                            // unchanged.
                            insName = patient.Name;
                            insFirstName = patient.FirstName;
                            insBirthDate = patient.BirthDate;
                            insStreet = patient.StreetOhneHN;
                            insHausNummer = patient.HausNummer;
                            insZipCode = patient.ZipCode;
                            insCity = patient.City;
                            insPhonePrivate = patient.PhonePrivate;
                        }
                    }

                    if (latestKvkQuarter < currentQuarter)// Only add KVK Record when latest KVK is unclean or if there is no KVK at all
                    {
                        // Inside this block the merged personal values go both into the new KVK
                        // and back onto the patient; when the block is skipped neither object is
                        // changed and no service is called.
                        KVK newKvk = new KVK();
                        newKvk.PatientID = _SelectedPatientID;
                        // The approval time is now, and the quarter field holds the first day of
                        // the current quarter.
                        newKvk.ApprovalDate = DateTime.Now;
						newKvk.CostCenterId = patient.CostCenterId;
                        newKvk.Quarter = currentQuarter.GetStartDate().Date;
                        newKvk.Name = insName;
                        patient.Name = insName;
                        newKvk.FirstName = insFirstName;
                        patient.FirstName = insFirstName;
                        newKvk.DateOfBirth = insBirthDate;
                        patient.BirthDate = insBirthDate;
                        newKvk.City = insCity;
                        patient.City = insCity;
                        newKvk.IsApproved = true;
                        newKvk.StreetOhneHN = insStreet;
                        patient.StreetOhneHN = insStreet;
                        newKvk.Hausnummer = insHausNummer;
                        patient.HausNummer = insHausNummer;
                        newKvk.Visible = true; // Make the record visible as this depends only on calculated properties
                        newKvk.ZipCode = insZipCode;
                        patient.ZipCode = insZipCode;
                        //Abfrage ob externalpatientFragment auch schon vorhanden ist
                        if (_externalPatientFragment != null && _externalPatientFragment.KVK != null)
                        {
                            // Each insurance field takes the fragment KVK's value when its box is
                            // checked and the value is non-empty, otherwise the previous KVK's
                            // value, or null when there is none.
                            if (_lbMembershipL.Checked)
                            {
							   newKvk.MembershipID = !string.IsNullOrEmpty(_externalPatientFragment.KVK.MembershipID) ? _externalPatientFragment.KVK.MembershipID : kvk != null ? kvk.MembershipID : null;
                            }
                            else
                            {
                                newKvk.MembershipID = kvk != null ? kvk.MembershipID : null;
                            }
                            if(_lbIkL.Checked)
                            {
                                newKvk.IK = !string.IsNullOrEmpty(_externalPatientFragment.KVK.IK) ? _externalPatientFragment.KVK.IK : kvk != null ? kvk.IK : null;
                            }
                            else
                            {
                                newKvk.IK = kvk != null ? kvk.IK : null;
                            }
                            if (_lbInsL.Checked)
                            {
							   newKvk.KVName = !string.IsNullOrEmpty(_externalPatientFragment.KVK.KVName) ? _externalPatientFragment.KVK.KVName : kvk != null ? kvk.KVName : null;
                            }
                            else
                            {
                                newKvk.KVName = kvk != null ? kvk.KVName : null;
                            }
                            // The insurance-number box governs VKNR, read from the fragment's KVK.
                            if (_lbInsNoL.Checked)
                            {
							   newKvk.VKNR = !string.IsNullOrEmpty(_externalPatientFragment.KVK.VKNR) ? _externalPatientFragment.KVK.VKNR : kvk != null ? kvk.VKNR : null;
                            }
                            else
                            {
                                newKvk.VKNR = kvk != null ? kvk.VKNR : null;
                            }
                            if (_lbStatusL.Checked)
                            {
							   newKvk.Versichertenstatus = !string.IsNullOrEmpty(_externalPatientFragment.KVK.Versichertenstatus) ? _externalPatientFragment.KVK.Versichertenstatus : kvk != null ? kvk.Versichertenstatus : null;
                            }
                            else
                            {
                                newKvk.Versichertenstatus = kvk != null ? kvk.Versichertenstatus : null;
                            }
                            if (_lbAddL.Checked)
                            {
							   newKvk.Statusergaenzung = !string.IsNullOrEmpty(_externalPatientFragment.KVK.Statusergaenzung) ? _externalPatientFragment.KVK.Statusergaenzung : kvk != null ? kvk.Statusergaenzung : null;
                            }
                            else
                                newKvk.Statusergaenzung = kvk != null ? kvk.Statusergaenzung : null;
                            
                        }
                        else
                        {
                            // Without a fragment KVK every insurance field comes from the previous
                            // KVK, or is null.
                            newKvk.MembershipID = kvk != null ? kvk.MembershipID : null;
                            newKvk.IK = kvk != null ? kvk.IK : null;
                            newKvk.KVName = kvk != null ? kvk.KVName : null;
                            newKvk.VKNR = kvk != null ? kvk.VKNR : null;
                            newKvk.Versichertenstatus = kvk != null ? kvk.Versichertenstatus : null;
                            newKvk.Statusergaenzung = kvk != null ? kvk.Statusergaenzung : null;
                        }

                        // Gender always comes from the stored patient, never from the fragment.
                        newKvk.Gender = patient.Gender;
                    
                        //übernahme der alten informationen
                        newKvk.InsuranceType = kvk != null ? kvk.InsuranceType : Beo.PatientManagement.InsuranceTypes.Unknown;
                        // These classification and card fields are never taken from the fragment;
                        // without a previous KVK they get Unknown, o_A, KVK or nichtAngegeben
                        // defaults, or null.
                        newKvk.InsurantType = kvk != null ? kvk.InsurantType : Beo.PatientManagement.InsurantTypes.Unknown;
                        newKvk.BesPersonengruppe = kvk != null ? kvk.BesPersonengruppe : Beo.PatientManagement.BesonderePersonengruppe.o_A;
                        newKvk.CardType = kvk != null ? kvk.CardType : Beo.PatientManagement.KVKCardType.KVK;
                        newKvk.DmpKennzeichen = kvk != null ? kvk.DmpKennzeichen : Beo.PatientManagement.DMPKennzeichen.nichtAngegeben;
                        newKvk.HistoricalKVKNumber = kvk != null ? kvk.HistoricalKVKNumber : null;
                        newKvk.ValidFrom = kvk != null ? kvk.ValidFrom : null; 
				        newKvk.ValidUntil = kvk != null ? kvk.ValidUntil : null;
                        newKvk.WLC = kvk != null ? kvk.WLC : null; 
				        newKvk.WOP = kvk != null ? kvk.WOP : null;
                        
                        // The new KVK is appended to a copy of the existing array; a null or empty
                        // array yields a one-element array.
                        var newKVKs = new List<KVK>();

                        if(!patient.KVKs.IsNullOrEmpty())
                        {
                            newKVKs.AddRange(patient.KVKs);
                        }
                        newKVKs.Add(newKvk);
                        patient.KVKs = newKVKs.ToArray();
                        
						// The saved patient then carries the new record as its current KVK as
						// well.
						patient.KVK = newKvk;

						//Jetzt über Legacy-Service zum speichern der KVK-Daten
						var mgmtService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();
						// Saving comes before ThrowPatientUpdated; each step is skipped on its own
						// when its service cannot be obtained.
						if (mgmtService != null)
						{
							mgmtService.UpdatePatientAndKvkData(patient);
						}
						IPatientManagementService patientManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientManagementService>();
                        if (patientManagementService != null)
                        {
                            // The notification receives the same patient object that was just
                            // saved.
                            patientManagementService.ThrowPatientUpdated(patient);
                        }

                    }
                }
            }
            else
            {
                // No selection: the user is asked whether to continue without a patient, with No
                // as default; Yes makes the method return true.
                if (MessageDialog.YesNo(this, SR.FindPatientForEABDialog_NoPatientSelected, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    updated = true;
                }
            }
            
            return updated;
        }

        private void _pbPerformFreeSearch_Click(object sender, EventArgs e)
        {
            // Same free-text search as pressing Enter in the text box.
            PerformPatientSearch(this._tbPatientSearchParam.Text);
        }
        #endregion

        #region Windows Form-Designer-generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designer-Unterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent ()
        {
            // Components created with this container, the tooltip and the image list, are disposed
            // through components in Dispose.
            this.components = new System.ComponentModel.Container ();
			// Texts, positions and sizes of each control come from the localized resources through
			// ApplyResources.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (FindPatientFor_eABDialog));
			this._lbSelectionInfo = new System.Windows.Forms.Label ();
			this._btnUpdate = new System.Windows.Forms.Button ();
			this._btnCancel = new System.Windows.Forms.Button ();
			this._gbFound = new System.Windows.Forms.GroupBox ();
			this._lvSearchResult = new Dorrezo.Evlerio.Client.UI.SortedListView ();
			this._chPatientNumber = new System.Windows.Forms.ColumnHeader ();
			this._chName = new System.Windows.Forms.ColumnHeader ();
			this._chBirthDate = new System.Windows.Forms.ColumnHeader ();
			this._chAddress = new System.Windows.Forms.ColumnHeader ();
			this._chZipCode = new System.Windows.Forms.ColumnHeader ();
			this._chCity = new System.Windows.Forms.ColumnHeader ();
			this._gbDetails = new System.Windows.Forms.GroupBox ();
			this.panel1 = new System.Windows.Forms.Panel ();
			this._lbSelIk = new System.Windows.Forms.Label ();
			this._lbSelIkL = new System.Windows.Forms.Label ();
			this._lbSelCostCenter = new System.Windows.Forms.Label ();
			this._lbSelCostCenterL = new System.Windows.Forms.Label ();
			this._lbSelPatientNr = new System.Windows.Forms.Label ();
			this._lbSelPatientIdL = new System.Windows.Forms.Label ();
			this._lbSelPatientSince = new System.Windows.Forms.Label ();
			this._lbSelPatientSinceL = new System.Windows.Forms.Label ();
			this._lbSelStatus = new System.Windows.Forms.Label ();
			this._lbSelStatusL = new System.Windows.Forms.Label ();
			this._lbSelAdd = new System.Windows.Forms.Label ();
			this._lbSelAddL = new System.Windows.Forms.Label ();
			this._lbSelMembership = new System.Windows.Forms.Label ();
			this._lbSelInsNoL = new System.Windows.Forms.Label ();
			this._lbSelInsNo = new System.Windows.Forms.Label ();
			this._lbSelInsL = new System.Windows.Forms.Label ();
			this._lbSelIns = new System.Windows.Forms.Label ();
			this._lbSelMembershipL = new System.Windows.Forms.Label ();
			this._lbSelCity = new System.Windows.Forms.Label ();
			this._lbSelCityL = new System.Windows.Forms.Label ();
			this._lbSelTelephone = new System.Windows.Forms.Label ();
			this._lbSelTelephoneL = new System.Windows.Forms.Label ();
			this._lbSelBirthDate = new System.Windows.Forms.Label ();
			this._lbSelZipCodeL = new System.Windows.Forms.Label ();
			this._lbSelZipCode = new System.Windows.Forms.Label ();
			this._lbSelAddressL = new System.Windows.Forms.Label ();
			this._lbSelAddress = new System.Windows.Forms.Label ();
			this._lbSelBirthDateL = new System.Windows.Forms.Label ();
			this._lbSelFirstName = new System.Windows.Forms.Label ();
			this._lbSelFirstNameL = new System.Windows.Forms.Label ();
			this._lbSelName = new System.Windows.Forms.Label ();
			this._lbSelNameL = new System.Windows.Forms.Label ();
			this._gbNewPatientData = new System.Windows.Forms.GroupBox ();
			this._btnSelectNoCheckbox = new System.Windows.Forms.Button();
			this._btnSelectAllCheckboxes = new System.Windows.Forms.Button();
			this._lbIk = new System.Windows.Forms.Label ();
			this._lbIkL = new System.Windows.Forms.CheckBox ();
			this._lbStatus = new System.Windows.Forms.Label ();
			this._lbStatusL = new System.Windows.Forms.CheckBox ();
			this._lbAdd = new System.Windows.Forms.Label ();
			this._lbAddL = new System.Windows.Forms.CheckBox ();
			this._lbMembership = new System.Windows.Forms.Label ();
			this._lbInsNoL = new System.Windows.Forms.CheckBox ();
			this._lbInsNo = new System.Windows.Forms.Label ();
			this._lbInsL = new System.Windows.Forms.CheckBox ();
			this._lbIns = new System.Windows.Forms.Label ();
			this._lbMembershipL = new System.Windows.Forms.CheckBox ();
			this._lbCity = new System.Windows.Forms.Label ();
			this._lbCityL = new System.Windows.Forms.CheckBox ();
			this._lbTelephone = new System.Windows.Forms.Label ();
			this._lbTelephoneL = new System.Windows.Forms.CheckBox ();
			this._lbBirthDate = new System.Windows.Forms.Label ();
			this._lbZipCodeL = new System.Windows.Forms.CheckBox ();
			this._lbZipCode = new System.Windows.Forms.Label ();
			this._lbAddressL = new System.Windows.Forms.CheckBox ();
			this._lbAddress = new System.Windows.Forms.Label ();
			this._lbBirthDateL = new System.Windows.Forms.CheckBox ();
			this._lbFirstName = new System.Windows.Forms.Label ();
			this._lbFirstNameL = new System.Windows.Forms.CheckBox ();
			this._lbName = new System.Windows.Forms.Label ();
			this._lbNameL = new System.Windows.Forms.CheckBox ();
			this.toolTip1 = new System.Windows.Forms.ToolTip (this.components);
			this._btnSelectPatNoUpdate = new System.Windows.Forms.Button();
			this._tbPatientSearchParam = new System.Windows.Forms.TextBox();
			this._pbPerformFreeSearch = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this._ulSearchPatientParam = new Infragistics.Win.Misc.UltraLabel();
			this._pbClearSearch = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this._cbIncludeNameInSearch = new System.Windows.Forms.CheckBox();
			this._cbIncludeFirstnameInSearch = new System.Windows.Forms.CheckBox();
			this._cbIncludeBirthdateInSearch = new System.Windows.Forms.CheckBox();
			this._cbIncludeInsuranceNoInSearch = new System.Windows.Forms.CheckBox();
			this._pbPerformSearch = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this._ilPatientStatus = new System.Windows.Forms.ImageList(this.components);
			// Layout is suspended while children are added and resumed at the end, so it is
			// computed once.
			this._gbFound.SuspendLayout ();
			this._gbDetails.SuspendLayout ();
			this.panel1.SuspendLayout ();
			this._gbNewPatientData.SuspendLayout ();
			this.SuspendLayout ();
			
			resources.ApplyResources(this._lbSelectionInfo, "_lbSelectionInfo");
			this._lbSelectionInfo.Name = "_lbSelectionInfo";
			
			resources.ApplyResources(this._btnUpdate, "_btnUpdate");
			this._btnUpdate.Name = "_btnUpdate";
			this.toolTip1.SetToolTip (this._btnUpdate, resources.GetString ("_btnUpdate.ToolTip"));
			this._btnUpdate.UseVisualStyleBackColor = true;
			this._btnUpdate.Click += new System.EventHandler (this._btnUpdate_Click);
			
			resources.ApplyResources(this._btnCancel, "_btnCancel");
			// Clicking Cancel closes the modal dialog with Cancel through this property alone.
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Name = "_btnCancel";
			this.toolTip1.SetToolTip (this._btnCancel, resources.GetString ("_btnCancel.ToolTip"));
			this._btnCancel.UseVisualStyleBackColor = true;
			this._btnCancel.Click += new System.EventHandler (this._btnCancel_Click);
			
			resources.ApplyResources(this._gbFound, "_gbFound");
			this._gbFound.Controls.Add (this._lvSearchResult);
			this._gbFound.Name = "_gbFound";
			this._gbFound.TabStop = false;
			
			// Six headers in the order both FillListView methods fill their cells: number, name,
			// birth date, address, zip code, city.
			this._lvSearchResult.Columns.AddRange (new System.Windows.Forms.ColumnHeader[] {
						this._chPatientNumber,
						this._chName,
						this._chBirthDate,
						this._chAddress,
						this._chZipCode,
						this._chCity});
			resources.ApplyResources(this._lvSearchResult, "_lvSearchResult");
			this._lvSearchResult.FullRowSelect = true;
			// The column headers are not shown.
			this._lvSearchResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			// HideSelection false keeps the chosen row highlighted while focus is on a button.
			this._lvSearchResult.HideSelection = false;
			// With MultiSelect off, SelectedItems[0] is always the only selection the handlers
			// read.
			this._lvSearchResult.MultiSelect = false;
			this._lvSearchResult.Name = "_lvSearchResult";
			this._lvSearchResult.TooltipEnabled = false;
			this._lvSearchResult.UseCompatibleStateImageBehavior = false;
			this._lvSearchResult.View = System.Windows.Forms.View.Details;
			this._lvSearchResult.SelectedIndexChanged += new System.EventHandler (this._lvSearchResult_SelectedIndexChanged);
			
			resources.ApplyResources(this._chPatientNumber, "_chPatientNumber");
			resources.ApplyResources(this._chName, "_chName");
			resources.ApplyResources(this._chBirthDate, "_chBirthDate");
			resources.ApplyResources(this._chAddress, "_chAddress");
			resources.ApplyResources(this._chZipCode, "_chZipCode");
			resources.ApplyResources(this._chCity, "_chCity");
			
			resources.ApplyResources(this._gbDetails, "_gbDetails");
			this._gbDetails.Controls.Add (this.panel1);
			this._gbDetails.Name = "_gbDetails";
			this._gbDetails.TabStop = false;
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add (this._lbSelIk);
			this.panel1.Controls.Add (this._lbSelIkL);
			this.panel1.Controls.Add (this._lbSelCostCenter);
			this.panel1.Controls.Add (this._lbSelCostCenterL);
			this.panel1.Controls.Add (this._lbSelPatientNr);
			this.panel1.Controls.Add (this._lbSelPatientIdL);
			this.panel1.Controls.Add (this._lbSelPatientSince);
			this.panel1.Controls.Add (this._lbSelPatientSinceL);
			this.panel1.Controls.Add (this._lbSelStatus);
			this.panel1.Controls.Add (this._lbSelStatusL);
			this.panel1.Controls.Add (this._lbSelAdd);
			this.panel1.Controls.Add (this._lbSelAddL);
			this.panel1.Controls.Add (this._lbSelMembership);
			this.panel1.Controls.Add (this._lbSelInsNoL);
			this.panel1.Controls.Add (this._lbSelInsNo);
			this.panel1.Controls.Add (this._lbSelInsL);
			this.panel1.Controls.Add (this._lbSelIns);
			this.panel1.Controls.Add (this._lbSelMembershipL);
			this.panel1.Controls.Add (this._lbSelCity);
			this.panel1.Controls.Add (this._lbSelCityL);
			this.panel1.Controls.Add (this._lbSelTelephone);
			this.panel1.Controls.Add (this._lbSelTelephoneL);
			this.panel1.Controls.Add (this._lbSelBirthDate);
			this.panel1.Controls.Add (this._lbSelZipCodeL);
			this.panel1.Controls.Add (this._lbSelZipCode);
			this.panel1.Controls.Add (this._lbSelAddressL);
			this.panel1.Controls.Add (this._lbSelAddress);
			this.panel1.Controls.Add (this._lbSelBirthDateL);
			this.panel1.Controls.Add (this._lbSelFirstName);
			this.panel1.Controls.Add (this._lbSelFirstNameL);
			this.panel1.Controls.Add (this._lbSelName);
			this.panel1.Controls.Add (this._lbSelNameL);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			
			resources.ApplyResources(this._lbSelIk, "_lbSelIk");
			this._lbSelIk.AutoEllipsis = true;
			this._lbSelIk.Name = "_lbSelIk";
			
			resources.ApplyResources(this._lbSelIkL, "_lbSelIkL");
			this._lbSelIkL.Name = "_lbSelIkL";
			
			resources.ApplyResources(this._lbSelCostCenter, "_lbSelCostCenter");
			this._lbSelCostCenter.AutoEllipsis = true;
			this._lbSelCostCenter.Name = "_lbSelCostCenter";
			
			resources.ApplyResources(this._lbSelCostCenterL, "_lbSelCostCenterL");
			this._lbSelCostCenterL.Name = "_lbSelCostCenterL";
			
			resources.ApplyResources(this._lbSelPatientNr, "_lbSelPatientNr");
			this._lbSelPatientNr.AutoEllipsis = true;
			this._lbSelPatientNr.Name = "_lbSelPatientNr";
			
			resources.ApplyResources(this._lbSelPatientIdL, "_lbSelPatientIdL");
			this._lbSelPatientIdL.Name = "_lbSelPatientIdL";
			
			resources.ApplyResources(this._lbSelPatientSince, "_lbSelPatientSince");
			this._lbSelPatientSince.AutoEllipsis = true;
			this._lbSelPatientSince.Name = "_lbSelPatientSince";
			
			resources.ApplyResources(this._lbSelPatientSinceL, "_lbSelPatientSinceL");
			this._lbSelPatientSinceL.Name = "_lbSelPatientSinceL";
			
			resources.ApplyResources(this._lbSelStatus, "_lbSelStatus");
			this._lbSelStatus.AutoEllipsis = true;
			this._lbSelStatus.Name = "_lbSelStatus";
			
			resources.ApplyResources(this._lbSelStatusL, "_lbSelStatusL");
			this._lbSelStatusL.Name = "_lbSelStatusL";
			
			resources.ApplyResources(this._lbSelAdd, "_lbSelAdd");
			this._lbSelAdd.AutoEllipsis = true;
			this._lbSelAdd.Name = "_lbSelAdd";
			
			resources.ApplyResources(this._lbSelAddL, "_lbSelAddL");
			this._lbSelAddL.Name = "_lbSelAddL";
			
			resources.ApplyResources(this._lbSelMembership, "_lbSelMembership");
			this._lbSelMembership.AutoEllipsis = true;
			this._lbSelMembership.Name = "_lbSelMembership";
			
			resources.ApplyResources(this._lbSelInsNoL, "_lbSelInsNoL");
			this._lbSelInsNoL.Name = "_lbSelInsNoL";
			
			resources.ApplyResources(this._lbSelInsNo, "_lbSelInsNo");
			this._lbSelInsNo.AutoEllipsis = true;
			this._lbSelInsNo.Name = "_lbSelInsNo";
			
			resources.ApplyResources(this._lbSelInsL, "_lbSelInsL");
			this._lbSelInsL.Name = "_lbSelInsL";
			
			resources.ApplyResources(this._lbSelIns, "_lbSelIns");
			this._lbSelIns.AutoEllipsis = true;
			this._lbSelIns.Name = "_lbSelIns";
			
			resources.ApplyResources(this._lbSelMembershipL, "_lbSelMembershipL");
			this._lbSelMembershipL.Name = "_lbSelMembershipL";
			
			resources.ApplyResources(this._lbSelCity, "_lbSelCity");
			this._lbSelCity.AutoEllipsis = true;
			this._lbSelCity.Name = "_lbSelCity";
			
			resources.ApplyResources(this._lbSelCityL, "_lbSelCityL");
			this._lbSelCityL.Name = "_lbSelCityL";
			
			resources.ApplyResources(this._lbSelTelephone, "_lbSelTelephone");
			this._lbSelTelephone.AutoEllipsis = true;
			this._lbSelTelephone.Name = "_lbSelTelephone";
			
			resources.ApplyResources(this._lbSelTelephoneL, "_lbSelTelephoneL");
			this._lbSelTelephoneL.Name = "_lbSelTelephoneL";
			
			resources.ApplyResources(this._lbSelBirthDate, "_lbSelBirthDate");
			this._lbSelBirthDate.AutoEllipsis = true;
			this._lbSelBirthDate.Name = "_lbSelBirthDate";
			
			resources.ApplyResources(this._lbSelZipCodeL, "_lbSelZipCodeL");
			this._lbSelZipCodeL.Name = "_lbSelZipCodeL";
			
			resources.ApplyResources(this._lbSelZipCode, "_lbSelZipCode");
			this._lbSelZipCode.AutoEllipsis = true;
			this._lbSelZipCode.Name = "_lbSelZipCode";
			
			resources.ApplyResources(this._lbSelAddressL, "_lbSelAddressL");
			this._lbSelAddressL.Name = "_lbSelAddressL";
			
			resources.ApplyResources(this._lbSelAddress, "_lbSelAddress");
			this._lbSelAddress.AutoEllipsis = true;
			this._lbSelAddress.Name = "_lbSelAddress";
			
			resources.ApplyResources(this._lbSelBirthDateL, "_lbSelBirthDateL");
			this._lbSelBirthDateL.Name = "_lbSelBirthDateL";
			
			resources.ApplyResources(this._lbSelFirstName, "_lbSelFirstName");
			this._lbSelFirstName.AutoEllipsis = true;
			this._lbSelFirstName.Name = "_lbSelFirstName";
			
			resources.ApplyResources(this._lbSelFirstNameL, "_lbSelFirstNameL");
			this._lbSelFirstNameL.Name = "_lbSelFirstNameL";
			
			resources.ApplyResources(this._lbSelName, "_lbSelName");
			this._lbSelName.AutoEllipsis = true;
			this._lbSelName.Name = "_lbSelName";
			
			resources.ApplyResources(this._lbSelNameL, "_lbSelNameL");
			this._lbSelNameL.Name = "_lbSelNameL";
			
			resources.ApplyResources(this._gbNewPatientData, "_gbNewPatientData");
			// Only the two buttons and the field labels and checkboxes are direct children here,
			// which SetCheckBoxesCheckedState relies on.
			this._gbNewPatientData.Controls.Add (this._btnSelectNoCheckbox);
			this._gbNewPatientData.Controls.Add(this._btnSelectAllCheckboxes);
			this._gbNewPatientData.Controls.Add (this._lbIk);
			this._gbNewPatientData.Controls.Add (this._lbIkL);
			this._gbNewPatientData.Controls.Add (this._lbStatus);
			this._gbNewPatientData.Controls.Add (this._lbStatusL);
			this._gbNewPatientData.Controls.Add (this._lbAdd);
			this._gbNewPatientData.Controls.Add (this._lbAddL);
			this._gbNewPatientData.Controls.Add (this._lbMembership);
			this._gbNewPatientData.Controls.Add (this._lbInsNoL);
			this._gbNewPatientData.Controls.Add (this._lbInsNo);
			this._gbNewPatientData.Controls.Add (this._lbInsL);
			this._gbNewPatientData.Controls.Add (this._lbIns);
			this._gbNewPatientData.Controls.Add (this._lbMembershipL);
			this._gbNewPatientData.Controls.Add (this._lbCity);
			this._gbNewPatientData.Controls.Add (this._lbCityL);
			this._gbNewPatientData.Controls.Add (this._lbTelephone);
			this._gbNewPatientData.Controls.Add (this._lbTelephoneL);
			this._gbNewPatientData.Controls.Add (this._lbBirthDate);
			this._gbNewPatientData.Controls.Add (this._lbZipCodeL);
			this._gbNewPatientData.Controls.Add (this._lbZipCode);
			this._gbNewPatientData.Controls.Add (this._lbAddressL);
			this._gbNewPatientData.Controls.Add (this._lbAddress);
			this._gbNewPatientData.Controls.Add (this._lbBirthDateL);
			this._gbNewPatientData.Controls.Add (this._lbFirstName);
			this._gbNewPatientData.Controls.Add (this._lbFirstNameL);
			this._gbNewPatientData.Controls.Add (this._lbName);
			this._gbNewPatientData.Controls.Add (this._lbNameL);
			this._gbNewPatientData.Name = "_gbNewPatientData";
			this._gbNewPatientData.TabStop = false;

			resources.ApplyResources(this._btnSelectNoCheckbox, "_btnSelectNoCheckbox");
			this._btnSelectNoCheckbox.Name = "_btnSelectNoCheckbox";
			this._btnSelectNoCheckbox.UseVisualStyleBackColor = true;
			this._btnSelectNoCheckbox.Click += new System.EventHandler(this.btnSelectNoCheckbox_Click);

			resources.ApplyResources(this._btnSelectAllCheckboxes, "_btnSelectAllCheckboxes");
			this._btnSelectAllCheckboxes.Name = "_btnSelectAllCheckboxes";
			this._btnSelectAllCheckboxes.UseVisualStyleBackColor = true;
			this._btnSelectAllCheckboxes.Click += new System.EventHandler(this.btnSelectAllCheckboxes_Click);


			this._lbIk.AutoEllipsis = true;
			resources.ApplyResources(this._lbIk, "_lbIk");
			this._lbIk.Name = "_lbIk";

			resources.ApplyResources(this._lbIkL, "_lbIkL");
			this._lbIkL.Name = "_lbIkL";
			
			this._lbStatus.AutoEllipsis = true;
			resources.ApplyResources(this._lbStatus, "_lbStatus");
			this._lbStatus.Name = "_lbStatus";
			
			resources.ApplyResources(this._lbStatusL, "_lbStatusL");
			this._lbStatusL.Name = "_lbStatusL";
			
			this._lbAdd.AutoEllipsis = true;
			resources.ApplyResources(this._lbAdd, "_lbAdd");
			this._lbAdd.Name = "_lbAdd";
			
			resources.ApplyResources(this._lbAddL, "_lbAddL");
			this._lbAddL.Name = "_lbAddL";
			
			this._lbMembership.AutoEllipsis = true;
			resources.ApplyResources(this._lbMembership, "_lbMembership");
			this._lbMembership.Name = "_lbMembership";
			
			resources.ApplyResources(this._lbInsNoL, "_lbInsNoL");
			this._lbInsNoL.Name = "_lbInsNoL";
			
			this._lbInsNo.AutoEllipsis = true;
			resources.ApplyResources(this._lbInsNo, "_lbInsNo");
			this._lbInsNo.Name = "_lbInsNo";
			
			resources.ApplyResources(this._lbInsL, "_lbInsL");
			this._lbInsL.Name = "_lbInsL";
			
			this._lbIns.AutoEllipsis = true;
			resources.ApplyResources(this._lbIns, "_lbIns");
			this._lbIns.Name = "_lbIns";
			
			resources.ApplyResources(this._lbMembershipL, "_lbMembershipL");
			this._lbMembershipL.Name = "_lbMembershipL";
			
			this._lbCity.AutoEllipsis = true;
			resources.ApplyResources(this._lbCity, "_lbCity");
			this._lbCity.Name = "_lbCity";
			
			resources.ApplyResources(this._lbCityL, "_lbCityL");
			this._lbCityL.Name = "_lbCityL";
			
			this._lbTelephone.AutoEllipsis = true;
			resources.ApplyResources(this._lbTelephone, "_lbTelephone");
			this._lbTelephone.Name = "_lbTelephone";
			
			resources.ApplyResources(this._lbTelephoneL, "_lbTelephoneL");
			this._lbTelephoneL.Name = "_lbTelephoneL";
			
			this._lbBirthDate.AutoEllipsis = true;
			resources.ApplyResources(this._lbBirthDate, "_lbBirthDate");
			this._lbBirthDate.Name = "_lbBirthDate";
			
			resources.ApplyResources(this._lbZipCodeL, "_lbZipCodeL");
			this._lbZipCodeL.Name = "_lbZipCodeL";
			
			this._lbZipCode.AutoEllipsis = true;
			resources.ApplyResources(this._lbZipCode, "_lbZipCode");
			this._lbZipCode.Name = "_lbZipCode";
			
			resources.ApplyResources(this._lbAddressL, "_lbAddressL");
			this._lbAddressL.Name = "_lbAddressL";
			
			this._lbAddress.AutoEllipsis = true;
			resources.ApplyResources(this._lbAddress, "_lbAddress");
			this._lbAddress.Name = "_lbAddress";
			
			resources.ApplyResources(this._lbBirthDateL, "_lbBirthDateL");
			this._lbBirthDateL.Name = "_lbBirthDateL";
			
			this._lbFirstName.AutoEllipsis = true;
			resources.ApplyResources(this._lbFirstName, "_lbFirstName");
			this._lbFirstName.Name = "_lbFirstName";
			
			resources.ApplyResources(this._lbFirstNameL, "_lbFirstNameL");
			this._lbFirstNameL.Name = "_lbFirstNameL";
			
			this._lbName.AutoEllipsis = true;
			resources.ApplyResources(this._lbName, "_lbName");
			this._lbName.Name = "_lbName";
			
			resources.ApplyResources(this._lbNameL, "_lbNameL");
			this._lbNameL.Name = "_lbNameL";
			
			resources.ApplyResources(this._btnSelectPatNoUpdate, "_btnSelectPatNoUpdate");
			this._btnSelectPatNoUpdate.Name = "_btnSelectPatNoUpdate";
			this.toolTip1.SetToolTip(this._btnSelectPatNoUpdate, resources.GetString("_btnSelectPatNoUpdate.ToolTip"));
			this._btnSelectPatNoUpdate.UseVisualStyleBackColor = true;
			this._btnSelectPatNoUpdate.Click += new System.EventHandler(this._btnSelectPatNoUpdate_Click);
			
			resources.ApplyResources(this._tbPatientSearchParam, "_tbPatientSearchParam");
			this._tbPatientSearchParam.Name = "_tbPatientSearchParam";
			this._tbPatientSearchParam.KeyDown += new System.Windows.Forms.KeyEventHandler(this._tbPatientSearchParam_KeyDown);
			
			this._pbPerformFreeSearch.BorderShadowColor = System.Drawing.Color.Empty;
			this._pbPerformFreeSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this._pbPerformFreeSearch, "_pbPerformFreeSearch");
			this._pbPerformFreeSearch.Name = "_pbPerformFreeSearch";
			this._pbPerformFreeSearch.Click += new System.EventHandler(this._pbPerformFreeSearch_Click);
			
			resources.ApplyResources(this._ulSearchPatientParam, "_ulSearchPatientParam");
			this._ulSearchPatientParam.Name = "_ulSearchPatientParam";
			
			this._pbClearSearch.BorderShadowColor = System.Drawing.Color.Empty;
			this._pbClearSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this._pbClearSearch, "_pbClearSearch");
			this._pbClearSearch.Name = "_pbClearSearch";
			this._pbClearSearch.Click += new System.EventHandler(this._pbClearSearch_Click);
			
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			
			resources.ApplyResources(this._cbIncludeNameInSearch, "_cbIncludeNameInSearch");
			// All four include boxes start checked, so the first filtered search uses every
			// available fragment field.
			this._cbIncludeNameInSearch.Checked = true;
			this._cbIncludeNameInSearch.CheckState = System.Windows.Forms.CheckState.Checked;
			this._cbIncludeNameInSearch.Name = "_cbIncludeNameInSearch";
			this._cbIncludeNameInSearch.UseVisualStyleBackColor = true;
			
			resources.ApplyResources(this._cbIncludeFirstnameInSearch, "_cbIncludeFirstnameInSearch");
			this._cbIncludeFirstnameInSearch.Checked = true;
			this._cbIncludeFirstnameInSearch.CheckState = System.Windows.Forms.CheckState.Checked;
			this._cbIncludeFirstnameInSearch.Name = "_cbIncludeFirstnameInSearch";
			this._cbIncludeFirstnameInSearch.UseVisualStyleBackColor = true;
			
			resources.ApplyResources(this._cbIncludeBirthdateInSearch, "_cbIncludeBirthdateInSearch");
			this._cbIncludeBirthdateInSearch.Checked = true;
			this._cbIncludeBirthdateInSearch.CheckState = System.Windows.Forms.CheckState.Checked;
			this._cbIncludeBirthdateInSearch.Name = "_cbIncludeBirthdateInSearch";
			this._cbIncludeBirthdateInSearch.UseVisualStyleBackColor = true;
			
			resources.ApplyResources(this._cbIncludeInsuranceNoInSearch, "_cbIncludeInsuranceNoInSearch");
			this._cbIncludeInsuranceNoInSearch.Checked = true;
			this._cbIncludeInsuranceNoInSearch.CheckState = System.Windows.Forms.CheckState.Checked;
			this._cbIncludeInsuranceNoInSearch.Name = "_cbIncludeInsuranceNoInSearch";
			this._cbIncludeInsuranceNoInSearch.UseVisualStyleBackColor = true;
			
			this._pbPerformSearch.BorderShadowColor = System.Drawing.Color.Empty;
			this._pbPerformSearch.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this._pbPerformSearch, "_pbPerformSearch");
			this._pbPerformSearch.Name = "_pbPerformSearch";
			this._pbPerformSearch.Click += new System.EventHandler(this._pbPerformSearch_Click);
			
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			
			// 32-bit depth keeps the alpha channel of the status icons.
			this._ilPatientStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this._ilPatientStatus, "_ilPatientStatus");
			this._ilPatientStatus.TransparentColor = System.Drawing.Color.Transparent;
			
			// Escape triggers _btnCancel.
			this.CancelButton = this._btnCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add (this.label2);
			this.Controls.Add (this._btnSelectPatNoUpdate);
			this.Controls.Add (this._pbPerformSearch);
			this.Controls.Add (this._cbIncludeInsuranceNoInSearch);
			this.Controls.Add (this._cbIncludeBirthdateInSearch);
			this.Controls.Add (this._cbIncludeFirstnameInSearch);
			this.Controls.Add (this._cbIncludeNameInSearch);
			this.Controls.Add (this.label1);
			this.Controls.Add (this._pbClearSearch);
			this.Controls.Add (this._tbPatientSearchParam);
			this.Controls.Add (this._pbPerformFreeSearch);
			this.Controls.Add (this._ulSearchPatientParam);
			this.Controls.Add (this._gbNewPatientData);
			this.Controls.Add (this._gbDetails);
			this.Controls.Add (this._gbFound);
			this.Controls.Add (this._btnCancel);
			this.Controls.Add (this._btnUpdate);
			this.Controls.Add (this._lbSelectionInfo);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindPatientFor_eABDialog";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			// The Load handler picks the initial focus once the list may already be filled.
			this.Load += new System.EventHandler (this.FindPatientFor_eABDialog_Load);
			this._gbFound.ResumeLayout (false);
			this._gbDetails.ResumeLayout (false);
			this.panel1.ResumeLayout (false);
			this.panel1.PerformLayout ();
			this._gbNewPatientData.ResumeLayout (false);
			this._gbNewPatientData.PerformLayout ();
			this.ResumeLayout (false);
			this.PerformLayout ();
		}
		#endregion			
	}
}
