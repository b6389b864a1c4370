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
