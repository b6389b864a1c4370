/*
 * Wraps a creatable COM organisation with a settable Name string and read-only Address, Telecoms
 * and Type objects; Empty is dispatched through DispId 8.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("1CEA8C17-4D09-4344-BE60-4D2254D46816")]
	public class OrganisationClass : IOrganisation, Organisation
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void Empty();

		[DispId(1)]
		public virtual extern CyriVik.Address Address { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		public virtual extern string Name { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// Telecoms returns an OrganisationTelecoms collection that has New, Add, Remove and
		/// RemoveAll. Contact entries are changed through that collection, while this property
		/// itself cannot be replaced.
		/// </summary>
		[DispId(3)]
		public virtual extern CyriVik.OrganisationTelecoms Telecoms { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(4)]
		public virtual extern CyriVik.EnumValue Type { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
