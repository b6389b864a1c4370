/*
 * Wraps a COM collection of Card objects, as returned by CardManagerClass.FindCards, with the same
 * Item and enumerator pattern as CardTerminalsClass. Cards taken from it can be passed to the card
 * manager's channel methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("2AF785E1-1C7F-436E-84D4-3445C19A779F")]
	[System.Reflection.DefaultMemberAttribute("Item")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CardsClass : CyriVik.ICards, CyriVik.Cards, System.Collections.IEnumerable
	{
		/// <summary>
		/// vtIndex is sent as a VARIANT, so the COM object decides which index type it accepts. The
		/// result is a Card interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern CyriVik.Card Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object vtIndex);
		/// <summary>
		/// Lets foreach run over the cards by wrapping the COM enumerator through the custom
		/// marshaler.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(-4L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
			"tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
			"")]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
}
