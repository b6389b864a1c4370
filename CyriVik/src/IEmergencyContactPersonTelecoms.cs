/*
 * Imports a dual COM collection of Telecom objects that can also be used as a managed IEnumerable.
 * Item is the default member for late-bound indexing, GetEnumerator supplies foreach, and New,
 * Add, Remove and RemoveAll change or extend the set. Each method's vtable slot follows
 * declaration order, so reordering would break early-bound calls.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("D43C9C2C-1AB7-4E8E-9F88-CDD2F92791CE"), global::System.Reflection.DefaultMember("Item"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IEmergencyContactPersonTelecoms : global::System.Collections.IEnumerable
    {
        #region Methods
        /// <summary>
        /// DispId 0 is the COM default-member id and matches the DefaultMember attribute, so a
        /// late-bound index calls Item. The VARIANT index is checked by the server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CyriVik.Telecom @Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// DispId -4 is the new-enumerator id. The custom marshaler adapts the returned
        /// IEnumVARIANT into a managed IEnumerator, and new gives this method its own slot here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();

        [global::System.Runtime.InteropServices.DispId(2)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RemoveAll();

        /// <summary>
        /// Remove takes the same VARIANT index form as Item. It and RemoveAll return bool converted
        /// from VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Remove([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New returns a Telecom object from the server, and Add takes one as an interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CyriVik.Telecom New();

        [global::System.Runtime.InteropServices.DispId(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Add([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CyriVik.Telecom pITelecom);
        #endregion
    }
}
