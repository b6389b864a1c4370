/*
 * Wraps a creatable COM object whose one declared member, Empty at DispId 10, is forwarded to the
 * COM object created from the GUID.
 */
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9EA616AC-7325-4611-AA27-323FCB6A9665"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class EmergencyContactPersonClass : IEmergencyContactPerson, EmergencyContactPerson
    {
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
