/*
 * Exposes a creatable COM collection of Telecom objects. Item and foreach read them, New produces
 * one, Add inserts one passed as an interface pointer, and Remove and RemoveAll drop them. Every
 * member is extern and forwarded to the COM object created from the class GUID.
 */
namespace CyriVik
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("57102707-C6FB-45CC-8048-95F092E06F27"), ClassInterface(ClassInterfaceType.None)]
    public class EmergencyContactPersonTelecomsClass : IEmergencyContactPersonTelecoms, EmergencyContactPersonTelecoms, System.Collections.IEnumerable
    {
        /// <summary>
        /// vtIndex is marshalled as a VARIANT, so a boxed int arrives as an integer VARIANT and a
        /// string as a BSTR VARIANT. Which kinds are accepted rests with the COM object.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Telecom Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Telecom New();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] Telecom pITelecom);
    }
}
