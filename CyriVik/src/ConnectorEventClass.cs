/*
 * Wraps a COM connector event object with a single Empty method, which runs in the COM object
 * created from the class GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("AE077398-F6F8-446C-A08C-A938E5657E76")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ConnectorEventClass : CyriVik.IConnectorEvent, CyriVik.ConnectorEvent
	{
		/// <summary>
		/// Forwarded to the COM object under DispId 6.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(6L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
