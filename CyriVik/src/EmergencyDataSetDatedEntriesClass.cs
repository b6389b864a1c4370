/*
 * Exposes a creatable COM collection of DatedEntry objects. Each extern member is forwarded to the
 * COM object created from the class GUID, and the class keeps no state of its own.
 */
namespace CyriVik
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Item"), Guid("A612CD7F-6B03-4E3B-B3D6-C22F05DB46D7"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class EmergencyDataSetDatedEntriesClass : IEmergencyDataSetDatedEntries, EmergencyDataSetDatedEntries, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item at DispId 0 is the default member named by DefaultMember on the class.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DatedEntry Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Enumeration uses DispId -4, and EnumeratorToEnumVariantMarshaler wraps the returned
        /// IEnumVARIANT. As a result, foreach on this class yields the DatedEntry items as plain
        /// objects that need a cast.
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
        public virtual extern DatedEntry New();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] DatedEntry pIDatedEntry);
    }
}
