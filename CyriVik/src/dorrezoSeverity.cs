// Written for this project from its one caller (085 Sdk/DorrezoPlatformConnection.OnLogMessage):
// the severities of the SDK's log messages. Their numbers are not in the code; these are this
// project's.
namespace CyriVik;

public enum dorrezoSeverity
{
	dorrezoSuccess = 0,
	dorrezoInformation = 1,
	dorrezoWarning = 2,
	dorrezoError = 3,
	dorrezoDebug = 4
}
