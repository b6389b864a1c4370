/*
 * Shows a modal progress dialog for a lengthy import. A timer polls the assigned providers on each
 * tick to refresh the current patient label and the progress bar. When the formatter reports an
 * unresolved patient, the tick asks the user to choose an existing patient or create a new one,
 * and writes the resulting ID back to the formatter. The caller sets the providers before showing
 * the dialog. The cancel button records Cancel and forwards the request to the progress state
 * provider.
 */
namespace Dorrezo.Evlerio.Module.Lab
{
	using System;
	using System.Windows.Forms;

	using Dorrezo.Evlerio.Beo.PatientManagement;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.DataExchange;
    using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
	using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
	using Dorrezo.Common.Services;

	
	using KVK = Dorrezo.Evlerio.Beo.PatientManagement.KVK;
	using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

	/// <summary>
	/// The progress dialog that shows the current patient and the
	/// percentage of the job done as progress bar.
	/// </summary>
	internal partial class ProgressDialog : Client.Dialogs.LengthyOperationDialogBase
	{

		#region Fields (4) 

		private IProgressStateProvider _ProgressStateProvider;

		/// <summary>
		/// Starts as OK and is changed to Cancel only by button1_Click, so callers see OK unless
		/// the user pressed the button.
		/// </summary>
		private DialogResult _ProgressDialogResult = DialogResult.OK;
		private IProgressInfoProvider _CurrentPatientProvider;
	    private AbstractFormatter _UnresolvedPatientProvider;

	    #endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Empty, default constructor.
		/// </summary>
		internal ProgressDialog()
		{
            InitializeComponent();
		}

		#endregion Constructors 

		#region Properties (5) 

		/// <summary>
		/// Assigns a progress state provider to monitor give progress feedback.
		/// </summary>
        internal IProgressStateProvider ProgressStateProvider
		{
            set
            {
                this._ProgressStateProvider = value;
            }
		}

		/// <summary>
		/// The tick reads UnresolvedPatient from this formatter and writes ResolvedPatientId back
		/// to it, which is how the user's choice reaches the import.
		/// </summary>
		internal AbstractFormatter UnresolvedPatientProvider
		{
		    set
			{
			    this._UnresolvedPatientProvider = value;
			}
		}

		internal IProgressInfoProvider CurrentPatientProvider
		{
            set
            {
                this._CurrentPatientProvider = value;
            }
		}

		internal string ImportDescription
		{
		    set
			{
			    this._LblCaption.Text = value;
			}
		}

		internal DialogResult ProgressDialogResult
		{
            get
            {
                return this._ProgressDialogResult;
            }
		}

		#endregion Properties 

		#region Methods (8) 

		private void _TmUpdateUi_Tick(object sender, EventArgs e)
		{
			// Stopping the timer keeps ticks from piling up while a modal patient choice dialog
			// from ChooseIdPatient is open; the finally block restarts it even if a provider
			// throws.
			this._TmUpdateUi.Stop();

			try
			{
                if (this._UnresolvedPatientProvider != null && this._UnresolvedPatientProvider.UnresolvedPatient != null)
                {
                this._UnresolvedPatientProvider.ResolvedPatientId = this.ChooseIdPatient(this._UnresolvedPatientProvider.UnresolvedPatient);
                }

				Patient aktuellerPatient = (this._CurrentPatientProvider != null) ? this._CurrentPatientProvider.CurrentPatient : null;

				if (aktuellerPatient != null)
				{
					this._LblCurrentPatient.Text =
						aktuellerPatient.Name + ", " + aktuellerPatient.FirstName + " *" + aktuellerPatient.BirthDate;
				}

				// ProgressInfo is scaled as a fraction of Maximum, e.g. 0.42 with Maximum 100
				// gives 42. It must stay within 0..1, because ProgressBar rejects values outside
				// Minimum..Maximum, and _ProgressStateProvider must already be assigned.
				this._PbImportStatus.Value = (int)(this._ProgressStateProvider.ProgressInfo * this._PbImportStatus.Maximum);
			}
			finally
			{
				this._TmUpdateUi.Start();
			}
		}

		/// <summary>
		/// Returns the selected existing patient ID, the ID of a newly created patient when the
		/// user chooses create-new, or -1 when the dialog is not confirmed with OK.
		/// </summary>
		private long ChooseIdPatient(Patient patient)
		{
			object matchingPatientList = this.GetMatchingPatientList(patient);

			ExistingPatientChoiceDialog dialog;
			// GetMatchingPatientList returns either a KVK array or a Patient array, and the
			// runtime type picks the matching dialog constructor.
			if (matchingPatientList is KVK[])
			{
				dialog = new ExistingPatientChoiceDialog(new System.Collections.Generic.List<KVK>(matchingPatientList as KVK[]), patient);
			}
			else
			{
                dialog = new ExistingPatientChoiceDialog(new System.Collections.Generic.List<Patient>(matchingPatientList as Patient[]), patient);
			}

			try
			{
			dialog.HideShowButton = true;

		    Int64 newId;

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                if (dialog.CreateNew)
                {
                    using (IPatientManagementService patientManagement = ServiceManager.GetService<IPatientManagementService>())
                    {
                        var p = patientManagement.CreateNewPatient(patient);

                        newId = p.PatientID;
                    }
                }
                else
                {
                    return dialog.SelectedPatientID;
                }
            }
            else
            {
                return -1;
            }

		    return newId;
			}
			finally
			{
				// Disposes the dialog on every exit path, including the early returns inside try.
				dialog.Dispose();
			}
		}

		private object GetMatchingPatientList(Patient patient)
		{
			using (IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>())
			{
				// KVK records are searched first by cost center, name, first name and birth date;
				// FindPatient with the same criteria runs only when that search finds nothing.
				KVK[] kvks = patientManagementService.FindKvk(null, patient.CostCenterId, patient.Name,
					patient.FirstName, patient.BirthDate, null, null, null, 0);

				if (kvks.Length == 0)
				{
					return patientManagementService.FindPatient(
						patient.CostCenterId, //costCenterID
						null, //clinicalUnit 
						patient.Name, //nachname 
						patient.FirstName, //vorname 
						null, //sex 
						null, //geburtsdatum_start
						null, //geburtsdatum_end 
						null, //strasse 
						null, //plz 
						null, //ort
						null, //telefon 
						patient.BirthDate, //geburtsDatum 
						0, //maxCount 
						null); //birthName
				}
				else
				{
					return kvks;
				}
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
				this._ProgressDialogResult = DialogResult.Cancel;
                // Only signals cancellation to the provider; the dialog itself is not closed here.
                this._ProgressStateProvider.Cancel();
		}

		private void ProgressDialog_Load(object sender, EventArgs e)
		{
			// Enabling the timer on Load means polling begins only once the form is actually
			// loaded.
			this._TmUpdateUi.Enabled = true;
		}

		#endregion Methods 

        #region Dispose

        /// <summary>
        /// Clean up any local resources.
        /// </summary>
        /// <param name="disposing">True if resources are going to be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        
        #endregion
    }
}
