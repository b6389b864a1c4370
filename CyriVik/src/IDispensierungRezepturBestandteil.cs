/*
 * Imports a dual COM interface with a single Empty method at DispId 6, forwarded by the runtime to
 * the COM object early-bound or by DispId.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("81A99B2E-E13A-4C84-B576-2B9AF47CA47C"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDispensierungRezepturBestandteil
    {
        [global::System.Runtime.InteropServices.DispId(6)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }
}
