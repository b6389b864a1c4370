/*
 * Wraps a single COM prefix whose only data is the string Value. The prefix collections return and
 * accept it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// a prefix (Vorsatz)
	/// </summary>
	[ComImport]
	[Guid("FF1F38FB-9A81-4E17-856C-0CF36BD232D1")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPrefix
	{
		/// <summary>
		/// Value is marshaled as a BSTR for both get and set.
		/// </summary>
		[DispId(1)]
		string Value { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

}
