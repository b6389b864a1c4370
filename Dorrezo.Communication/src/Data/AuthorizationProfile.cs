/*
 * Access profiles; Gatekeeper and All share value 1, so they compare equal.
 */
namespace Dorrezo.Communication.Data
{
	public enum AuthorizationProfile
	{
		Pharmacist = 0,
		Gatekeeper = 1,
		All = 1,
		Doctor = 2,
		Friend = 3,
		Own = 4,
		Emergency = 5,
		Unknown = 6,
		FrdCore = 7
	}
}
