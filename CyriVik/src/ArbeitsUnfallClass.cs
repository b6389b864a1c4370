/*
 * Wraps a creatable COM record with an int, a string, a DateTime and a get-only EnumValue
 * property, each forwarded to the COM object by dispatch id.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [Guid("94C56F63-47CD-453F-BB38-1DB41E3ABF7A")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ArbeitsUnfallClass : IArbeitsUnfall, ArbeitsUnfall
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public extern virtual void Empty();

        /// <summary>
        /// Arbeitgebernummer is a 32-bit int, so it can only hold values in the Int32 range.
        /// </summary>
        [DispId(1)]
        public virtual extern int Arbeitgebernummer { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        public virtual extern string UnfallBetrieb { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Unfalltag has no MarshalAs attribute and uses the default DateTime marshaling, unlike
        /// the string properties, which are marshaled as BSTR.
        /// </summary>
        [DispId(3)]
        public virtual extern System.DateTime Unfalltag { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        public virtual extern CyriVik.EnumValue YesNo { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
