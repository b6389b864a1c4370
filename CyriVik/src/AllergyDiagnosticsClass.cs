/*
 * Wraps a creatable COM collection of AllergyDiagnostic objects that can be indexed, enumerated,
 * counted and edited. New, Add, Remove and RemoveAll are each forwarded to the COM object, and the
 * bool results of the editing calls come straight from it.
 */
namespace CyriVik
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [Guid("C44BA08B-61F1-474C-B48A-6F9F2A7D237F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    public class AllergyDiagnosticsClass : IAllergyDiagnostics, AllergyDiagnostics, IEnumerable
    {
        /// <summary>
        /// Default member at dispatch id 0; the index is passed as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual AllergyDiagnostic Item([MarshalAs(UnmanagedType.Struct), In] object vtIndex);
        /// <summary>
        /// Dispatch id -4 lets the custom marshaler expose the COM enumerator as an IEnumerator for
        /// foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual bool RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual bool Remove([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual AllergyDiagnostic New();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public extern virtual bool Add([MarshalAs(UnmanagedType.Interface)] AllergyDiagnostic pIAllergyDiagnostic);

        /// <summary>
        /// Count is read-only and is fetched from the COM object on each read.
        /// </summary>
        [DispId(1)]
        public virtual extern int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
