/*
 * Wraps a creatable COM object that describes a manufactured product. Four strings can be read and
 * written, each marshalled as a BSTR, while Code is a read-only sub-object. Calls go to the COM
 * object by DispId, and each property's getter and setter share one DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, Guid("A6E1D297-2A92-4744-B9FF-F5E0D243954F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class ManufactoredProductClass : IManufactoredProduct, ManufactoredProduct
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
		public virtual extern void Empty();

		/// <summary>
		/// Code has no setter, so the Code object cannot be replaced through this class; only its
		/// own members can change it.
		/// </summary>
		[DispId(1)]
		public virtual extern CyriVik.Code Code { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// CodeValue is a separate string from the Code object, and this class does nothing to keep
		/// the two in step.
		/// </summary>
		[DispId(2)]
		public virtual extern string CodeValue { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern string LotNumber { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(4)]
		public virtual extern string ManufactoredOrganization { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(5)]
		public virtual extern string Name { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
