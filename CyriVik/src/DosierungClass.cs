/*
 * Wraps a creatable COM object with one extern method, Empty at DispId 3, which is forwarded to
 * the object created from the class GUID.
 */
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("491BD8FF-EB1F-440F-AE43-555E02FDC256")]
    public class DosierungClass : IDosierung, Dosierung
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
