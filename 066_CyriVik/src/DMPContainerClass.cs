namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass for a DMP container, created through COM by GUID.
    /// </summary>
    [ComImport, Guid("195A96F3-C5BB-4F5F-B083-181C4561E192"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DMPContainerClass : IDMPContainer, DMPContainer
    {
        /// <summary>
        /// DispId 7 must match the COM interface definition.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
