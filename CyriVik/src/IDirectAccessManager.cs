// Written for this project from its one caller (085 Connector/DirectConnectorAccess.cs): the
// SDK's direct access to the connector, with only the two members that caller uses. Its IID is not
// in the code; the Guid below is this project's.
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("3A2F7291-BC1C-439C-8F84-FFA86BAB375A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDirectAccessManager
    {
        /// <summary>
        /// Signs in through the given platform with the access code; user and password may be empty.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Login([In] dorrezoLoginType eLoginType, [In, MarshalAs(UnmanagedType.Interface)] Platform locator, [In, MarshalAs(UnmanagedType.BStr)] string strAccessCode, [In, MarshalAs(UnmanagedType.BStr)] string strUser, [In, MarshalAs(UnmanagedType.BStr)] string strPwd);

        /// <summary>
        /// Sends one request with the given method to the target address and returns the answer.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SendGenericRequest([In, MarshalAs(UnmanagedType.BStr)] string strAccessCode, [In] dorrezoMethod eMethod, [In, MarshalAs(UnmanagedType.BStr)] string strTarget, [In, MarshalAs(UnmanagedType.BStr)] string strHeader, [In, MarshalAs(UnmanagedType.BStr)] string strBody);
    }

    // Its class id is not in the code either; the Guid below is this project's.
    [ComImport]
    [Guid("5D18DB9B-4615-40FE-B736-B86F8A64E8B9")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DirectAccessManagerClass : IDirectAccessManager, DirectAccessManager
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Login([In] dorrezoLoginType eLoginType, [In, MarshalAs(UnmanagedType.Interface)] Platform locator, [In, MarshalAs(UnmanagedType.BStr)] string strAccessCode, [In, MarshalAs(UnmanagedType.BStr)] string strUser, [In, MarshalAs(UnmanagedType.BStr)] string strPwd);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SendGenericRequest([In, MarshalAs(UnmanagedType.BStr)] string strAccessCode, [In] dorrezoMethod eMethod, [In, MarshalAs(UnmanagedType.BStr)] string strTarget, [In, MarshalAs(UnmanagedType.BStr)] string strHeader, [In, MarshalAs(UnmanagedType.BStr)] string strBody);
    }
}
