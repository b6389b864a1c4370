/*
 * Bundles a service call result, the call's ID, the patient and the patient record entry for a
 * callback. All four are stored exactly as passed, with no null checks, and are exposed read-only.
 */
using System;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Client.Services
{
	public class RecordEntryCallbackArgs : System.EventArgs
	{
		private ServiceCallResult _Result;
		private Guid _ServiceCallId;
		
		/// <summary>
		/// Exposed under the name RecordPatient.
		/// </summary>
		private Patient _RecordPatient;
		private PatientRecordEntry _PatientRecordEntry;

		public RecordEntryCallbackArgs(ServiceCallResult result, Guid serviceCallId, Patient patient, PatientRecordEntry recordEntry)
		{
			_Result = result;
			_ServiceCallId = serviceCallId;
			_RecordPatient = patient;
			_PatientRecordEntry = recordEntry;
		}

		public ServiceCallResult Result
		{
			get { return _Result; }
		}

		public Guid ServiceCallId
		{
			get { return _ServiceCallId; }
		}

		public Patient RecordPatient
		{
			get { return _RecordPatient; }
		}

		public PatientRecordEntry RecordEntry
		{
			get { return _PatientRecordEntry; }
		}
	}
}
