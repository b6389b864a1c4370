/*
 * Wraps a creatable COM symptom localization item; its only managed member, Empty, is an extern
 * call forwarded to the COM object at dispatch id 3.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("B1A096B3-2348-48F7-A27A-EB2278418860")]
    [ComImport]
    public class AllergySymptomLocalizationClass : IAllergySymptomLocalization, AllergySymptomLocalization
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual void Empty();
    }
}
