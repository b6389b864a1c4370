/*
 * Exposes a creatable, read-only COM list of EnumValueItem objects that is reached through Item or
 * foreach.
 */
namespace CyriVik
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B868AC5E-55C0-4EBA-A261-632BA17E4F15"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EnumValueItemsClass : IEnumValueItems, EnumValueItems, System.Collections.IEnumerable
    {
        /// <summary>
        /// Unlike the other collections here, Item takes a plain int nIndex rather than a VARIANT,
        /// so only numeric positions can be passed.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
	    [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EnumValueItem Item([In] int nIndex);
        /// <summary>
        /// There is no Count member, so foreach is the way to visit every item.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
