/*
 * Wraps a COM subscription object for connector card events. Only Empty is declared, and the
 * object is created from the class GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("12863DD5-2796-463D-8B05-B0B20BCAAD48")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ConnectorCardEventSubscriptionClass : CyriVik.IConnectorCardEventSubscription, CyriVik.ConnectorCardEventSubscription
	{
		/// <summary>
		/// Forwarded to the COM object under DispId 4.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(4L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
