namespace CyriVik;

/// <summary>
/// Only 1 and 3 are defined; 0 and 2 have no name.
/// </summary>
public enum dorrezoHPCMode
{
	dorrezoHPCMode_Default = 1,
	dorrezoHPCMode_None = 3
}
