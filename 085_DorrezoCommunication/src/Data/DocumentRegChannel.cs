namespace Dorrezo.Communication.Data
{
	/// <summary>
	/// The explicit numbers are alphabetical, so a new member needs a new number rather than a
	/// sorted place.
	/// </summary>
	public enum DocumentRegChannel
	{
		AReturnToSender = 0,
		DisplayAndPrint = 1,
		EMail = 2,
		NoContract = 3,
		Other = 4,
		PReturnToSender = 5,
		SendToEmail = 6,
		SReturnToSender = 7,
	}
}
