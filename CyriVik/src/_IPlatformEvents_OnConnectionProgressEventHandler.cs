/*
 * Delegate matching the OnConnectionProgress callback's signature; it is hidden from COM.
 */
namespace CyriVik;

using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate bool _IPlatformEvents_OnConnectionProgressEventHandler([In] dorrezoConnectionStatus eStstus);
