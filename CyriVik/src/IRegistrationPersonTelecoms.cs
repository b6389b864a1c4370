/*
 * Wraps a COM collection of Telecom items with the same members as
 * IProfessionalRegistrationQualifications: Item and Remove indexed by VARIANT, RemoveAll, New,
 * Add, and a COM-backed enumerator for foreach.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("49FED604-BD59-422E-9EFF-EC46484D5E56"),
   TypeLibType(4160)]
  [DefaultMember("Item")]
  public interface IRegistrationPersonTelecoms : IEnumerable {
    /// <summary>
    /// DispId 0 and DefaultMember make Item the default member. vtIndex crosses as a VARIANT, so
    /// the COM object decides which index kinds it accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Telecom Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    /// <summary>
    /// RemoveAll, Remove and Add each return the bool that the COM object reports, and the COM side
    /// decides what a false result means.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    bool RemoveAll();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Telecom New();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    bool Add([MarshalAs(UnmanagedType.Interface)] Telecom pITelecom);
  }
}
