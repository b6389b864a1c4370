/*
 * Imports a dual COM interface with a single Empty method at DispId 15, forwarded by the runtime
 * to the COM object either early-bound or by DispId.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("C7C4FCE7-DDCA-4E0F-89F6-3B3BF75E4923"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDispensierDatensatz
    {
        [global::System.Runtime.InteropServices.DispId(15)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }
}
