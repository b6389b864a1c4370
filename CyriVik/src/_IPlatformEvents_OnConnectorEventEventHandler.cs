// Written for this project from _IPlatformEvents.OnConnectorEvent, whose signature it repeats.
namespace CyriVik;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IPlatformEvents_OnConnectorEventEventHandler([In] dorrezoConnectorEventType evtType, [MarshalAs(UnmanagedType.Interface)][In] ConnectorEvent evt);
