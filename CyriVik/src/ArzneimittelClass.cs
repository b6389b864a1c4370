/*
 * Wraps a creatable COM class with a get-only Medikation interface property, two settable BSTR
 * string properties (PZN and PZNNM), and Empty at dispatch id 7.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C4416A72-94E9-4C1C-9B58-64C15D73DA2E")]
    public class ArzneimittelClass : IArzneimittel, Arzneimittel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public extern virtual void Empty();

        /// <summary>
        /// Medikation has no setter, so managed code cannot swap the reference.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.Medikation Medikation { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Both string properties are marshaled as BSTR in each direction.
        /// </summary>
        [DispId(2)]
        public virtual extern string PZN { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string PZNNM { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
