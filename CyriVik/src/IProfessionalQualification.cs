/*
 * Extends IInstanceIdentifier with a read-write IsPrimary flag and an Empty call, and the COM
 * object behind the interface handles both.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("D371B6A3-BD1D-470D-AC7E-53D5E942116A"),
   TypeLibType(4160)]
  public interface IProfessionalQualification : IInstanceIdentifier {
    [DispId(3)]
    bool IsPrimary { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Empty();
  }
}
