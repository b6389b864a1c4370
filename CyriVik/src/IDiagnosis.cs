/*
 * Imports the dual COM interface for a diagnosis entry, extending IEntry. The runtime forwards
 * each member to the COM object through the vtable for early binding or by DispId for late
 * binding, so the ids and the declaration order have to match the server's type library.
 * Object-valued members are get-only, while the flags and text fields can be read and written.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("28A045C2-7209-419F-A5C2-7D093878A52F"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDiagnosis : CyriVik.IEntry
    {
        /// <summary>
        /// Empty takes DispId 7, which is why the property ids skip from 6 to 8. A new member must
        /// not reuse 7 or any other id already taken here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Empty();

        /// <summary>
        /// Addendum, Localization, Source, State and Type return EnumValue objects and have no
        /// setter, so a caller cannot assign a different object through this interface.
        /// </summary>
        [DispId(4)]
        CyriVik.EnumValue Addendum { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        CyriVik.Code Code { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        CyriVik.ProfessionalContact DiagnosedBy { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Emergency and LongTerm are bool, which a COM interface marshals as VARIANT_BOOL by
        /// default.
        /// </summary>
        [DispId(8)]
        bool Emergency { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// EndDate and FirstDiagnoseDate come back as PartialDate objects, unlike the DateTime used
        /// by IDocumentInfo.CreationDate.
        /// </summary>
        [DispId(9)]
        CyriVik.PartialDate EndDate { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(10)]
        CyriVik.PartialDate FirstDiagnoseDate { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(11)]
        CyriVik.EnumValue Localization { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(12)]
        bool LongTerm { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Note and Text cross COM as BSTR both ways. The runtime builds a new BSTR from the
        /// managed string on set, and a managed string from the returned BSTR on get.
        /// </summary>
        [DispId(13)]
        string Note { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(14)]
        CyriVik.EnumValue Source { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(15)]
        CyriVik.EnumValue State { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(16)]
        string Text { [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(17)]
        CyriVik.EnumValue Type { [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
