/*
 * Wraps a creatable COM object whose one declared member is Empty at DispId 8. Its instances can
 * be passed to EmergencyDataSetMedicationsClass.Add.
 */
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("2FAF4D6F-4417-43F1-BED5-AFB25ECECE09"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EmergencyRelevantMedicationClass : IEmergencyRelevantMedication, EmergencyRelevantMedication
    {
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
