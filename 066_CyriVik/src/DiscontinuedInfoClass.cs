namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass for discontinued info; its members forward to COM.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("D39D6157-9224-4CCF-9E50-F9E62BB6AEE2"), ClassInterface(ClassInterfaceType.None)]
    public class DiscontinuedInfoClass : IDiscontinuedInfo, DiscontinuedInfo
    {
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
