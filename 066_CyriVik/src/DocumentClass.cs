namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creatable through this GUID; DispIds must match the component's type library.
    /// </summary>
    [ComImport, Guid("E5C679FC-337B-4FC6-8C62-C8AE9B6C8978"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class DocumentClass : IDocument, Document
    {
        /// <summary>
        /// DispId 7 must stay in step with the component's interface, or the wrong member is
        /// called.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
