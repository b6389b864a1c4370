/*
 * Wraps a creatable COM person with settable IDRoot and IDExtension strings and read-only Address,
 * PersonName and Telecoms objects; Empty is at DispId 8.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("E9B47FD6-E471-4E58-B8CF-A256BF24B526"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class PersonClass : IPerson, Person
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void Empty();

		[DispId(1)]
		public virtual extern CyriVik.Address Address { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// IDRoot and IDExtension are separate BSTR properties; this class does not combine or
		/// check them, so each is set on its own.
		/// </summary>
		[DispId(2)]
		public virtual extern string IDExtension { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern string IDRoot { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(4)]
		public virtual extern CyriVik.PersonName PersonName { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Telecoms is typed as the IPersonTelecoms interface itself, whereas OrganisationClass
		/// returns the OrganisationTelecoms interface. Callers therefore get only the members that
		/// IPersonTelecoms declares.
		/// </summary>
		[DispId(5)]
		public virtual extern CyriVik.IPersonTelecoms Telecoms { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
