/*
 * Prescription charge states; zero is None, so an unset value reads as None.
 */
namespace Dorrezo.Communication.Data
{
	public enum PrescriptionChargeable
	{
		None = 0,
		FreeOfCharge = 1,
		NotFreeOfCharge = 2,
		FreeOfChargeParentalCare = 3,
	}
}
