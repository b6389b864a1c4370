/*
 * Wraps a creatable COM authorization with settable StartDate and EndDate values and a get-only
 * Profile EnumValue, each reached by dispatch id.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A5F6F3D7-909A-4B7D-B674-360A953FD905")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AuthorizationClass : IAuthorization, Authorization
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public extern virtual void Empty();

        /// <summary>
        /// EndDate and StartDate are independent settable DateTime properties; nothing in this
        /// wrapper enforces an order between them.
        /// </summary>
        [DispId(1)]
        public virtual extern System.DateTime EndDate { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        public virtual extern CyriVik.EnumValue Profile { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        public virtual extern System.DateTime StartDate { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
