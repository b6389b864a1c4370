namespace CyriVik;

public enum dorrezoSingleEntryType
{
	/// <summary>
	/// Set apart from dorrezoEntryType, whose values lie from 1 to 18, so the two ranges never
	/// overlap.
	/// </summary>
	dorrezoSingleEntryType_EmergencyDataSet = 0x1001,
	dorrezoSingleEntryType_EditableEmergencyDataSet = 0x1002
}
