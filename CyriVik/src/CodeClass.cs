/*
 * Wraps a COM code object that holds three readable and writable strings (Code, System and
 * SystemName) plus Empty. The member attributes are written with global:: because the class
 * declares a property named System, which would otherwise hide the System namespace inside the
 * class body.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CyriVik
{
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.GuidAttribute("83958108-0FE8-4092-93CF-D2B6EEB5E6E4")]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CodeClass : CyriVik.ICode, CyriVik.Code
	{
		/// <summary>
		/// The global:: prefix is needed here because, inside this class, System names the property
		/// below rather than the namespace.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(((global::System.Int32)(6L)))]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();

		/// <summary>
		/// The get and set accessors share DispId 1, and the value crosses as a BSTR in both
		/// directions.
		/// </summary>
		[DispId(1)]
		public virtual extern string Code { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// Declaring this property makes the name System refer to it everywhere inside the class,
		/// which is why the attributes above use global::.
		/// </summary>
		[DispId(2)]
		public virtual extern string System { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern string SystemName { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
