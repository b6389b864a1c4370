/*
 * Wraps a COM collection of KostenPosition objects. Elements are addressed through the Item
 * default member and enumerated through the id -4 enumerator, and each member is forwarded to the
 * native object.
 */
namespace CyriVik
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("3AB7DF1A-03C5-4471-BB7C-7918A6FA3251"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DispensierVerordnungsKostenPositionenClass : IDispensierVerordnungsKostenPositionen, DispensierVerordnungsKostenPositionen, IEnumerable
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KostenPosition Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();
        /// <summary>
        /// As with Item, the index travels as a VARIANT, so the same kind of value that selects an
        /// element with Item can be passed here.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Returns a KostenPosition interface from the COM side. Add takes that same type as input,
        /// so an element from New can be passed to Add.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KostenPosition New();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] KostenPosition pIKostenPosition);
    }
}
