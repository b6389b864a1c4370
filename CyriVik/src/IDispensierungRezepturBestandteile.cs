/*
 * Imports a dual COM collection of DispensierungRezepturBestandteil objects that is also a managed
 * IEnumerable. Item is the default member for late-bound indexing, and GetEnumerator supplies
 * foreach. New, Add, Remove and RemoveAll complete the interface. Early-bound calls depend on the
 * declaration order for vtable slots, so members must keep their positions.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("85D3D4AE-E13A-4F23-B018-D1583651A41B"), global::System.Reflection.DefaultMember("Item"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDispensierungRezepturBestandteile : global::System.Collections.IEnumerable
    {
        #region Methods
        /// <summary>
        /// DispId 0 is the COM default-member id, matching the DefaultMember attribute, so indexing
        /// a late-bound object calls Item. Its VARIANT index is interpreted by the server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CyriVik.DispensierungRezepturBestandteil @Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// DispId -4 is the new-enumerator id. The custom marshaler adapts the server's
        /// IEnumVARIANT into an IEnumerator for foreach, and new gives the method its own slot
        /// here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();

        [global::System.Runtime.InteropServices.DispId(2)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RemoveAll();

        /// <summary>
        /// Remove takes a VARIANT index like Item. It and RemoveAll return bool converted from
        /// VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Remove([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New returns a DispensierungRezepturBestandteil object from the server, and Add takes one
        /// as an interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CyriVik.DispensierungRezepturBestandteil New();

        [global::System.Runtime.InteropServices.DispId(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Add([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CyriVik.DispensierungRezepturBestandteil pIDispensierungRezepturBestandteil);
        #endregion
    }
}
