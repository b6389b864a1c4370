/*
 * Prescription kinds; an unset value reads as PrescriptionDrugs.
 */
namespace Dorrezo.Communication.Data
{
	public enum PrescriptionKind
	{
		/// <summary>
		/// Medikamenten-Rezept
		/// </summary>
		PrescriptionDrugs = 0,
		Remded = 1,
	}
}
