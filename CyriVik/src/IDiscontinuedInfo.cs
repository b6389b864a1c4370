/*
 * Imports a dual COM interface extending IEntry whose only own member is Empty at DispId 7. It is
 * redeclared with new so that this interface's method table contains it.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("63F026F7-B4A0-4841-8CD7-82A9E3626208"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDiscontinuedInfo : CyriVik.IEntry
    {
        [global::System.Runtime.InteropServices.DispId(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Empty();
    }
}
