/*
 * Imports a dual COM interface with a single Empty method at DispId 8, forwarded by the runtime to
 * the COM object either early-bound or by DispId.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("EDF3F18F-766D-474A-BAD6-47E7BF8B97AA"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDispensierVerordnung
    {
        [global::System.Runtime.InteropServices.DispId(8)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }
}
