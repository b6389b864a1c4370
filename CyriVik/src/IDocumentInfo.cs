/*
 * Imports the dual COM interface that describes a document's metadata, extending IEntry. The
 * runtime forwards each member to the COM object through the vtable or by DispId, so declaration
 * order and ids must match the server's type library. IDocument builds on this interface and
 * continues the ids after 21. Object-valued members such as the author, the children and the coded
 * values are get-only, while the date and text fields are read-write.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("2EBC5045-C417-4279-98C9-41EDE692CFEA"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDocumentInfo : CyriVik.IEntry
    {
        /// <summary>
        /// Empty occupies DispId 7 here too, which is why the property ids jump from 6 to 8. A new
        /// member must not reuse any id in 4 to 21.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Empty();

        /// <summary>
        /// Author returns a ProfessionalContact object and has no setter, so a caller cannot assign
        /// a different contact through this interface.
        /// </summary>
        [DispId(4)]
        CyriVik.ProfessionalContact Author { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Children returns an Entries object and, like the other object-valued members, cannot be
        /// replaced through this interface.
        /// </summary>
        [DispId(5)]
        CyriVik.Entries Children { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        CyriVik.EnumValue Confidentiality { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// CreationDate marshals as an OLE Automation DATE, which is a double, so the value is
        /// converted on every get and set.
        /// </summary>
        [DispId(8)]
        System.DateTime CreationDate { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(9)]
        string Description { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Encoding, Confidentiality, Language, MimeType, Type and TypeVersion all return EnumValue
        /// objects through getters only.
        /// </summary>
        [DispId(10)]
        CyriVik.EnumValue Encoding { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// FileName, Description, Note, OtherType and OtherTypeSystem are read-write strings that
        /// the runtime copies to and from BSTR.
        /// </summary>
        [DispId(11)]
        string FileName { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// IDExtension and IDRoot are two separate read-write strings, each set on its own.
        /// </summary>
        [DispId(12)]
        string IDExtension { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(13)]
        string IDRoot { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(14)]
        CyriVik.EnumValue Language { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(15)]
        CyriVik.EnumValue MimeType { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(16)]
        string Note { [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(17)]
        string OtherType { [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(18)]
        string OtherTypeSystem { [DispId(18)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(18)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// ParentEntryID holds an id as a string rather than an object reference.
        /// </summary>
        [DispId(19)]
        string ParentEntryID { [DispId(19)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(19)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(20)]
        CyriVik.EnumValue Type { [DispId(20)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(21)]
        CyriVik.EnumValue TypeVersion { [DispId(21)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
