using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  /// <summary>
  /// Extends IEntry. Its inherited dispatch members are kept as they are.
  /// </summary>
  [ComImport,
   Guid("0FB9AF38-DF87-4CDD-9CE0-55BDBBD0D762"),
   TypeLibType(4160)]
  public interface IRiskFactor : IEntry {
    /// <summary>
    /// Clears the risk factor's data on the COM side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Empty();
  }
}
