/*
 * Diagnosis body sides; an unset value reads as Left, not Undefined.
 */
namespace Dorrezo.Communication.Data
{
	public enum DiagnosisLocalization
	{
		Left = 0,
		Right = 1,
		Both = 2,
		Undefined = 3
	}
}
