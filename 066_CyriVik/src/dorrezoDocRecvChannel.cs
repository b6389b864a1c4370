namespace CyriVik;

public enum dorrezoDocRecvChannel
{
	/// <summary>
	/// The members after EMail are numbered implicitly from 2 to 8; inserting one shifts every
	/// later value.
	/// </summary>
	dorrezoDocRecvChannel_EMail = 1,
	dorrezoDocRecvChannel_Other,
	dorrezoDocRecvChannel_SendToEmail,
	dorrezoDocRecvChannel_DisplayAndPrint,
	dorrezoDocRecvChannel_AReturnToSender,
	dorrezoDocRecvChannel_SReturnToSender,
	dorrezoDocRecvChannel_PReturnToSender,
	dorrezoDocRecvChannel_NoContract
}
