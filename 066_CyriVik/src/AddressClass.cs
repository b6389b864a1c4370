namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creatable COM class; every call is forwarded through the COM interfaces it implements.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9EB463D5-0AA7-4E04-8D84-8A41B6E86D24")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AddressClass : IAddress, Address
    {
        /// <summary>
        /// Dispatch member 9 of the underlying interface; the binding relies on this id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public extern virtual void Empty();
    }
}
