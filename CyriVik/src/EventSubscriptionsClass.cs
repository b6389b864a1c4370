/*
 * Exposes a creatable COM collection of EventSubscription objects with Item, enumeration,
 * RemoveAll, Remove and Add. Each member is forwarded to the COM object created from the class
 * GUID.
 */
namespace CyriVik
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("781EE25D-5201-44FD-859D-6B21C86417C6"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    public class EventSubscriptionsClass : IEventSubscriptions, EventSubscriptions, System.Collections.IEnumerable
    {
        /// <summary>
        /// vtIndex travels as a VARIANT, as it does in Remove.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EventSubscription Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// No New member is declared and DispId 4 is skipped. An element to pass to Add can come
        /// from new EventSubscriptionClass(), which is creatable.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] EventSubscription pIEventSubscription);
    }
}
