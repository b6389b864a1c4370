using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Search;
using Dorrezo.Evlerio.Module.Patient.Phr.Dialogs;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
	/// <summary>
	///  The dialog to manage and edit an Diagnosis entry.
	/// </summary>
	[ToolboxItem(false)]
	public class PhrDetailEditorEditDiagnoses : PhrDetailEditorBase
	{
		#region Fields
		/// <summary>
		/// The control that edits the Diagnosis entry.
		/// </summary>
		private DiagnosisControl _Control;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Construction and Destruction
		/// <summary>
		/// Default initialization.
		/// </summary>
		public PhrDetailEditorEditDiagnoses()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		///  Constructor to use the dialog from phr overview. The default initialization is done by the
		///  default constructor.
		/// </summary>
		/// <param name="entry"> An phr detail editor base entry with an DiagnosisControl as content.
		/// </param>
		/// <param name="patientId">The id of the patient.</param>
		/// <param name="userId">The id of the user.</param>
		public PhrDetailEditorEditDiagnoses(PatientRecordEntry entry, long patientId, long userId) : this()
		{
			// The editor fills its host, and the inner control added below fills the editor.
			this.Dock = DockStyle.Fill;

		    // Get the schein.
            IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
            // Both services are looked up on each construction rather than cached.
            IPatientManagementService patientService = ServiceManager.GetService<IPatientManagementService>();
            // The schein is loaded before the control is built, because the control takes it and
            // its Accounted flag decides below whether editing is locked.
            Schein schein = null;
            // A permanent schein diagnosis points at its schein directly by ScheinId. Every other
            // entry is read as a ScheinDiagnosis and found through its patient visit.
            if (entry.EntryDetail.SystemEntryType == SystemEntryType.ConstantScheinDiagnosis)
                schein = scheinService.GetScheinByID((entry.EntryDetail as PermanentScheinDiagnosis).ScheinId);
            else
                schein = scheinService.GetScheinByIdPatientVisit((entry.EntryDetail as ScheinDiagnosis).PatientVisitId, this);

		    // Get the patient.
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = patientService.GetPatientByID(patientId, this);

			// Create an DiagnosisControl with the properties of the selected Diagnosis entry.
            _Control = new DiagnosisControl(entry, patient, schein, userId, DialogMode.ToPatientRecordEntry);

            // Deactivate the control if the schein is already accounted.
		    if (schein.Accounted)
		        _Control.Enabled = false;

			// Dock is set whether or not the control was disabled for an accounted schein.
			_Control.Dock = DockStyle.Fill;

			// Add the DiagnosisControl to the dialogs Controls collection.
			this.Controls.Add(_Control);
		}
		#endregion

		#region IPhrDetailEditor Member
		/// <summary>
		/// Retrieves the date of the Diagnosis entry, needed by the phr grouping mechanism.
		/// </summary>
		public DateTime DiagnosisDate
		{
			get
			{
				// This needs the entry constructor, because _Control is null after the designer
				// constructor alone.
				return _Control.DiagnosisDate;
			}
		}
		#endregion

		#region PhrDetailEditorBase overrides
		protected override bool CheckUserInput()
		{
			// Validation is left to the DiagnosisControl.
			return _Control.CheckUserInput();
		}
		protected override bool Save()
		{
			//let the DiagnosisControl save the changes made in the dialog
			//save will only occur if the DiagnosisControl returns a true
			//in OnOkButtonClick. 
			//
			bool save = _Control.OnOkButtonClick(new CancelEventArgs());

		    // refresh diagnoses necessary catalogs for search
            SearchWindow.RefreshCatalogInputs(typeof(DiagnosesSearchWindow));
            
		    // The control's result is returned as is.
		    return save;
		}
		#endregion

		#region Sonstiges
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer adds components, so it is guarded.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhrDetailEditorEditDiagnoses));
            this.SuspendLayout();
            //
            // PhrDetailEditorEditDiagnoses
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PhrDetailEditorEditDiagnoses";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
