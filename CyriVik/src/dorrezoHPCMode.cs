namespace CyriVik;

/// <summary>
/// 0 and 2 have no name.
/// </summary>
public enum dorrezoHPCMode
{
	dorrezoHPCMode_Default = 1,
	dorrezoHPCMode_None = 3,
	/// <summary>
	/// Named as the callers in 047/085 name them; none of the values above means the same.
	/// Numbered on from 4.
	/// </summary>
	HPCMODE_USER = 4,
	HPCMODE_SYSTEM = 5
}
