/*
 * Wraps a COM collection of Prescription objects so managed code can look items up, enumerate them
 * with foreach, add them and remove them. Each call is forwarded to the COM object behind the
 * interface.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("5729FBF8-1345-40BB-BF85-7A901B6244EC"),
   TypeLibType(4160)]
  [DefaultMember("Item")]
  public interface IPrescriptions : IEnumerable {
    /// <summary>
    /// vtIndex is passed as a VARIANT, so the COM object decides which kinds of index Item accepts.
    /// DefaultMember together with DispId 0 makes Item the default member.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Prescription Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// Hides IEnumerable.GetEnumerator so that foreach uses the collection's DispId -4 enumerator.
    /// The custom marshaler turns that COM enumerator into an IEnumerator.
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

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    bool Add([MarshalAs(UnmanagedType.Interface)] Prescription pIPrescription);
  }
}
