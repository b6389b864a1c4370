/*
 * Imports a dual COM interface whose only own member is Empty. It is redeclared with new so that
 * the runtime puts it in this interface's own method table, at the same DispId 7 that
 * IDMPContainerInfo uses.
 */
namespace CyriVik
{
    [global::System.Runtime.InteropServices.Guid("BDB131D9-0856-4CF5-A59C-82AC42739EAB"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDMPContainer : CyriVik.IDMPContainerInfo
    {
        [global::System.Runtime.InteropServices.DispId(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Empty();
    }
}
