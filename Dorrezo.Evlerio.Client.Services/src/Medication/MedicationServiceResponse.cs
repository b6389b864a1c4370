using System.Collections.Generic;

namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: MedicationServiceResponse
	/// </summary>
	public abstract class MedicationServiceResponse
	{
		#region Constructors

		/// <summary>
		/// Starts with an empty list so callers can add created entry IDs without a null check.
		/// </summary>
		public MedicationServiceResponse()
		{
			PatientRecordEntries = new List<long>();
		}

		#endregion

		#region Properties

		/// <summary>
		/// if an error occurs:
		/// Contains the Error.Message.
		/// Else the value is null
		/// </summary>
		public string ErrorMessage { get; set; }

		/// <summary>
		/// if an error occurs:
		/// Contains the Error.State.
		/// Else the value is set to OK.
		/// </summary>
		public ResultCode State { get; set; }

		/// <summary>
		/// All record entries created including all patient record entries.
		/// </summary>
		public List<long> PatientRecordEntries { get; set; }

		#endregion
	}
}
