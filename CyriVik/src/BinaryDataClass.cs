/*
 * Wraps a COM data object that can be written to a file and read back from one. Both methods take
 * the path as a BSTR and return the Boolean that the COM object reports.
 */
using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("981FFB93-7643-42AE-A786-6D374FE1EED3")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class BinaryDataClass : CyriVik.IBinaryData, CyriVik.BinaryData
	{
		/// <summary>
		/// strFile is marshalled as an in-only BSTR. The Boolean comes back from the COM object
		/// unchanged. A failing HRESULT surfaces as an exception rather than as false.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(1L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean SaveToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String strFile);
		/// <summary>
		/// Mirrors SaveToFile under DispId 2, with the same in-only BSTR marshalling of the path.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(2L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.Boolean LoadFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String strFile);
	}
}
