/*
 * Exposes a COM collection of NonProfessionalRegistrationMaintainer objects; it implements the
 * interface type that NonProfessionalRegistration.Maintainers returns. Item, at DispId 0 and the
 * default member, reads one entry by a VARIANT index. GetEnumerator, at DispId -4, lets foreach
 * walk them through the custom enumerator marshaler, and New, Add, Remove and RemoveAll change the
 * set.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E758C330-EB5E-429E-B60B-7C3D3C0A5C45"), ClassInterface(ClassInterfaceType.None), ComImport]
	public class NonProfessionalRegistrationMaintainersClass : INonProfessionalRegistrationMaintainers, NonProfessionalRegistrationMaintainers, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern NonProfessionalRegistrationMaintainer Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// RemoveAll and Remove report their outcome only as a bool, and no exception is raised
		/// here for a false result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern bool RemoveAll();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// New and Add are separate calls; the COM object decides whether New alone puts the
		/// element into the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern NonProfessionalRegistrationMaintainer New();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] NonProfessionalRegistrationMaintainer pINonProfessionalRegistrationMaintainer);
	}
}
