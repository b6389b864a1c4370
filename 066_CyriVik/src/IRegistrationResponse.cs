using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  /// <summary>
  /// Interop declaration exposing only Empty.
  /// </summary>
  [ComImport,
   Guid("98B82EB1-D60E-4EF2-8944-F14C9433B501"),
   TypeLibType(4160)]
  public interface IRegistrationResponse {
    /// <summary>
    /// Clears the response's data on the COM side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void Empty();
  }
}
