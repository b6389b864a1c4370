/*
 * Wraps a creatable COM class whose sole declared member is Empty, which the runtime forwards to
 * the native object under dispatch id 2.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("42B8DAAB-75C3-45F7-8439-62FD8B507871"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CriteriaClass : ICriteria, Criteria
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
