namespace CyriVik;

public enum dorrezoResponseDocType
{
	/// <summary>
	/// TXT is implicitly 2.
	/// </summary>
	dorrezoResponseDocType_PDF = 1,
	dorrezoResponseDocType_TXT
}
