/*
 * Declares a COM dispatch-only interface with three callbacks: a log message with its severity, a
 * connection progress step returning a bool, and a connector event carrying its event object.
 */
namespace CyriVik;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Guid("BA8E4312-7F7B-42F1-AA3A-FB7545F474CB")]
[ComImport]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _IPlatformEvents
{
	/// <summary>
	/// Late-bound dispatch finds each method by these DispId numbers, so changing them breaks the
	/// binding.
	/// </summary>
	[DispId(1)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void OnLogMessage([In] int dwSeverity, [MarshalAs(UnmanagedType.BStr)][In] string strMessge);

	[DispId(2)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	bool OnConnectionProgress([In] dorrezoConnectionStatus eStstus);

	[DispId(3)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	void OnConnectorEvent([In] dorrezoConnectorEventType evtType, [MarshalAs(UnmanagedType.Interface)][In] ConnectorEvent evt);
}
