/*
 * Lists the special request kinds a service context can carry; None is the default value.
 */
namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
	internal enum SpecialRequestType
	{
		None = 0,
		EmergencyDataView = 1,
		TakingPlanView = 2,
		ContinuousMedication = 3,
	}
}
