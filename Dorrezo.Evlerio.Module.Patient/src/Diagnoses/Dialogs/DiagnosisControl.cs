/*
 * Shows one diagnosis in editable controls (code labels, free text, sureness and side option sets,
 * date, FK6006 lines, FK6008 lines, billing-relevance checkbox) and, when the host calls
 * OnOkButtonClick, validates the input and writes it back through DiagnosesTools and the services.
 * Each data constructor chains to the patient/schein constructor, stores exactly one source object
 * (Diagnosis, CustomDiagnosis, PermanentDiagnosis, PermanentScheinDiagnosis, ScheinDiagnosis or
 * PatientRecordEntry) and loads its values into the controls. Which of these fields is non-null,
 * together with the DialogMode, decides which branch of EditDiagnosis, AssignDiagnosis or
 * SelectDiagnosisAsPermanent runs. Results go back to the host through ScheinDiagnoses,
 * PhrEntries, NewDiagnosisId and Aborted, and failures are signalled through the CancelEventArgs
 * passed into OnOkButtonClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
	/// <summary>
	/// Steuerelement für die Diagnosendialogen.
	/// </summary>
	[ToolboxItem(false)]
	public class DiagnosisControl : UserControl
	{
		#region Properties
		
		/// <summary>
		/// Diagnosen die bearbeitet/ zugewiesen worden sind.
		/// </summary>
		public ICollection<ScheinDiagnosis> ScheinDiagnoses
		{
			// Returns the collection exactly as the host set it; AssignDiagnosis appends every
			// assigned diagnosis to it, so it has to hold a non-null collection before OK is
			// clicked in Assign mode.
			get
			{
				return this._ScheinDiagnoses;
			}
			set
			{
				// Stores the host's reference, so additions made by AssignDiagnosis are visible to
				// the host through its own variable as well.
				this._ScheinDiagnoses = value;
			}
		}

		/// <summary>
		/// Gets or sets the date of the diagnosis.
		/// </summary>
		public DateTime DiagnosisDate
		{
			get
			{
				// Reads the editor's DateTime directly; OnOkButtonClick instead checks Value for
				// null first and passes a nullable date on.
				return this.dte_diagnosisDate.DateTime;
			}
			set
			{
				// Writes straight into the editor; CheckUserInput later rejects a future date or
				// replaces a null value with the current time.
				this.dte_diagnosisDate.Value = value;
			}
		}

		/// <summary>
		/// Getter for selected ds.
		/// </summary>
		public DiagnosticSureness Ds
		{
			get
			{
				// Reflects the option set only after ReadSurenessAndSideLocalization has run,
				// which happens inside CheckUserInput or directly in OnOkButtonClick for
				// ToPatientRecordEntry; before that it holds the enum's default value.
				return this._Ds;
			}
		}
		/// <summary>
		/// Getter for the Phr-entries.
		/// </summary>
		public PatientRecordEntry [] PhrEntries
		{
			get
			{
				// Stays null until EditDiagnosis stores a one-element array for the schein and
				// permanent-schein paths, or SelectDiagnosisAsPermanent stores the array returned
				// by DiagnosesTools.
				return this._PhrEntries;
			}
		}
		/// <summary>
		/// Getter for the information, if the dialog was aborted,
		/// which means finishes without editing.
		/// </summary>
		public bool Aborted
		{
			get
			{
				// Set to true in only one place: AssignDiagnosis, when a new Schein was needed but
				// CreateNewSchein returned null.
				return this._Aborted;
			}
		}

		/// <summary>
		/// Returns the ID of the newly created diagnoses.
		/// If there is no new created diagnosis, -1 will be returned.
		/// </summary>
		public long NewDiagnosisId
		{
			get
			{
				// Keeps its initial -1 until AssignDiagnosis adds a diagnosis or
				// SelectDiagnosisAsPermanent gets an id back through its out parameter.
				return this._newDiagnosisId;
			}
		}
		#endregion

	    #region private fields

	    /// <summary>
	    /// Every data constructor compares the loaded FK6001 code with this constant; on a match
	    /// the sureness option set is forced to item 0 and its group box disabled, which also makes
	    /// CheckUserInput skip the missing-sureness check.
	    /// </summary>
	    private const string _ReplacementValue = "Z01.7";

	    #endregion
		#region Fields
		/// <summary>
		/// Patient.
		/// </summary>
		private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient; 

		/// <summary>
		/// Schein der Diagnose.
		/// </summary>
		private Dorrezo.Evlerio.Beo.ScheinManagement.Schein _Schein;

		/// <summary>
		/// UserId, damit FK6007 befüllt werden kann.
		/// </summary>
		private long _UserId;

		/// <summary>
		/// Custom Diagnosis.
		/// </summary>
		private Dorrezo.Evlerio.Beo.Diagnoses.CustomDiagnosis _CustomDiagnosis;

		/// <summary>
		/// Scheindiagnosis.
		/// </summary>
		private Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis _ScheinDiagnosis;

		/// <summary>
		/// Permanent Diagnosis.
		/// </summary>
		private Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis _PermanentDiagnosis;

		/// <summary>
		/// Diagnosis.
		/// </summary>
		private Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis _Diagnosis;

		/// <summary>
		/// Mode: Zum Bearbeiten oder Zuweisen.
		/// </summary>
		private DialogMode _Mode;

		/// <summary>
		/// Diagnosen die bearbeitet/ zugewiesen worden sind.
		/// </summary>
		private ICollection<ScheinDiagnosis> _ScheinDiagnoses;
		
		/// <summary>
		/// Schein-Settings für permanente Diagnosen.
		/// </summary>
		private ScheinType [] _Settings;

		/// <summary>
		/// Sicherheit der Diagnose.
		/// </summary>
		private DiagnosticSureness _Ds;

		/// <summary>
		/// Seiten-Lokalisation der Diagnose.
		/// </summary>
		private SideLocalization _SL;
		/// <summary>
		/// Label für FK6008.
		/// </summary>
		private System.Windows.Forms.Label _Label_fk6008;
		/// <summary>
		/// Textfeld für FK6008.
		/// </summary>
		private System.Windows.Forms.TextBox _Tb_fk6008;
		/// <summary>
		/// Array das alle PhrEintraege enthaelt, die hinzugefuegt wurden.
		/// </summary>
		private Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry [] _PhrEntries;
		/// <summary>
		/// String, welches aufgetretene Fehler enthält.
		/// </summary>
		private string _ErrorMessage;
		/// <summary>
		/// Gibt an, ob der Dialog ohne Bearbeitung beendet worden ist.
		/// </summary>
		private bool _Aborted = false;
		/// <summary>
		/// ID der neu angelegten Diagnose.
		/// </summary>
		private long _newDiagnosisId = -1;

		/// <summary>
		/// Permanente Scheindiagnose, die bearbeitet wird.
		/// </summary>
		private PermanentScheinDiagnosis _PermanentScheinDiagnosis;
		/// <summary>
		/// _PatientRecordEntry merkt sich den PatientRecordEntry-Eintrag.
		/// </summary>
		private PatientRecordEntry _PatientRecordEntry;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label l_FK6001;
		private System.Windows.Forms.Label l_FK6100;
		private System.Windows.Forms.GroupBox gb_diagnosisSecurity;
		private System.Windows.Forms.GroupBox gb_sideLocalization;
		private System.Windows.Forms.GroupBox gb_diagnosisDate;
		private System.Windows.Forms.Label l_customDiagnosisText;
		private System.Windows.Forms.TextBox tb_customDiagnosisText;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label l_FK6006;
		private System.Windows.Forms.TextBox tb_FK6006;
		/// <summary>
		/// Its Value can be null; CheckUserInput and OnOkButtonClick both test Value before using
		/// DateTime.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dte_diagnosisDate;
		/// <summary>
		/// Item positions are tied to the enum: 0 Secure, 1 Excluded, 2 NotExcluded, 3
		/// TransInventione, both when reading in ReadSurenessAndSideLocalization and when loading
		/// in LoadDiagnosticSecurityAndSideLocalization.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uos_DiagnosticSureness;
		/// <summary>
		/// Item positions are tied to the enum: 0 None, 1 BothSides, 2 Left, 3 Right, in both the
		/// read and the load mapping.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uos_SideLocalization;
		/// <summary>
		/// Starts checked by the designer; chkIsRelevantHasToBeEnabled decides whether it is
		/// enabled, and every save path writes its value back only while it is enabled.
		/// </summary>
		private CheckBox chkIsRelevant;
		#endregion

	    #region Constructors

		public DiagnosisControl()
		{
			// Builds the designer controls only; every other constructor chains here before it
			// fills fields and controls.
			this.InitializeComponent();
		}

		/// <param name="PerformModeToggles"> Parameter der angibt, ob noetige Veraenderungen am Dialog erfolgen.</param>
		public DiagnosisControl(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient,
			Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, long userId, DialogMode mode, bool PerformModeToggles)
			: this()
		{
			// Common setup for all data constructors; the mode stored here later selects the
			// branch in OnOkButtonClick and the checks in CheckUserInput.
			this._Mode = mode;
			this._Patient = patient;

			// A null schein leaves _Schein null; AssignDiagnosis and SelectDiagnosisAsPermanent
			// then fall back to the schein management service's current Schein.
			if (schein != null)
                this._Schein = schein;

			this._UserId = userId;
			// Adds the FK6008 label and text box right away, so _Tb_fk6008 is non-null for every
			// data constructor; the later ExtendDialog calls in those constructors find both
			// controls already in Controls and add nothing, so the height grows only once.
			this.ExtendDialog();


            // The ScheinDiagnosis and PatientRecordEntry constructors pass false here, so they
            // neither load the permanent settings nor make the date read-only, whatever the mode.
            if (PerformModeToggles)
            {
                // Settings für permanente Diagnosen.
                if (mode == DialogMode.ToPermanent)
                {
                    // _Settings is loaded only for ToPermanent and is consumed only by the
                    // DiagnosesTools.SelectDiagnosisAsPermanent calls.
                    this._Settings = DiagnosesTools.GetPermanentDiagnosisScheinSettings();
                }

                // Deaktiviren, wenn DialogMode = Edit, DialogMode = ToPatientRecordEntry
                if (mode == DialogMode.Edit || mode == DialogMode.ToPatientRecordEntry)
                {
                    // Locks the date in Edit and ToPatientRecordEntry modes, which keeps the
                    // date-change checks in EditDiagnosis from triggering through user input for
                    // those constructors.
                    ApplicationAppearance.SetDateTimeEditorReadOnly(this.dte_diagnosisDate, true);
                }
            }
		}

		public DiagnosisControl(IWin32Window owner,
			Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis diagnosis,
			Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein,
			long userId, DialogMode mode)
			: this(patient, schein, userId, mode, true)
		{
			// A catalog diagnosis without stored patient values; AssignDiagnosis and
			// SelectDiagnosisAsPermanent build a new CustomDiagnosis from it.
			this._Diagnosis = diagnosis;

			this.l_FK6001.Text = diagnosis.FK6001;

            // Workaround: Zurzeit gibt es keine Z01.7, das bedeutet, dass der Fall hier nicht käme. Trotzdem wird es eingebaut.
			// Note: Please see FK 34576
            if (diagnosis.FK6001.Equals(DiagnosisControl._ReplacementValue))
			{
				// Item 0 maps to Secure, so this preset is what ReadSurenessAndSideLocalization
				// returns while the disabled group box keeps the user from changing it.
				this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[0];
				// Änderung + wird nicht gespeichert!!!! 
				this.gb_diagnosisSecurity.Enabled = false;
			}

			this.l_FK6100.Text = diagnosis.FK6100;
			// A new diagnosis starts with the current date and side item 0, which reads back as
			// SideLocalization.None.
			this.dte_diagnosisDate.Value = System.DateTime.Now;
			this.uos_SideLocalization.CheckedItem = this.uos_SideLocalization.Items[0];
			// With true as the stored flag the checkbox ends up checked whether or not
			// chkIsRelevantHasToBeEnabled enables it.
			ToggleAbrechnungsRelevanz(false, true, true);

            // dialog erst am ende modifizieren
			// controls for FK6008 must be added after the setting of model, because they can cause a modification of the form fields
			this.ExtendDialog();
		}

		public DiagnosisControl(IWin32Window owner,
			Dorrezo.Evlerio.Beo.Diagnoses.CustomDiagnosis customDiagnosis,
			Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein,
			long userId, DialogMode mode)
			: this(patient, schein, userId, mode, true)
		{
			// Keeps a patient-specific custom diagnosis; in Edit mode EditDiagnosis passes it to
			// DiagnosesTools.EditCustomDiagnosis.
			this._CustomDiagnosis = customDiagnosis;

			// In Edit mode sureness and side are locked; ReadSurenessAndSideLocalization still
			// reads the disabled option sets, so the loaded values are written back unchanged.
			if (mode == DialogMode.Edit)
			{
				this.gb_diagnosisSecurity.Enabled = false;
				this.gb_sideLocalization.Enabled = false;
			}

			this.l_FK6001.Text = customDiagnosis.FK6001;

            // Workaround: Zurzeit gibt es keine Z01.7, das bedeutet, dass der Fall hier nicht kommen würde. Trotzdem wird es eingebaut.
			// Note: Please see FK 34576
            if (customDiagnosis.FK6001.Equals(DiagnosisControl._ReplacementValue))
			{
				this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[0];
				// Änderung + wird nicht gespeichert!!!! 
				this.gb_diagnosisSecurity.Enabled = false;
			}

			this.l_FK6100.Text = customDiagnosis.FK6100;
			// Throws if either stored value is not a defined enum member, which aborts
			// construction of the control.
			this.LoadDiagnosticSecurityAndSideLocalization(customDiagnosis.FK6003, customDiagnosis.FK6004);

			// Assigning or making permanent starts from the current date; any other mode shows the
			// date the custom diagnosis was created.
			if ((mode == DialogMode.Assign) || (mode == DialogMode.ToPermanent))
				this.dte_diagnosisDate.Value = System.DateTime.Now;
			else
				this.dte_diagnosisDate.Value = customDiagnosis.CreateDate;

			this.tb_customDiagnosisText.Text = customDiagnosis.CustomText;

            // Each stored FK6006 entry becomes one line; OnOkButtonClick splits the text back on
            // Environment.NewLine.
            System.Text.StringBuilder fk6006 = new System.Text.StringBuilder();
			foreach (string s in customDiagnosis.FK6006)
			{
                fk6006.AppendLine(s);
			}

			this.tb_FK6006.Text = fk6006.ToString();

			// controls for FK6008 must be added after the setting of model, because they can cause a modification of the form fields
			this.ExtendDialog();
            
			// Fk6008
			if (customDiagnosis.FK6008.Count > 0)
			{
                System.Text.StringBuilder fk6008 = new System.Text.StringBuilder();
				foreach (string f in customDiagnosis.FK6008)
				{
					fk6008.AppendLine(f);
				}
				this._Tb_fk6008.Text = fk6008.ToString();
			}
			// Passing true as the stored flag leaves the checkbox checked in both outcomes of the
			// enablement check.
			this.ToggleAbrechnungsRelevanz(false, true, true);
		}

		public DiagnosisControl(IWin32Window owner,
			Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis permanentDiagnosis,
			Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, DialogMode mode, bool checkFk3677)
			: this(patient, null, userId, mode, true)
		{
			// Passes a null schein, so the control works without a Schein until
			// SelectDiagnosisAsPermanent picks the current one.
			this._PermanentDiagnosis = permanentDiagnosis;

			this.l_FK6001.Text = permanentDiagnosis.CustomDiagnosis.FK6001;

            // Workaround: Zurzeit gibt es keine Z01.7, das bedeutet, dass der Fall hier nicht käme. Trotzdem wird es eingebaut.
			// Note: Please see FK 34576
			if (permanentDiagnosis.CustomDiagnosis.FK6001.Equals(DiagnosisControl._ReplacementValue))
			{
				this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[0];
				// Änderung + wird nicht gespeichert!!!! 
				this.gb_diagnosisSecurity.Enabled = false;
			}

			this.l_FK6100.Text = permanentDiagnosis.CustomDiagnosis.FK6100;

			// FK3674 and FK3675 of the permanent diagnosis hold the sureness and side values that
			// are loaded into the option sets.
			this.LoadDiagnosticSecurityAndSideLocalization(permanentDiagnosis.FK3674, permanentDiagnosis.FK3675);

			// Always shows the permanent diagnosis's own date, regardless of the mode.
			this.dte_diagnosisDate.Value = permanentDiagnosis.Date;

			this.tb_customDiagnosisText.Text = permanentDiagnosis.CustomDiagnosis.CustomText;

            System.Text.StringBuilder fk6006 = new System.Text.StringBuilder();
			foreach (string s in permanentDiagnosis.FK3676)
			{
				// FK3676 of the permanent diagnosis fills the same FK6006 text box that schein
				// diagnoses use.
				fk6006.AppendLine(s);
			}

			this.tb_FK6006.Text = fk6006.ToString();

			// Fk6008
			if (permanentDiagnosis.FK3677.Count > 0 | checkFk3677)
			{
				// controls for FK6008 must be added after the setting of model, because they can cause a modification of the form fields
				this.ExtendDialog();
                // Reached when stored FK3677 entries exist or checkFk3677 is set; the entries are
                // shown line by line in the FK6008 box.
                System.Text.StringBuilder fk6008 = new System.Text.StringBuilder();
				foreach (string s in permanentDiagnosis.FK3677)
				{
					fk6008.AppendLine(s);
				}
				this._Tb_fk6008.Text = fk6008.ToString();
			}
			// With true as the first value chkIsRelevantHasToBeEnabled enables and shows the
			// checkbox and returns true, so the box shows the stored IsPermanentlyAccountable
			// flag.
			this.ToggleAbrechnungsRelevanz(true, permanentDiagnosis.IsPermanentlyAccountable, true);
		}


		public DiagnosisControl(IWin32Window owner,
			Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis permanentScheinDia,
			Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, DialogMode mode, bool checkFk3677)
			: this(patient, null, userId, mode, true)
		{
			// Keeps the permanent diagnosis as attached to a Schein; EditDiagnosis sends it to
			// EditPermanentScheinDiagnosis and stores the returned entry in PhrEntries.
			this._PermanentScheinDiagnosis = permanentScheinDia;
			this.l_FK6001.Text = permanentScheinDia.PermanentDiagnosis.CustomDiagnosis.FK6001;

            // Workaround: Zurzeit gibt es keine Z01.7, das bedeutet, dass der Fall hier nicht käme. Trotzdem wird es eingebaut.
			// Note: Please see FK 34576
			if (permanentScheinDia.PermanentDiagnosis.CustomDiagnosis.FK6001.Equals(DiagnosisControl._ReplacementValue))
			{
				this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[0];
				// Änderung + wird nicht gespeichert!!!! 
				this.gb_diagnosisSecurity.Enabled = false;
			}

			this.l_FK6100.Text = permanentScheinDia.PermanentDiagnosis.CustomDiagnosis.FK6100;

			// Sureness and side come from the schein-level FK3674 and FK3675, not from the
			// underlying permanent diagnosis.
			this.LoadDiagnosticSecurityAndSideLocalization(permanentScheinDia.FK3674, permanentScheinDia.FK3675);

			this.dte_diagnosisDate.Value = permanentScheinDia.Date;

			this.tb_customDiagnosisText.Text = permanentScheinDia.PermanentDiagnosis.CustomDiagnosis.CustomText;

            System.Text.StringBuilder fk6006 = new System.Text.StringBuilder();
			foreach (string s in permanentScheinDia.FK3676)
			{
			   fk6006.AppendLine(s);
			}

			// The schein-level FK3676 entries fill the FK6006 box one per line.
			this.tb_FK6006.Text = fk6006.ToString();
            
			// Fk6008
			if (permanentScheinDia.FK3677.Count > 0 | checkFk3677)
			{
				// controls for FK6008 must be added after the setting of model, because they can cause a modification of the form fields
				this.ExtendDialog();
                // Runs when stored FK3677 entries exist or checkFk3677 is set, and copies those
                // entries into the FK6008 box.
                System.Text.StringBuilder fk6008 = new System.Text.StringBuilder();
				foreach (string s in permanentScheinDia.FK3677)
				{
					fk6008.AppendLine(s);
				}
				this._Tb_fk6008.Text = fk6008.ToString();
			}
			// Shows the stored IsAbrechnungsrelevant flag only if the enablement check passes;
			// otherwise the checkbox is forced to checked.
			if(permanentScheinDia != null)
				this.ToggleAbrechnungsRelevanz(false,permanentScheinDia.IsAbrechnungsrelevant,false);
		}


		public DiagnosisControl(IWin32Window owner,
			Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis scheinDiagnosis,
			Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein,
			long userId, DialogMode mode, bool checkFK6008)
			: this(patient, schein, userId, mode, false)
		{
			// Passes false for the mode toggles, so the date stays editable even in Edit mode and
			// the date-change branch of EditDiagnosis can run.
			this._ScheinDiagnosis = scheinDiagnosis;
			this.l_FK6001.Text = scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001;

			// Workaround... Note: Please see FK 34576
            if (scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001.Equals(DiagnosisControl._ReplacementValue))
			{
				this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[0];
				// Änderung + wird nicht gespeichert!!!! 
				this.gb_diagnosisSecurity.Enabled = false;
			}
            this.l_FK6100.Text = scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6100;

			// FK6003 and FK6004 of the schein diagnosis select the option set items.
			this.LoadDiagnosticSecurityAndSideLocalization(scheinDiagnosis.FK6003, scheinDiagnosis.FK6004);
			this.dte_diagnosisDate.Value = scheinDiagnosis.Date;

			this.tb_customDiagnosisText.Text = scheinDiagnosis.CustomDiagnosis.CustomText;

			System.Text.StringBuilder fk6006 = new System.Text.StringBuilder();
			foreach (string s in scheinDiagnosis.FK6006)
			{
				fk6006.AppendLine(s);
			}

			// Each stored FK6006 entry is one line of the text box.
			this.tb_FK6006.Text = fk6006.ToString();
			
			// Fk6008
			if (scheinDiagnosis.FK6008.Count > 0 || checkFK6008)
			{
				// controls for FK6008 must be added after the setting of model, because they can cause a modification of the form fields
				this.ExtendDialog();
                // Runs when stored FK6008 entries exist or checkFK6008 is set, and writes the
                // entries one per line into the box created by the base constructor.
                System.Text.StringBuilder fk6008 = new System.Text.StringBuilder();
				foreach (string s in scheinDiagnosis.FK6008)
				{
					fk6008.AppendLine(s);
				}
				this._Tb_fk6008.Text = fk6008.ToString();
			}
			// The stored flag is shown only when chkIsRelevantHasToBeEnabled returns true;
			// otherwise the checkbox is checked.
			if(scheinDiagnosis != null)
				this.ToggleAbrechnungsRelevanz(false,scheinDiagnosis.IsAbrechnungsrelevant,false);
		}

		public DiagnosisControl(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry,
			Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein,
			long userId, DialogMode mode)
			: this(patient, schein, userId, mode, false)
		{
			// The entry's SystemEntryType decides the branch: ScheinDiagnosis loads a schein
			// diagnosis, every other type is read as a PermanentScheinDiagnosis; EditDiagnosis
			// makes the same split later.
			this._PatientRecordEntry = entry;

			// Scheineintrag
			if (entry.EntryDetail.SystemEntryType == Dorrezo.Evlerio.Beo.Phr.SystemEntryType.ScheinDiagnosis)
			{
				// The entry detail itself is the diagnosis object, so changes written in
				// EditDiagnosis go to this same detail.
				Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis scheinDiagnosis = entry.EntryDetail as Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis;

				this.l_FK6001.Text = scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001;

				// Note: Please see FK 34576
                if (scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001.Equals(DiagnosisControl._ReplacementValue))
				{
					this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[0];
					// Änderung + wird nicht gespeichert!!!! 
					this.gb_diagnosisSecurity.Enabled = false;
				}

				this.l_FK6100.Text = scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6100;
				this.LoadDiagnosticSecurityAndSideLocalization(scheinDiagnosis.FK6003, scheinDiagnosis.FK6004);
				this.dte_diagnosisDate.Value = scheinDiagnosis.Date;
				this.tb_customDiagnosisText.Text = scheinDiagnosis.CustomDiagnosis.CustomText;

                System.Text.StringBuilder fk6006 = new System.Text.StringBuilder();
				foreach (string s in scheinDiagnosis.FK6006)
				{
					fk6006.AppendLine(s);
				}

  				this.tb_FK6006.Text = fk6006.ToString();
				
				// controls for FK6008 must be added after the setting of model, because they can cause a modification of the form fields
				this.ExtendDialog();
				// Fk6008
				if (scheinDiagnosis.FK6008.Count > 0)
				{
                    System.Text.StringBuilder fk6008 = new System.Text.StringBuilder();
					foreach (string s in scheinDiagnosis.FK6008)
					{
                        fk6008.AppendLine(s);
					}
					this._Tb_fk6008.Text = fk6008.ToString();
				}
				// First value false, so the checkbox follows the stored flag only when the quarter
				// and cost-center conditions enable it.
				if(scheinDiagnosis != null)
					this.ToggleAbrechnungsRelevanz(false,scheinDiagnosis.IsAbrechnungsrelevant,false);
			}
			else
			{
				// permanenter Scheineintrag
				Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis permanentScheinDiagnosis =
					entry.EntryDetail as Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis;

				// The code comes from the Diagnosis of the permanent diagnosis's custom diagnosis,
				// one level deeper than in the PermanentScheinDiagnosis constructor.
				this.l_FK6001.Text = permanentScheinDiagnosis.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001;

				// Note: Please see FK 34576
                if (permanentScheinDiagnosis.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001.Equals(DiagnosisControl._ReplacementValue))
				{
					this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[0];
					// Änderung + wird nicht gespeichert!!!! 
					this.gb_diagnosisSecurity.Enabled = false;
				}

				this.l_FK6100.Text = permanentScheinDiagnosis.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6100;
				// The schein-level FK3674 and FK3675 values select the option set items.
				this.LoadDiagnosticSecurityAndSideLocalization(permanentScheinDiagnosis.FK3674,
					permanentScheinDiagnosis.FK3675);
				this.dte_diagnosisDate.Value = permanentScheinDiagnosis.Date;

				this.tb_customDiagnosisText.Text = permanentScheinDiagnosis.PermanentDiagnosis.CustomDiagnosis.CustomText;

                System.Text.StringBuilder fk6006 = new System.Text.StringBuilder();
				foreach (string s in permanentScheinDiagnosis.FK3676)
				{
					fk6006.AppendLine(s);
				}

				this.tb_FK6006.Text = fk6006.ToString();
				
				// controls for FK6008 must be added after the setting of model, because they can cause a modification of the form fields
				this.ExtendDialog();

				// Fk6008
				if (permanentScheinDiagnosis.FK3677.Count > 0)
				{
                    System.Text.StringBuilder fk6008 = new System.Text.StringBuilder();
					foreach (string s in permanentScheinDiagnosis.FK3677)
					{
						fk6008.AppendLine(s);
					}
					this._Tb_fk6008.Text = fk6008.ToString();
				}
				// First value true, so chkIsRelevantHasToBeEnabled always enables the checkbox
				// here and it shows the stored flag.
				if(permanentScheinDiagnosis != null)
					this.ToggleAbrechnungsRelevanz(true,permanentScheinDiagnosis.IsAbrechnungsrelevant,false);
			}
		}
		#endregion
		#region  Methods

		/// <summary>
		/// Shows the stored flag only when the checkbox is enabled; otherwise it is forced to
		/// checked. Example: flag false with enablement returning false gives a disabled checked
		/// box, and since saves write the box only while it is enabled, the stored false stays
		/// untouched.
		/// </summary>
		private void ToggleAbrechnungsRelevanz(bool isPermanentDiagnosis, bool DiaIsAbrechnungsrelevant, bool useCostCenterSetting)
		{
		    if (this.chkIsRelevantHasToBeEnabled(isPermanentDiagnosis))
			{
				this.chkIsRelevant.Checked = DiaIsAbrechnungsrelevant;
			}
			else
			{
                this.chkIsRelevant.Checked = true;
			}
		}
		
		/// <summary>
		/// Reads sureness and side localization from the option sets into _Ds and _SL.
		/// </summary>
		private void ReadSurenessAndSideLocalization()
		{
			// Ds
			DiagnosticSureness ds = 0;
			// With nothing checked, or an index outside 0 to 3, ds keeps the enum's zero value;
			// CheckUserInput then compares _Ds with NoSpecification.
			if (this.uos_DiagnosticSureness.CheckedItem != null)
			{
				// Indices 1 and 2 map to Excluded and NotExcluded in this order, mirroring
				// LoadDiagnosticSecurityAndSideLocalization; reordering the designer items
				// requires changing both switches.
				switch (this.uos_DiagnosticSureness.CheckedItem.ValueList.SelectedIndex)
				{
					case 0:
						ds = DiagnosticSureness.Secure;
						break;
					case 2:
						ds = DiagnosticSureness.NotExcluded;
						break;
					case 1:
						ds = DiagnosticSureness.Excluded;
						break;
					case 3:
						ds = DiagnosticSureness.TransInventione;
						break;
				}
			}
			this._Ds = ds;

			// SL
			SideLocalization sl = 0;
			// Same pattern for the side: no checked item keeps the zero value, and indices follow
			// None, BothSides, Left, Right.
			if (this.uos_SideLocalization.CheckedItem != null)
			{
				switch (this.uos_SideLocalization.CheckedItem.ValueList.SelectedIndex)
				{
					case 0:
						sl = SideLocalization.None;
						break;
					case 1:
						sl = SideLocalization.BothSides;
						break;
					case 2:
						sl = SideLocalization.Left;
						break;
					case 3:
						sl = SideLocalization.Right;
						break;
				}
			}
			this._SL = sl;
		}

		/// <summary>
		/// Checks the user input.
		/// </summary>
		internal bool CheckUserInput()
		{
			// Cleared first so messages from an earlier OK click do not pile up in the next
			// dialog.
			this._ErrorMessage = null;

			// Has to run before the checks below, because they read _Ds.
			this.ReadSurenessAndSideLocalization();

			// A disabled sureness group, set for the constant code or for custom diagnoses in Edit
			// mode, skips the missing-sureness check.
			if (this.gb_diagnosisSecurity.Enabled)
			{
				if (this._Mode == DialogMode.Assign || this._Mode == DialogMode.ToPermanent || this._Mode == DialogMode.ToPatientRecordEntry)
				{
					//no diagnosis security selected
					if (this._Ds == Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness.NoSpecification)
					{
						// Because && binds tighter than ||, the message is added when there is no
						// Schein at all, or when the Schein is neither IGELSchein nor BGSchein and
						// the code label is not empty; a BGSchein never gets this message.
						if (this._Schein == null
							|| !(this._Schein is IGELSchein) && !(this._Schein is IGELSchein)
							&& !(this._Schein is BGSchein)
							&& !string.IsNullOrEmpty(this.l_FK6001.Text))
						{
							this._ErrorMessage += SR.DiagnosesView_NoDiagnosticSureness + Environment.NewLine;
						}
					}
				}
			}

			/// no date is not allowed
			if (this.dte_diagnosisDate.Value == null)
			{
				// A missing date adds a message and puts the current time into the editor, so the
				// next OK click passes this check.
				this._ErrorMessage = this._ErrorMessage + SR.DiagnosesView_NoDate + Environment.NewLine;
				this.dte_diagnosisDate.Value = System.DateTime.Now;
			}
			else
			{
				/// IPS does not have a violation of this rule
				if (this._Schein == null || !(this._Schein is CommunicationSchein))
				{
					/// date must not be in the future
					if (this.dte_diagnosisDate.DateTime.Date.Ticks > DateTime.Now.Ticks)
					{
						// Compares midnight of the chosen day with the current instant: a date of
						// today is midnight and lies before now, so it passes, while any later day
						// is rejected and replaced with now.
						this._ErrorMessage = this._ErrorMessage + SR.DiagnosesView_IncorrectDate + Environment.NewLine;
						this.dte_diagnosisDate.Value = DateTime.Now;
                        // Puts focus on the date editor so the user sees the corrected field.
                        dte_diagnosisDate.Select();
					}
				}
			}

			// Collected messages are shown together in one error dialog, and false makes
			// OnOkButtonClick cancel the close.
			if (!string.IsNullOrEmpty(this._ErrorMessage))
			{
				MessageDialog.ShowError(this, this._ErrorMessage);
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Loads the System.Windows.Forms.UserControl.Controls for DiagnosticSurenes
		/// and SideLocalization.
		/// </summary>
		private void LoadDiagnosticSecurityAndSideLocalization(DiagnosticSureness fk6003, SideLocalization fk6004)
		{
			// Undefined values throw a plain Exception; since only the constructors call this
			// method, a bad stored value keeps the control from being created.
			if (!Enum.IsDefined(typeof(DiagnosticSureness), fk6003)) throw new Exception();
			if (!Enum.IsDefined(typeof(SideLocalization), fk6004)) throw new Exception();

			// FK6003
			switch (fk6003)
			{
				// Inverse of the read mapping; a defined value not listed here, such as
				// NoSpecification, leaves the option set as it was, either unchecked or preset to
				// item 0 by the constant-code check.
				case DiagnosticSureness.Secure:
					this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[0];
					break;
				case DiagnosticSureness.NotExcluded:
					this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[2];
					break;
				case DiagnosticSureness.Excluded:
					this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[1];
					break;
				case DiagnosticSureness.TransInventione:
					this.uos_DiagnosticSureness.CheckedItem = this.uos_DiagnosticSureness.Items[3];
					break;
			}

			// FK6004
			switch (fk6004)
			{
				// Inverse of the side read mapping: Right item 3, Left 2, BothSides 1, None 0.
				case SideLocalization.Right:
					this.uos_SideLocalization.CheckedItem = this.uos_SideLocalization.Items[3];
					break;
				case SideLocalization.Left:
					this.uos_SideLocalization.CheckedItem = this.uos_SideLocalization.Items[2];
					break;
				case SideLocalization.BothSides:
					this.uos_SideLocalization.CheckedItem = this.uos_SideLocalization.Items[1];
					break;
				case SideLocalization.None:
					this.uos_SideLocalization.CheckedItem = this.uos_SideLocalization.Items[0];
					break;
			}
		}

		/// <summary>
		/// All changeable of a diagnosis will changed.
		/// </summary>
		/// <param name="e">CancelEventArgs</param>
		/// <returns>True if editing was succesfull</returns>
		private bool EditDiagnosis(CancelEventArgs e, string customText,
			DiagnosticSureness fk6003, SideLocalization fk6004, List<string> fk6006, DateTime? date)
		{
			// Collects the FK6008 text line by line, keeping empty lines, because
			// StringSplitOptions.None is used.
			List<string> fk6008 = new List<string>();
			// gather FK_6008.
			if (this._Tb_fk6008 != null)
			{
				string[] fk6008String = this._Tb_fk6008.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
				foreach (string s in fk6008String)
				{
					fk6008.Add(s);
				}
			}
			// OnOkButtonClick and CheckUserInput clear _ErrorMessage first, so this only aborts if
			// a message was left over; e.Cancel then keeps the dialog open.
			if (!string.IsNullOrEmpty(this._ErrorMessage))
			{
				MessageDialog.ShowError(this, this._ErrorMessage);
				e.Cancel = true; return false;
			}
			else
			{
				// The first non-null field in this order wins: custom diagnosis, permanent
				// diagnosis, permanent schein diagnosis, schein diagnosis, patient record entry;
				// each data constructor sets exactly one of them.
				if (this._CustomDiagnosis != null)
				{
					DiagnosesTools.EditCustomDiagnosis(this._CustomDiagnosis, customText, fk6003, fk6004, fk6006, fk6008, date.Value, this);
				}
				else
					if (this._PermanentDiagnosis != null)
					{
						// Writes the checkbox only while it is enabled, so a disabled checkbox
						// never overwrites the stored flag.
						if(this.chkIsRelevant.Enabled) this._PermanentDiagnosis.IsPermanentlyAccountable = this.chkIsRelevant.Checked;
						DiagnosesTools.EditPermanentDiagnosis(this._PermanentDiagnosis, customText, fk6003, fk6004, fk6006, fk6008,
							date.Value, this._UserId, this);
					}
					else
					if (this._PermanentScheinDiagnosis != null)
					{
						if (this.chkIsRelevant.Enabled) this._PermanentScheinDiagnosis.IsAbrechnungsrelevant = this.chkIsRelevant.Checked;
						
						// The edited permanent schein diagnosis yields one patient record entry,
						// handed back through PhrEntries.
						this._PhrEntries = new PatientRecordEntry[1];
						this._PhrEntries[0] = DiagnosesTools.EditPermanentScheinDiagnosis(this._PermanentScheinDiagnosis, customText, fk6003, fk6004, fk6006,
							fk6008, this._UserId, this);
					}
					else
						if (this._ScheinDiagnosis != null)
						{
							bool dateHasBeenEdited = false;
							// Only a changed date triggers the quarter check, the one-year
							// question and the dateHasBeenEdited flag; an unchanged date skips all
							// three.
							if (this._ScheinDiagnosis.Date != date)
							{
								// Check if diagnosis date is not in the quarter of Schein.ValidUntil
								if (!DiagnosesTools.CheckQuarterOfDiagnosis(date.Value, this._Schein))
								{
									// The rejected date is replaced with the stored one and
									// e.Cancel keeps the dialog open.
									MessageDialog.ShowError(this, SR.DiagnosesView_DateNotInQuarter);
									this.dte_diagnosisDate.Value = this._ScheinDiagnosis.Date;
									e.Cancel = true; return false;
								}
								// The double negation reduces to: the Schein is an IGELSchein or a
								// BGSchein; only for those is a date older than one year
								// questioned.
								if (!(!(this._Schein is IGELSchein) && !(this._Schein is IGELSchein)) || this._Schein is BGSchein)
								{
									// Example: a date thirteen months ago lies before now minus
									// one year, so the user is asked; a date eleven months ago
									// passes silently.
									DateTime dateFrom = System.DateTime.Now.AddYears(-1);
									if (date.Value < dateFrom)
									{
										if (MessageDialog.YesNo(this, string.Format(SR.DiagnosesView_DateRequest, date.Value.ToShortDateString())) == DialogResult.No)
										{
											// Answering No stops before anything is saved.
											return false;
										}
									}
								}
								// Tells EditScheinDiagnosis that the date was changed and passed
								// the checks above.
								dateHasBeenEdited = true;
							}
							// One-element array holding the entry returned for the edited schein
							// diagnosis.
							this._PhrEntries = new PatientRecordEntry[1];
							if (this.chkIsRelevant.Enabled) this._ScheinDiagnosis.IsAbrechnungsrelevant = this.chkIsRelevant.Checked;
							this._PhrEntries[0] = DiagnosesTools.EditScheinDiagnosis(this._ScheinDiagnosis,
								customText, fk6003, fk6004, fk6006, fk6008, date.Value, this._Schein, dateHasBeenEdited, this);

						}
						else
							if (this._PatientRecordEntry != null)
							{
								// Same date logic as the schein diagnosis branch, applied to the
								// diagnosis held in the patient record entry.
								bool dateHasBeenEdited = false;
								// Scheindiagnose-Eintrag
								
								if (this._PatientRecordEntry.EntryDetail.SystemEntryType == Dorrezo.Evlerio.Beo.Phr.SystemEntryType.
									ScheinDiagnosis)
								{
                                    // Direct cast, because SystemEntryType was just checked; the
                                    // stored date is compared with the dialog's date.
                                    Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis tmp = (Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis)(this._PatientRecordEntry.EntryDetail);

                                    if (tmp.Date != date)
                                    {
										// Check if diagnosis date is not in the quarter of Schein.ValidUntil
										if (!DiagnosesTools.CheckQuarterOfDiagnosis(date.Value, this._Schein))
										{
											MessageDialog.ShowError(this, SR.DiagnosesView_DateNotInQuarter);
											// Restores the stored date and cancels, so the user
											// sees the date that is still valid.
											this.dte_diagnosisDate.Value = tmp.Date;
											e.Cancel = true; return false;
										}
                                        if (!(!(this._Schein is IGELSchein) && !(this._Schein is IGELSchein)) 
											||  this._Schein is BGSchein)
                                        {
                                            // Only IGELSchein or BGSchein reach this one-year
                                            // check, as in the schein diagnosis branch.
                                            DateTime dateFrom = System.DateTime.Now.AddYears(-1);
                                            if (date.Value < dateFrom)
                                            {
                                                if (MessageDialog.YesNo(this, string.Format(SR.DiagnosesView_DateRequest, date.Value.ToShortDateString())) == DialogResult.No)
                                                {
                                                    return false;
                                                }
                                            }
                                        }
                                        // The flag goes into EditScheinDiagnosis together with the
                                        // entry.
                                        dateHasBeenEdited = true;
                                    }
									// The flag is written onto the entry's detail before the save
									// call, and only while the checkbox is enabled.
									if (this.chkIsRelevant.Enabled) ((Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis)this._PatientRecordEntry.EntryDetail).IsAbrechnungsrelevant = this.chkIsRelevant.Checked;
									
										this._PhrEntries = new PatientRecordEntry[1];
										this._PhrEntries[0] = DiagnosesTools.EditScheinDiagnosis(this._PatientRecordEntry,
											customText, fk6003, fk6004, fk6006, fk6008, date.Value, this._Schein, dateHasBeenEdited, this);
								}
								else
								{
									// permanenter Scheineintrag
									this._PhrEntries = new PatientRecordEntry[1];
									// Any entry type other than ScheinDiagnosis is handled as a
									// PermanentScheinDiagnosis, matching the constructor's split.
									if (this.chkIsRelevant.Enabled) ((Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis)this._PatientRecordEntry.EntryDetail).IsAbrechnungsrelevant = this.chkIsRelevant.Checked;
									
										this._PhrEntries[0] = DiagnosesTools.EditPermanentScheinDiagnosis(this._PatientRecordEntry,
											customText, fk6003, fk6004, fk6006, fk6008, this._UserId, this);
								}
							}
				// Also reached when none of the source fields was set, in which case nothing was
				// saved.
				return true;
			}
		}

		/// <summary>
		/// Assigns a diagnosis.
		/// </summary>
		/// <param name="e">CancelEventArgs</param>
		private void AssignDiagnosis(CancelEventArgs e, string customText,
			DiagnosticSureness fk6003, SideLocalization fk6004, List<string> fk6006, DateTime? date)
		{
            // Without a Schein from the constructor, the service's current Schein is used.
            if (_Schein == null)
            {
                IScheinManagementService scheinManagementService =
                    ServiceManager.GetService<IScheinManagementService>();
                this._Schein = scheinManagementService.CurrentSchein;
            }

            bool patientChanged = false;
			bool createNewSchein;
			
			// May swap _Schein through ref and reports whether a new Schein must be created for
			// the chosen date.
			createNewSchein = DiagnosisOpsSearch.CheckShowScheinDialog(ref _Schein, date.Value, this);
			
            // create a new Schein
			if (createNewSchein)
			{
				this._Schein = DiagnosisOpsSearch.CreateNewSchein(this._Patient, this);
                if (this._Schein == null)
                {
					// A null new Schein marks the dialog as aborted and returns without setting
					// e.Cancel.
					this._Aborted = true;
					return;
                }
			}

			// Check if diagnosis date is not in the quarter of Schein.ValidUntil
			if (!DiagnosesTools.CheckQuarterOfDiagnosis(date.Value, this._Schein))
			{
				// A date outside the Schein's quarter is reset to now and the OK click is
				// cancelled.
				MessageDialog.ShowError(this, SR.DiagnosesView_DateNotInQuarter);
				this.dte_diagnosisDate.Value = System.DateTime.Now;
				e.Cancel = true;
			}
			else
			{
				// for schein without autom. generation check necessity of date
				if (this._Schein != null && (!(!(this._Schein is IGELSchein) && !(this._Schein is IGELSchein))
					|| this._Schein is BGSchein))
				{
					// Only IGELSchein or BGSchein get the question for dates more than one year
					// before now.
					DateTime dateFrom = System.DateTime.Now.AddYears(-1);
					if (date.Value < dateFrom)
					{
						if (MessageDialog.YesNo(this, string.Format(SR.DiagnosesView_DateRequest, date.Value.ToShortDateString())) == DialogResult.No)
						{
							// No ends the assignment without adding anything and without
							// cancelling.
							return;
						}
					}
				}

				// Source precedence here: custom diagnosis, then catalog diagnosis, then schein
				// diagnosis.
				if (this._CustomDiagnosis != null)
				{
					// Sureness, side, FK6006 and FK6008 come from the stored custom diagnosis,
					// with only the text taken from the dialog; the dialog's sureness and side go
					// into the ScheinDiagnosis below.
					Dorrezo.Evlerio.Beo.Diagnoses.CustomBase customBase =
						new CustomBase(this._CustomDiagnosis.CustomId, customText,
						this._CustomDiagnosis.FK6003, this._CustomDiagnosis.FK6004, this._CustomDiagnosis.FK6006,
						this._CustomDiagnosis.FK6008,
						this._Patient.PatientID, this._Schein.ScheinId, this._UserId, this._CustomDiagnosis.CreateDate,
						this._CustomDiagnosis.Diagnosis, this._CustomDiagnosis.Ops);
					
					// check whether diagnose is sex-related and not applicable for this patient
					if (this._Tb_fk6008 == null || string.IsNullOrEmpty(this._Tb_fk6008.Text))
					{
						// The sex check runs only while the FK6008 box is empty; on a mismatch
						// CheckSexRelative shows a message and the OK click is cancelled, so text
						// entered in FK6008 lets the next click skip the check.
						if (this.CheckSexRelative(customBase))
						{
							e.Cancel = true;
							return;
						}
					}

					// Lines from the FK6008 box, empty ones included, become the new schein
					// diagnosis's FK6008.
					List<string> fk6008 = new List<string>();
					ScheinDiagnosis scheinDiagnosis;
                    
                    // gather FK_6008.
					if (this._Tb_fk6008 != null)
					{
                        string[] fk6008String = this._Tb_fk6008.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
						foreach (string s in fk6008String)
						{
							fk6008.Add(s);
						}
					}

					// The service is disposed at the end of the block; only the visit lookup needs
					// it.
					using (IPhrService phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
					{
						// get a valid visit for this schein in the given date
						List<PatientVisit> allVisit = new List<PatientVisit>(phrService.GetPatientVisitByDate(this._Schein.ScheinId, date.Value));
						// Takes the last visit returned for this Schein and date.
						PatientVisit curVisit = allVisit[allVisit.Count - 1];
						// use always 'visit' as phrType and curVisits PatientVisitId as its 
						// idPhrType, this will avoid that every diagnosis is stored he very beginning of the day
                        scheinDiagnosis =
							new ScheinDiagnosis(0, (DateTime?)date, curVisit.IdPatientVisit, this._UserId, fk6003, fk6004, fk6006,
							fk6008, false, customBase, this.chkIsRelevant.Checked);
					}

					// check rules for diagnosis
					// If there are some rule infringements, ignore the infringements and
					// save the entry ? Exists in database error
					if (!(this._Schein is PrivatSchein) && !(this._Schein is CommunicationSchein) &&
						!(this._Schein is BGSchein) && !(this._Schein is IGELSchein))
					{

						// Rule checks are skipped for private, communication, BG and IGEL Scheins;
						// the result of CheckDiagnosisRules is not used here.
						DiagnosesTools.CheckDiagnosisRules(scheinDiagnosis.CustomDiagnosis, scheinDiagnosis.FK6003, this._Patient,
							date.Value, DiagnosesTools.GetCostCenter(this._Schein), DiagnosesTools.GetIdentifyingName(this._Schein),
							false, this, null, false);
                        
                        // Diese Diagnose wird abrechnungsrelevant sein:
                        if (chkIsRelevant.Enabled && chkIsRelevant.Checked)
                        {
                            // Coding rules apply only when the diagnosis will be billing relevant;
                            // a failed check returns before the diagnosis is added, without
                            // cancelling.
                            if (!DiagnosesTools.CheckCodingRulesOfDiagnosis(this._Schein.ScheinId, date.Value, scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001, scheinDiagnosis.FK6003, scheinDiagnosis.FK6004))
                            {
                                return;
                            }
                        }
					}
					
					// add the scheindiagnosis to the list of dignoses for the form
                    this._ScheinDiagnoses.Add(scheinDiagnosis);
					// Exposes the id of the added schein diagnosis through NewDiagnosisId.
					this._newDiagnosisId = scheinDiagnosis.ScheinDiagnosisId;
				}
				else
					if (this._Diagnosis != null)
					{
						// A new CustomDiagnosis built from the catalog diagnosis with the dialog's
						// values; its FK6008 starts empty and is filled from the text box below.
						CustomDiagnosis customDiagnosis = new CustomDiagnosis(0, customText,
							fk6003, fk6004, fk6006, new List<string>(), (long?)this._Patient.PatientID,
							(long?)this._Schein.ScheinId, this._UserId, date, this._Diagnosis);

						Dorrezo.Evlerio.Beo.Diagnoses.CustomBase customBase =
							new CustomBase(customDiagnosis.CustomId, customDiagnosis.CustomText,
							customDiagnosis.FK6003, customDiagnosis.FK6004, customDiagnosis.FK6006,
							customDiagnosis.FK6008, customDiagnosis.PatientId,
							customDiagnosis.ScheinId, customDiagnosis.UserId, customDiagnosis.CreateDate, customDiagnosis.Diagnosis,
							customDiagnosis.Ops);

						// check whether diagnose is sex-related and not applicable for this patient
						if (this._Tb_fk6008 == null || string.IsNullOrEmpty(this._Tb_fk6008.Text))
						{
							if (this.CheckSexRelative(customBase))
							{
								e.Cancel = true;
								return;
							}
						}

						// gather FK_6008.
						ScheinDiagnosis scheinDiag;
						// FK6008 lines are added only when the box has text, and empty lines are
						// kept.
						if (this._Tb_fk6008 != null && !string.IsNullOrEmpty(this._Tb_fk6008.Text))
						{
							string[] fk6008String = this._Tb_fk6008.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
							foreach (string s in fk6008String)
							{
								customDiagnosis.FK6008.Add(s);
							}
						}
						

						// patientChanged is never changed in this method, so it is always false
						// here; a null result skips the checks and adds nothing.
						scheinDiag = DiagnosesTools.CreateScheinDiagnosis(customDiagnosis, this, patientChanged,
							this._Schein.ScheinId, date.Value, fk6003, fk6004, this.chkIsRelevant.Checked);

                        if (scheinDiag != null)
						{
							// check rules for diagnosis
							// If there are some rule infringements, ignore the infringements and
							// save the entry  ? Exists in database error
							if (!(this._Schein is PrivatSchein) && !(this._Schein is CommunicationSchein) &&
								!(this._Schein is BGSchein) && !(this._Schein is IGELSchein))
							{
								// Same rule and coding checks as for custom diagnoses, applied to
								// the created schein diagnosis.
								DiagnosesTools.CheckDiagnosisRules(scheinDiag.CustomDiagnosis, scheinDiag.FK6003, this._Patient,
									date.Value, DiagnosesTools.GetCostCenter(this._Schein),
									DiagnosesTools.GetIdentifyingName(this._Schein), false, this, null, false);

                                // Diese Diagnose wird eine Abrechnungsrelevante Diagnose sein:
                                if (chkIsRelevant.Enabled && chkIsRelevant.Checked)
                                {
                                    if (!DiagnosesTools.CheckCodingRulesOfDiagnosis(this._Schein.ScheinId, date.Value, scheinDiag.CustomDiagnosis.Diagnosis.FK6001, scheinDiag.FK6003, scheinDiag.FK6004))
                                    {
                                        return;
                                    }
                                }
							}

							// Only a created, checked diagnosis reaches the host's collection and
							// NewDiagnosisId.
							this._ScheinDiagnoses.Add(scheinDiag);
							this._newDiagnosisId = scheinDiag.ScheinDiagnosisId;
						}
					}
					else
						if (this._ScheinDiagnosis != null)
						{
							// check whether diagnose is sex-related and not applicable for this patient
							if (this._Tb_fk6008 == null || string.IsNullOrEmpty(this._Tb_fk6008.Text))
							{
								// The schein diagnosis's own custom diagnosis is checked against
								// the patient's gender.
								if (this.CheckSexRelative(this._ScheinDiagnosis.CustomDiagnosis))
								{
									e.Cancel = true;
									return;
								}
							}

							// The existing schein diagnosis is changed in place with the dialog's
							// sureness, side, FK6006 and relevance values.
							this._ScheinDiagnosis.FK6003 = fk6003;
							this._ScheinDiagnosis.FK6004 = fk6004;
							this._ScheinDiagnosis.FK6006 = fk6006;
							// FK6008
							this._ScheinDiagnosis.IsAbrechnungsrelevant = this.chkIsRelevant.Checked;
							// FK6008 is replaced only when the box has text; an empty box keeps
							// the old entries. Here RemoveEmptyEntries drops blank lines, unlike
							// the other FK6008 splits.
							if (this._Tb_fk6008 != null && !string.IsNullOrEmpty(this._Tb_fk6008.Text))
							{
								this._ScheinDiagnosis.FK6008.Clear();
								string[] fk6008String = this._Tb_fk6008.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
								foreach (string s in fk6008String)
								{
									// The lines from the text box replace the existing FK6008
									// entries, which were preloaded into it.
									this._ScheinDiagnosis.FK6008.Add(s);

								}
							}
							// Date and text are written before the rule checks, so an early return
							// after a failed coding check leaves these changes on the object
							// without adding it to the collection.
							this._ScheinDiagnosis.Date = date;
							this._ScheinDiagnosis.CustomDiagnosis.CustomText = customText;

							// check rules for diagnosis
							// If there are some rule infringements, ignore the infringements and
							// save the entry  ? Exists in database error
							if (!(this._Schein is PrivatSchein) && !(this._Schein is CommunicationSchein) &&
								!(this._Schein is BGSchein) && !(this._Schein is IGELSchein))
							{
								DiagnosesTools.CheckDiagnosisRules(
									this._ScheinDiagnosis.CustomDiagnosis, this._ScheinDiagnosis.FK6003, this._Patient, date.Value,
									DiagnosesTools.GetCostCenter(this._Schein),
									DiagnosesTools.GetIdentifyingName(this._Schein), false, this, null, false);

                                // Diese Diagnose wird abrechnungsrelevant sein:
                                if (chkIsRelevant.Enabled && chkIsRelevant.Checked)
                                {
                                    // Coding rules use the values just written onto
                                    // _ScheinDiagnosis.
                                    if (!DiagnosesTools.CheckCodingRulesOfDiagnosis(this._Schein.ScheinId, date.Value, _ScheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001, this._ScheinDiagnosis.FK6003, this._ScheinDiagnosis.FK6004))
                                    {
                                        return;
                                    }
                                }
							}


							// add the scheindiagnosis to the list of dignoses for the form
							this._ScheinDiagnoses.Add(this._ScheinDiagnosis);
							// The existing schein diagnosis is added to the host collection and
							// its id reported.
							this._newDiagnosisId = this._ScheinDiagnosis.ScheinDiagnosisId;
						}
			}
		}
        
		/// <summary>
		/// Edit/Create a custom diagnosis and display it to the actual quarter
		/// </summary>
		private void SelectDiagnosisAsPermanent(CancelEventArgs e, string customText,
			DiagnosticSureness fk6003, SideLocalization fk6004, List<string> fk6006, DateTime? date)
		{
			// The service is needed both as the Schein fallback and for the quarter comparison.
			IScheinManagementService scheinManagementService =
				ServiceManager.GetService<IScheinManagementService>();

			// If this._Schein = null the current Schein will be used
			if (this._Schein == null)
				this._Schein = scheinManagementService.CurrentSchein;

			// The date must lie in the service's current quarter; otherwise it is reset to now and
			// the OK click is cancelled.
			if (scheinManagementService.GetCurrentQuarter() != scheinManagementService.GetQuarter(date.Value))
			{
				MessageDialog.ShowError(this, SR.DiagnosesView_DateNotInCurrentQuarter);
				this.dte_diagnosisDate.Value = System.DateTime.Now;
				e.Cancel = true;
			}
			else
			{
				// Cleared so an earlier result is not reported if this run returns early.
				this._PhrEntries = null;

				// New 
				if (this._Diagnosis != null)
				{
					// Create new innserCustomDiagnosis
					CustomDiagnosis customDiagnosis = new CustomDiagnosis(0, customText,
						fk6003, fk6004, fk6006, new List<string>(), this._Patient.PatientID,
						this._Schein != null ? this._Schein.ScheinId : (long?) null, this._UserId, date, this._Diagnosis);

					// CustomBase is taken from the new custom diagnosis before the FK6008 lines
					// are added to it.
					CustomBase customBase = customDiagnosis.ConvertToCustomBase();

					// check whether diagnose is sex-related and not applicable for this patient
					if (this._Tb_fk6008 == null || string.IsNullOrEmpty(this._Tb_fk6008.Text))
					{
						// A sex mismatch with an empty FK6008 box shows the message and cancels,
						// as in AssignDiagnosis.
						if (this.CheckSexRelative(customBase))
						{
							e.Cancel = true;
							return;
						}
					}

					// gather FK_6008.
					if (this._Tb_fk6008 != null && !string.IsNullOrEmpty(this._Tb_fk6008.Text))
					{
						// Empty lines in the FK6008 box are kept as entries.
						string[] fk6008String = this._Tb_fk6008.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
						foreach (string s in fk6008String)
						{
							customDiagnosis.FK6008.Add(s);

						}
					}

					using (IDiagnosesService service = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
					{
						// check rules for diagnosis
						// If there are some rule infringements, ignore the infringements and
						// save the entry ? Exists in database error
						DiagnosesTools.CheckDiagnosisRules(customBase, fk6003, this._Patient,
							date.Value, DiagnosesTools.GetCostCenter(this._Schein),
							DiagnosesTools.GetIdentifyingName(this._Schein), false, this, null, false);

                        // Diese Diagnose wird in Zukunft abrechnungsrelevant sein:
                        if (chkIsRelevant.Enabled && chkIsRelevant.Checked)
                        {
                            if (this._Schein != null)
                            {
								// The coding check needs a Schein id, so it is skipped when no
								// Schein is available.
								if(!DiagnosesTools.CheckCodingRulesOfDiagnosis(this._Schein.ScheinId, date.Value, customBase.Diagnosis.FK6001, fk6003, fk6004))
                                {
                                    return;
                                }
                            }
                        }

						// The custom diagnosis is saved first so that its id is set before
						// DiagnosesTools.SelectDiagnosisAsPermanent uses it.
						customDiagnosis.CustomId = service.SaveCustomDiagnosis(customBase).CustomId;

						long newDiagnosisId = 0;
						// Uses _Settings loaded in the base constructor for ToPermanent mode; the
						// new id comes back through newDiagnosisId.
						this._PhrEntries = DiagnosesTools.SelectDiagnosisAsPermanent(customDiagnosis, fk6003, fk6004, fk6006,
							customDiagnosis.FK6008,
							(DateTime)date, this._Patient.PatientID, this._Settings, this._UserId, this, this.chkIsRelevant.Checked,
							out newDiagnosisId, true);
						this._newDiagnosisId = newDiagnosisId;

						// Do contract and service code check
						PatientRecordEntry savedEntry = null;
						// The first returned entry, if any, is passed to the contract check;
						// otherwise null.
						if (_PhrEntries != null &&_PhrEntries.Length>0)
							savedEntry =_PhrEntries[0];
						// Contract and service code checks run only on this path, for a newly
						// created diagnosis.
						DiagnosesTools.DoContractDiagnosesChecksAfterSaving(_Schein,_Patient,
							customDiagnosis.Diagnosis, fk6003, (DateTime)date, true, savedEntry);
					}
				}
				//Update
				else
					if (this._CustomDiagnosis != null)
					{
						// Update
						CustomBase customBase = this._CustomDiagnosis.ConvertToCustomBase();

						// check whether diagnose is sex-related and not applicable for this patient
						if (this._Tb_fk6008 == null || string.IsNullOrEmpty(this._Tb_fk6008.Text))
						{
							// Existing custom diagnosis: the same sex check on its stored values.
							if (this.CheckSexRelative(customBase))
							{
								e.Cancel = true;
								return;
							}
						}

						// FK6008 comes from the box when it has text; otherwise an empty list is
						// passed.
						List<string> fk6008 = new List<string>();
						// gather FK_6008.
						if (this._Tb_fk6008 != null && !string.IsNullOrEmpty(this._Tb_fk6008.Text))
						{
							string[] fk6008String =
								this._Tb_fk6008.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
							foreach (string s in fk6008String)
							{
								fk6008.Add(s);
							}
						}
						// check rules for diagnosis
						// If there are some rule infringements, ignore the infringements and
						// save the entry  ? Exists in database error
						DiagnosesTools.CheckDiagnosisRules(customBase, fk6003, this._Patient,
							date.Value, DiagnosesTools.GetCostCenter(this._Schein),
							DiagnosesTools.GetIdentifyingName(this._Schein), false, this, null, false);

                        // Diese Diagnose wird in Zukunft abrechnungsrelevant sein:
                        if (chkIsRelevant.Enabled && chkIsRelevant.Checked)
                        {
                            if (this._Schein != null)
                            {
                                // Coding rules run only with a Schein and an enabled, checked
                                // relevance box; a failure returns before anything is saved.
                                if (!DiagnosesTools.CheckCodingRulesOfDiagnosis(this._Schein.ScheinId, date.Value, customBase.Diagnosis.FK6001, fk6003, fk6004))
                                {
                                    return;
                                }
                            }
                        }

						long newDiagnosisId = 0;
						// The existing custom diagnosis is passed on without an explicit save call
						// in this branch.
						this._PhrEntries = DiagnosesTools.SelectDiagnosisAsPermanent(this._CustomDiagnosis, fk6003, fk6004, fk6006,
							fk6008,
							(DateTime)date, this._Patient.PatientID, this._Settings, this._UserId, this, this.chkIsRelevant.Checked,
							out newDiagnosisId, true);
						this._newDiagnosisId = newDiagnosisId;
					}
					else
						if (this._PermanentDiagnosis != null)
						{
							// check whether diagnose is sex-related and not applicable for this patient
							if (this._Tb_fk6008 == null || string.IsNullOrEmpty(this._Tb_fk6008.Text))
							{
								// Checks the permanent diagnosis's custom diagnosis against the
								// patient's gender.
								if (this.CheckSexRelative(this._PermanentDiagnosis.CustomDiagnosis.ConvertToCustomBase()))
								{
									e.Cancel = true;
									return;
								}
							}

							// FK_6008.
							List<string> fk6008 = new List<string>();
							// FK6008 lines, empty ones included, are taken from the box only when
							// it has text.
							if (this._Tb_fk6008 != null && !string.IsNullOrEmpty(this._Tb_fk6008.Text))
							{
								string[] fk6008String =
									this._Tb_fk6008.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
								foreach (string s in fk6008String)
								{
									fk6008.Add(s);
								}
							}
							// check rules for diagnosis
							// If there are some rule infringements, ignore the infringements and
							// save the entry  ? Exists in database error
							DiagnosesTools.CheckDiagnosisRules(this._PermanentDiagnosis.CustomDiagnosis.ConvertToCustomBase(), fk6003, this._Patient,
								date.Value, DiagnosesTools.GetCostCenter(this._Schein),
								DiagnosesTools.GetIdentifyingName(this._Schein), false, this, null, false);

                            // Diese Diagnose wird abrechnungsrelevant sein.
                            if (chkIsRelevant.Enabled && chkIsRelevant.Checked && this._Schein != null)
                            {
                                // All three conditions are combined here, so no coding check runs
                                // without a Schein.
                                if (!DiagnosesTools.CheckCodingRulesOfDiagnosis(this._Schein.ScheinId, date.Value, _PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001, fk6003, fk6004))
                                {
                                    return;
                                }
                            }

							// Speichern der Permanenten Diagnose
							using (IDiagnosesService service = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
							{
								// Saves the custom diagnosis and writes back the returned id
								// before the permanent selection.
								this._PermanentDiagnosis.CustomDiagnosis.CustomId = service.SaveCustomDiagnosis(this._PermanentDiagnosis.CustomDiagnosis.ConvertToCustomBase()).CustomId;
							}

							long newDiagnosisId = 0;
							// Returns the created entries and the new diagnosis id, stored in
							// PhrEntries and NewDiagnosisId.
							this._PhrEntries = DiagnosesTools.SelectDiagnosisAsPermanent(this._PermanentDiagnosis.CustomDiagnosis, fk6003,
								fk6004, fk6006, fk6008,
								(DateTime)date, this._Patient.PatientID, this._Settings, this._UserId, this, this.chkIsRelevant.Checked,
								out newDiagnosisId, true);
							this._newDiagnosisId = newDiagnosisId;
						}
			}

		}

		/// <summary>
		/// Only the Mm and Wm results block: each shows its own message and makes sure the FK6008
		/// field exists, so the user can enter an explanation; every other result returns false.
		/// </summary>
		private bool CheckSexRelative(CustomBase custom)
		{
			switch (custom.CheckSexRelative(this._Patient.Gender))
			{
				case (SexRelative.Mm):
					MessageDialog.Show(this, SR.DiagnosesView_SexPurchase_Mm);
					// The field normally exists already from the base constructor; it is only
					// recreated if it is null.
					if (this._Tb_fk6008 == null)
					{
						this.ExtendDialog();
					}
					return true;
				case (SexRelative.Wm):
					MessageDialog.Show(this, SR.DiagnosesView_SexPurchase_Wm);
					if (this._Tb_fk6008 == null)
					{
						this.ExtendDialog();
					}
					return true;
			}

			return false;
		}

		/// <summary>
		/// Each control is created only when its field is null or it was removed from Controls, so
		/// repeated calls add nothing. When something is added, a parent form lower than 300 grows
		/// by 84; otherwise the control itself grows by 84 if it is lower than 300. During
		/// construction ParentForm is still null, so the control's own height is used.
		/// </summary>
		private void ExtendDialog()
		{
			// Durch Extend Dialog verändert sich die Höhe
			bool heigthChanged = false;
			// Label
			if (this._Label_fk6008 == null ||
				this._Label_fk6008 != null && !this.Controls.Contains(this._Label_fk6008))
			{
				// Label 200 wide, with the same anchor as the FK6006 label.
				this._Label_fk6008 = new Label();
				this._Label_fk6008.Text = SR.DiagnosesView_DiagnosticExceptionFacts;
				this._Label_fk6008.Width = 200;
				this._Label_fk6008.Anchor = this.l_FK6006.Anchor;
				this._Label_fk6008.TabIndex = 10;

				// Example: with tb_FK6006 at Y 100 the label goes to Y 167, and the text box below
				// goes to Y 184.
				this._Label_fk6008.Location = new Point(this.l_FK6006.Location.X, this.tb_FK6006.Location.Y + 67);
				this.Controls.Add(this._Label_fk6008);
				heigthChanged = true;
			}

			// Textfeld
			if (this._Tb_fk6008 == null ||
				this._Tb_fk6008 != null && !this.Controls.Contains(this._Tb_fk6008))
			{
				// Textfeld Anamnese erstellen
				this._Tb_fk6008 = new TextBox();
				// Copies the size and anchor of the FK6006 box so both text areas line up.
				this._Tb_fk6008.Height = this.tb_FK6006.Height;
				this._Tb_fk6008.Width = this.tb_FK6006.Width;
				this._Tb_fk6008.Anchor = this.tb_FK6006.Anchor;
				// Multiline, with Return accepted as a line break, which is what the
				// Environment.NewLine splits rely on.
				this._Tb_fk6008.MaxLength = 2000;
				this._Tb_fk6008.Multiline = true;
				this._Tb_fk6008.AcceptsReturn = true;
				this._Tb_fk6008.AcceptsTab = false;
				this._Tb_fk6008.ScrollBars = ScrollBars.Vertical;
				this._Tb_fk6008.TabIndex = 11;
				this.toolTip1.SetToolTip(this._Tb_fk6008, SR.DiagnosesView_Fk6008Tooltip);

				// Placed 17 below the label, so the label must be positioned first.
				this._Tb_fk6008.Location = new Point(this.tb_FK6006.Location.X, this._Label_fk6008.Location.Y + 17);
				this.Controls.Add(this._Tb_fk6008);

				// Kept in front of overlapping controls.
				this._Tb_fk6008.BringToFront();
				heigthChanged = true;
			}

			if (heigthChanged)
			{
			    // The parent form takes precedence; the control's own height grows only when the
			    // parent form is missing or already at least 300 high.
			    if(this.ParentForm != null && this.ParentForm.Height < 300)
                {
			        this.ParentForm.Height += 84;
                }
                else
                {
                    if (this.Height < 300) 
                        this.Height += 84;
                }
			}
		}

        /// <summary>
        /// Set the relevance to true in Permanent Diagnosis and in all other cases looking through isrelevantSettings.
        /// </summary>
        /// <param name="diagnosisIsPermanentDiagnosis">Set to true if a permanent diagnosis, which has to be always assigned to a patient, will be used.</param>
        /// <returns>Butten is enable or disabled.</returns>
        private bool chkIsRelevantHasToBeEnabled(bool diagnosisIsPermanentDiagnosis)
        {
            // Permanent diagnoses and ToPermanent mode always enable and show the checkbox.
            if (diagnosisIsPermanentDiagnosis || this._Mode == DialogMode.ToPermanent)
            {
                this.chkIsRelevant.Enabled = true;
                this.chkIsRelevant.Visible = true;
                return true;
            }

            // The current quarter and a fixed minimum quarter; before that minimum the checkbox is
            // disabled.
            Dorrezo.Evlerio.Beo.Common.Quarter quarterNow = new Dorrezo.Evlerio.Beo.Common.Quarter(System.DateTime.Today);
            Dorrezo.Evlerio.Beo.Common.Quarter min = new Dorrezo.Evlerio.Beo.Common.Quarter(QuarterIndex.First, 2011);

            // CompareTo at zero or above means the current quarter is the minimum or later.
            bool quarterEqualOrHigherThanMin = quarterNow.CompareTo(min) >= 0;
            if(!quarterEqualOrHigherThanMin)
            {
                chkIsRelevant.Enabled = false;
                return false;
            }
            if(_Schein != null)
            {
                // A Schein valid only until a quarter before the minimum also disables the
                // checkbox.
                Beo.Common.Quarter scheinQuarter = new Beo.Common.Quarter(this._Schein.ValidUntil);
                if (scheinQuarter.CompareTo(min) < 0)
                {
                    chkIsRelevant.Enabled = false;
                    return false;
                }
            }
            // The selected cost center's AKR_Aktiv flag decides; with no cost center the checkbox
            // keeps its current Enabled state, which is returned.
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase costCenter = userManagementService.GetSelectedCostCenter();

            if (costCenter != null)
            {
                chkIsRelevant.Enabled = costCenter.AKR_Aktiv;
            }
            return chkIsRelevant.Enabled;
        }

	    #endregion

		/// <summary>
		/// If the FK6008 box exists, the parent form grows by 84 when it is loaded, then focus goes
		/// to the sureness option set.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
            if(this._Tb_fk6008 != null) 
                this.ParentForm.Height += 84;

            this.uos_DiagnosticSureness.Select();
		}      

		/// <summary>
		/// Called, when the user clicks the OK button.
		/// </summary>
		public bool OnOkButtonClick(CancelEventArgs e)
		{
			// Cleared so EditDiagnosis starts without messages from an earlier click.
			this._ErrorMessage = null;
			// ToPatientRecordEntry skips CheckUserInput and therefore the sureness, null-date and
			// future-date checks.
			if (this._Mode != DialogMode.ToPatientRecordEntry)
			{
				// if no error then show message and nothing happens

				if (!this.CheckUserInput())
				{
					e.Cancel = true;
					return false;
				}
			}
			else
			{
				// Still needed so _Ds and _SL hold the current selection.
				this.ReadSurenessAndSideLocalization();
			}

			// _Ds and _SL are refreshed by CheckUserInput. ToPatientRecordEntry mode skips
			// that call and reads them directly from the controls instead.
			DiagnosticSureness ds = this._Ds;
			SideLocalization sl = this._SL;

			// Diagnosis date
			DateTime? date = this.dte_diagnosisDate.Value != null ? (DateTime?)this.dte_diagnosisDate.DateTime : null;

			// Free text is taken as is, even when empty.
			string customText = this.tb_customDiagnosisText.Text;

			List<string> fk6006 = new List<string>();

			// An empty FK6006 box gives an empty list.
			if (!string.IsNullOrEmpty(this.tb_FK6006.Text))
			{
				// Example: lines a and b loaded with AppendLine give "a", newline, "b", newline,
				// which splits into "a", "b" and a trailing empty entry, because
				// StringSplitOptions.None keeps empty parts.
				string[] rows = this.tb_FK6006.Text.Split(new string[] { Environment.NewLine },StringSplitOptions.None);
				foreach (string s in rows)
				{
					fk6006.Add(s);
				}
			}

			// Only ToPatientRecordEntry returns the worker's result; the other modes return true,
			// so callers find out about a cancellation from e.Cancel.
			switch (this._Mode)
			{
				case DialogMode.Edit: // Edit
					this.EditDiagnosis(e, customText, ds, sl, fk6006, date);
					break;
				case DialogMode.Assign: // Assign
					this.AssignDiagnosis(e, customText, ds, sl, fk6006, date);
					break;
				case DialogMode.ToPermanent: // ToPermanent/SelectAsPermanent
					this.SelectDiagnosisAsPermanent(e, customText, ds, sl, fk6006, date);
					break;
				case DialogMode.ToPatientRecordEntry:
					return this.EditDiagnosis(e, customText, ds, sl, fk6006, date);
			}
			return true;
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are disposed; the FK6008 controls are in Controls and are
			// disposed with the control by base.Dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosisControl));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			this.l_FK6001 = new System.Windows.Forms.Label();
			this.l_FK6100 = new System.Windows.Forms.Label();
			this.gb_diagnosisSecurity = new System.Windows.Forms.GroupBox();
			this.uos_DiagnosticSureness = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.gb_sideLocalization = new System.Windows.Forms.GroupBox();
			this.uos_SideLocalization = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.gb_diagnosisDate = new System.Windows.Forms.GroupBox();
			this.chkIsRelevant = new System.Windows.Forms.CheckBox();
			this.dte_diagnosisDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.l_customDiagnosisText = new System.Windows.Forms.Label();
			this.tb_customDiagnosisText = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tb_FK6006 = new System.Windows.Forms.TextBox();
			this.l_FK6006 = new System.Windows.Forms.Label();
			this.gb_diagnosisSecurity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uos_DiagnosticSureness)).BeginInit();
			this.gb_sideLocalization.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uos_SideLocalization)).BeginInit();
			this.gb_diagnosisDate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dte_diagnosisDate)).BeginInit();
			this.SuspendLayout();
			// 
			// l_FK6001
			// 
			resources.ApplyResources(this.l_FK6001, "l_FK6001");
			this.l_FK6001.Name = "l_FK6001";
			// 
			// l_FK6100
			// 
			resources.ApplyResources(this.l_FK6100, "l_FK6100");
			this.l_FK6100.BackColor = System.Drawing.Color.Transparent;
			this.l_FK6100.Name = "l_FK6100";
			// 
			// gb_diagnosisSecurity
			// 
			this.gb_diagnosisSecurity.Controls.Add(this.uos_DiagnosticSureness);
			resources.ApplyResources(this.gb_diagnosisSecurity, "gb_diagnosisSecurity");
			this.gb_diagnosisSecurity.Name = "gb_diagnosisSecurity";
			this.gb_diagnosisSecurity.TabStop = false;
			// 
			// uos_DiagnosticSureness
			// 
			resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
			appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance2.ForceApplyResources = "FontData";
			this.uos_DiagnosticSureness.Appearance = appearance2;
			this.uos_DiagnosticSureness.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
			appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance1.ForceApplyResources = "FontData";
			this.uos_DiagnosticSureness.ItemAppearance = appearance1;
			valueListItem1.DataValue = "Default Item";
			resources.ApplyResources(valueListItem1, "valueListItem1");
			valueListItem1.ForceApplyResources = "";
			valueListItem2.DataValue = "ValueListItem1";
			resources.ApplyResources(valueListItem2, "valueListItem2");
			valueListItem2.ForceApplyResources = "";
			valueListItem3.DataValue = "ValueListItem2";
			resources.ApplyResources(valueListItem3, "valueListItem3");
			valueListItem3.ForceApplyResources = "";
			valueListItem4.DataValue = "ValueListItem3";
			resources.ApplyResources(valueListItem4, "valueListItem4");
			valueListItem4.ForceApplyResources = "";
			this.uos_DiagnosticSureness.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
			this.uos_DiagnosticSureness.ItemSpacingHorizontal = 5;
			this.uos_DiagnosticSureness.ItemSpacingVertical = 9;
			resources.ApplyResources(this.uos_DiagnosticSureness, "uos_DiagnosticSureness");
			this.uos_DiagnosticSureness.Name = "uos_DiagnosticSureness";
			this.toolTip1.SetToolTip(this.uos_DiagnosticSureness, resources.GetString("uos_DiagnosticSureness.ToolTip"));
			// 
			// gb_sideLocalization
			// 
			resources.ApplyResources(this.gb_sideLocalization, "gb_sideLocalization");
			this.gb_sideLocalization.Controls.Add(this.uos_SideLocalization);
			this.gb_sideLocalization.Name = "gb_sideLocalization";
			this.gb_sideLocalization.TabStop = false;
			// 
			// uos_SideLocalization
			// 
			resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
			appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance3.ForceApplyResources = "FontData";
			this.uos_SideLocalization.Appearance = appearance3;
			this.uos_SideLocalization.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
			appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance4.ForceApplyResources = "FontData";
			this.uos_SideLocalization.ItemAppearance = appearance4;
			valueListItem5.DataValue = "Default Item";
			resources.ApplyResources(valueListItem5, "valueListItem5");
			valueListItem5.ForceApplyResources = "";
			valueListItem6.DataValue = "ValueListItem1";
			resources.ApplyResources(valueListItem6, "valueListItem6");
			valueListItem6.ForceApplyResources = "";
			valueListItem7.DataValue = "ValueListItem2";
			resources.ApplyResources(valueListItem7, "valueListItem7");
			valueListItem7.ForceApplyResources = "";
			valueListItem8.DataValue = "ValueListItem3";
			resources.ApplyResources(valueListItem8, "valueListItem8");
			valueListItem8.ForceApplyResources = "";
			this.uos_SideLocalization.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8});
			this.uos_SideLocalization.ItemSpacingHorizontal = 5;
			this.uos_SideLocalization.ItemSpacingVertical = 9;
			resources.ApplyResources(this.uos_SideLocalization, "uos_SideLocalization");
			this.uos_SideLocalization.Name = "uos_SideLocalization";
			this.toolTip1.SetToolTip(this.uos_SideLocalization, resources.GetString("uos_SideLocalization.ToolTip"));
			// 
			// gb_diagnosisDate
			// 
			resources.ApplyResources(this.gb_diagnosisDate, "gb_diagnosisDate");
			this.gb_diagnosisDate.Controls.Add(this.chkIsRelevant);
			this.gb_diagnosisDate.Controls.Add(this.dte_diagnosisDate);
			this.gb_diagnosisDate.Name = "gb_diagnosisDate";
			this.gb_diagnosisDate.TabStop = false;
			// 
			// chkIsRelevant
			// 
			resources.ApplyResources(this.chkIsRelevant, "chkIsRelevant");
			this.chkIsRelevant.Checked = true;
			this.chkIsRelevant.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIsRelevant.Name = "chkIsRelevant";
			this.toolTip1.SetToolTip(this.chkIsRelevant, resources.GetString("chkIsRelevant.ToolTip"));
			this.chkIsRelevant.UseVisualStyleBackColor = true;
			// 
			// dte_diagnosisDate
			// 
			resources.ApplyResources(this.dte_diagnosisDate, "dte_diagnosisDate");
			this.dte_diagnosisDate.Name = "dte_diagnosisDate";
			this.toolTip1.SetToolTip(this.dte_diagnosisDate, resources.GetString("dte_diagnosisDate.ToolTip"));
			// 
			// l_customDiagnosisText
			// 
			resources.ApplyResources(this.l_customDiagnosisText, "l_customDiagnosisText");
			this.l_customDiagnosisText.Name = "l_customDiagnosisText";
			// 
			// tb_customDiagnosisText
			// 
			resources.ApplyResources(this.tb_customDiagnosisText, "tb_customDiagnosisText");
			this.tb_customDiagnosisText.Name = "tb_customDiagnosisText";
			this.toolTip1.SetToolTip(this.tb_customDiagnosisText, resources.GetString("tb_customDiagnosisText.ToolTip"));
			// 
			// tb_FK6006
			// 
			this.tb_FK6006.AcceptsReturn = true;
			resources.ApplyResources(this.tb_FK6006, "tb_FK6006");
			this.tb_FK6006.Name = "tb_FK6006";
			this.toolTip1.SetToolTip(this.tb_FK6006, resources.GetString("tb_FK6006.ToolTip"));
			// 
			// l_FK6006
			// 
			resources.ApplyResources(this.l_FK6006, "l_FK6006");
			this.l_FK6006.Name = "l_FK6006";
			// 
			// DiagnosisControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tb_FK6006);
			this.Controls.Add(this.l_FK6006);
			this.Controls.Add(this.tb_customDiagnosisText);
			this.Controls.Add(this.l_customDiagnosisText);
			this.Controls.Add(this.gb_diagnosisDate);
			this.Controls.Add(this.gb_sideLocalization);
			this.Controls.Add(this.gb_diagnosisSecurity);
			this.Controls.Add(this.l_FK6100);
			this.Controls.Add(this.l_FK6001);
			this.Name = "DiagnosisControl";
			this.gb_diagnosisSecurity.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uos_DiagnosticSureness)).EndInit();
			this.gb_sideLocalization.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uos_SideLocalization)).EndInit();
			this.gb_diagnosisDate.ResumeLayout(false);
			this.gb_diagnosisDate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dte_diagnosisDate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
