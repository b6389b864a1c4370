namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: CreatePrescriptionResponseAction
	/// </summary>
	public sealed class CreatePrescriptionResponseAction
	{
		#region Properties

		/// <summary>
		/// Holds a Package affected by the prescription process.
		/// </summary>
		public Package Package { get; set; }

		/// <summary>
		/// Request type to identify the call source.
		/// </summary>
		public CreatePrescriptionResponseActionType Type { get; set; }

		#endregion
	}
}
