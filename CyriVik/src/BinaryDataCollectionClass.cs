/*
 * Wraps a hidden COM collection of BinaryData objects with index lookup, enumeration, removal,
 * creation and addition. Item is the default member. GetEnumerator at DispId -4 lets foreach walk
 * the collection through a custom marshaler that turns the COM enumerator into an IEnumerator.
 * Index arguments travel as VARIANTs, so the COM object decides which index kinds it accepts. The
 * class keeps no state of its own; every member runs in the COM object.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("25399008-4F46-4206-9836-EC695E8E5F86")]
	[System.Reflection.DefaultMemberAttribute("Item")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class BinaryDataCollectionClass : CyriVik.IBinaryDataCollection, CyriVik.BinaryDataCollection, System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId 0 is the dispatch value member. Together with DefaultMember("Item"), this makes
		/// Item the default for late-bound callers. vtIndex crosses as a VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.BinaryData Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object vtIndex);
		/// <summary>
		/// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned COM
		/// enumerator so that IEnumerable and foreach work on it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(-4L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
			"tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
			"a")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		[System.Runtime.InteropServices.DispId(((System.Int32)(2L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean RemoveAll();
		/// <summary>
		/// Takes the same VARIANT index form as Item and returns the COM object's Boolean result.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(3L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object vtIndex);
		/// <summary>
		/// Returns a BinaryData interface pointer created by the COM object. Add below takes the
		/// same interface type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(4L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.BinaryData New();
		[System.Runtime.InteropServices.DispId(((System.Int32)(5L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean Add([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CyriVik.BinaryData pIBinaryData);
	}
}
