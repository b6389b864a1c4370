/*
 * Exposes a COM collection of Menge objects. Item is the default member at DispId 0, and
 * enumeration sits at DispId -4 so foreach works. New, Add, Remove and RemoveAll go to the COM
 * object, and the three that return bool hand back its result without any check here.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("ADE8FE0D-D071-4991-A966-20AE9F3D28BC"), ClassInterface(ClassInterfaceType.None), ComImport]
	public class MedikationMengenClass : IMedikationMengen, MedikationMengen, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Menge Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern bool RemoveAll();

		/// <summary>
		/// The index is a VARIANT and passes through unchecked, so the COM collection alone handles
		/// or refuses an out-of-range or wrong-kind index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Menge New();

		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] Menge pIMenge);
	}
}
