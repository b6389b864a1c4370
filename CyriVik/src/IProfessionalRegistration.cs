/*
 * Describes a professional registration held by a COM object. The nested parts (auth info,
 * language, external identifiers, organisation, qualifications and person) are getter-only COM
 * sub-objects, so they are changed through the object returned rather than replaced. LicenseKey,
 * OrganisationName, RegistrationCode and ContractRecvChannel are the read-write values.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("FCC6FF68-0B1B-46BA-80D8-72D7126D7F6D"),
   TypeLibType(4160)]
  public interface IProfessionalRegistration {
    [DispId(1)]
    CyriVik.RegistrationAuthInfo AuthInfo { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// This is the only settable property without a MarshalAs attribute, so dorrezoDocRecvChannel
    /// crosses with its default interop marshaling.
    /// </summary>
    [DispId(2)]
    CyriVik.dorrezoDocRecvChannel ContractRecvChannel { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    [DispId(3)]
    CyriVik.EnumValue Language { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Passed as a BSTR in both directions. Its name matches the LicenseKey parameter of
    /// IRegistrationManager.CheckTransactionStatus.
    /// </summary>
    [DispId(4)]
    string LicenseKey { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(5)]
    CyriVik.InstanceIdentifiers OrgExtIdentifiers { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(6)]
    CyriVik.Organisation Organisation { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(7)]
    string OrganisationName { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    /// <summary>
    /// Returns the collection type whose New and Add members produce and insert
    /// ProfessionalQualification entries.
    /// </summary>
    [DispId(8)]
    CyriVik.ProfessionalRegistrationQualifications Qualifications { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(9)]
    string RegistrationCode { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(10)]
    CyriVik.RegistrationPerson RegistrationPerson { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Declared after every property accessor, so in the dual vtable it takes the slot that follows
    /// them all; keep this order when editing.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(17)]
    void Empty();
  }
}
