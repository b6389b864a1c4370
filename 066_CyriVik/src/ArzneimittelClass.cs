namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creatable COM class for one medication entry.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C4416A72-94E9-4C1C-9B58-64C15D73DA2E")]
    public class ArzneimittelClass : IArzneimittel, Arzneimittel
    {
        /// <summary>
        /// Bound to dispatch id 7 of the underlying interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public extern virtual void Empty();
    }
}
