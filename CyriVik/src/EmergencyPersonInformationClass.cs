/*
 * Wraps a creatable COM object whose one declared member is Empty at DispId 12, which the runtime
 * forwards to the object created from the GUID.
 */
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3DCA0E93-541B-4750-B76B-8A00228043A9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class EmergencyPersonInformationClass : IEmergencyPersonInformation, EmergencyPersonInformation
    {
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
