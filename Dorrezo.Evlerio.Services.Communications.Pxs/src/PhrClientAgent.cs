using System.Collections.ObjectModel;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Agent for retrieving patient records information from the patient record service
	/// </summary>
	public sealed class PhrClientAgent
	{
		private readonly IPatientRecordService _PatientRecordService;

		/// <summary>
		/// Create a new instance of PhrClientAgent class
		/// </summary>
		/// <param name="patientRecordService">Patient record service</param>
		/// <exception cref="System.ArgumentNullException">Raised when any argument is null</exception>
		public PhrClientAgent(IPatientRecordService patientRecordService)
		{
			Guard.ArgumentNotNull(patientRecordService, "patientRecordService");
			_PatientRecordService = patientRecordService;
		}

		/// <summary>
		/// Deselects health record entries using DORREZO Client API's _PatientRecordService.DeselectHealthRecordEntries call
		/// </summary>
		public void DeselectEntries()
		{
			_PatientRecordService.DeselectHealthRecordEntries();
		}

		/// <summary>
		/// Retrieves patient records information using DORREZO Client API's _PatientRecordService.GetCurrentPatientID call
		/// </summary>
		/// <returns>ID of the current patient</returns>
		public long GetCurrentPatientID()
		{
			return _PatientRecordService.GetCurrentPatientID();
		}

		/// <summary>
		/// Retrieves patient records information using DORREZO Client API's _PatientRecordService.GetSelectedPhrEntriesIDs call
		/// </summary>
		/// <returns>IDs of the selected entries</returns>
		public ReadOnlyCollection<long> GetSelectedEntryIDs()
		{
			long[] ids = _PatientRecordService.GetSelectedPhrEntriesIDs();
			// A null result from the service becomes an empty collection, so callers never get
			// null.
			return (ids != null) ? new ReadOnlyCollection<long>(ids) : new ReadOnlyCollection<long>(new long[0]);
		}
	}
}
