/*
 * Wraps a creatable COM object that carries one read-write string, Content, and an Empty method at
 * DispId 5; both are forwarded to the COM object.
 */
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("54EEAC27-AD4F-45D6-A5FA-D70BC09AA9E0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class EmergencyDataSetClass : IEmergencyDataSet, EmergencyDataSet
    {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        /// <summary>
        /// Content crosses as a BSTR in both directions, and a null string is sent as a null BSTR.
        /// </summary>
        [DispId(1)]
        public virtual extern string Content { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
