namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass for DMP container info; the GUID identifies the registered class.
    /// </summary>
    [ComImport, Guid("DEB776CD-84C3-490E-BD80-6CAC0E055702"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class DMPContainerInfoClass : IDMPContainerInfo, DMPContainerInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Empty();
    }
}
