/*
 * Wraps a creatable COM value object. Value holds the code as a VARIANT, get_DisplayName returns a
 * string for a given lang, and GetDependantPossibleValues returns an EnumValueItems list for a
 * Criteria object.
 */
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("2B10011C-668F-4C53-ABCA-5D191AD0334F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EnumValueClass : IEnumValue, EnumValue
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EnumValueItems GetDependantPossibleValues([In, MarshalAs(UnmanagedType.Interface)] Criteria dispCriteria);

        [DispId(1)]
        public virtual extern object Value { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Because it takes a lang argument, the display name is reached as a method call rather
        /// than a property.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayName([In, MarshalAs(UnmanagedType.BStr)] string lang);
    }
}
