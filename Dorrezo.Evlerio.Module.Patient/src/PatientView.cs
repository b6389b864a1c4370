/*
 * Implements the Windows Forms sub-view where a patient's personal, address and insurance-card
 * data is shown and edited for the document's selected patient. The constructor wraps that patient
 * in a PatientManager and hooks its case-separation and message events. It then builds and fills
 * the controls, registers input validators with the error provider and subscribes to cost-center,
 * Schein, KVK and GDT notifications. The shared _DataChanged flag records unsaved edits and,
 * through SetDataChanged, enables or disables the Save and Cancel ribbon commands. Services are
 * resolved lazily by properties that cache the first lookup and throw when the service is not
 * registered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Information;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using static Dorrezo.Evlerio.Client.AppRuntime;

using Dorrezo.Evlerio.DataExchange.Xdt.Gdt;

using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;

using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using CardType = Dorrezo.Evlerio.Beo.PatientManagement.KVKCardType;

namespace Dorrezo.Evlerio.Module.Patient {
	[ToolboxItem(false)]
	public partial class PatientView : Dorrezo.Evlerio.Client.DocumentView.SubView {

		#region cTor & Dtor

		/// <summary>
		/// Builds the view in a fixed order: manager and exemption first, then controls and data,
		/// then validators, and service subscriptions last.
		/// </summary>
		public PatientView(PatientDocument document) {
			// The view cannot work without user management, so a missing service stops
			// construction with InvalidOperationException.
			_UserManagementService = Dorrezo.Common.Services.ServiceManager.GetService<IUserManagementService>()
				?? throw new InvalidOperationException("no user management service available");

			_Document = document;
			// The manager is built from the document's selected patient, which must not be null
			// because the next statement dereferences it.
			_Manager = new PatientManagement.PatientManager(document.SelectedPatient);

			// update patient object with exemption when document is loaded
			_Document.SelectedPatient.Exemption = _Document.SelectedPatient.GetExemptionForCostCenter(_Manager.CurrentCostCenterId);

			// The manager's events are hooked before UpdateAutomatic runs, so any of them raised
			// during that call already reach these handlers.
			_Manager.FalltrennungDesired += OnFalltrennungRequested;
			_Manager.FalltrennungCompleted += OnFalltrennungCompleted;
			_Manager.FalltrennungAborted += OnFalltrennungAborted;
			_Manager.CostCenterSpecificKvkMessageRequired += OnCostCenterSpecificKvkMessageRequired;
			_Manager.MainIkChangedMessageRequired += OnMainIkChangedMessageRequired;
			_Manager.UpdateAutomatic();

			InitUiCommands();
			// InitializeComponent creates the controls, so the steps after it that populate,
			// highlight or validate controls must come after it.
			InitializeComponent();
			InitializeControls();
			// Runs before the KVKs are refreshed and the fields are filled, so a cleared WOP is
			// what the user sees.
			UpdateWop();
			_Manager.UpdateCurrentPatientKVKs();
			FillPatientData();
			SetInsuranceTypeVisibilityForCC();

			DefineMandatoryFields();
			HighlightMandatoryFields(_ManuelleMandatoryFieldsDictionary, true);
			// Stays true from field initialisation until data is filled and mandatory fields are
			// highlighted.
			_IsInitializing = false;

			// Each control is paired with a delegate that returns false when its current input is
			// invalid.
			errorProvider.AddControl(_dtpBirthDate, errorInformationExtender, ValidateBirthDateInput);
			errorProvider.AddControl(_tbDMPKennzeichen, errorInformationExtender, ValidateDmpKennzeichenInput);
			errorProvider.AddControl(_tbBPG, errorInformationExtender, ValidateBpgKennzeichenInput);
			errorProvider.AddControl(_dtpValidUntil, errorInformationExtender, ValidateValidUntilInput);
			errorProvider.AddControl(_tbStatus, errorInformationExtender, ValidateStatus);
			errorProvider.AddControl(_cbFeeExemption, errorInformationExtender, ValidateFreeOfChargeBehaviour);

            // Using SmService, PmService and GdtService here resolves them for the first time; a
            // missing service throws from the property getter.
            _UserManagementService.CostCenterSelectionChanged += UserManagementServiceCostCenterSelectionChanged;
			SmService.ScheinAdded += SmService_ScheinAdded;
			PmService.KvkUpdated += RefreshKvkDataAndView;

			GdtService.GdtFileOperationError += GdtService_GdtFileOperationError;
			GdtService.ForwardGdtFinishedProcedureDontMatchException += GdtService_ForwardGdtFinishedProcedureDontMatchException;
		}

		/// <summary>
		/// Unlike the file-error handler below, the message is shown without this view as owner.
		/// </summary>
		private void GdtService_ForwardGdtFinishedProcedureDontMatchException(object sender, EventArgs e)
		{
			MessageDialog.ShowError(SR.GdtProcess_FinishedProcedureDontMatch);
		}

		private void GdtService_GdtFileOperationError(object sender, GdtFileOperationErrorEventArgs e)
		{
			// Only the three listed error kinds produce a message; any other OperationError is
			// ignored.
			switch (e.OperationError)
			{
				case GdtFileOperationErrorType.FileInUse:
					MessageDialog.ShowError(this, string.Format(SR.GdtProcess_FileInUseErrorMessage, e.FileName));
					break;
				case GdtFileOperationErrorType.PathTooLong:
					MessageDialog.ShowError(this, string.Format(SR.GdtProcess_PathTooLongMessage, e.FileName));
					break;
				case GdtFileOperationErrorType.DirectoryNotFound:
					MessageDialog.ShowError(this, string.Format(SR.GdtProcess_DirectoryNotFoundMessage, e.FileName));
					break;
			}
		}

		/// <summary>
		/// All changes to the kVK are stored asynchronously via a Background Task.
		/// The method <see cref="IPatientManagementService.GetModifiedKvkAsync"/> is then called to retrieve waiting changes.
		/// The retrieved KVK is contained in <see cref="KvkUpdatedEventArgs.KVK"/> and can then be displayed in the PatientView.
		/// </summary>
		private void RefreshKvkDataAndView(object sender, KvkUpdatedEventArgs e)
		{
			// The update is applied only when it belongs to the displayed patient and the
			// displayed KVK; an update for another patient or another card of the same patient is
			// ignored.
			if (_Document != null && _Document.SelectedPatient != null && 
				_Document.SelectedPatient.KVK != null && 
				e.KVK != null && 
				e.KVK.PatientID == _Document.SelectedPatient.PatientID && 
				e.KVK.KVKID == _Document.SelectedPatient.KVK.KVKID)
			{
				// Both the document's patient and the manager's current patient are updated, so
				// the two stay in step.
				_Document.SelectedPatient.ActualizeKVK(e.KVK);
				if (_Manager != null && _Manager.CurrentPatient != null)
					_Manager.CurrentPatient.ActualizeKVK(e.KVK);

				// The dirty flag is captured before reloading and restored afterwards, so a
				// background KVK refresh does not count as a user edit and the ribbon buttons end
				// as they were.
				var dataChanged = _DataChanged;
				LoadKVKSpecificInfo();
				SetDataChanged(dataChanged);
			}
		}

		#endregion cTor & Dtor

		#region public Properties

		#endregion

		#region public Event-Handling Methods

		/// <summary>
		/// Setting this property changes only the flag; unlike SetDataChanged it does not update
		/// the Save and Cancel buttons.
		/// </summary>
		public bool DataChanged {

			get { return _DataChanged; }
			set { _DataChanged = value; }
		}

		public bool ClosingInitiated
		{
				get { return _ClosingInitiated; }
				set { _ClosingInitiated = value; }
		} 

		#endregion public Event-Handling Methods

		#region private Event-Handling Methods

		/// <summary>
		/// Resolved on first access and cached; if ServiceManager returns null an Exception is
		/// thrown instead of handing out null. The service properties below follow the same
		/// pattern.
		/// </summary>
		private IUIService UiService {
			get {
				if (_UiService is null) {
					_UiService = ServiceManager.GetService<IUIService>();
					if (_UiService is null) {
						throw new Exception("ui service not found.");
					}
				}
				return _UiService;
			}
		}

		private IHausarztPlusService HpService {
			get {
				if (_HpService is null) {
					_HpService = ServiceManager.GetService<IHausarztPlusService>();
					if (_HpService is null) {
						throw new Exception("P4M HZV service not found.");
					}
				}
				return _HpService;
			}
		}

		private IScheinManagementService SmService {
			get {
				if (_SmService is null) {
					_SmService = ServiceManager.GetService<IScheinManagementService>();
					if (_SmService is null) {
						throw new Exception("sm service not found.");
					}
				}
				return _SmService;
			}
		}

		private IPatientManagementService PmService
		{
			get
			{
				if (_PmService is null)
				{
					_PmService = ServiceManager.GetService<IPatientManagementService>();
					if (_PmService is null)
					{
						throw new Exception("IPatientManagementService not found.");
					}
				}
				return _PmService;
			}
		}

        private IPatientRecordService PatientRecordService
        {
            get
            {
                if (_PatientRecordService is null)
                {
                    _PatientRecordService = ServiceManager.GetService<IPatientRecordService>();

                    if (_PatientRecordService is null)
                    {
                        throw new Exception("PatientRecordService service not found.");
                    }
                }

                return _PatientRecordService;
            }
        }

		/// <summary>
		/// Fails only when the fee-exemption box is checked, enabled and no date is set; a disabled
		/// checkbox never fails.
		/// </summary>
		private bool ValidateFreeOfChargeBehaviour() {
			if (_cbFeeExemption.Checked && _cbFeeExemption.Enabled && _dtpFeeExemption.Value == null) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Clears the WOP of a not yet approved KVK of an existing patient.
		/// </summary>
		private void UpdateWop() {
			// The WOP is cleared only for an existing patient whose KVK is not approved, belongs
			// to the current cost center and has a non-empty WOP. SaveChanges stores it at once,
			// so it is not left as an unsaved edit.
			var patient = _Document.SelectedPatient;
			if (!patient.IsNew && patient.KVK != null && !patient.KVK.IsApproved
				&& _Manager.CheckPatientHasKvkForCurrentCostCenter(patient)
				&& !string.IsNullOrEmpty(patient.KVK.WOP)) {
				patient.KVK.WOP = string.Empty;
				_Manager.SaveChanges();
			}
		}

        /// <summary>
        /// Adding a Schein re-evaluates whether the WOP field is shown.
        /// </summary>
        private void SmService_ScheinAdded(object sender, ScheinAddedEventArgs e) {
			SetWopVisibilty();
		}

		/// <summary>
		/// Used by all events where the changed flag of the patient should be changed.
		/// </summary>
		/// <param name="changed"></param>
		private void SetDataChanged(bool changed) {
			// The flag is always stored, but the ribbon buttons are refreshed only when this
			// sub-view is the active sub-view of the active child window.
			_DataChanged = changed;
			if (AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == this)
				EnableRibbonButtonsByDataChanged();
		}

		/// <summary>
		/// Enables the functions of ribbon buttons depending on whether
		/// the patient has been changed or not.
		/// </summary>
		private void EnableRibbonButtonsByDataChanged() {
			// Save and Cancel are both enabled exactly when there are unsaved changes.
			_CmdCancel.Enabled = _DataChanged;
			_CmdSave.Enabled = _DataChanged;
		}

		private void UserManagementServiceCostCenterSelectionChanged(object sender, EventArgs e) {
			// The cost-center id is refreshed first because the exemption lookup below reads it.
			_Manager.RefreshCurrentCostCenterId();
			// Data is reloaded only in View mode; in other modes only the insurance-type
			// visibility is updated.
			if (_Document.ViewMode == PatientViewMode.View) {
				if (_DataChanged) {
					// Yes saves and No discards through ForceUpdate; any other result does
					// neither. In every case the KVK and exemption are then reloaded for the new
					// cost center.
					var result = MessageDialog.YesNo(this, SR.PatientView_SaveChangedData);
					if (result == DialogResult.Yes) {
						SavePatientData();
					}
					else if (result == DialogResult.No) {
						ForceUpdate();
					}
				}
				_Document.SelectedPatient.KVK = _Document.SelectedPatient.GetKvk();
				_Document.SelectedPatient.Exemption = _Document.SelectedPatient.GetExemptionForCostCenter(_Manager.CurrentCostCenterId);
				LoadKVKSpecificInfo();
				// An official card locks the insurance fields and the evidence checkbox; the
				// second argument is true unless the card is a private patient card.
				if (_Document.SelectedPatient.KVK != null && _Document.SelectedPatient.KVK.IsOffical) {
					SetInsuranceInformationEnabled(false, _Document.SelectedPatient.KVK.CardType != CardType.PrivatePatientCard);
					_cbEvidence.Enabled = false;
				}
				else {
					SetInsuranceInformationEnabled(true, true);
					_cbEvidence.Enabled = true;
				}
				// The reload itself is not an edit, so the flag is reset and the buttons are
				// disabled.
				SetDataChanged(false);
			}
			SetInsuranceTypeVisibilityForCC();
		}

		private bool ValidateBirthDateInput() {
			// Rejects an empty string and any year before 1850 or after the current year; year 0
			// passes this check, so an all-zero date can reach the special case below.
			if (string.IsNullOrEmpty(_dtpBirthDate.SelectedDateString)
				|| (_dtpBirthDate.Year < 1850 && _dtpBirthDate.Year != 0 || _dtpBirthDate.Year > DateTime.Now.Year)) {
				return false;
			}

			// The all-zero date string is accepted as is, without normalisation.
			if (_dtpBirthDate.SelectedDateString.Equals("00000000"))
				return true;

			// A string that cannot be normalised is invalid; a date later than today or before the
			// picker's MinDate is also rejected.
			DateTime? dateBirthday = Tools.NormalizeDateString(_dtpBirthDate.SelectedDateString);
			if (dateBirthday != null) {
				if (dateBirthday.GetValueOrDefault() > DateTime.Now.Date) {
					return false;
				}

				if (dateBirthday.GetValueOrDefault() < _dtpBirthDate.MinDate) {
					return false;
				}
			}
			else {
				// Format of Date not valid
				return false;
			}
			return true;
		}

		private bool ValidateStatus() {
			// Private patients have no status to check.
			if (_rbPrivate.Checked) {
				return true;
			}
			// An empty status is allowed; otherwise the text must be one character, e.g. "3"
			// passes while "2" or "13" fail.
			return String.IsNullOrEmpty(_tbStatus.Text) ||
				System.Text.RegularExpressions.Regex.IsMatch(_tbStatus.Text, "^[1|3|5]$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// Kontrolliert, ob es sich entweder um eine Prüfung handelt
		/// oder der Text in der Textbox null oder gleich string.Empty ist
		/// oder überprüft, ob der Wert der Eingabe einer Enum von DMPKennzeichen entspricht
		/// </summary>
		/// <returns></returns>
		private bool ValidateDmpKennzeichenInput() {
			// Empty input and KVK admissions skip the check; otherwise the text must parse as
			// DMPKennzeichen, by member name ignoring case or by numeric value.
			if (string.IsNullOrEmpty(_tbDMPKennzeichen.Text) || _Manager.IsKvkAdmission()) {
				return true;
			}

			var parsedDmp = DMPKennzeichen.NONE;

			return Enum.TryParse(_tbDMPKennzeichen.Text, true, out parsedDmp);
		}

		/// <summary>
		/// Same rule as the DMP check, applied to BesonderePersonengruppe.
		/// </summary>
		private bool ValidateBpgKennzeichenInput()
		{
			if (string.IsNullOrEmpty(_tbBPG.Text) || _Manager.IsKvkAdmission())
			{
				return true;
			}

			var parsedBPG = BesonderePersonengruppe.NONE;

			return Enum.TryParse(_tbBPG.Text, true, out parsedBPG);
		}

		/// <summary>
		/// Registered for _dtpValidUntil in the constructor, but it accepts any input.
		/// </summary>
		private bool ValidateValidUntilInput()
		{
			return true;
		}

		/// <summary>
		/// Layout is suspended so the height and visibility changes below are applied in one pass
		/// when ResumeLayout runs.
		/// </summary>
		private void SwitchToPrivateView() {
			SuspendLayout();

			// Fixed height for the reduced set of insurance rows left visible after the
			// statutory-only fields are hidden.
			_gbInsuranceData.Height = 62;

			_ulVknr.Visible = false;
			_tbVknr.Visible = false;
			_ulIk.Visible = false;
			_tbIk.Visible = false;
			_ulWOB.Visible = false;
			_tbWOP.Visible = false;
			_ulFreeOfCharge.Visible = false;
			_dtpFreeOfCharge.Visible = false;

			// Personal and address fields become editable, since a private patient's data is
			// entered by hand.
			ApplicationAppearance.SetTextBoxReadOnly(_tbName, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbFirstName, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbAddress, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbHausnummer, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbAnschriftZusatz, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbLC, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbZipCode, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbCity, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbTitle, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbVorsatzwort, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbPatientAddendum, false);
			ApplicationAppearance.SetTextBoxReadOnly(_dtpBirthDate, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbPostfach, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbPostfachWLC, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbZipCodePostfach, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbCityPostfach, false);
			_btnChooseKV.Visible = true;
			
			// Card-derived fields are locked and, below, removed from the tab order so keyboard
			// navigation skips them.
			ApplicationAppearance.SetTextBoxReadOnly(_tbDMPKennzeichen, true);
			ApplicationAppearance.SetTextBoxReadOnly(_tbBPG, true);
			ApplicationAppearance.SetTextBoxReadOnly(_tbStatus, true);
			ApplicationAppearance.SetTextBoxReadOnly(_dtpValidUntil, true);
			ApplicationAppearance.SetTextBoxReadOnly(_dtpValidFrom, true);

			ApplicationAppearance.SetTextBoxReadOnly(_tbInsurantNo, false);
			ApplicationAppearance.SetTextBoxReadOnly(_tbInsNam, false);

			_tbDMPKennzeichen.TabStop = false;
			_tbBPG.TabStop = false;
			_tbStatus.TabStop = false;
			_dtpValidUntil.TabStop = false;
			_dtpValidFrom.TabStop = false;

			// The evidence box is hidden and also unchecked, so no hidden value is carried over
			// for a private patient.
			_dtpFreeOfCharge.Enabled = false;
			_cbEvidence.Visible = false;
			_cbEvidence.Checked = false;

			ResumeLayout();
		}

		#endregion private Event-Handling Methods 


        #region master data

        private PatientDocument _Document = null;
        private Nullable<DateTime> _FlagBirthDate = null;
        private bool _DataChanged = false;
        private bool _ClosingInitiated = false;
        private bool _ShowFalltrennungMessage = false;
		private bool _ShowCostCenterSpecificMessage = false;
		private bool _ShowMainIkChangedMessage = false;
        private string _FalltrennungAbortedMessage = null;
        private List<Schein> _FalltrennungScheine = new List<Schein>();

		private IUIService _UiService = null;
        private ApplicationCommand _CmdCancel = null;
        private ApplicationCommand _CmdSave = null;

        /// <summary>
        /// Maps each label to the controls it labels; the constructor highlights these manual
        /// mandatory fields after DefineMandatoryFields fills the map.
        /// </summary>
        private Dictionary<Infragistics.Win.Misc.UltraLabel, Control[]> _ManuelleMandatoryFieldsDictionary = new Dictionary<Infragistics.Win.Misc.UltraLabel, Control[]>();
        private Dictionary<Infragistics.Win.Misc.UltraLabel, Control[]> _ErsatzMandatoryFieldsDictionary = new Dictionary<Infragistics.Win.Misc.UltraLabel, Control[]>();
        /// <summary>
        /// True while the constructor populates controls; set to false only at the end of
        /// construction.
        /// </summary>
        private bool _IsInitializing = true;
        private bool _StatusBlocked = false;
        private bool _InsurantRadioButtonsBlocked = false;
		private IHausarztPlusService _HpService = null;
		private IScheinManagementService _SmService = null;
        private IPatientManagementService _PmService = null;
        private IPatientRecordService _PatientRecordService = null;
		private PatientManager _Manager = null;

        /// <summary>
        /// Each item pairs a localised salutation text with the gender value it represents.
        /// </summary>
        private TextObjectPair<GenderDef> _MaleItem = new TextObjectPair<GenderDef>(SR.PatientView_MaleSalutation, GenderDef.MALE);
        private TextObjectPair<GenderDef> _FemaleItem = new TextObjectPair<GenderDef>(SR.PatientView_FemaleSalutation, GenderDef.FEMALE);
        private TextObjectPair<GenderDef> _UndefinedItem = new TextObjectPair<GenderDef>(SR.PatientView_UndefinedSalutation, GenderDef.UNDEFINED);

		private IUserManagementService _UserManagementService = null;

		/// <summary>
		/// used to temporarily suppress the BPG9 Warning during save
		/// </summary>
		bool SuppressBPG9Warning = false;
		private GenderDef PatientGender
		{
			get
			{
                // Returns the option set's value only when it is an int below 5; null, a non-int
                // or a larger number yields default(GenderDef), e.g. 7 gives the default.
                if (_GenderUltraOptionSet.Value is int val && val < 5)
                    return (GenderDef)_GenderUltraOptionSet.Value;
                else
                    return default(GenderDef);
			}
			set
			{
				// Stores the enum's numeric value, which the getter casts back.
				_GenderUltraOptionSet.Value = (int)value;
			}
		}

		
		/// <summary>
		/// StatusInformation Instanz für die StatusBar
		/// </summary>
		private StatusInformation Patient_StatusInformation = new StatusInformation();

        #region IDisposable Members

        private bool _Disposed = false;


        #endregion

        #endregion

        #region controls

        /// <summary>
        /// Designer container that owns the form's components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel _ulName;
        private Infragistics.Win.Misc.UltraLabel _ulFirstName;
        private Infragistics.Win.Misc.UltraLabel _ulBirthDate;
        private Infragistics.Win.Misc.UltraLabel _ulTitleAddendum;
        private Infragistics.Win.Misc.UltraLabel _ulSalutation;
        private Infragistics.Win.Misc.UltraLabel _ulAddress;
        private Infragistics.Win.Misc.UltraLabel _ulLand;
        private Infragistics.Win.Misc.UltraLabel _ulNote;
        private TextBox _tbNote;
        private TextBox _tbName;
        private Infragistics.Win.Misc.UltraLabel _ulFreeOfCharge;
        private Infragistics.Win.Misc.UltraLabel _ulStatus;
        private Infragistics.Win.Misc.UltraLabel _ulInsNm;
        private Infragistics.Win.Misc.UltraLabel _ulMembership;
        private RadioButton _rbPrivate;
        private RadioButton _rbRetiree;
        private RadioButton _rbFamily;
        private RadioButton _rbPrimary;
        private Infragistics.Win.Misc.UltraButton _btnChooseKV;
        private TextBox _tbInsNam;
        private Infragistics.Win.Misc.UltraLabel _ulInsurantNo;
        private CheckBox _cbEvidence;
        private TextBox _tbLC;
        private MaskedTextBox _tbInsurantNo;
        private Infragistics.Win.Misc.UltraLabel _ulValidUntil;
        private MaskedTextBox _tbStatus;
        private TextBox _tbPatientAddendum;
        private TextBox _tbAddress;
        private TextBox _tbCity;
        private TextBox _tbZipCode;
        private ComboBox _cbSalutation;
        private TextBox _tbFirstName;
        private TextBox _tbBirthName;
        private Infragistics.Win.Misc.UltraLabel _ulBirthName;
        private TextBox _tbAberrantStreet;
        private TextBox _tbAberrantCity;
        private TextBox _tbAberrantZipCode;
        private Infragistics.Win.Misc.UltraLabel _ulAberrantCity;
        private Infragistics.Win.Misc.UltraLabel _ulAberrantStreet;
        private CheckBox _cbPregnant;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _dtpFreeOfCharge;
        private GroupBox _gbInsAddress;
        private GroupBox _gbAberrantAddress;
        private TextBox _tbAberrantWLC;
        private Infragistics.Win.Misc.UltraLabel _ulAberrantName;
        private Infragistics.Win.Misc.UltraLabel _ulAberrantFirstName;
        private TextBox _tbAberrantName;
        private TextBox _tbAberrantFirstName;
        private ErrorProvider _DateErrorProvider;
        private ErrorProvider _kvkValidityErrorProvider;
        private TextBox _tbTitle;
        private Label _ulWOB;
        private MaskedTextBox _tbWOP;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _dtpValidUntil;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _dtpFeeExemption;
        private CheckBox _cbFeeExemption;
        private Infragistics.Win.Misc.UltraLabel _ulGender;
        private Infragistics.Win.Misc.UltraLabel _ulCity;
        private Infragistics.Win.Misc.UltraLabel _ulZipCode;
        private PatientViewErrorProvider errorProvider;
        private PatientViewErrorInformationExtender errorInformationExtender;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _dtpBirthDate;
        private GroupBox _gbInsuranceData;
        private GroupBox _gbPatientRootData;
        private Label _ulIk;
        private Label _ulVknr;
        private MaskedTextBox _tbIk;
        private MaskedTextBox _tbVknr;
        private CheckBox _cbRefund;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _GenderUltraOptionSet;
        private Label label1;
        private TextBox _tbBkkFax;
        private TextBox _tbBkkTelefon;
        private Label label3;
        private Label label2;
        private LinkLabel linkLabel1;
        private TextBox _tbAnschriftZusatz;
        private Infragistics.Win.Misc.UltraLabel _ulAnschriftZusatz;
        private TextBox _tbHausnummer;
        private TextBox _tbCityPostfach;
        private TextBox _tbPostfach;
        private Infragistics.Win.Misc.UltraLabel _ulLandPLZOrtPF;
        private TextBox _tbPostfachWLC;
        private Infragistics.Win.Misc.UltraLabel _ulPostfach;
        private TextBox _tbZipCodePostfach;
        private TextBox _tbAberrantHausnummer;
        private Infragistics.Win.Misc.UltraLabel _ulPatientAddendum;
        private Infragistics.Win.Misc.UltraLabel _ulVorsatzwort;
        private TextBox _tbVorsatzwort;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _dtpValidFrom;
        private Infragistics.Win.Misc.UltraLabel _ulValidFrom;
        private Infragistics.Win.Misc.UltraLabel _ulDMPKennzeichen;
        private MaskedTextBox _tbDMPKennzeichen;
        private Infragistics.Win.Misc.UltraLabel _ulBPG;
        private MaskedTextBox _tbBPG;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private VSDMPruefungsnachweisControl vsdmControl;
        private Label lblBPG9;
        private ToolTip toolTip1;
        private CheckBox cbFiktiverPatient;
        private Button btnHelpFiktiverPatient;
        private Button btnHelpDMPKennzeichen;
        private Label lblP2400Info;

        #endregion
    }
}
