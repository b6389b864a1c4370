/*
 * Wraps a creatable COM class whose three properties are read-only to managed callers. Strings
 * come back as BSTR and other values as interface pointers. The only member that is not a getter
 * is Empty.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("2D50707B-E1BC-4ADF-9539-B93531537011")]
    public class ContractDataClass : IContractData, ContractData
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void Empty();

        [DispId(1)]
        public virtual extern CyriVik.EnumValue CardSpecification { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Marshalled from a BSTR into a managed string, and there is no setter, so the value can
        /// only come from the COM side.
        /// </summary>
        [DispId(2)]
        public virtual extern string CardTerminalId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        public virtual extern CyriVik.Patient Patient { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
