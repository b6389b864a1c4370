/*
 * Wraps a COM card terminal object with a single Empty method. Instances of this type are also
 * what CardTerminalsClass.Item returns.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("B430207B-71B6-4E23-990A-BCF70A2FF39B")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CardTerminalClass : CyriVik.ICardTerminal, CyriVik.CardTerminal
	{
		/// <summary>
		/// Forwarded to the COM object under DispId 6.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(6L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
