/*
 * Exposes a COM collection of Telecom objects to .NET. Constructing the class creates the COM
 * object registered under its Guid, and each extern member is dispatched to that object by its
 * DispId. Item reads an element, GetEnumerator lets foreach walk the collection, and New, Add,
 * Remove and RemoveAll change it; the last three return a bool from the COM side.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, DefaultMember("Item"), Guid("8290BD69-9B18-48B7-8B67-1A63464CD7C7"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class InsuranceTelecomsClass : IInsuranceTelecoms, InsuranceTelecoms, IEnumerable
	{
		/// <summary>
		/// DispId 0 and DefaultMember make Item the default member for late-bound callers. The
		/// index travels as a VARIANT, so no type or range check happens here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Telecom Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern bool RemoveAll();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// New and Add are separate calls, and the COM object decides which of them puts an element
		/// into the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Telecom New();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] Telecom pITelecom);
	}
}
