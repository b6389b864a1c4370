/*
 * Exposes a creatable COM collection of KostenPosition objects to .NET. Constructing the class
 * creates the COM object from its GUID, and every extern member forwards to that object. Elements
 * are read with Item or foreach, made with New, inserted with Add, and dropped with Remove or
 * RemoveAll. A failing HRESULT surfaces as a COMException.
 */
namespace CyriVik
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("6DBE3BCD-B60F-4BF3-B654-6289DC8023C9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    public class DispensierungRezepturKostenPositionenClass : IDispensierungRezepturKostenPositionen, DispensierungRezepturKostenPositionen, System.Collections.IEnumerable
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
	    [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KostenPosition Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// DispId -4 is the standard new-enum member. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, which is what lets foreach walk the collection.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern KostenPosition New();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] KostenPosition pIKostenPosition);
    }
}
