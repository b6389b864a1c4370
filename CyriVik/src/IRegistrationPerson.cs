/*
 * Exposes a registration person held by a COM object. The address, gender, name, telecoms and
 * external identifiers come back as COM sub-objects through getters, while DateOfBirth and
 * Salutation are read-write values.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("6007F3EC-36B4-4E4D-9F85-DB15A9845CB6"),
   TypeLibType(4160)]
  public interface IRegistrationPerson {
    [DispId(1)]
    CyriVik.Address Address { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// This System.DateTime has no MarshalAs, so it uses the default interop marshaling, the OLE
    /// Automation DATE.
    /// </summary>
    [DispId(2)]
    System.DateTime DateOfBirth { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    [DispId(3)]
    CyriVik.EnumValue Gender { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(4)]
    CyriVik.PersonName PersonName { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(5)]
    string Salutation { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(6)]
    CyriVik.RegistrationPersonTelecoms Telecoms { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Declared before ExternalIdentifiers even though its DispId is higher. The dual vtable
    /// follows declaration order, so this order has to stay in line with the COM type's layout.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    void Empty();

    [DispId(7)]
    CyriVik.InstanceIdentifiers ExternalIdentifiers { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
  }
}
