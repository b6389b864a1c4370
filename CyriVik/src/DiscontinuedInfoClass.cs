/*
 * Wraps a creatable COM class with the same member set and dispatch ids as the container classes:
 * ChangeHistory, EntryId and VersionId at 1 to 3 and Empty at 7. Every call is forwarded to the
 * native object.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("D39D6157-9224-4CCF-9E50-F9E62BB6AEE2"), ClassInterface(ClassInterfaceType.None)]
    public class DiscontinuedInfoClass : IDiscontinuedInfo, DiscontinuedInfo
    {
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        [DispId(1)]
        public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Read and written as a BSTR under the same dispatch id 2 used by the other entry classes.
        /// </summary>
        [DispId(2)]
        public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
