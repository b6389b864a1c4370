/*
 * Exposes a provider from a COM object as a Person and an EnumValue type, both read-only getters,
 * plus Empty. All of them are forwarded to the COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("3D03EAD9-90E2-4627-94A0-01C858DA00CA"),
   TypeLibType(4160)]
  public interface IProvider {
    [DispId(1)]
    CyriVik.Person Person { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(2)]
    CyriVik.EnumValue Type { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void Empty();
  }
}
