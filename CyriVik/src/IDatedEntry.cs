/*
 * Imports a dual COM interface, bound by its GUID, with a single Empty method. The runtime
 * forwards calls to the COM object through the vtable, or by DispId 6 when late-bound.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("CB12CC3F-D424-4EC5-B07C-580F3669C526"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDatedEntry
    {
        [global::System.Runtime.InteropServices.DispId(6)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }
}
