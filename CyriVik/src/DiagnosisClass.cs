/*
 * Wraps a creatable COM class whose getters and setters are all forwarded to the native object.
 * Like the container classes, it uses dispatch ids 1 to 3 for ChangeHistory, EntryId and VersionId
 * and 7 for Empty, so the property ids jump from 6 to 8. Scalar values (two bools and two strings)
 * can be set directly. Every structured value is get-only and returned as an interface, so callers
 * change it through the object they receive.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("03552CBC-A5D2-45F3-BF06-5DB663C38A54"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class DiagnosisClass : IDiagnosis, Diagnosis
    {
        /// <summary>
        /// Sits at dispatch id 7, between DiagnosedBy at 6 and Emergency at 8. These ids must match
        /// the COM type library, so none of them can be renumbered here on its own.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        [DispId(4)]
        public virtual extern CyriVik.EnumValue Addendum { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        public virtual extern CyriVik.Code Code { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        public virtual extern CyriVik.ProfessionalContact DiagnosedBy { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Plain bool with both accessors; it has no MarshalAs, so the default interop conversion
        /// for bool applies.
        /// </summary>
        [DispId(8)]
        public virtual extern bool Emergency { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// EndDate and FirstDiagnoseDate are PartialDate objects rather than DateTime values, and
        /// they can be reached only through the getter.
        /// </summary>
        [DispId(9)]
        public virtual extern CyriVik.PartialDate EndDate { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(10)]
        public virtual extern CyriVik.PartialDate FirstDiagnoseDate { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(11)]
        public virtual extern CyriVik.EnumValue Localization { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(12)]
        public virtual extern bool LongTerm { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Note and Text are the only string members besides EntryId and VersionId, and each can be
        /// read and written as a BSTR.
        /// </summary>
        [DispId(13)]
        public virtual extern string Note { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(14)]
        public virtual extern CyriVik.EnumValue Source { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(15)]
        public virtual extern CyriVik.EnumValue State { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(16)]
        public virtual extern string Text { [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(17)]
        public virtual extern CyriVik.EnumValue Type { [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// These three entry members come after the class-specific ones in source order, but the
        /// COM side dispatches on their ids 1 to 3, not on their position.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
