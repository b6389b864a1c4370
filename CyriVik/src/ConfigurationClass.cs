/*
 * Wraps a COM configuration object that sets and reads named properties and exposes an Apply call.
 * setProperty and getProperty pass the name as a BSTR and the value as a VARIANT, so any
 * VARIANT-compatible value can be stored and comes back typed as object. GetCurrentINIPath returns
 * a path string from the COM object.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("121F3051-B792-4461-ADD1-A982AAF50B46")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ConfigurationClass : CyriVik.IConfiguration, CyriVik.Configuration
	{
		/// <summary>
		/// vtVal is marshalled as a VARIANT, so the runtime converts the .NET value to the matching
		/// VARIANT type before the call. For example, an int goes across as a 32-bit integer
		/// variant.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(1L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void setProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrPropName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object vtVal);
		/// <summary>
		/// The returned VARIANT is converted back to a .NET object, and callers need to cast it to
		/// the type they expect.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(2L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Object getProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String bstrPropName);
		/// <summary>
		/// Takes and returns nothing, so a failure can only surface as an exception from the COM
		/// call.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(3L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Apply();
		/// <summary>
		/// Returns a BSTR that the marshaller converts to a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(4L)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String GetCurrentINIPath();
	}
}
