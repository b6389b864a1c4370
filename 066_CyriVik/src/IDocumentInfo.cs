namespace CyriVik
{
    /// <summary>
    /// The Guid must equal the component's IID; FDual makes the DispIds binding for IDispatch
    /// callers.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("2EBC5045-C417-4279-98C9-41EDE692CFEA"), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IDocumentInfo : CyriVik.IEntry
    {
        /// <summary>
        /// Hides IEntry.Empty; DispId 7 must stay in step with the component's type library.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(7)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Empty();
    }
}
