/*
 * Diagnosis time states; zero is Unknown, so an unset value reads as Unknown.
 */
namespace Dorrezo.Communication.Data
{
	public enum DiagnosisState
	{
		Unknown = 0,
		Past = 1,
		Current = 2
	}
}
