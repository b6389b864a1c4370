/*
 * Wraps a COM object with an Empty method and two read-only properties. All three members are
 * bound to the COM object that the constructor creates, so their behaviour lives on the COM side.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("980FCDCF-3EA7-49D3-8B4F-EAB82BBB4616")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class BarClass : CyriVik.IBar, CyriVik.Bar
	{
		[System.Runtime.InteropServices.DispId(((System.Int32)(3L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();

		/// <summary>
		/// Read-only and returns an EnumValue interface pointer. The DispId is repeated on the
		/// getter so that late-bound and early-bound access use the same id.
		/// </summary>
		[DispId(1)]
		public virtual extern CyriVik.EnumValue Barzahlung { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// A read-only Boolean read from the COM object under DispId 2. No setter is declared.
		/// </summary>
		[DispId(2)]
		public virtual extern bool IsEmpty { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
