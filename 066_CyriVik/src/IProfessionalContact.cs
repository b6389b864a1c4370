using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  /// <summary>
  /// Interop declaration that exposes only Empty at DispId 7.
  /// </summary>
  [ComImport,
   Guid("69274A8B-2267-4BAE-8312-D94F1527E864"),
   TypeLibType(4160)]
  public interface IProfessionalContact {
    /// <summary>
    /// Clears the contact's data on the COM side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Empty();
  }
}
