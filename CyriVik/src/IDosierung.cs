/*
 * Imports a dual COM interface with a single Empty method at DispId 3, forwarded by the runtime to
 * the COM object early-bound or by DispId.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("C3859DB4-6E26-40FB-AA6A-07E552A4A547"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDosierung
    {
        [global::System.Runtime.InteropServices.DispId(3)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }
}
