/*
 * Wraps a creatable COM allergy entry. Note, EntryId and VersionId are settable string properties.
 * Diagnostics, Substance, Type and ChangeHistory are get-only and return COM interfaces, so
 * managed code cannot reassign them.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [Guid("E07318D5-B9AE-4643-9A3B-4CEC650B57BF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AllergyClass : IAllergy, Allergy
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public extern virtual void Empty();

        /// <summary>
        /// Get-only, so the diagnosis collection itself cannot be replaced; its items are edited
        /// through the collection's own members.
        /// </summary>
        [DispId(4)]
        public virtual extern CyriVik.AllergyDiagnostics Diagnostics { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        public virtual extern string Note { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Substance and Type come back as EnumValue interfaces rather than plain strings or
        /// numbers.
        /// </summary>
        [DispId(6)]
        public virtual extern CyriVik.EnumValue Substance { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(8)]
        public virtual extern CyriVik.EnumValue Type { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// ChangeHistory, EntryId and VersionId use dispatch ids 1 to 3, the same ids the
        /// observation wrapper gives these members.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
