/*
 * Card kinds with explicit values zero to three; an unset value reads as EHC.
 */
namespace Dorrezo.Communication.Data
{
	public enum CardType
	{
		EHC = 0,
		HPC = 1,
		SMC = 2,
		KVK = 3
	}
}
