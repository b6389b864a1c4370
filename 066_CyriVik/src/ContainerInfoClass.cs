namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM coclass bound by this GUID, so it must match the registered type library or creation
    /// fails. ClassInterfaceType.None means callers reach members only through the implemented
    /// interfaces.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A281685D-9EBE-4E42-848D-06BE83635183"), ClassInterface(ClassInterfaceType.None)]
    public class ContainerInfoClass : IContainerInfo, ContainerInfo
    {
        /// <summary>
        /// Extern with InternalCall: the runtime forwards the call to the COM object, and DispId 7
        /// must match the interface's dispatch id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Empty();
    }
}
