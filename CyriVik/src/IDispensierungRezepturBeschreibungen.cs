/*
 * Imports a dual COM collection of Beschreibung objects that can also be used as a managed
 * IEnumerable. Late-bound callers index it through Item as the default member, and foreach walks
 * it through GetEnumerator. New, Add, Remove and RemoveAll are the other calls. The vtable slots
 * follow declaration order, so the members must not be rearranged.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("13FA3DE3-7068-4975-8D02-DAC7725CE644"), global::System.Reflection.DefaultMember("Item"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDispensierungRezepturBeschreibungen : global::System.Collections.IEnumerable
    {
        #region Methods
        /// <summary>
        /// DispId 0 is the default-member id and matches DefaultMember("Item"), so a late-bound
        /// index goes here. The index is passed as a VARIANT and checked by the server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CyriVik.Beschreibung @Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        #region IEnumerable Members

        /// <summary>
        /// DispId -4 is the COM new-enumerator id. The custom marshaler turns the returned
        /// IEnumVARIANT into a managed IEnumerator, and new gives the method a slot in this
        /// interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();

        #endregion

        [global::System.Runtime.InteropServices.DispId(2)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RemoveAll();

        /// <summary>
        /// Remove takes its index as a VARIANT in the same form as Item. It and RemoveAll return
        /// bool converted from VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Remove([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New returns a Beschreibung object from the server, and Add takes one as an interface
        /// pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(4)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CyriVik.Beschreibung New();

        [global::System.Runtime.InteropServices.DispId(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Add([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] CyriVik.Beschreibung pIBeschreibung);
        #endregion
    }
}
