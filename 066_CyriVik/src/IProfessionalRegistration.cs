using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  /// <summary>
  /// Interop declaration whose only shown member is Empty at DispId 17.
  /// </summary>
  [ComImport,
   Guid("FCC6FF68-0B1B-46BA-80D8-72D7126D7F6D"),
   TypeLibType(4160)]
  public interface IProfessionalRegistration {
    /// <summary>
    /// Clears the registration data on the COM side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(17)]
    void Empty();
  }
}
