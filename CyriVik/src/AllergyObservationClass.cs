/*
 * Wraps a creatable COM allergy observation. Only AllergyIdentifier, Text, EntryId and VersionId
 * can be assigned, each as a BSTR string. The remaining members are get-only: Addendum,
 * CodeSystemResolver, Confidentiality, Source and State return EnumValue interfaces, Code returns
 * a Code interface, DiagnosedBy returns a contact, and the two dates return PartialDate objects.
 * Every member is an extern call that the runtime forwards to the COM object by its dispatch id.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the members
    /// through IAllergyObservation and AllergyObservation.
    /// </summary>
    [Guid("6FCC31A4-4317-41C1-AB13-EA0BF6BC387C")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class AllergyObservationClass : IAllergyObservation, AllergyObservation
    {
        /// <summary>
        /// Dispatch ids here do not follow declaration order: Empty is 7, while the properties run
        /// 4 to 6 and 8 to 15.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public extern virtual void Empty();

        [DispId(4)]
        public virtual extern CyriVik.EnumValue Addendum { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        public virtual extern string AllergyIdentifier { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        public virtual extern CyriVik.Code Code { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(8)]
        public virtual extern CyriVik.EnumValue CodeSystemResolver { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(9)]
        public virtual extern CyriVik.EnumValue Confidentiality { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// DiagnosedBy returns the same ProfessionalContact type as the diagnosis wrapper.
        /// </summary>
        [DispId(10)]
        public virtual extern CyriVik.ProfessionalContact DiagnosedBy { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// FirstObservedDate and ValidUntil are PartialDate objects, unlike the DateTime properties
        /// on the ArbeitsUnfall and Authorization wrappers.
        /// </summary>
        [DispId(11)]
        public virtual extern CyriVik.PartialDate FirstObservedDate { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(12)]
        public virtual extern CyriVik.EnumValue Source { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(13)]
        public virtual extern CyriVik.EnumValue State { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(14)]
        public virtual extern string Text { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(15)]
        public virtual extern CyriVik.PartialDate ValidUntil { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// These three members use dispatch ids 1 to 3, matching the same members on the allergy
        /// wrapper.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
