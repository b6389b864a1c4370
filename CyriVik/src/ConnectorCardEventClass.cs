/*
 * Wraps a COM connector card event object that declares only Empty. Creating the class creates the
 * COM object registered under its GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("513F4BC6-0733-4B47-8F4A-14187B366A32")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ConnectorCardEventClass : CyriVik.IConnectorCardEvent, CyriVik.ConnectorCardEvent
	{
		/// <summary>
		/// Forwarded to the COM object under DispId 6.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(6L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
