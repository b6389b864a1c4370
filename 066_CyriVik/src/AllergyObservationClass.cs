namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creatable COM class for one allergy observation.
    /// </summary>
    [Guid("6FCC31A4-4317-41C1-AB13-EA0BF6BC387C")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class AllergyObservationClass : IAllergyObservation, AllergyObservation
    {
        /// <summary>
        /// Bound to dispatch id 7 of the underlying interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public extern virtual void Empty();
    }
}
