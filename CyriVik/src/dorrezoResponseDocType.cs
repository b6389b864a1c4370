namespace CyriVik;

public enum dorrezoResponseDocType
{
	/// <summary>
	/// TXT is implicitly 2.
	/// </summary>
	dorrezoResponseDocType_PDF = 1,
	dorrezoResponseDocType_TXT,
	/// <summary>
	/// Named as the callers in 047/085 name them; none of the values above means the same.
	/// Numbered on from 3.
	/// </summary>
	RESPONSE_DOCTYPE_XML = 3
}
