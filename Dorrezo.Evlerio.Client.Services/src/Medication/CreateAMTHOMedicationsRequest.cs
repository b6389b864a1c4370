namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: CreateAMTHOMedicationsRequest
	/// </summary>
	public class CreateAMTHOMedicationsRequest
	{
		/// <summary>
		/// Request data for creating medications from packages for one patient.
		/// </summary>
		public long PatientID { get; set; }
		public Package[] Packages { get; set; }
	}
}
