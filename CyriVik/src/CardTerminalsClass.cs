/*
 * Wraps a COM collection of card terminals, as returned by CardManagerClass.GetCardTerminals. Item
 * looks up a terminal by a VARIANT index and is the default member. GetEnumerator lets foreach
 * walk the terminals through a custom marshaler.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("1934908B-9A8A-454F-86EE-4CF66EC6930C")]
	[System.Reflection.DefaultMemberAttribute("Item")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CardTerminalsClass : CyriVik.ICardTerminals, CyriVik.CardTerminals, System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId 0 makes this the value member that late-bound callers use when they index the
		/// collection directly.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.CardTerminal Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object vtIndex);
		/// <summary>
		/// DispId -4 marks the new-enumerator member. The marshaler converts the COM enumerator
		/// into an IEnumerator on the way out.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(-4L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
			"tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
			"")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
}
