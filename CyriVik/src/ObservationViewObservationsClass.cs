/*
 * Exposes a COM collection of Observation objects that can only be read. Item is the default
 * member at DispId 0 and takes a VARIANT index, and GetEnumerator at DispId -4 wraps the COM
 * enumerator so foreach can walk it.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), Guid("31E606CF-8BD7-44AE-B089-76261CC1D008"), ComImport]
	public class ObservationViewObservationsClass : IObservationViewObservations, ObservationViewObservations, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Observation Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
}
