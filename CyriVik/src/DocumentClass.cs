/*
 * Maps a creatable COM document object into .NET; every member is extern, and each call is
 * forwarded to the COM object created from the class GUID. Strings cross as BSTRs and CreationDate
 * as a COM DATE. Nested parts such as Author, Children, ChangeHistory, BinaryData and the
 * EnumValue-typed codes come back as interface objects. DocumentInfoClass has the same members
 * with the same DispIds, except BinaryData and RootEntryID (22 and 23). Empty is the only method
 * here; all other members are properties.
 */
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E5C679FC-337B-4FC6-8C62-C8AE9B6C8978"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class DocumentClass : IDocument, Document
    {
        /// <summary>
        /// Empty takes no arguments and returns nothing, and its effect is carried out entirely by
        /// the COM object, so code should not assume which properties it touches.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        /// <summary>
        /// BinaryData is get-only and returns an interface object. This class offers no setter, so
        /// any change has to go through that object's own members.
        /// </summary>
        [DispId(22)]
        public virtual extern CyriVik.BinaryData BinaryData { [DispId(22)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// RootEntryID is a read-write BSTR; a null .NET string is sent as a null BSTR.
        /// </summary>
        [DispId(23)]
        public virtual extern string RootEntryID { [DispId(23)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(23)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(4)]
        public virtual extern CyriVik.ProfessionalContact Author { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Children returns an Entries object. EntriesClass declares only Item, enumeration and
        /// Count, with no Add or Remove.
        /// </summary>
        [DispId(5)]
        public virtual extern CyriVik.Entries Children { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Confidentiality, Encoding, Language, MimeType, Type and TypeVersion are all get-only
        /// EnumValue objects. To change a code, callers work on the returned object, whose Value is
        /// a read-write VARIANT.
        /// </summary>
        [DispId(6)]
        public virtual extern CyriVik.EnumValue Confidentiality { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// System.DateTime is marshalled as a COM DATE, a double of days and day fractions, so the
        /// DateTime Kind is not carried across.
        /// </summary>
        [DispId(8)]
        public virtual extern System.DateTime CreationDate { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(9)]
        public virtual extern string Description { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(10)]
        public virtual extern CyriVik.EnumValue Encoding { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// FileName, Description, Note, IDRoot, IDExtension, OtherType and OtherTypeSystem are
        /// read-write BSTR strings. The class places no length or format rule on them, so any
        /// checking happens in the COM object.
        /// </summary>
        [DispId(11)]
        public virtual extern string FileName { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(12)]
        public virtual extern string IDExtension { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(13)]
        public virtual extern string IDRoot { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(14)]
        public virtual extern CyriVik.EnumValue Language { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(15)]
        public virtual extern CyriVik.EnumValue MimeType { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(16)]
        public virtual extern string Note { [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(17)]
        public virtual extern string OtherType { [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(18)]
        public virtual extern string OtherTypeSystem { [DispId(18)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(18)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(19)]
        public virtual extern string ParentEntryID { [DispId(19)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(19)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(20)]
        public virtual extern CyriVik.EnumValue Type { [DispId(20)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(21)]
        public virtual extern CyriVik.EnumValue TypeVersion { [DispId(21)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// ChangeHistory, EntryId and VersionId take DispIds 1 to 3 here and in EncounterClass,
        /// EntryClass and DocumentInfoClass, so these three members have the same form across those
        /// wrappers.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
