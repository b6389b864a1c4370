/*
 * Exposes a read-only IsRegistered flag from a COM object, together with Empty.
 * IRegistrationManager.CheckTransactionStatus returns this kind of response.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("9209876E-991E-4587-AFA4-17D0AE3D19B1"),
   TypeLibType(4160)]
  public interface IRegistrationTransactionResponse {
    [DispId(1)]
    bool IsRegistered { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void Empty();
  }
}
