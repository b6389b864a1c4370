namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: CreateContinuousMedicationsResponse
	/// </summary>
	public class CreateContinuousMedicationsResponse : MedicationServiceResponse
	{
	}
}
