/*
 * Wraps a COM collection of Beschreibung items with Item and Remove indexed by VARIANT, RemoveAll,
 * New, Add, and a COM enumerator for foreach. Every member is forwarded to the COM object.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("B2047AD0-D664-4758-B141-D6265C7AC4BB"),
   TypeLibType(4160)]
  [DefaultMember("Item")]
  public interface IRezepturBeschreibungen : IEnumerable {
    /// <summary>
    /// vtIndex is marshaled as a VARIANT, so callers can pass any value the COM side accepts as an
    /// index. Item is the default member through DispId 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Beschreibung Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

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
    /// Returns a Beschreibung built by the COM object, and Add takes that same type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Beschreibung New();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    bool Add([MarshalAs(UnmanagedType.Interface)] Beschreibung pIBeschreibung);
  }
}
