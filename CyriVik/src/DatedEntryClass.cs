/*
 * Wraps a creatable COM class whose sole declared member, Empty, the runtime forwards to the
 * native object under dispatch id 6.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("651D8DEC-A2F9-4C04-8557-5A602258712F")]
    public class DatedEntryClass : IDatedEntry, DatedEntry
    {
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
