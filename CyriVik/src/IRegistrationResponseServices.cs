/*
 * Wraps a COM collection of WebServiceInfo entries. Item and Remove take a VARIANT index,
 * RemoveAll clears the collection through the COM object, New yields an entry, Add inserts one,
 * and foreach uses the COM enumerator.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("A1551461-D07E-4E88-9567-2697A18DB249"),
   TypeLibType(4160)]
  [DefaultMember("Item")]
  public interface IRegistrationResponseServices : IEnumerable {
    /// <summary>
    /// DispId 0 plus DefaultMember mark Item as the default member, which late-bound callers can
    /// reach without naming it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    WebServiceInfo Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

    /// <summary>
    /// Redeclared with new and the custom marshaler so that the COM enumerator at DispId -4 appears
    /// to managed code as an IEnumerator.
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
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    WebServiceInfo New();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    bool Add([MarshalAs(UnmanagedType.Interface)] WebServiceInfo pIWebServiceInfo);
  }
}
