/*
 * Wraps a creatable COM collection of AllergySymptomAmplifier items with indexing, enumeration and
 * editing. Unlike the diagnosis collection, it has no Count property.
 */
namespace CyriVik
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2F5CD62F-EDBC-4614-B6BB-25E32AD3171D")]
    public class AllergySymptomAmplifiersClass : IAllergySymptomAmplifiers, AllergySymptomAmplifiers, IEnumerable
    {
        /// <summary>
        /// Dispatch id 0 and DefaultMember make Item the default member; the index travels as a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual AllergySymptomAmplifier Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

        /// <summary>
        /// Dispatch id -4 is the standard new-enumerator id, and the custom marshaler adapts the
        /// COM enumerator for foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();

        /// <summary>
        /// RemoveAll and Remove return the bool that the COM object gives back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual bool RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual bool Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual AllergySymptomAmplifier New();

        /// <summary>
        /// Add passes the item as a COM interface pointer and returns the COM object's bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public extern virtual bool Add([MarshalAs(UnmanagedType.Interface)] AllergySymptomAmplifier pIAllergySymptomAmplifier);
    }
}
