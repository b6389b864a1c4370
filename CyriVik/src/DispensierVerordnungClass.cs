/*
 * Wraps a creatable COM class whose one declared member is Empty at dispatch id 8, which the
 * runtime forwards to the native object.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("D270D72C-CE4B-40F5-9BE7-49EA74920B7B")]
    public class DispensierVerordnungClass : IDispensierVerordnung, DispensierVerordnung
    {
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
