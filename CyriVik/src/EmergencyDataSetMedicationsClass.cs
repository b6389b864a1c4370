/*
 * Exposes a creatable COM collection of EmergencyRelevantMedication objects. Each member is extern
 * and carried out by the COM object made from the class GUID.
 */
namespace CyriVik
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), Guid("5846C409-2A10-4A00-AA09-E1DA60E5FE1B"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EmergencyDataSetMedicationsClass : IEmergencyDataSetMedications, EmergencyDataSetMedications, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item and Remove both take vtIndex as a VARIANT, so an index value is passed to either
        /// one in the same form.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmergencyRelevantMedication Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmergencyRelevantMedication New();
        /// <summary>
        /// Add takes the element as an interface pointer, so an object from New or from a new
        /// EmergencyRelevantMedicationClass can be passed. The bool reports the COM object's
        /// result.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] EmergencyRelevantMedication pIEmergencyRelevantMedication);
    }
}
