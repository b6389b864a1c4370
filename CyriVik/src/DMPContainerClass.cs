/*
 * Wraps a creatable COM class with the same members and dispatch ids as ContainerInfoClass: Empty
 * at 7, and ChangeHistory, EntryId and VersionId at 1 to 3. Each call is forwarded by the runtime
 * to the native object, and nothing runs in managed code.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("195A96F3-C5BB-4F5F-B083-181C4561E192"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DMPContainerClass : IDMPContainer, DMPContainer
    {
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        [DispId(1)]
        public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Both accessors marshal the value as a BSTR, so a managed string crosses the boundary in
        /// both directions.
        /// </summary>
        [DispId(2)]
        public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
