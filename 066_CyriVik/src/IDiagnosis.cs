namespace CyriVik
{
    /// <summary>
    /// The Guid must match the registered IID. The base is IEntry, so Empty is redeclared here to
    /// bind this interface's own entry.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("28A045C2-7209-419F-A5C2-7D093878A52F"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDiagnosis : CyriVik.IEntry
    {
        /// <summary>
        /// The "new" modifier hides IEntry.Empty; DispId 7 must match the component's type library
        /// for late-bound calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Empty();
    }
}
