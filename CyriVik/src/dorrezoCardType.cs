/*
 * Card kinds numbered as distinct powers of two, with 0 meaning unknown.
 */
namespace CyriVik;

public enum dorrezoCardType
{
	dorrezoCard_UNKNOWN = 0,
	dorrezoCard_EHC = 1,
	dorrezoCard_HPC = 2,
	dorrezoCard_KVK = 4,
	dorrezoCard_SMC_A = 8,
	dorrezoCard_SMC_B = 0x10,
	dorrezoCard_SIG = 0x20
}
