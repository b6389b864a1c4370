namespace Dorrezo.Evlerio.Client.Services.Medication
{
	/// <summary>
	/// Event arguments for the event: CreateAMTHOMedicationsResponse
	/// </summary>
	public class CreateAMTHOMedicationsResponse : MedicationServiceResponse
	{
	}
}
