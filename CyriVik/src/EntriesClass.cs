/*
 * Exposes a creatable COM collection of Entry objects that can only be read through its members:
 * Item, enumeration and Count, with no New, Add or Remove.
 */
namespace CyriVik
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Item"), Guid("0EED8473-D9AB-46AB-93DB-2ED24D089E82"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EntriesClass : IEntries, Entries, System.Collections.IEnumerable
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Entry Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Count is a get-only int that is read from the COM object on each access. It can drive an
        /// index loop with Item, but foreach avoids relying on any index base.
        /// </summary>
        [DispId(1)]
        public virtual extern int Count { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
