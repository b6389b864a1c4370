/*
 * Holds a read-only COM collection of PrescriptionInfo summaries. GetPrescriptionInfos and
 * DeleteOrphans return it. It offers only indexed access through the default Item and enumeration,
 * with no add or remove calls.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace CyriVik
{
	/// <summary>
	/// a PrescriptionInfos collection
	/// </summary>
	[ComImport]
	[Guid("0FFD1306-BD93-442E-8F6F-2311259BD546")]
	[DefaultMember("Item")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPrescriptionInfos : IEnumerable
	{
		/// <summary>
		/// DispId 0 makes Item the default member. The index is passed as a VARIANT.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.PrescriptionInfo Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		/// <summary>
		/// The custom marshaler converts the COM IEnumVARIANT into an IEnumerator for foreach.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
			"CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
			"a3a")]
		new IEnumerator GetEnumerator();
	}

}
