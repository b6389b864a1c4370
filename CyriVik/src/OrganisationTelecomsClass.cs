/*
 * Exposes a COM collection of Telecom objects with the same members and DispIds as
 * InsuranceTelecomsClass; only its class Guid and interfaces differ. Item is the default member at
 * DispId 0, GetEnumerator at DispId -4 lets foreach walk it, and New, Add, Remove and RemoveAll
 * change the set.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item"), Guid("1E18D112-F8D6-49F4-85E3-0FC407A1D6DE"), ComImport]
	public class OrganisationTelecomsClass : IOrganisationTelecoms, OrganisationTelecoms, IEnumerable
	{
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

		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Telecom New();

		/// <summary>
		/// Add takes a Telecom interface, so a Telecom from either collection matches the parameter
		/// type. Whether the COM side accepts it is decided there.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] Telecom pITelecom);
	}
}
