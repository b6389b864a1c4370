using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Agent for retrieving patient information from the patient management service
	/// </summary>
	public sealed class PatientManagementAgent : IPatientManagementAgent
	{
		/// <summary>
		/// Retrieves patient information from the patient management service using service's method IPatientManagementService.GetPatientByID
		/// </summary>
		/// <param name="patientID">ID of the patient</param>
		/// <returns>The patient, or null if the service is not available</returns>
		public Patient GetPatient(long patientID)
		{
			// The service is disposed after each call; an unavailable service gives a null patient
			// rather than an exception.
			using(IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>())
			{
				return ((service != null) ? service.GetPatientByID(patientID) : null);
			}
		}
	}
}
