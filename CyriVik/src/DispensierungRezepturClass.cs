/*
 * Wraps a creatable COM class whose one declared member is Empty at dispatch id 11, which the
 * runtime forwards to the native object.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("97315D00-BBD4-4E89-B5D2-5FD1B0047001"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DispensierungRezepturClass : IDispensierungRezeptur, DispensierungRezeptur
    {
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
