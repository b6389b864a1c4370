/*
 * Carries the result of a registration call from a COM object: read-only confirmation documents,
 * web service entries and a TransactionId string.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("98B82EB1-D60E-4EF2-8944-F14C9433B501"),
   TypeLibType(4160)]
  public interface IRegistrationResponse {
    [DispId(1)]
    CyriVik.RegistrationResponseConfirmationDocuments ConfirmationDocuments { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(2)]
    CyriVik.RegistrationResponseServices Services { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// A getter-only BSTR whose name matches the TransactionId parameter of
    /// IRegistrationManager.CheckTransactionStatus.
    /// </summary>
    [DispId(3)]
    string TransactionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void Empty();
  }
}
