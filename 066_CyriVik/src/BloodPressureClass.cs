using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM-created class bound by this GUID; the registered component implements all members.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("5F0DBFDD-7107-4448-9501-EA4E47924ADB")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class BloodPressureClass : CyriVik.IBloodPressure, CyriVik.BloodPressure
	{
		/// <summary>
		/// Dispatch id 7 must match the type library, or a different member runs.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(7L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
