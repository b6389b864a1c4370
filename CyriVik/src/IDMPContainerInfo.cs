/*
 * Imports a dual COM interface that extends IContainerInfo and has Empty as its only own member,
 * at DispId 7. Redeclaring Empty with new gives it a slot in this interface's method table.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("5050599E-1BE7-4697-917C-57CDFAC847DB"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDMPContainerInfo : CyriVik.IContainerInfo
    {
        [global::System.Runtime.InteropServices.DispId(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Empty();
    }
}
