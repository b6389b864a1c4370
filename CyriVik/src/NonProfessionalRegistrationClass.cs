/*
 * Wraps a creatable COM object that carries the data of one non-professional registration.
 * InsuranceNumber, InsurantNumber, LicenseKey, RegistrationCode and the ContractRecvChannel enum
 * can be set directly. The enumerated values, the two people, the maintainers collection and
 * ProvisionerId come back as objects with no setter. Every member is dispatched by DispId, with
 * Empty at 16.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("2FF4BFB3-0B2A-44EA-9240-05F659222F9E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class NonProfessionalRegistrationClass : INonProfessionalRegistration, NonProfessionalRegistration
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
		public virtual extern void Empty();

		/// <summary>
		/// ContractRecvChannel is a dorrezoDocRecvChannel enum with no MarshalAs attribute, so it
		/// travels as its underlying integer value.
		/// </summary>
		[DispId(1)]
		public virtual extern CyriVik.dorrezoDocRecvChannel ContractRecvChannel { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(2)]
		public virtual extern string InsuranceNumber { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern CyriVik.EnumValue InsuranceState { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(4)]
		public virtual extern string InsurantNumber { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(5)]
		public virtual extern CyriVik.EnumValue Language { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// LegalGuardian and RegistrationPerson both return a RegistrationPerson object, so the
		/// same members fill in either person. Which one is reached depends only on the DispId, 6
		/// or 11.
		/// </summary>
		[DispId(6)]
		public virtual extern CyriVik.RegistrationPerson LegalGuardian { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(7)]
		public virtual extern string LicenseKey { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// This property cannot be replaced, so maintainers are edited through the returned
		/// NonProfessionalRegistrationMaintainers collection.
		/// </summary>
		[DispId(8)]
		public virtual extern CyriVik.NonProfessionalRegistrationMaintainers Maintainers { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// ProvisionerId is an InstanceIdentifier object and is read-only here.
		/// </summary>
		[DispId(9)]
		public virtual extern CyriVik.InstanceIdentifier ProvisionerId { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(10)]
		public virtual extern string RegistrationCode { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(11)]
		public virtual extern CyriVik.RegistrationPerson RegistrationPerson { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
