/*
 * Wraps a COM card object whose only declared member is Empty. Instances also come back from
 * CardsClass.Item and are passed to the CardManagerClass channel methods.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("A2AA98EA-C364-4B82-8F03-486FD9375FC4")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CardClass : CyriVik.ICard, CyriVik.Card
	{
		/// <summary>
		/// Forwarded to the COM object under DispId 10.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(10L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
