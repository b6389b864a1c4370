/*
 * Wraps a COM subscription object for connector system events. Only Empty is declared, and it runs
 * in the COM object created from the class GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("1427FF1B-482C-44BF-B905-6EBA53FFC3DB")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ConnectorSystemEventSubscriptionClass : CyriVik.IConnectorSystemEventSubscription, CyriVik.ConnectorSystemEventSubscription
	{
		/// <summary>
		/// Forwarded to the COM object under DispId 4.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(4L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
