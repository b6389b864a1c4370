/*
 * Wraps a creatable COM maintainer entry: a settable UserIdentifier string, read-only Profile and
 * UserIdentifierType EnumValue objects, and Empty at DispId 8.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("C546EF58-DBDE-4830-AA8C-A2BD8DB3A4D2"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class NonProfessionalRegistrationMaintainerClass : INonProfessionalRegistrationMaintainer, NonProfessionalRegistrationMaintainer
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void Empty();

		[DispId(1)]
		public virtual extern CyriVik.EnumValue Profile { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// UserIdentifier and UserIdentifierType are separate members, and this class does not tie
		/// the string to its type, so a caller sets them one by one.
		/// </summary>
		[DispId(2)]
		public virtual extern string UserIdentifier { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern CyriVik.EnumValue UserIdentifierType { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
