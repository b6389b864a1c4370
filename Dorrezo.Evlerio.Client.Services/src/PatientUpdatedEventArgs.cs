/*
 * Carries a patient ID for a patient-updated notification and can resolve the full Patient on
 * demand. Either constructor fixes the ID; the Patient is either passed in directly or fetched on
 * first read through the patient management service and then cached.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Event arguments for the event: PatientUpdated
	/// </summary>
	public class PatientUpdatedEventArgs : EventArgs
	{
		#region Private Members

		private long _PatientID;
		private Patient _Patient = null;

		#endregion //Private Members

		#region Public Properties

		public long PatientID
		{
			get { return _PatientID; }
		}

		public Patient Patient
		{
			get
			{
				// The lookup runs only while the field is null; if the service is missing or
				// returns null, nothing is cached and the next read tries again.
				if (_Patient == null)
				{
					//lazy loading
					IPatientManagementService patientManagementSvc = ServiceManager.GetService<IPatientManagementService>();
					if (patientManagementSvc != null)
					{
						// With no main window, a temporary Form is created as owner for the lookup
						// and disposed right after; otherwise the main window is passed and the
						// using block disposes nothing.
						using (Form tempOwner = AppRuntime.MainWindow == null ? new Form() : null)
							_Patient = patientManagementSvc.GetPatientByID(_PatientID, AppRuntime.MainWindow ?? tempOwner);
					}
				}
				return _Patient;
			}
		}

		#endregion //Public Properties

		#region Constructor

		public PatientUpdatedEventArgs(long patientID)
		{
			// Zero and negative IDs throw.
			if (patientID < 1)
			{
				throw new ArgumentOutOfRangeException("patientID");
			}
			_PatientID = patientID;
		}

		public PatientUpdatedEventArgs(Patient patient)
		{
			if (patient == null)
			{
				throw new ArgumentNullException("patient");
			}
			_Patient = patient;
			_PatientID = patient.PatientID;
		}

		#endregion //Constructor
	}
}
