/*
 * Wraps a creatable COM class whose one declared member is Empty at dispatch id 6, which the
 * runtime forwards to the native object.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("938DBD35-75FF-488C-86B3-AE5CEC1F26B0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DispensierungRezepturBestandteilClass : IDispensierungRezepturBestandteil, DispensierungRezepturBestandteil
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void Empty();
    }
}
