using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM-created class bound by this GUID; no managed implementation exists.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("83958108-0FE8-4092-93CF-D2B6EEB5E6E4")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CodeClass : CyriVik.ICode, CyriVik.Code
	{
		/// <summary>
		/// Dispatch id 6 must match the type library entry.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(6L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
