/*
 * Wraps a COM record object with Empty, a read-only ChangeHistory, and EntryId and VersionId
 * strings that can be both read and written. Each property's getter and setter share one DispId,
 * and strings cross as BSTRs in both directions.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace CyriVik
{
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("5F0DBFDD-7107-4448-9501-EA4E47924ADB")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class BloodPressureClass : CyriVik.IBloodPressure, CyriVik.BloodPressure
	{
		[System.Runtime.InteropServices.DispId(((System.Int32)(7L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();

		/// <summary>
		/// Read-only. Returns the ChangeHistory interface pointer held by the COM object, which in
		/// turn exposes ChangerId.
		/// </summary>
		[DispId(1)]
		public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// The getter and setter share DispId 2 as a property pair, and the value goes in and out
		/// as a BSTR.
		/// </summary>
		[DispId(2)]
		public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// Follows the same pattern as EntryId, under DispId 3.
		/// </summary>
		[DispId(3)]
		public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
