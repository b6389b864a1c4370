/*
 * Wraps a COM collection of Inhaltsstoff items. Lookup, removal, creation, insertion and
 * enumeration all run on the COM object behind the interface.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("B986F25C-D9D7-4ED4-A72C-7F8C1C85A4DE"),
   TypeLibType(4160)]
  [DefaultMember("Item")]
  public interface IRezepturInhaltsstoffe : IEnumerable {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Inhaltsstoff Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// Hides the inherited GetEnumerator so that foreach reaches the COM enumerator at DispId -4,
    /// which the custom marshaler presents as an IEnumerator.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    /// <summary>
    /// RemoveAll, Remove and Add each return the bool reported by the COM object, so callers have
    /// to check it to learn the outcome.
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
    Inhaltsstoff New();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    bool Add([MarshalAs(UnmanagedType.Interface)] Inhaltsstoff pIInhaltsstoff);
  }
}
