/*
 * Exposes a creatable COM collection of EmergencyRelevantAllergy objects. It has the same member
 * set and DispIds as the Telecom and KostenPosition collections: Item at 0, the enumerator at -4,
 * then RemoveAll, Remove, New and Add at 2 to 5. Each member is forwarded to the COM object
 * created from the class GUID.
 */
namespace CyriVik
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("53287D52-E35A-4115-A638-F168E7205F18"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class EmergencyDataSetAllergiesClass : IEmergencyDataSetAllergies, EmergencyDataSetAllergies, System.Collections.IEnumerable
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmergencyRelevantAllergy Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// RemoveAll and Remove report their outcome as a bool, but a failing HRESULT is turned
        /// into a COMException instead, so callers need to handle both a false result and an
        /// exception.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EmergencyRelevantAllergy New();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] EmergencyRelevantAllergy pIEmergencyRelevantAllergy);
    }
}
