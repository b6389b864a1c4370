/*
 * Wraps a creatable COM collection of AllergySymptom items with indexing, foreach enumeration,
 * New, Add, Remove and RemoveAll, all forwarded to the COM object.
 */
namespace CyriVik
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3A68E9A7-0423-4E2E-AA89-704B3309E021")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("Item")]
    [ComImport]
    public class AllergySymptomsClass : IAllergySymptoms, AllergySymptoms, IEnumerable
    {
        /// <summary>
        /// Item is the default member at dispatch id 0 and takes its index as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual AllergySymptom Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

        /// <summary>
        /// Dispatch id -4 with the enumerator marshaler adapts the COM enumerator to IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual bool RemoveAll();

        /// <summary>
        /// Remove takes its index as a VARIANT, like Item, and returns the COM object's bool
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual bool Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual AllergySymptom New();

        /// <summary>
        /// Add passes the symptom as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public extern virtual bool Add([MarshalAs(UnmanagedType.Interface)] AllergySymptom pIAllergySymptom);

    }
}
