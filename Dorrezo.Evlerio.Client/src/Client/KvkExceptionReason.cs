namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// Summary description for KvkExceptionReason.
	/// </summary>
	public enum KvkExceptionReason 
	{
		/// <summary>
		/// Reasons a card is rejected: any other cause, an expired card, or a card that is not yet
		/// valid.
		/// </summary>
		NoSpecificReason,

		CardNoMoreValid,

		CardNoYetValid
	}
}
