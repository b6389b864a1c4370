/*
 * Declares the COM collection of nobility Prefix objects, with the same member set, DispIds and
 * marshaling as IPersonNameAcademicPfxs under its own GUID. Every call is forwarded to the bound
 * COM object, and both collections hand out the same Prefix type.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace CyriVik
{
	/// <summary>
	/// Person the nobility prefixes
	/// </summary>
	[ComImport]
	[Guid("D230FF90-47AF-43AA-9654-BD8134FB9AAF")]
	[DefaultMember("Item")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPersonNameNobilityPfxs : IEnumerable
	{
		[DispId(1)]
		int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Prefix Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// The new keyword hides IEnumerable.GetEnumerator, so foreach reaches this COM enumerator
		/// through the custom marshaler.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
			"CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
			"a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// The bool result crosses as a COM VARIANT_BOOL under default interop marshaling.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool RemoveAll();
		/// <summary>
		/// vtIndex is marshaled as a VARIANT, the same way Item receives it.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Prefix New();
		/// <summary>
		/// Add takes a Prefix interface pointer, so a .NET caller passes a COM Prefix, for example
		/// one obtained from New, rather than a managed object.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Add([MarshalAs(UnmanagedType.Interface)] CyriVik.Prefix pIPrefix);
	}

}
