using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  /// <summary>
  /// Interop declaration exposing only Empty at DispId 14.
  /// </summary>
  [ComImport,
   Guid("6007F3EC-36B4-4E4D-9F85-DB15A9845CB6"),
   TypeLibType(4160)]
  public interface IRegistrationPerson {
    /// <summary>
    /// Clears the person's data on the COM side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    void Empty();
  }
}
