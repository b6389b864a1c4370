/*
 * Wraps a creatable COM quantity: a settable double Value, a read-only Einheit EnumValue, and
 * Empty at DispId 5.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("2F34E1CB-8083-4BD9-A956-DFBE43905D72")]
	public class MengeClass : IMenge, Menge
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void Empty();

		/// <summary>
		/// Einheit has no setter, so the Einheit object stays in place and only its own members can
		/// change it.
		/// </summary>
		[DispId(1)]
		public virtual extern CyriVik.EnumValue Einheit { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		public virtual extern double Value { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
}
