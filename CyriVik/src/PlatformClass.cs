// Written for this project from the coclass declarations and the callers in 085 and 047: the
// SDK's entry class, with IPlatform as its default interface and _IPlatformEvents as its event
// source. The SDK's own class id is not in the code; the Guid below is this project's, and the
// callers that need the installed server find it by its ProgID (085 Sdk/Platform.cs).
namespace CyriVik
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("927DC842-9360-4204-B393-01A9F4014F94")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CyriVik._IPlatformEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PlatformClass : IPlatform, Platform, _IPlatformEvents_Event
    {
        [DispId(1)]
        public virtual extern Configuration Configuration { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(2)]
        public virtual extern QueryManager QueryManager { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(3)]
        public virtual extern ContractManager ContractManager { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(4)]
        public virtual extern RegistrationManager RegistrationManager { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(5)]
        public virtual extern SDKErrorObject LastError { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UserManager GetUserManager([In] dorrezoLoginType eLoginType, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strUser, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strPwd);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern HealthRecordManager GetHealthRecordManager([In] dorrezoLoginType eLoginType, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strUser,
            [In, Optional, MarshalAs(UnmanagedType.BStr)] string strPwd,
            [In, Optional, MarshalAs(UnmanagedType.BStr)] string strTargetUserRoot,
            [In, Optional, MarshalAs(UnmanagedType.BStr)] string strTargetUserId);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MedicalExchangeManager GetMedicalExchangeManager([In] dorrezoLoginType eLoginType, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strUser,
            [In, Optional, MarshalAs(UnmanagedType.BStr)] string strPwd);

        // The runtime hands adding and removing a handler to _IPlatformEvents_EventProvider
        // (named on _IPlatformEvents_Event).
        public virtual extern event _IPlatformEvents_OnLogMessageEventHandler OnLogMessage;
        public virtual extern event _IPlatformEvents_OnConnectionProgressEventHandler OnConnectionProgress;
        public virtual extern event _IPlatformEvents_OnConnectorEventEventHandler OnConnectorEvent;
    }
}
