/*
 * Wraps a COM collection of Document objects. It supports lookup and removal by a VARIANT index,
 * RemoveAll, New, Add and foreach, and every call runs on the COM object.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("DFA36E69-1692-43A2-9B4D-A297E01EA649"),
   TypeLibType(4160)]
  [DefaultMember("Item")]
  public interface IRegistrationResponseConfirmationDocuments : IEnumerable {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Document Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// The new keyword hides IEnumerable.GetEnumerator so that foreach calls DispId -4, and the
    /// custom marshaler adapts the returned COM enumerator to IEnumerator.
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
    /// Returns a Document from the COM object. Add and Remove then change the collection, and each
    /// returns the COM object's bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Document New();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    bool Add([MarshalAs(UnmanagedType.Interface)] Document pIDocument);
  }
}
