/*
 * Declares the COM collection of Verlinkung entries, with the same member set and DispIds as
 * IPrescriptionPositions under its own GUID. Every call is forwarded to the COM object bound by
 * that GUID.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace CyriVik
{
	/// <summary>
	/// a Verlinkungen collection
	/// </summary>
	[ComImport]
	[DefaultMember("Item")]
	[Guid("841527BE-25FB-4684-99B9-CD4FD0A816B8")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPrescriptionVerlinkungen : IEnumerable
	{
		/// <summary>
		/// DispId 0 makes Item the default member. vtIndex is boxed as object and sent as a
		/// VARIANT.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Verlinkung Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// The marshaler exposes the COM IEnumVARIANT as an IEnumerator.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
			"CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
			"a3a")]
		new IEnumerator GetEnumerator();
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool RemoveAll();
		/// <summary>
		/// Remove receives its index the same way Item does.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Verlinkung New();
		/// <summary>
		/// Add expects a Verlinkung interface pointer, the type New returns.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Add([MarshalAs(UnmanagedType.Interface)] CyriVik.Verlinkung pIVerlinkung);
	}
}
