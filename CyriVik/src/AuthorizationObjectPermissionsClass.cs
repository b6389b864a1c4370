/*
 * Wraps a creatable COM collection of ObjectPermission items. It is indexed through Item, walked
 * with foreach, and edited through New, Add, Remove and RemoveAll.
 */
namespace CyriVik
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("Item")]
    [Guid("77215CAD-E4A0-45C2-B4A8-C43718E4DC1E")]
    [ComImport]
    public class AuthorizationObjectPermissionsClass : IAuthorizationObjectPermissions, AuthorizationObjectPermissions, IEnumerable
    {
        /// <summary>
        /// Item is the default member at dispatch id 0; the index goes to the COM object as a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public extern virtual ObjectPermission Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

        /// <summary>
        /// Dispatch id -4 plus the custom marshaler turn the COM enumerator into an IEnumerator for
        /// foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();

        /// <summary>
        /// RemoveAll and Remove return the COM object's bool result directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual bool RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual bool Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ObjectPermission New();

        /// <summary>
        /// Add hands the permission over as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public extern virtual bool Add([MarshalAs(UnmanagedType.Interface)] ObjectPermission pIObjectPermission);

    }
}
