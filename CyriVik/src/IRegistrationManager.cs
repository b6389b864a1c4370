/*
 * Drives registration through a COM object. The New methods return registration objects, the
 * Register methods submit them and return a RegistrationResponse, and the last two methods ask
 * about a transaction's status and the resulting user id. CheckTransactionStatus takes a license
 * key and a transaction id as strings, and these names match IProfessionalRegistration.LicenseKey
 * and IRegistrationResponse.TransactionId.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("E902966A-CAFB-489F-A883-896C72F0AEAC"),
   TypeLibType(4160)]
  public interface IRegistrationManager {
    /// <summary>
    /// The default login type is dorrezoLoginTypeNone. Default values are baked into call sites at
    /// compile time.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RegistrationResponse RegisterProfessional([In, MarshalAs(UnmanagedType.Interface)] ProfessionalRegistration pReg, [In] dorrezoLoginType eLoginType = dorrezoLoginType.dorrezoLoginTypeNone);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ProfessionalRegistration NewProfessionalRegistration();

    /// <summary>
    /// Unlike RegisterProfessional, this method gives the login type no default, so callers must
    /// always supply it. strUser and strPwd fall back to empty strings.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RegistrationResponse RegisterNonProfessional(
      [In, MarshalAs(UnmanagedType.Interface)] NonProfessionalRegistration npReg, 
      [In] dorrezoLoginType eLoginType, 
      [In, MarshalAs(UnmanagedType.BStr)] string strUser = "", 
      [In, MarshalAs(UnmanagedType.BStr)] string strPwd = "");

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    NonProfessionalRegistration NewNonProfessionalRegistration();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RegistrationTransactionResponse CheckTransactionStatus(
      [In, MarshalAs(UnmanagedType.BStr)] string LicenseKey, 
      [In, MarshalAs(UnmanagedType.BStr)] string TransactionId);

    /// <summary>
    /// strUser and strPwd are marked Optional but declare no default value, unlike the empty-string
    /// defaults in RegisterNonProfessional. The COM object returns the id as a BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetRegisteredUserId(
      [In, MarshalAs(UnmanagedType.Interface)] RegistrationTransactionResponse regTxResponse, 
      [In] dorrezoLoginType eLoginType, 
      [In, MarshalAs(UnmanagedType.BStr), Optional] string strUser, 
      [In, MarshalAs(UnmanagedType.BStr), Optional] string strPwd);
  }
}
