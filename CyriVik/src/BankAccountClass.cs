/*
 * Wraps a COM bank account object for managed code. Constructing BankAccountClass creates the COM
 * object registered under the GUID below, and every call runs in that object.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("FA56BCA5-175C-4445-860F-552C03BB0040")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class BankAccountClass : CyriVik.IBankAccount, CyriVik.BankAccount
	{
		/// <summary>
		/// There is no managed body here. The runtime forwards the call to the COM object, and
		/// late-bound callers find it by DispId 6.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(6L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
