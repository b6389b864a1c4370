/*
 * Wraps a COM collection of DispensierungRezeptur objects with the same shape as the
 * Fertigarzneimittel collection. Item is the default member at id 0 and the enumerator is at id
 * -4. Remove, RemoveAll, New and Add sit at ids 3, 2, 4 and 5.
 */
namespace CyriVik
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Item"), ClassInterface(ClassInterfaceType.None), Guid("653B5811-62BD-4011-9D31-2EEF1BBF1B0D"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DispensierVerordnungDispensierungRezepturClass : IDispensierVerordnungDispensierungRezeptur, DispensierVerordnungDispensierungRezeptur, IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DispensierungRezeptur Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        /// <summary>
        /// The native object supplies an enumerator under the standard new-enum id.
        /// EnumeratorToEnumVariantMarshaler wraps it as an IEnumerator, which the IEnumerable
        /// interface then exposes to foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool RemoveAll();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DispensierungRezeptur New();
        /// <summary>
        /// Takes an element as an interface pointer and passes the COM method's bool result back as
        /// is.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] DispensierungRezeptur pIDispensierungRezeptur);
    }
}
