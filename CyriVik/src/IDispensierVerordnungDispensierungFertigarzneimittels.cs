/*
 * Imports a dual COM collection of DispensierungFertigarzneimittel objects that can also be used
 * as a managed IEnumerable. Late-bound callers reach Item as the default member, and foreach
 * reaches the server's enumerator through GetEnumerator. New, Add, Remove and RemoveAll make up
 * the rest. Declaration order fixes each method's vtable slot, so the members must stay in this
 * order.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("3999B08E-26E7-49B2-85A9-9309BD5D704C"), global::System.Reflection.DefaultMember("Item"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDispensierVerordnungDispensierungFertigarzneimittels : global::System.Collections.IEnumerable
    {
        #region Methods
        /// <summary>
        /// DispId 0 is the COM default-member id and matches the DefaultMember attribute, so
        /// indexing a late-bound object calls Item. The index travels as a VARIANT, so the server
        /// checks its type, not the compiler.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CyriVik.DispensierungFertigarzneimittel @Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. The custom marshaler wraps the returned
        /// IEnumVARIANT as a managed IEnumerator, and new gives this method its own slot here
        /// instead of relying on IEnumerable.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();

        [global::System.Runtime.InteropServices.DispId(2)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RemoveAll();

        /// <summary>
        /// Remove takes its index as a VARIANT, in the same form that Item accepts.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Remove([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New returns a DispensierungFertigarzneimittel object from the server, and Add takes one
        /// as an interface pointer. Both Add and Remove return bool converted from VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CyriVik.DispensierungFertigarzneimittel New();

        [global::System.Runtime.InteropServices.DispId(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Add([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CyriVik.DispensierungFertigarzneimittel pIDispensierungFertigarzneimittel);
        #endregion
    }
}
