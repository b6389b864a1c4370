/*
 * Diagnosis certainty codes; an unset value reads as Certain, not Unknown.
 */
namespace Dorrezo.Communication.Data
{
	public enum DiagnosisAddendum
	{
		Certain = 0,
		Suspected = 1,
		Exclusion = 2,
		Condition = 3,
		Unknown = 4
	}
}
