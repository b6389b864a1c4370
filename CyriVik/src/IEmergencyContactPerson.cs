/*
 * Imports a dual COM interface with a single Empty method at DispId 10, forwarded by the runtime
 * to the COM object early-bound or by DispId.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("94FA9C90-D940-45A4-8FB7-551921C75730"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IEmergencyContactPerson
    {
        [global::System.Runtime.InteropServices.DispId(10)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty();
    }
}
