/*
 * Wraps a read-only COM collection of Address objects that can be indexed through Item and walked
 * with foreach.
 */
namespace CyriVik
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F8EE5826-6E9E-49C3-B8E3-1CD7744D9193")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [DefaultMember("Item")]
    public class AllAddressesListClass : IAllAddressesList, AllAddressesList, IEnumerable
    {
        /// <summary>
        /// Dispatch id 0 and DefaultMember make Item the default member. The index travels as a
        /// VARIANT, so the COM object receives it unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual Address Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        /// <summary>
        /// Dispatch id -4 is the standard new-enumerator id. The custom marshaler turns the COM
        /// enumerator into an IEnumerator for foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();
    }
}
