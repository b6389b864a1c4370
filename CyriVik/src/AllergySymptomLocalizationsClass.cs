/*
 * Wraps a creatable COM collection of AllergySymptomLocalization items. It can be indexed,
 * enumerated and edited, and has no Count member.
 */
namespace CyriVik
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [Guid("1193BFC3-1306-4972-89A7-C76813E7D4C3")]
    public class AllergySymptomLocalizationsClass : IAllergySymptomLocalizations, AllergySymptomLocalizations, IEnumerable
    {
        /// <summary>
        /// Default member at dispatch id 0. The index is marshaled as a VARIANT, so any index type
        /// is passed unchanged to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual AllergySymptomLocalization Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        /// <summary>
        /// The custom marshaler at dispatch id -4 turns the COM enumerator into an IEnumerator,
        /// which lets foreach walk the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();

        /// <summary>
        /// RemoveAll and Remove return the COM object's bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual bool RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual bool Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

        /// <summary>
        /// New and Add each call into the COM object; Add takes the item as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual AllergySymptomLocalization New();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public extern virtual bool Add([MarshalAs(UnmanagedType.Interface)] AllergySymptomLocalization pIAllergySymptomLocalization);

    }
}
