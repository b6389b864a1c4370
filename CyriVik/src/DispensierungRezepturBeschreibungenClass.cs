/*
 * Wraps a COM collection of Beschreibung objects that follows the same pattern as the other
 * collection wrappers. Item is the default member at id 0, and GetEnumerator at id -4 backs
 * IEnumerable. Remove, RemoveAll, New and Add are forwarded to the native object.
 */
namespace CyriVik
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("538A3D29-C0B1-48FE-881B-E0046AD58C3A"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    public class DispensierungRezepturBeschreibungenClass : IDispensierungRezepturBeschreibungen, DispensierungRezepturBeschreibungen, IEnumerable
    {
        /// <summary>
        /// The index is passed as a boxed object and marshalled to a VARIANT, so its meaning is set
        /// by the COM side.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Beschreibung Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns a bool straight from the COM method; no managed code checks the collection
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool RemoveAll();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Beschreibung New();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] Beschreibung pIBeschreibung);
    }
}
