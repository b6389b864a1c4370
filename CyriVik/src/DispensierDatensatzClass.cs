/*
 * Wraps a creatable COM class whose one declared member is Empty at dispatch id 15, which the
 * runtime forwards to the native object.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("CF3C303D-3D3F-4D24-BAEC-45EC3D41B535"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DispensierDatensatzClass : IDispensierDatensatz, DispensierDatensatz
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern void Empty();
    }
}
