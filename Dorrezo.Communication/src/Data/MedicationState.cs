/*
 * Medication usage states; an unset value reads as Chronic.
 */
namespace Dorrezo.Communication.Data
{
	public enum MedicationState
	{
		Chronic = 0,
		AsNeeded = 1,
		Acute = 2,
		Stopped = 3
	}
}
