/*
 * Exposes a COM class whose methods the runtime forwards to the native object by dispatch ids 1 to
 * 5. GetUpToDate and GetInsurantStatus take the same optional insurant and insurer strings.
 * FillInsurance accepts a ContractData of the same interface type that the ContractData property
 * returns.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("16A6182D-1C76-4B75-BD70-DB72C2494428"), ClassInterface(ClassInterfaceType.None)]
    public class ContractManagerClass : IContractManager, ContractManager
    {
        /// <summary>
        /// All three strings are Optional and In-only, marshalled as BSTR; the bool result is
        /// whatever the COM method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern bool GetUpToDate([In, MarshalAs(UnmanagedType.BStr), Optional] string strInsurant, [Optional, MarshalAs(UnmanagedType.BStr), In] string strInsurer, [In, MarshalAs(UnmanagedType.BStr), Optional] string strUpToDateCriteria);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InsurantStatus GetInsurantStatus([In, Optional, MarshalAs(UnmanagedType.BStr)] string strInsurant, [In, MarshalAs(UnmanagedType.BStr), Optional] string strInsurer);
        /// <summary>
        /// Takes no arguments, so any input it uses is held by the COM object.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool UpdateOnEHC();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void FillInsurance([MarshalAs(UnmanagedType.Interface), In] Insurance pdispInsurance, [MarshalAs(UnmanagedType.Interface), In] ContractData pdispContractData);

        [DispId(2)]
        public virtual extern CyriVik.ContractData ContractData { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
