/*
 * Wraps a COM change history object, reached through the ChangeHistory property of the record
 * wrappers. It declares Empty and a read-only ChangerId string.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("A784813F-397A-48EF-9BC4-36636E5E1A5F")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ChangeHistoryClass : CyriVik.IChangeHistory, CyriVik.ChangeHistory
	{
		[System.Runtime.InteropServices.DispId(((System.Int32)(6L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();

		/// <summary>
		/// Getter only, returned as a BSTR from the COM object. The id cannot be changed through
		/// this wrapper.
		/// </summary>
		[DispId(1)]
		public virtual extern string ChangerId { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}
}
