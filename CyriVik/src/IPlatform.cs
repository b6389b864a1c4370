using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// IPlatform interface with access to Prescription component
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("477DB853-224B-453A-BA4A-6710340C9312")]
	public interface IPlatform
	{
		// The five properties below were written for this project from their callers (085, 047):
		// the type library's own ids for them are not in the code, so they take the free ids 1-5
		// below GetUserManager.
		[DispId(1)]
		CyriVik.Configuration Configuration { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		CyriVik.QueryManager QueryManager { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(3)]
		CyriVik.ContractManager ContractManager { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(4)]
		CyriVik.RegistrationManager RegistrationManager { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// The error of the last failed call, or null.
		/// </summary>
		[DispId(5)]
		CyriVik.SDKErrorObject LastError { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// The login type chooses how the session is opened; user and password are optional, so
		/// they may be left out when the login type does not need them.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.UserManager GetUserManager([In] CyriVik.dorrezoLoginType eLoginType, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strUser, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strPwd);
		/// <summary>
		/// The target user root and id are optional; the other arguments follow the same login
		/// rules as GetUserManager.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.HealthRecordManager GetHealthRecordManager([In] CyriVik.dorrezoLoginType eLoginType, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strUser, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string strPwd, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string strTargetUserRoot, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string strTargetUserId);
		/// <summary>
		/// Uses the same login arguments as GetUserManager but returns the exchange manager.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.MedicalExchangeManager GetMedicalExchangeManager([In] CyriVik.dorrezoLoginType eLoginType, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strUser, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string strPwd);
	}

}
