/*
 * Extends IEventSubscription and adds only Empty, at DispId 4, which the COM object implements.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("8AFAC8C4-F2A2-4628-ACC2-670D73203BA6"),
   TypeLibType(4160)]
  public interface IRawConnectorEventSubscription : IEventSubscription {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Empty();
  }
}
