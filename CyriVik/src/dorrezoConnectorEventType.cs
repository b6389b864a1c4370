/*
 * Connector event kinds passed to OnConnectorEvent. Negative values mark unknown and error, values
 * in the 100s are system events, and values in the 200s are card events.
 */
namespace CyriVik;

public enum dorrezoConnectorEventType
{
	dorrezoConnectorEventType_ConEvtUnknown = -1,
	dorrezoConnectorEventType_ConEvtError = -2,
	dorrezoConnectorEventType_ConSysAll = 100,
	dorrezoConnectorEventType_ConSysStartup = 101,
	dorrezoConnectorEventType_ConSysShutdown = 102,
	dorrezoConnectorEventType_ConSysVpnError = 103,
	dorrezoConnectorEventType_ConSysVpnSuccess = 104,
	dorrezoConnectorEventType_ConCardAll = 200,
	dorrezoConnectorEventType_ConCardInserted = 201,
	dorrezoConnectorEventType_ConCardRemoved = 202,
	dorrezoConnectorEventType_ConCardPin = 212
}
