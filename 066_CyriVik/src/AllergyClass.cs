namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creatable COM class for a single allergy entry.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [Guid("E07318D5-B9AE-4643-9A3B-4CEC650B57BF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AllergyClass : IAllergy, Allergy
    {
        /// <summary>
        /// Bound to dispatch id 7 of the underlying interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public extern virtual void Empty();
    }
}
