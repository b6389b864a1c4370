/*
 * Wraps a creatable COM object whose one declared member, Empty at DispId 8, is forwarded to the
 * COM object created from the GUID.
 */
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B5387B43-4373-493C-8458-C31BA299C3FA"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class EmergencyRelevantAllergyClass : IEmergencyRelevantAllergy, EmergencyRelevantAllergy
    {
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
