namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creatable through this GUID; DispIds must match the component's type library.
    /// </summary>
    [ComImport, Guid("ED1F3D49-6BEE-4BE9-BEA6-1AEBA26688E3"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EntryClass : IEntry, Entry
    {
        /// <summary>
        /// DispId 7 must match the component's interface; this extern has no other binding.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
