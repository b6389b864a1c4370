/*
 * Wraps a creatable COM object whose values can all only be read: an IsEmpty flag and four strings
 * marshalled as BSTRs. Empty at DispId 18 is the only member in this class that acts on the
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0750BB97-E367-4ED2-9F76-5D86D06E73A0"), ClassInterface(ClassInterfaceType.None)]
	public class PKVClass : IPKV, PKV
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
		public virtual extern void Empty();

		/// <summary>
		/// IsEmpty is a read-only property at DispId 1, separate from the Empty method at DispId
		/// 18; the first is read and the second is called.
		/// </summary>
		[DispId(1)]
		public virtual extern bool IsEmpty { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(2)]
		public virtual extern string Katasternummer { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(3)]
		public virtual extern string Kostentraegerbezeichnung { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(4)]
		public virtual extern string Regulierungsstelle { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(5)]
		public virtual extern string VersichertennummerStr { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}
}
