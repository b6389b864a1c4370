/*
 * Exposes a creatable COM collection of EmergencyRelevantDOP objects that are indexed, enumerated,
 * created, added to and emptied through extern members. Each member is forwarded to the COM object
 * made from the class GUID.
 */
namespace CyriVik
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Item"), Guid("374D1FAD-8584-4F60-9AE2-65980ECF66CD"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EmergencyDataSetDOPsClass : IEmergencyDataSetDOPs, EmergencyDataSetDOPs, System.Collections.IEnumerable
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmergencyRelevantDOP Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// New returns an EmergencyRelevantDOP from the COM object, while Add at DispId 5 takes one
        /// as an interface pointer and returns a bool. Nothing in this class joins the two calls,
        /// so whether New alone puts the element into the collection is up to the COM object.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmergencyRelevantDOP New();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] EmergencyRelevantDOP pIEmergencyRelevantDOP);
    }
}
