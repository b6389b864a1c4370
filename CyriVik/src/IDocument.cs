/*
 * Imports the dual COM interface for a document entry. It extends IDocumentInfo with a get-only
 * BinaryData object and a read-write RootEntryID string.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("378B14B7-8520-4036-802F-B0B19B123B51"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDocument : CyriVik.IDocumentInfo
    {
        /// <summary>
        /// Empty keeps DispId 7 as in IDocumentInfo, while the own properties continue at 22 and
        /// 23, past the base's last id of 21, so no ids collide.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Empty();

        /// <summary>
        /// BinaryData has no setter, so a caller cannot assign a different object through this
        /// interface. RootEntryID crosses COM as a BSTR both ways.
        /// </summary>
        [DispId(22)]
        CyriVik.BinaryData BinaryData { [DispId(22)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(23)]
        string RootEntryID { [DispId(23)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(23)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
