/*
 * Wraps a COM connector system event object that declares only Empty. Constructing it creates the
 * COM object registered under its GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("33E76A78-A046-4E7A-A687-F6C9FDF7F188")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ConnectorSystemEventClass : CyriVik.IConnectorSystemEvent, CyriVik.ConnectorSystemEvent
	{
		/// <summary>
		/// Forwarded to the COM object under DispId 6.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(6L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
