/*
 * Blood pressure measurement sites with explicit values; an unset value reads as RightWrist.
 */
namespace Dorrezo.Communication.Data
{
	public enum BloodPressureLocalization
	{
		RightWrist = 0,
		LeftWrist = 1,
		RightUpperArm = 2,
		LeftUpperArm = 3,
		Other = 4,
		RightLowerForeArm = 5,
		LeftLowerForeArm = 6
	}
}
