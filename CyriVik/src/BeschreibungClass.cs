/*
 * Wraps a COM object whose only declared member is Empty. Creating BeschreibungClass creates the
 * COM object registered under its GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// ComImport marks the class as implemented in COM. ClassInterfaceType.None stops the runtime
	/// from generating a class interface, so members are reached through the listed interfaces.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("93926448-1325-4EC0-A386-FEAA79E5CFB8")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class BeschreibungClass : CyriVik.IBeschreibung, CyriVik.Beschreibung
	{
		/// <summary>
		/// Forwarded to the COM object under DispId 3.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(3L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
