/*
 * Wraps a COM collection of DispensierungRezepturBestandteil objects with the shared collection
 * layout: Item at id 0, the enumerator at id -4, then RemoveAll, Remove, New and Add at ids 2 to
 * 5. All of them are forwarded to the native object.
 */
namespace CyriVik
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E7EEF513-E983-4FD7-8A96-0478DAE8B3E6"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DispensierungRezepturBestandteileClass : IDispensierungRezepturBestandteile, DispensierungRezepturBestandteile, IEnumerable
    {
        /// <summary>
        /// Item has dispatch id 0, matching DefaultMember("Item") on the class, so late-bound
        /// callers that omit the member name reach it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DispensierungRezepturBestandteil Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool RemoveAll();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DispensierungRezepturBestandteil New();
        /// <summary>
        /// The element goes in as an interface pointer, and the bool result is returned from the
        /// COM object without managed checks.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] DispensierungRezepturBestandteil pIDispensierungRezepturBestandteil);
    }
}
