/*
 * Declares the COM collection of academic Prefix objects; the runtime binds it to a COM object by
 * the GUID below and forwards every call to that object. New returns a Prefix and Add accepts one.
 * Item, Remove, RemoveAll, Count and the enumerator all act on that COM-side list.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace CyriVik
{
	/// <summary>
	/// Person the Academic prefixes
	/// </summary>
	[ComImport]
	[Guid("E22DFFC6-0FDD-4F4C-9D68-0319E21A5EB2")]
	[DefaultMember("Item")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPersonNameAcademicPfxs : IEnumerable
	{
		/// <summary>
		/// Each DispId must equal the type library's id because late-bound callers dispatch by
		/// number. Dual calls also use vtable slots in declaration order, so reordering these
		/// members would invoke the wrong method.
		/// </summary>
		[DispId(1)]
		int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// DispId 0 makes Item the default member. vtIndex is boxed as object and marshaled as a
		/// VARIANT.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Prefix Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// DispId -4 is the standard new-enum id. The custom marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator.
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
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Prefix New();
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Add([MarshalAs(UnmanagedType.Interface)] CyriVik.Prefix pIPrefix);
	}

}
