namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: CreateContinuousMedicationsRequest
	/// </summary>
	public class CreateContinuousMedicationsRequest
	{
		/// <summary>
		/// Request data for creating continuous medications from packages for one patient.
		/// </summary>
		public long PatientID { get; set; }
		public Package[] Packages { get; set; }
	}
}
