using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  /// <summary>
  /// Interop declaration exposing only Empty.
  /// </summary>
  [ComImport,
   Guid("3D03EAD9-90E2-4627-94A0-01C858DA00CA"),
   TypeLibType(4160)]
  public interface IProvider {
    /// <summary>
    /// Clears the provider's data on the COM side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void Empty();
  }
}
