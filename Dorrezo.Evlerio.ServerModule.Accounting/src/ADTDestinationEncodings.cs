/*
 * Declares four destination encoding options, numbered from one.
 */
namespace Dorrezo.Evlerio.ServerModule.Accounting.KVDT
{
	public enum ADTDestinationEncodings
	{
		/// <summary>
		/// Starting at 1 gives the others 2, 3 and 4, so 0 names no member.
		/// </summary>
		Encoding7BitDE = 1,
		EncodingIBM437,
		EncodingISO8859_1,
		EncodingISO8859_15
	}
}
