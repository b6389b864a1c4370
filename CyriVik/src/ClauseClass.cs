/*
 * Wraps a COM clause object whose only declared member is Empty, created from the GUID registered
 * for it.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("149A6674-595D-4C1C-B928-D1B48875C854")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ClauseClass : CyriVik.IClause, CyriVik.Clause
	{
		/// <summary>
		/// Forwarded to the COM object under DispId 2.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(2L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
