/*
 * Wraps a creatable COM class laid out like DMPContainerClass, with ids 1 to 3 for the entry
 * properties and 7 for Empty. Its own Guid makes the runtime create a different native class.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("DEB776CD-84C3-490E-BD80-6CAC0E055702"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class DMPContainerInfoClass : IDMPContainerInfo, DMPContainerInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Empty();

        /// <summary>
        /// Marshalled as an interface pointer with no setter, so managed code can read and use the
        /// returned history object but cannot replace it.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
