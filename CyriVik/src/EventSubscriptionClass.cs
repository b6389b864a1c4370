/*
 * Wraps a creatable COM object whose one declared member, Empty at DispId 4, is forwarded to the
 * object created from the GUID.
 */
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("15597797-C5E2-4906-AF16-B1C6D299FC5F"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EventSubscriptionClass : IEventSubscription, EventSubscription
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
