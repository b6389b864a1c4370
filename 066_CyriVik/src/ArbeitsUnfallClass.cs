namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creatable COM class for one work accident record.
    /// </summary>
    [Guid("94C56F63-47CD-453F-BB38-1DB41E3ABF7A")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ArbeitsUnfallClass : IArbeitsUnfall, ArbeitsUnfall
    {
        /// <summary>
        /// Bound to dispatch id 6 of the underlying interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public extern virtual void Empty();
    }
}
