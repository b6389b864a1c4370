/*
 * Declares only Empty, at DispId 6, which is forwarded to the COM object; this interface exposes
 * no properties.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("688EA86E-3D6A-49C5-8597-48CA71A5BF8A"),
   TypeLibType(4160)]
  public interface IRezeptur {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    void Empty();
  }
}
