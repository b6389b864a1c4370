namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: CreatePrescriptionResponse
	/// </summary>
	public sealed class CreatePrescriptionResponse : MedicationServiceResponse
	{
		#region Properties

		/// <summary>
		/// Will be true if at least one prescription has been requested to be canceled for actions
		/// </summary>
		public bool CanceledForActions { get; set; }

		/// <summary>
		/// Collection of all PrescriptionResponse entities
		/// </summary>
		public CreatePrescriptionResponseAction[] Actions { get; set; }

		#endregion
	}
}
