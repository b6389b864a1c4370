/*
 * Wraps a COM collection of ProfessionalQualification items. New obtains an item from the COM side
 * and Add inserts one, Item and Remove locate entries by a VARIANT index, and foreach walks the
 * COM enumerator.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("A7EB57F3-C621-4B70-892A-98403C1F33B9"),
   TypeLibType(4160)]
  [DefaultMember("Item")]
  public interface IProfessionalRegistrationQualifications : IEnumerable {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ProfessionalQualification Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// Redeclared with new so that foreach binds to the COM enumerator at DispId -4, which the
    /// custom marshaler converts into an IEnumerator.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    bool RemoveAll();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// Returns a ProfessionalQualification created by the COM object, the same type that Add
    /// accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ProfessionalQualification New();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    bool Add([MarshalAs(UnmanagedType.Interface)] ProfessionalQualification pIProfessionalQualification);
  }
}
