// Written for this project from _IPlatformEvents.OnLogMessage, whose signature it repeats.
namespace CyriVik;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void _IPlatformEvents_OnLogMessageEventHandler([In] int dwSeverity, [MarshalAs(UnmanagedType.BStr)][In] string strMessge);
