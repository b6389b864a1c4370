/*
 * Wraps a creatable COM allergy symptom whose only managed member, Empty, is forwarded to the COM
 * object under dispatch id 5.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport]
    [Guid("2BFBDD4C-464B-457E-952D-ADB4CE702664")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AllergySymptomClass : IAllergySymptom, AllergySymptom
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public extern virtual void Empty();
    }
}
