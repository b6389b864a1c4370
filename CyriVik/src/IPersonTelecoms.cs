/*
 * Declares the COM collection of Telecom entries. It uses the indexed default Item, the -4
 * enumerator, and the RemoveAll, Remove, New and Add calls seen in the prefix collections, all
 * forwarded to the COM object bound by this GUID. Its declared DispIds begin at 0 and continue
 * from 2.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace CyriVik
{
	/// <summary>
	/// IPersonTelecoms collection of telecommunications informations.
	/// </summary>
	[ComImport]
	[Guid("C33660B8-7B34-4748-BF16-30253417F7E8")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[DefaultMember("Item")]
	public interface IPersonTelecoms : IEnumerable
	{
		/// <summary>
		/// DispId 0 lets late-bound callers index the collection without naming Item. The index
		/// travels as a VARIANT.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Telecom Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// The marshaler adapts the COM IEnumVARIANT to IEnumerator.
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
		CyriVik.Telecom New();
		/// <summary>
		/// Add expects a Telecom interface pointer, the type New returns.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Add([MarshalAs(UnmanagedType.Interface)] CyriVik.Telecom pITelecom);
	}

}
