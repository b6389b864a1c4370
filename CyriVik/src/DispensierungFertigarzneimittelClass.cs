/*
 * Wraps a creatable COM class whose one declared member is Empty at dispatch id 8, which the
 * runtime forwards to the native object.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("1AD420C0-F970-46E9-95A5-0CBB8B2A13E2"), ClassInterface(ClassInterfaceType.None)]
    public class DispensierungFertigarzneimittelClass : IDispensierungFertigarzneimittel, DispensierungFertigarzneimittel
    {
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
