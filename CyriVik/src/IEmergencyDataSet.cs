/*
 * Imports the dual COM interface for an emergency data set. It extends ISingleEntry with a
 * read-write Content string and its own Empty.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("3D23ABDF-185D-4071-912B-E6AD5CFAC15E"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IEmergencyDataSet : CyriVik.ISingleEntry
    {
        /// <summary>
        /// Content crosses COM as a BSTR in both directions. Its accessors are declared before
        /// Empty, and that order sets their vtable slots.
        /// </summary>
        [DispId(1)]
        string Content { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Empty is redeclared with new at DispId 5 so that this interface's method table includes
        /// it after Content.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(5)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Empty();
    }
}
