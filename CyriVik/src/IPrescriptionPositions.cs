/*
 * Declares the COM list behind IPrescription.Positions, holding Position entries. It has the
 * default Item, the -4 enumerator, and the RemoveAll, Remove, New and Add calls, each forwarded to
 * the bound COM object.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace CyriVik
{
	/// <summary>
	/// IPrescriptionPositions
	/// </summary>
	[ComImport]
	[Guid("D636C9A5-5452-49AA-8BB8-054950992008")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("Item")]
	public interface IPrescriptionPositions : IEnumerable
	{
		/// <summary>
		/// DispId 0 makes Item the default member. The index is passed as a VARIANT.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Position Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// The custom marshaler turns the COM IEnumVARIANT into an IEnumerator, and the new keyword
		/// makes foreach use it.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
			"CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
			"a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// The bool result comes back as a VARIANT_BOOL.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool RemoveAll();
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Position New();
		/// <summary>
		/// Add takes a Position interface pointer, the type New returns.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Add([MarshalAs(UnmanagedType.Interface)] CyriVik.Position pIPosition);
	}

}
