namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creatable through this GUID; DispIds must match the component's type library.
    /// </summary>
    [ComImport, Guid("F166D7C7-C1CF-402D-A5E5-FAE3203F60E7"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EncounterClass : IEncounter, Encounter
    {
        /// <summary>
        /// DispId 7 must match the component's interface; this extern has no other binding.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
