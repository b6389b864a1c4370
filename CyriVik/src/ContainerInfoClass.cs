/*
 * Declares the runtime wrapper for a creatable COM class. Each member is an extern stub that the
 * runtime forwards to the native object created from the Guid, so no logic runs in C#. With
 * ClassInterfaceType.None the class gets no interface of its own, and callers reach it through
 * IContainerInfo or ContainerInfo.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A281685D-9EBE-4E42-848D-06BE83635183"), ClassInterface(ClassInterfaceType.None)]
    public class ContainerInfoClass : IContainerInfo, ContainerInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Empty();

        /// <summary>
        /// Get-only, so callers cannot assign a different ChangeHistory; they can only use the
        /// interface the COM object returns.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
