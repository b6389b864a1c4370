// Written for this project from the event plumbing beside it (_IPlatformEvents,
// _IPlatformEvents_EventProvider): the managed view of the platform's event source.
namespace CyriVik;

using System.Runtime.InteropServices;

[ComEventInterface(typeof(_IPlatformEvents), typeof(_IPlatformEvents_EventProvider))]
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ComVisible(false)]
public interface _IPlatformEvents_Event
{
	event _IPlatformEvents_OnLogMessageEventHandler OnLogMessage;

	event _IPlatformEvents_OnConnectionProgressEventHandler OnConnectionProgress;

	event _IPlatformEvents_OnConnectorEventEventHandler OnConnectorEvent;
}
