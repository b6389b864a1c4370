/*
 * Wraps a creatable COM amplifier item for allergy symptoms; its only managed member, Empty, is
 * forwarded to the COM object under dispatch id 3.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [Guid("437E93A4-02BD-48B9-A776-D95C3CF43D56")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AllergySymptomAmplifierClass : IAllergySymptomAmplifier, AllergySymptomAmplifier
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual void Empty();
    }
}
