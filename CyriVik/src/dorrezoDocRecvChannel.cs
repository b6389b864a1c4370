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
	dorrezoDocRecvChannel_NoContract,
	/// <summary>
	/// Named as the callers in 047/085 name them; none of the values above means the same.
	/// Numbered on from 9.
	/// </summary>
	DOCRECVCHANNEL_MEDS_ONLY = 9,
	DOCRECVCHANNEL_PRINT_ONLY = 10,
	DOCRECVCHANNEL_CARD_ONLY = 11,
	DOCRECVCHANNEL_CARD_ONLY_DME = 12,
	DOCRECVCHANNEL_EML_AND_CARD = 13,
	DOCRECVCHANNEL_RESPONSE_EML_LIEFERMEDS = 14,
	DOCRECVCHANNEL_MEDS_AND_CARD_DME = 15,
	Post = 16
}
