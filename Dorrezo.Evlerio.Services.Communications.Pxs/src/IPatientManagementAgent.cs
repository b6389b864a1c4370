using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Interface for patient management information agent
	/// </summary>
	public interface IPatientManagementAgent
	{
		/// <summary>
		/// Retrieves patient information from the patient management service using service's method IPatientManagementService.GetPatientByID
		/// </summary>
		/// <param name="patientID">ID of the patient</param>
		/// <returns>The patient, or null</returns>
		Patient GetPatient(long patientID);
	}
}
