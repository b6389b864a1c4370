/*
 * Wraps a creatable COM class whose only managed member, Empty, is an extern call that the runtime
 * forwards to the COM object under dispatch id 9.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("BD8E0648-3B4D-4BA3-A6E4-4BE0F5CC59E4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AddressExtensionClass : IAddressExtension, AddressExtension
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public extern virtual void Empty();
    }
}
