using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  /// <summary>
  /// Interop declaration exposing only Empty.
  /// </summary>
  [ComImport,
   Guid("BD89849E-9D13-411E-878E-AF877E970B18"),
   TypeLibType(4160)]
  public interface IRegistrationAuthInfo {
    /// <summary>
    /// Clears the stored authentication info.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    void Empty();
  }
}
