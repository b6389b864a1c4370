/*
 * Wraps a COM collection of DispensierungFertigarzneimittel objects. Item carries dispatch id 0,
 * the default member, and DefaultMember marks it as the default for reflection-based callers.
 * GetEnumerator at id -4 is turned into an IEnumerator by the custom marshaler, so foreach works
 * over the native enumerator. Remove, RemoveAll, New and Add are forwarded to the native object,
 * and their results come back unchanged.
 */
namespace CyriVik
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("D1C79B8B-994E-454E-88BD-EC82576CAD63"), DefaultMember("Item"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DispensierVerordnungDispensierungFertigarzneimittelsClass : IDispensierVerordnungDispensierungFertigarzneimittels, DispensierVerordnungDispensierungFertigarzneimittels, IEnumerable
    {
        /// <summary>
        /// vtIndex is sent as a VARIANT, so any boxed value can be passed; how it is matched to an
        /// element is decided by the COM object.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DispensierungFertigarzneimittel Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern bool Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DispensierungFertigarzneimittel New();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] DispensierungFertigarzneimittel pIDispensierungFertigarzneimittel);
    }
}
