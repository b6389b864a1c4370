namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creatable through this GUID; DispIds must match the component's type library.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("2ABB8E46-D8C3-4A25-90BF-5F14E197A23F"), ClassInterface(ClassInterfaceType.None)]
    public class DocumentInfoClass : IDocumentInfo, DocumentInfo
    {
        /// <summary>
        /// DispId 7 must match the component's interface, which is the only binding this extern
        /// has.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
