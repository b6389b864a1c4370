/*
 * Wraps a creatable COM object whose one declared member, Empty at DispId 7, is forwarded to the
 * COM object created from the GUID.
 */
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("5419AB54-945F-4296-8290-A23ACE853F89"), ClassInterface(ClassInterfaceType.None)]
    public class EmergencyRelevantDOPClass : IEmergencyRelevantDOP, EmergencyRelevantDOP
    {
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
